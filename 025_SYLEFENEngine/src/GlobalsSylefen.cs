/*
 * Shared constants for the catalogue refill: option keys, view ids, the unlicensed
 * per-manufacturer limit, the export file names and the fallback last-sync date.
 */
using System;

namespace SYLEFEN.Engine
{
    public class GlobalsSylefen
    {
        /// <summary>
        /// Returned as the last-sync date when nothing valid is stored; it lies before the cutoff
        /// CheckLizenz uses for unlicensed refills.
        /// </summary>
        public readonly static System.DateTime STANDARDDATE = 
            new System.DateTime(2000, 1, 1);
        public const string KESALASTSYNCOPTION = "KESALASTSYNC";
        public const string KESAVOLLVERSIONOPTION = "KESAVOLL";

        // View-Ids
        public const int AID_SHOWKESA = 40001;
        public const int VIEWKESA = 40002;

        /// <summary>
        /// Checked with a pre-increment and a strict less-than, so it allows two records per
        /// manufacturer run.
        /// </summary>
        public const int KESSELPROHERSTELLER_IN_DEMO = 3;

        public const string FANGHERSTELLERFILE = "ala_SHER.txt";
        public const string FANGTYPENFILE = "ala_SSRC.txt";
        public const string KESSELHERSTELLERFILE = "ala_WHER.txt";
        public const string KESSELTYPENFILE = "ala_WSRC.txt";
    }
}
