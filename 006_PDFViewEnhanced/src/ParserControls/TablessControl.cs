using System.Drawing;
using System.Windows.Forms;

namespace PDF.View.Enhanced.ParserControls
{
    /// <summary>
    /// A tab control that shows no tab headers: the form switches its pages itself (SelectedTab).
    /// </summary>
    public class TablessControl : TabControl
    {
        public TablessControl()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+Tab would switch pages past the form's own logic.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Tab)
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
