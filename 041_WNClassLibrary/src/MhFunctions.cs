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
