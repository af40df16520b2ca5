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
}
