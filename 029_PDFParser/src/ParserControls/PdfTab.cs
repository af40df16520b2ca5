using System.Collections.Generic;
using System.Linq;
using PDF.Parser.Interfaces;
using Xfinium.Pdf;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.ParserControls
{
    /// <summary>
    /// A page of a PDF template with a control per field: check boxes, radio groups, image (push button) fields,
    /// text and list fields that tables can be drawn into, and plain fields for the rest.
    /// </summary>
    public class PdfTab : IParserPage
    {
        private readonly List<IParserControl> controls;

        public PdfTab(PdfPage page)
        {
            Page = page;
            controls = page.Fields.Select(CreateControl).ToList();
        }

        public PdfPage Page { get; }

        /// <summary>"Seite&lt;n&gt;", as the tabs of an FRM made from the PDF; the config editor's page nodes show it.</summary>
        public string Name { get; set; }

        public void AddItem(object item, int index) => controls.Insert(index < 0 || index > controls.Count ? controls.Count : index, (IParserControl)item);

        public bool DeleteItem(object item) => controls.Remove(item as IParserControl);

        public int IndexOf(object item) => controls.IndexOf(item as IParserControl);

        public List<IParserField> GetNextLevelFields() => GetAllFields();

        private static IParserControl CreateControl(PdfField field)
        {
            if (field is PdfRadioButtonField radio)
            {
                return new PdfFieldRadioButtonControl(radio);
            }
            if (field is PdfCheckBoxField checkBox)
            {
                return new PdfFieldCheckBoxControl(checkBox);
            }
            if (field is PdfPushButtonField)
            {
                return new PdfImageControl(field);
            }
            if (field is PdfTextBoxField || field is PdfListBoxField)
            {
                return new PdfTableControl(field);
            }
            return new PdfFieldControl(field);
        }

        public List<IParserControl> GetAllControls() => controls.ToList();

        public List<IParserField> GetAllFields() => controls.Cast<IParserField>().ToList();

        /// <summary>Takes the field out of the page and the document.</summary>
        public void RemoveField(string fieldname)
        {
            var control = controls.FirstOrDefault(c => c.Name == fieldname);
            if (control == null)
            {
                return;
            }
            controls.Remove(control);
            Page.Fields.Remove((PdfField)control.Control);
        }
    }
}
