namespace MeldaVex.Strings
{
    /// <summary>
    /// Comparison of stored values as an extension.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// True when both values are null or equal.
        /// </summary>
        public static bool IsEqual(this object a, object b)
        {
            return WNClassLibrary.MhFunctions.IsEqual(a, b);
        }
    }
}
