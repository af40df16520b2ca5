using System.Linq;

namespace WNClassLibrary
{
    public static class StringExtensions
    {
        /// <summary>
        /// The letters of the text: "N123" gives "N"; null for a text without letters.
        /// </summary>
        public static string GetAlphaPart(this string text)
        {
            var part = new string((text ?? "").Where(char.IsLetter).ToArray());
            return part.Length == 0 ? null : part;
        }

        /// <summary>
        /// The digits of the text: "N123" gives "123".
        /// </summary>
        public static string GetNumPart(this string text)
        {
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }
    }
}
