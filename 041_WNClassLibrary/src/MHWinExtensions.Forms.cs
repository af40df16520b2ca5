using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using WNClassLibrary;

namespace MeldaVex.PlattformExtensions
{
    /// <summary>Registry values, messages, dialogs and grid cells of the Windows Forms programs.</summary>
    public static partial class MHWinExtensions
    {
        /// <summary>A text value under the key; empty when the key or value is missing.</summary>
        public static string ReadRegistryKey(this RegistryKey root, string subKey, string name)
        {
            using (var key = root.OpenSubKey(subKey))
            {
                return key?.GetValue(name)?.ToString() ?? "";
            }
        }

        public static void WriteRegistryKey(this RegistryKey root, string subKey, string name, string value)
        {
            using (var key = root.CreateSubKey(subKey))
            {
                key?.SetValue(name, value ?? "");
            }
        }

        public static void ShowMessage(string text, string caption, UnitTypeDefs.MessageTyp messageTyp)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK,
                messageTyp == UnitTypeDefs.MessageTyp.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        /// <summary>Shows the dialog once the caller has gone on; the task ends when it is closed.</summary>
        public static async Task<DialogResult> ShowDialogAsync(this Form form)
        {
            await Task.Yield();
            return form.IsDisposed ? DialogResult.Cancel : form.ShowDialog();
        }

        /// <summary>
        /// Fills a cell whose column names a dotted property path ("Person.Name1") with the value at
        /// that path of the row's object.
        /// </summary>
        public static void ExtractDataPropertyName(this object sender, DataGridViewCellFormattingEventArgs args)
        {
            if (!(sender is DataGridView grid) || args.RowIndex < 0 || args.ColumnIndex < 0) return;
            var path = grid.Columns[args.ColumnIndex].DataPropertyName;
            if (string.IsNullOrEmpty(path) || !path.Contains(".")) return;
            object value = grid.Rows[args.RowIndex].DataBoundItem;
            foreach (var name in path.Split('.'))
            {
                value = value?.GetType().GetProperty(name)?.GetValue(value);
            }
            args.Value = value;
            args.FormattingApplied = true;
        }
    }
}
