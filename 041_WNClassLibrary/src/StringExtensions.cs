using System;
using System.Linq;

namespace WNClassLibrary
{
    public static class StringExtensions
    {
        /// <summary>The text after the first occurrence of value; null when it does not occur.</summary>
        public static string After(this string text, string value, StringComparison comparison)
        {
            int i = text?.IndexOf(value, comparison) ?? -1;
            return i < 0 ? null : text.Substring(i + value.Length);
        }

        /// <summary>The text as a short; empty or unreadable gives null.</summary>
        public static short? ToShortNull(this string text)
        {
            return short.TryParse(text?.Trim(), out short n) ? n : (short?)null;
        }

        /// <summary>The first run of digits in the text as a number; none gives 0.</summary>
        public static int GetFirstNumber(this string text)
        {
            var digits = new string((text ?? "").SkipWhile(c => !char.IsDigit(c)).TakeWhile(char.IsDigit).ToArray());
            return int.TryParse(digits, out int n) ? n : 0;
        }

        /// <summary>The text as a float written with a decimal point (or comma); empty or unreadable gives null.</summary>
        public static float? ToFloatInvariantCulture(this string text)
        {
            return float.TryParse(text?.Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out float f) ? f : (float?)null;
        }

        /// <summary>True when both texts are null or equal.</summary>
        public static bool IsEqual(this string text, string other)
        {
            return MhFunctions.IsEqual(text, other);
        }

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

        /// <summary>
        /// True for an ini line "name=value" of the given name (case is ignored).
        /// </summary>
        public static bool HasIniName(this string line, string name)
        {
            return string.Equals(line.GetIniName(), name, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The name of an ini line "name=value"; null for a line without "=".
        /// </summary>
        public static string GetIniName(this string line)
        {
            int pos = (line ?? "").IndexOf('=');
            return pos < 0 ? null : line.Substring(0, pos).Trim();
        }

        /// <summary>
        /// The value of an ini line "name=value"; "" for a line without "=".
        /// </summary>
        public static string GetIniValue(this string line)
        {
            int pos = (line ?? "").IndexOf('=');
            return pos < 0 ? "" : line.Substring(pos + 1).Trim();
        }
    
        /// <summary>
        /// Position of the first character that is not a digit: "12a" gives 2, "12" gives 2.
        /// </summary>
        public static int GetFirstNotNumber(this string text)
        {
            int pos = 0;
            while (pos < text.Length && char.IsDigit(text[pos]))
                pos++;
            return pos;
        }

        /// <summary>
        /// The text as a number; 0 when it is none.
        /// </summary>
        public static int TryToInt(this string text)
        {
            return int.TryParse(text, out int value) ? value : 0;
        }

        /// <summary>The number at the start of a text, "417;" gives 417; null when it starts with none.</summary>
        public static int? ParseLeadingInt(this string text)
        {
            if (text == null)
            {
                return null;
            }
            text = text.Trim();
            var end = text.StartsWith("-") ? 1 : 0;
            while (end < text.Length && char.IsDigit(text[end]))
            {
                end++;
            }
            return int.TryParse(text.Substring(0, end), out int value) ? value : (int?)null;
        }

        /// <summary>A bool, or a text "true"/"false"; anything else gives the default.</summary>
        public static bool ConvertObjectToBoolean(this object value, bool defaultValue)
        {
            if (value is bool b)
            {
                return b;
            }
            return bool.TryParse(value?.ToString().Trim(), out var parsed) ? parsed : defaultValue;
        }

        /// <summary>
        /// The digits of a phone text in international form: "0664 123" gives "+43664123",
        /// "0049 30 1" gives "+49301".
        /// </summary>
        public static string ToPhoneNumber(this string text)
        {
            string nr = new string(text.Where(char.IsDigit).ToArray());
            if (text.TrimStart().StartsWith("+"))
                return "+" + nr;
            if (nr.StartsWith("00"))
                return "+" + nr.Substring(2);
            if (nr.StartsWith("0"))
                return "+43" + nr.Substring(1);
            return nr;
        }

        /// <summary>
        /// True for a mobile number (06.. in Austria, +436..).
        /// </summary>
        public static bool IsMobile(this string text)
        {
            return !string.IsNullOrEmpty(text) && text.ToPhoneNumber().StartsWith("+436");
        }

        /// <summary>
        /// The text after the count-th separator: "a;b;c;d".GetRemainingPart(';', 2) gives "c;d";
        /// "" when there are fewer separators.
        /// </summary>
        public static string GetRemainingPart(this string text, char separator, int count)
        {
            int pos = -1;
            for (int i = 0; i < count; i++)
            {
                pos = text.IndexOf(separator, pos + 1);
                if (pos < 0)
                    return "";
            }
            return text.Substring(pos + 1);
        }
    }
}
