/*
 * Combo box field control that adds nothing of its own; building, value handling and script hooks
 * all come from UniBaseComboBox.
 */
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using WNClassLibrary;

namespace PDF.View.ParserControls
{
    public class UniComboBox : UniBaseComboBox
    {
        public UniComboBox(ComboBoxFormField field, IFlowContainer container) : base(field, container)
        {
        }
        
    }
}
