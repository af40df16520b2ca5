using MeldaVex.DBLoader;

namespace MeldaVex.PdfEngine
{
    /// <summary>
    /// The folders of the PDF programs: templates and their config XMLs, filled documents,
    /// protocols, documents that could not be read back, Word templates.
    /// </summary>
    public interface IPdfConfiguration : IDbConfiguration
    {
        string PdfVorlagenPath { get; }

        string PdfDaten { get; }

        string PdfProtokolle { get; }

        string PdfErr { get; }

        string WordVorlagen { get; }

        /// <summary>0: mandatory fields of a form are not enforced.</summary>
        short VerhaltenPflichtfelder { get; }
    }
}
