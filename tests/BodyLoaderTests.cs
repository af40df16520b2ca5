/*
 * Checks how BodyLoader picks a mail template and fills it in. Each test gets its own MailFixture
 * data folder, writes template files into its CONFIG folder and builds a PdfInfo from a PDF whose
 * keywords carry the values. The keywords are separate lines divided by "\n". The tests then
 * compare the loader's type, body and subject results with fixed strings. The tests use the
 * keyword lines by position (the third line answers [Name]) and also add lines of the form
 * Key=Value.
 */
using System.IO;
using MAILEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The template rules of the mail text: lookup order in CONFIG, placeholders and conditions.
    /// </summary>
    public class BodyLoaderTests : System.IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets a fresh
        /// fixture, and Dispose removes it.
        /// </summary>
        private readonly MailFixture fx = new MailFixture();

        public void Dispose() => fx.Dispose();

        /// <summary>
        /// Every PDF in these tests has the same file name, so a subject that ends up with just the
        /// file name can be checked literally.
        /// </summary>
        private PdfInfo Pdf(string keywords) => new PdfInfo(new FileInfo(fx.AddPdf("RE_Hof_3.pdf", "b@example.com", keywords)));

        /// <summary>
        /// Writes straight into CONFIG under the given name. The extension decides the body type:
        /// .htm gives Html, .txt gives Text.
        /// </summary>
        private void Template(string name, string text) => File.WriteAllText(Path.Combine(fx.DataPath, "CONFIG", name), text);

        [Fact]
        public void TemplateOfGroupAndFirmaComesBeforeGroupAndDefault()
        {
            // There are three levels: a default template, one for the group and one for the group
            // plus firma 2 (name_firma).
            Template("Default.txt", "Standard");
            Template("Wartung.htm", "Gruppe");
            Template("Wartung_2.txt", "Gruppe und Firma\n[Name]");
            var loader = new BodyLoader(fx.Settings);
            var pdf = Pdf("R3\nFrau\nHuber\nRef\nIntern\nFirma=2\nGruppe=Wartung");
            Assert.Equal(BodyLoader.BodyType.Text, loader.GetBodyType("2", "Wartung"));
            // Each template line comes back with a line break, and [Name] is filled from the third
            // keyword line. The expected "\r\n" is turned into the platform's line break before
            // the comparison.
            Assert.Equal("Gruppe und Firma\r\nHuber\r\n".Replace("\r\n", System.Environment.NewLine), loader.GetBodyText(pdf));
            // Firma 1 has no Wartung_1 file, so the group template Wartung.htm is used. Kehrung
            // has no template, so the lookup falls back to Default.txt.
            Assert.Equal(BodyLoader.BodyType.Html, new BodyLoader(fx.Settings).GetBodyType("1", "Wartung"));
            Assert.Equal(BodyLoader.BodyType.Text, new BodyLoader(fx.Settings).GetBodyType("1", "Kehrung"));
            // One loader serves all mails: the group's template found for firma 1 is not taken for firma 2.
            var shared = new BodyLoader(fx.Settings);
            // The calls must come in this order. A result stored for firma 1 would otherwise
            // wrongly give Html for firma 2.
            Assert.Equal(BodyLoader.BodyType.Html, shared.GetBodyType("1", "Wartung"));
            Assert.Equal(BodyLoader.BodyType.Text, shared.GetBodyType("2", "Wartung"));
        }

        [Fact]
        public void PlaceholdersAndConditionsAreFilledFromThePdf()
        {
            var loader = new BodyLoader(fx.Settings);
            var pdf = Pdf("R3\nFrau\nHuber\nRef\nIntern\nLand=AT");
            Assert.Equal("Guten Tag Frau Huber, Hof", loader.GetBodyLine("Guten Tag [110] [Name], [104]", pdf));
            // Land=AT does not equal DE, so the part after the second bar is taken. The next line
            // expects AT to meet >A, and since no else-part is given, only "Österreich" is
            // expected.
            Assert.Equal("Ausland", loader.GetBodyLine("{Land=DE|Inland|Ausland}", pdf));
            Assert.Equal("Österreich", loader.GetBodyLine("{Land>A|Österreich}", pdf));
            // With no placeholder in the subject, the PDF's file name is added. With [0], the
            // first keyword line (R3) takes its place and no file name is added.
            Assert.Equal("Rechnung RE_Hof_3.pdf", loader.GetSubjectText("Rechnung", pdf));
            Assert.Equal("Rechnung R3", loader.GetSubjectText("Rechnung [0]", pdf));
            // Braces that are no condition, as in a style block, stay and the placeholders after them are filled.
            Assert.Equal("<style>p { color: red; }</style>Guten Tag Huber",
                loader.GetBodyLine("<style>p { color: red; }</style>Guten Tag [Name]", pdf));
            // The nested braces of @media and of the rule after it are left as they are, because
            // none of them is a Key=Value|... condition.
            Assert.Equal("@media print { p { a: b; } } h1 { c: d; } Huber",
                loader.GetBodyLine("@media print { p { a: b; } } h1 { c: d; } [Name]", pdf));
            Assert.Equal("Huber", Pdf("R3\nFrau\nHuber").GetZusatzParameter("Name"));
        }
    }
}
