using System;
using System.Globalization;
using HDB.Engine.HdbInterfaces;
using ValreVio;

namespace HDB.Engine
{
    /// <summary>
    /// Conversions between the Beldadex fields (J/N texts, periods in months, status codes, GIS
    /// numbers) and the service-neutral values of the heating databases.
    /// </summary>
    public static class HdbConvert
    {
        /// <summary>"J", "JA" and "Ja" are true; anything else, null included, is false.</summary>
        public static bool ConvertBooelan(string b)
        {
            if (string.IsNullOrEmpty(b))
                return false;
            return b.Equals("J") || b.Equals("JA") || b.Equals("Ja");
        }

        public static string BoolToStr(bool b)
        {
            return b ? "J" : "N";
        }

        /// <summary>A date written as dd.MM.yyyy (or any date the culture de-AT reads); else null.</summary>
        public static DateTime? ConvertDatum(string datum)
        {
            if (string.IsNullOrWhiteSpace(datum))
                return null;
            if (DateTime.TryParseExact(datum.Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
                return d;
            return DateTime.TryParse(datum.Trim(), CultureInfo.GetCultureInfo("de-AT"), DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        /// <summary>The key date of a periodic task: its base date.</summary>
        public static DateTime? GetStichtag(EAufgaben aufgabe)
        {
            return aufgabe?.Basisdatum;
        }

        /// <summary>Solid wood fuels (logs, wood chips, pellets) are renewable, other fuels not; no fuel gives null.</summary>
        public static bool? GetErneuerbar(QuaneNo.Records.Anlage.EntityEnhanced.RecordKessel d)
        {
            var typ = d?.Brennstofftyp?.Trim();
            if (string.IsNullOrEmpty(typ))
                return null;
            return typ == "SH" || typ == "HS" || typ == "PL";
        }

        /// <summary>A whole number without decimals (e.g. a year); null stays null.</summary>
        public static string FloatToStr(float? f)
        {
            return f.HasValue ? Math.Round(f.Value).ToString("0", CultureInfo.InvariantCulture) : null;
        }

        /// <summary>The Beldadex status code of a service status: ItemN is N, 10-12 are A-C.</summary>
        public static string ConcvertBetriebsstatus(StatType status)
        {
            switch (status)
            {
                case StatType.Item10: return "A";
                case StatType.Item11: return "B";
                case StatType.Item12: return "C";
                default: return status.ToString().Substring(4);
            }
        }

        /// <summary>Kundennummer of a plant: object number and boiler designation, "Objekt/Bezeichnung".</summary>
        public static string GetKundennummer(EFeuerstaette d)
        {
            return (d.Objekt?.Trim() ?? "") + "/" + (d.Bezeichnung?.Trim() ?? "");
        }

        /// <summary>A period in months as the years the services count ("1" for 12); none is "0".</summary>
        public static string ConvertInspektionPeriode(short? periode)
        {
            return periode.HasValue ? (periode.Value / 12).ToString(CultureInfo.InvariantCulture) : "0";
        }

        public static string ConvertBrennstoffArt(BrstType brennstoff)
        {
            switch (brennstoff)
            {
                case BrstType.fest: return "F";
                case BrstType.gasfoermig: return "G";
                default: return "Ö";
            }
        }

        /// <summary>The interval in years of the services as months; empty or unreadable gives null.</summary>
        public static short? HdbMessintervallToPeriode(string messintervall)
        {
            if (!short.TryParse(messintervall?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var jahre))
                return null;
            return (short)(jahre * 12);
        }

        /// <summary>The GIS code is "gwz1-gwz2-gwz3"; part 1-3 gives that number, missing parts null.</summary>
        public static int? GisCodeToGwz(string giscode, int part)
        {
            if (string.IsNullOrWhiteSpace(giscode))
                return null;
            var parts = giscode.Split('-');
            if (part < 1 || part > parts.Length)
                return null;
            return int.TryParse(parts[part - 1].Trim(), out var n) ? n : (int?)null;
        }

        public static string GetGisCode(int? gwz1, int? gwz2, int? gwz3)
        {
            if (gwz1 == null)
                return null;
            return gwz1 + "-" + gwz2 + "-" + gwz3;
        }

        /// <summary>Null becomes 0, so a missing limit is sent as 0.</summary>
        public static decimal ToDecimal(double? value)
        {
            return value.HasValue ? Convert.ToDecimal(Math.Round(value.Value, 4)) : 0m;
        }

        /// <summary>
        /// Writes an address text of the services ("Strasse Hausnr, Plz Ort") into an address-book
        /// record.
        /// </summary>
        public static void AnschriftToAdr(string anschrift, EVwAdrbuch adr)
        {
            if (adr == null || string.IsNullOrWhiteSpace(anschrift))
                return;
            var teile = anschrift.Split(new[] { ',' }, 2);
            adr.Strasse = teile[0].Trim();
            if (teile.Length < 2)
                return;
            var ort = teile[1].Trim();
            int i = ort.IndexOf(' ');
            adr.Plz = i > 0 ? ort.Substring(0, i) : ort;
            adr.Ort = i > 0 ? ort.Substring(i + 1).Trim() : null;
        }
    }

    /// <summary>Checks on the values sent to the heating databases.</summary>
    public static class HdbCheck
    {
        /// <summary>An Austrian postcode: four digits.</summary>
        public static bool CheckPlz(string plz)
        {
            return plz != null && plz.Trim().Length == 4 && int.TryParse(plz.Trim(), out _);
        }
    }

    /// <summary>A value that cannot be sent to a heating database.</summary>
    public class HdbException : Exception
    {
        public HdbException(string message) : base(message)
        {
        }
    }
}
