using System.Collections.Generic;
using System.Linq;
using PDF.Parser.Interfaces;
using PDF.View.ParserControls;

namespace PDF.View
{
    /// <summary>The form as the collection of its tabs' controls.</summary>
    public partial class FormFormular
    {
        public List<IParserControl> GetAllControls()
        {
            return tabControl.TabPages.OfType<UniTab>().SelectMany(t => t.GetAllControls()).ToList();
        }

        public void RemoveField(string fieldname)
        {
            foreach (var tab in tabControl.TabPages.OfType<UniTab>())
            {
                tab.RemoveField(fieldname);
            }
        }

        /// <summary>The form itself holds no value; its fields do.</summary>
        object IParserField.Value
        {
            get { return null; }
            set { }
        }
    }
}
