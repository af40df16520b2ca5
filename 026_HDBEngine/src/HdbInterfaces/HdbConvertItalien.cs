/*
 * Maps the program's fuel codes to the numeric fuel codes used by the Italian interface, with one
 * static lookup and no shared state.
 */
namespace HDB.Engine.HdbInterfaces {
    using System;
    using WNDBConnection;
    using WNInterfaces;

    internal static class HdbConvertItalien {
        /// <summary>
        /// Convert the fuel code to the fuel code of the Italian interface
        /// </summary>
        public static string ConvertBrst(string brennstoff) {
            // Matching is exact and case-sensitive, so "oh" does not match "OH" and falls through
            // to "0".
            switch (brennstoff) {
                case "OH": case "ö": case "HL": 
                    return "1";
                case "OS": 
                    return "2";
                case "g": case "EG": 
                    return "3";
                case "BG": 
                    return "4";
                case "SG": 
                    return "5";
                case "FL": case "FG": 
                    return "6";
                case "SH": case "f": case "PE": case "HS": case "PL": 
                    return "7";
                // Any unlisted code, including null or empty, yields "0".
                default: 
                    return "0";
            }
        }
    }
}
