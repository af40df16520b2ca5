/*
 * Extends the PDF parser with two template-authoring helpers. One lists the choice values of a
 * radio-button or checkbox field, and the other saves the template with a reference to its
 * matching configuration file.
 */
using PDF.Parser.ParserControls;
using WNClassLibrary;
using WNClassLibrary.Data;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Core.Cos;

namespace PDF.Parser.Parser
{
    public class PdfParserCreator : PdfParser
    {
        public PdfParserCreator(IDataModulProvider dataProvider, string configfolder): base(dataProvider, configfolder)
        {
        }

        /// <summary>
        /// Searches every tab for a control whose name matches, ignoring case and surrounding
        /// spaces. The first match that is a radio button or checkbox returns its widgets' export
        /// values mapped to display text. A matching control of another kind does not end the
        /// search, and no match returns null.
        /// </summary>
        public PropertyList GetFieldProperties(string name)
        {
            foreach (var page in Pdf.Document.PdfPages)
            {
                foreach (var z in page.GetAllControls())
                {
                    if (z.Name.ToUpper().Trim().Equals(name.ToUpper().Trim()))
                    {
                        if (z is PDF.Parser.Interfaces.IParserRadioButtonControl)
                        {
                            var gg = new PropertyList();
                            foreach (PdfFieldWidget w in ((PdfField)z.Control).Widgets)
                            {
                                var b = (PdfRadioButtonWidget)w;
                                string text = b.ExportValue;
                                // Radio export values J and N, in any case, are shown as Ja and
                                // Nein; any other value displays as the export value itself.
                                if (b.ExportValue.ToUpper().Trim().Equals("J"))
                                {
                                    text = "Ja";
                                }
                                else if (b.ExportValue.ToUpper().Trim().Equals("N"))
                                {
                                    text = "Nein";
                                }
                                gg.Add(b.ExportValue, text);
                            }
                            return gg;
                        }
                        if (z is PDF.Parser.Interfaces.IParserCheckBoxControl)
                        {
                            var gg = new PropertyList();
                            foreach (PdfFieldWidget w in ((PdfField)z.Control).Widgets)
                            {
                                var b = (PdfCheckBoxWidget)w;
                                string text = b.ExportValue;
                                gg.Add(b.ExportValue, text);
                            }
                            return gg;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Does nothing without an open document or a destination. Otherwise it stores the
        /// destination's file name with an .xml extension and a trailing ';' under /CONFIGFILES, so
        /// "C:/t/form.pdf" gives "form.xml;", then saves the template to the destination.
        /// </summary>
        public void PrepareDocument(string destination)
        {
            if (Pdf?.Document == null || string.IsNullOrEmpty(destination))
            {
                return;
            }

            // Der Template-Dateiname muss am Schluss in der inneren Datei vermerkt werden,
            // weil andernfalls kein Zusammenhang zwischen den Daten hergestellt werden kann.
            Pdf.Document.DocumentInformation.CosDictionary["/CONFIGFILES"] = new PdfCosString(System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(destination), ".xml") + ";");
            Pdf.SaveTemplate(destination);
        }
    }
}
