/*
 * Turns appointment records into a start time and a length in minutes, using a date plus optional
 * from and to times stored as HHMM numbers. A date whose hour is above 0 takes precedence over
 * both time fields.
 */
using System;
using System.Collections.Generic;
using WNInterfaces;

namespace QuaneNo.Records
{
    public static class RecExtensions
    {
        /// <summary>
        /// Reads a time written as HHMM, e.g. 1430 → 14 × 60 + 30 = 870 minutes.
        /// </summary>
        public static short IntZeitToMinutes(short intZeit)
        {
            return (short)(intZeit / 100 * 60 +
                            (intZeit % 100));
        }

        public static DateTime ToStartTime(this IRecTermin rec)
        {
            // With no date, default(DateTime) is returned.
            if (!rec.Datum.HasValue)
                return rec.Datum.GetValueOrDefault();
            
            if (rec.Datum.Value.Hour > 0) 
                return rec.Datum.Value;
                
            if (rec.Vonzeit > 0)
                return rec.Datum.Value.AddMinutes(RecExtensions.IntZeitToMinutes(rec.Vonzeit.Value));

            // With only an end time, the start is two hours earlier, matching the 120 minutes that
            // Duration returns for this case.
            if (rec.Biszeit > 0)
                return rec.Datum.Value.AddMinutes(RecExtensions.IntZeitToMinutes(rec.Biszeit.Value) - 120);
                
            return rec.Datum.Value;
        }
        
        public static int Duration(this IRecTermin rec)
        {
            if ((rec.Datum.HasValue) && (rec.Datum.Value.Hour > 0))
                return rec.Zeit ?? 30;

            if ((rec.Vonzeit ?? 0) == 0)
            {
                if (rec.Biszeit == null)
                    return rec.Zeit ?? 30;
                return 120;
            }
                
            // For example, 0800 to 0945 gives 585 − 480 = 105 minutes. An end at or before the
            // start falls through to 30.
            if ((rec.Biszeit != null) && (rec.Biszeit > rec.Vonzeit))
                return RecExtensions.IntZeitToMinutes(rec.Biszeit.Value) - RecExtensions.IntZeitToMinutes(rec.Vonzeit.Value);

            return 30;
        }
        
        public static bool IsObliging(this IRecTermin rec) 
        {
            return rec.Datum.HasValue && rec.Datum.Value.Hour > 0;
        }
    }
}
