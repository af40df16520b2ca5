using System.Collections;
using MeldaVex.DBConnection;

namespace PDF.Parser.Interfaces
{
    /// <summary>A control with a list of items (list box, combo box) that a dialog can add a record to.</summary>
    public interface IParserItemContainer
    {
        IList Items { get; }

        int SelectedIndex { get; set; }

        IRec SelectedRecord { get; }
    }
}
