using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WNClassLibrary
{
    /// <summary>
    /// Small helpers shared by the programs.
    /// </summary>
    public static class MhFunctions
    {
        /// <summary>"2.21.01" -> 22101 (three parts of two digits); a plain number stays as it is.</summary>
        /// <summary>Writes the text as the whole file (default encoding: UTF-8).</summary>
        public static void SaveToFile(string text, string fileName, System.Text.Encoding encoding = null)
        {
            File.WriteAllText(fileName, text, encoding ?? System.Text.Encoding.UTF8);
        }

        public static void SaveToFile(List<string> lines, string fileName, System.Text.Encoding encoding = null)
        {
            File.WriteAllLines(fileName, lines, encoding ?? System.Text.Encoding.UTF8);
        }

        public static int GetVersionNumber(string version)
        {
            if (string.IsNullOrEmpty(version))
                return 0;
            var parts = version.Split('.');
            if (parts.Length == 1)
                return int.TryParse(version, out int v) ? v : 0;
            int result = 0;
            for (int i = 0; i < 3; i++)
                result = result * 100 + (i < parts.Length && int.TryParse(parts[i], out int n) ? n : 0);
            return result;
        }

        /// <summary>Texts compared trimmed; null and empty count as equal.</summary>
        public static bool IsEqualString(string a, string b, bool ignoreCase = true)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        /// <summary>Splits a house number such as "12a" into its leading number (12) and the rest ("a").</summary>
        public static void Str2NrUnit(string text, out int? nr, out string unit)
        {
            text = (text ?? "").Trim();
            int i = 0;
            while (i < text.Length && char.IsDigit(text[i]))
                i++;
            nr = i > 0 && int.TryParse(text.Substring(0, i), out int n) ? n : (int?)null;
            unit = text.Substring(i).Trim();
        }

        /// <summary>
        /// True when both values are null or equal.
        /// </summary>
        public static bool IsEqual(object a, object b)
        {
            return Equals(a, b);
        }

        /// <summary>
        /// The text ending with the delimiter: "C:\x" and "\" give "C:\x\"; an empty text stays
        /// empty.
        /// </summary>
        public static string EnsureDelimiter(string text, string delimiter)
        {
            if (string.IsNullOrEmpty(text) || text.EndsWith(delimiter))
            {
                return text;
            }
            return text + delimiter;
        }

        /// <summary>
        /// Joins the parts to one path.
        /// </summary>
        public static string PathCombine(params string[] parts)
        {
            return Path.Combine(parts);
        }

        /// <summary>
        /// The items in slices of at most size items, in their order.
        /// </summary>
        public static IEnumerable<T[]> GetSlices<T>(IEnumerable<T> items, int size)
        {
            var list = items.ToList();
            for (int i = 0; i < list.Count; i += size)
            {
                yield return list.Skip(i).Take(size).ToArray();
            }
        }

        /// <summary>
        /// The lines of the text file, without their line ends.
        /// </summary>
        public static List<string> ReadToList(this FileInfo file)
        {
            return File.ReadAllLines(file.FullName).ToList();
        }
    }

    /// <summary>
    /// Conversions of the stored values.
    /// </summary>
    public static class MhConvert
    {
        /// <summary>
        /// An hhmm time as a time of day: 830 gives 08:30, null gives 00:00.
        /// </summary>
        public static TimeSpan VonZeit2TimeSpan(short? zeit)
        {
            int z = zeit ?? 0;
            return new TimeSpan(z / 100, z % 100, 0);
        }

        /// <summary>
        /// The date in the format, "" when there is none.
        /// </summary>
        public static string ToFormatString(this DateTime? datum, string format)
        {
            return datum?.ToString(format) ?? "";
        }

        /// <summary>
        /// The amount rounded to cents.
        /// </summary>
        public static double ToCurrency(this double betrag)
        {
            return Math.Round(betrag, 2, MidpointRounding.AwayFromZero);
        }
    }
}
