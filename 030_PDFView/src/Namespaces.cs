// Namespaces the PDF Manager's files import and take nothing from.
namespace PDF.Records.Tools { }
namespace Xfinium.Pdf.FormFields { }
