/*
 * Splits a house-number string at the index GetFirstNotNumber returns: the part before it becomes
 * the Int16 Hnr, the rest HnrTxt; null or empty input leaves both null.
 */
using System;
using WNClassLibrary;

namespace ValreVio.Common
{
    public class Hausnummer
    {
        private Nullable<Int16> hnr;
        private string hnrtxt;

        public Nullable<Int16> Hnr => hnr;
        public string HnrTxt => hnrtxt;

        public Hausnummer(string hausnummer)
        {
            if (!string.IsNullOrEmpty(hausnummer))
            {
                int pos = hausnummer.GetFirstNotNumber();
                hnr = Convert.ToInt16(hausnummer.Substring(0, pos).TryToInt());
                hnrtxt = hausnummer.Substring(pos, hausnummer.Length - pos);

                // An empty suffix is stored as null, not as an empty string.
                if (string.IsNullOrEmpty(hnrtxt))
                {
                    hnrtxt = null;
                }
            }
        }
    }
}
