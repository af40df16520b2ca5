/*
 * Signature for a factory that builds a PdfInfo from a file.
 */
using System.IO;

namespace MAILEngine
{
    public delegate PdfInfo IniPdfInfoDelegate(FileInfo fileInfo);
}
