/*
 * Plain data holder for one place row: eight columns marked [DbProperty], each of which can hold
 * null, plus the Id inherited from DiId. It has no logic of its own, so any loading or checking
 * happens outside it.
 */
using MeldaVex.DBConnection;
using System;

namespace ValreVio
{
    /// <summary>
    /// Liste von Orten
    /// </summary>
    public class DiOrt : DiId
    {
        [DbProperty]
        public string Plz { get; set; }

        [DbProperty]
        public string Staat { get; set; }

        [DbProperty]
        public string Ort { get; set; }

        [DbProperty]
        public Nullable<Int32> Gemeindenr { get; set; }

        [DbProperty]
        public Nullable<Int32> Lastchangeid { get; set; }

        [DbProperty]
        public string Vorwahl { get; set; }

        [DbProperty]
        public Nullable<Int32> Ortkennziffer { get; set; }

        [DbProperty]
        public string Bezirk { get; set; }
    }
}
