using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MeldaVex.DBConnection;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine
{
    /// <summary>
    /// Conversions of Beldadex values into the codes of the Burgenland plant and test-report CSV
    /// files.
    /// </summary>
    public static class WcConvertBGLD
    {
        /// <summary>The Burgenland fuel numbers of the Beldadex fuel codes.</summary>
        private static readonly Dictionary<string, string> Brennstoffe = new Dictionary<string, string>
        {
            { "OH", "15" }, { "HL", "5" }, { "OS", "118" },
            { "EG", "9" }, { "FL", "10" }, { "BG", "26" }, { "DG", "61" }, { "HG", "115" }, { "KG", "116" },
            { "SH", "12" }, { "PE", "108" }, { "PL", "108" }, { "HS", "22" }, { "KK", "25" }
        };

        private static readonly char[] Trenner = { ';', ',', '|', '\n' };

        /// <summary>The mapped value of a text (trimmed, exact case); an unknown or empty text gives dflt.</summary>
        public static string MapToHDB(Dictionary<string, string> map, string value, string dflt = null)
        {
            if (value == null)
                return dflt;
            return map.TryGetValue(value.Trim(), out var mapped) ? mapped : dflt;
        }

        /// <summary>Yes/no as "J"/"N" (J, Ja, true, 1 / N, Nein, false, 0); anything else gives alt.</summary>
        public static string ConvertJN(string value, string alt = "")
        {
            switch ((value ?? "").Trim().ToUpperInvariant())
            {
                case "J":
                case "JA":
                case "TRUE":
                case "1":
                    return "J";
                case "N":
                case "NEIN":
                case "FALSE":
                case "0":
                    return "N";
                default:
                    return alt;
            }
        }

        /// <summary>The kind of plant: central heating ("ZH") or single stove ("EF").</summary>
        public static string GetAnlagenArt(RecordKessel d)
        {
            return d.W_bauart?.Trim() == "EO" ? "EF" : "ZH";
        }

        public static string MapBrst(string brennstoff)
        {
            return MapToHDB(Brennstoffe, brennstoff);
        }

        public static string MapETraeger(string energietraeger)
        {
            return MapToHDB(Brennstoffe, energietraeger);
        }

        /// <summary>The entries of a fuel list that have no Burgenland number, as free text.</summary>
        public static string GetSonstBrennstoff(string brennstoffe)
        {
            if (string.IsNullOrWhiteSpace(brennstoffe))
                return null;
            var sonstige = brennstoffe.Split(Trenner, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim())
                .Where(s => s.Length > 0 && MapBrst(s) == null);
            return string.Join(" ", sonstige);
        }

        /// <summary>The description of another heat source, only when there is one.</summary>
        public static string GetSonstigeWaermeanlage(bool vorhanden, string beschreibung)
        {
            return vorhanden ? beschreibung : null;
        }

        /// <summary>A multiple choice ("1;3") as the file writes it ("1,3").</summary>
        public static string MehrfachAuswahl(string auswahl)
        {
            if (string.IsNullOrWhiteSpace(auswahl))
                return null;
            return string.Join(",", auswahl.Split(Trenner, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0));
        }

        /// <summary>"J" when the value keeps the limit, "N" when it exceeds it, empty when one is missing.</summary>
        public static string CheckGrenzwert(double? wert, double? grenzwert)
        {
            if (!wert.HasValue || !grenzwert.HasValue)
                return "";
            return wert.Value <= grenzwert.Value ? "J" : "N";
        }

        /// <summary>A date (dd.MM.yyyy or as this culture writes it) as dd.MM.yyyy; an empty or unreadable text gives "".</summary>
        public static string MapDatumHDB(string datum)
        {
            if (string.IsNullOrWhiteSpace(datum))
                return "";
            var text = datum.Trim();
            var formate = new[] { "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yyyy HH:mm:ss", "d.M.yyyy H:mm:ss" };
            if (DateTime.TryParseExact(text, formate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
                || DateTime.TryParse(text, out d)
                || DateTime.TryParse(text, CultureInfo.GetCultureInfo("de-AT"), DateTimeStyles.None, out d))
                return d.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            return "";
        }
    }

    /// <summary>
    /// The named fields of a record's free-text field list (STRINGFELD, one "Name=Wert" a line).
    /// </summary>
    public class StringFeldHandler
    {
        private readonly RecordBase record;

        public StringFeldHandler(RecordBase record)
        {
            this.record = record;
        }

        private string Text
        {
            get => record?.GetValue("Stringfeld") as string;
            set => record?.GetType().GetProperty("Stringfeld")?.SetValue(record, value);
        }

        /// <summary>The value of a field; null when the record or the field is missing.</summary>
        public object GetValue(string name)
        {
            foreach (var zeile in Zeilen(Text))
            {
                int i = zeile.IndexOf('=');
                if (i > 0 && string.Equals(zeile.Substring(0, i).Trim(), name, StringComparison.OrdinalIgnoreCase))
                    return zeile.Substring(i + 1).Trim();
            }
            return null;
        }

        /// <summary>Sets a field, replacing its line or adding one.</summary>
        public void SetValue(string name, object value)
        {
            if (record == null)
                return;
            var zeilen = Zeilen(Text).Where(z =>
            {
                int i = z.IndexOf('=');
                return i <= 0 || !string.Equals(z.Substring(0, i).Trim(), name, StringComparison.OrdinalIgnoreCase);
            }).ToList();
            zeilen.Add(name + "=" + value);
            Text = string.Join("\r\n", zeilen);
        }

        private static IEnumerable<string> Zeilen(string text)
        {
            return (text ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

namespace HDBEngine.HdbClients.HDB_BGLD { }

namespace WcHdbCommon
{
    using HDB.Engine;

    /// <summary>Text helpers of the Burgenland export.</summary>
    public static class WcHdbExtensions
    {
        /// <summary>Each entry of a multiple choice mapped; unmapped entries are left out.</summary>
        public static string MapMultiAuswahl(this string auswahl, Func<string, string> map)
        {
            if (string.IsNullOrWhiteSpace(auswahl))
                return null;
            return string.Join(",", auswahl.Split(new[] { ';', ',', '|', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => map(s.Trim())).Where(s => !string.IsNullOrEmpty(s)).Distinct());
        }

        public static string MapDatumHDB(this string datum)
        {
            return WcConvertBGLD.MapDatumHDB(datum);
        }

        /// <summary>At most the first length characters.</summary>
        public static string Cut(this string text, int length)
        {
            return text == null || text.Length <= length ? text : text.Substring(0, length);
        }

        /// <summary>A period in months as whole years; none gives 0.</summary>
        public static int HdbPeriodeToIntervall(this short? periode)
        {
            return (periode ?? 0) / 12;
        }
    }
}
