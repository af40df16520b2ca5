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
    }
}
