// Stand-in for the COS objects of XFINIUM.PDF (paid, not served here): text entries of a PDF
// dictionary, read and written through PDFsharp.
using PdfSharp.Pdf;

namespace Xfinium.Pdf.Core.Cos
{
    public abstract class PdfCosObject
    {
    }

    public class PdfCosString : PdfCosObject
    {
        public PdfCosString(string value)
        {
            Value = value;
        }

        public string Value { get; set; }

        public override string ToString() => Value;
    }

    /// <summary>Entries by key ("/ID"); a missing entry reads as null.</summary>
    public class PdfCosDictionary
    {
        private readonly PdfDictionary.DictionaryElements elements;

        internal PdfCosDictionary(PdfDictionary.DictionaryElements elements)
        {
            this.elements = elements;
        }

        public System.Collections.Generic.IEnumerable<string> Keys => elements.Keys;

        public PdfCosObject this[string key]
        {
            get => ((elements[key] as PdfSharp.Pdf.Advanced.PdfReference)?.Value ?? elements[key]) is PdfString s ? new PdfCosString(s.Value) : null;
            set
            {
                if (value == null)
                {
                    elements.Remove(key);
                }
                else
                {
                    elements.SetString(key, value.ToString() ?? "");
                }
            }
        }
    }
}
