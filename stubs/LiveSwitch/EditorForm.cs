// Stand-in for LiveSwitch.TextControl.EditorForm (a paid HTML editor control, not served here):
// a plain window with a text box that loads the file (text or HTML source, empty when new) and
// saves it back with "Speichern".
using System;
using System.IO;
using System.Windows.Forms;

namespace LiveSwitch.TextControl
{
    public class EditorForm : Form
    {
        private readonly string fileName;
        private readonly TextBox textBox;

        public EditorForm(string fileName)
        {
            this.fileName = fileName;
            Text = Path.GetFileName(fileName);
            Width = 800;
            Height = 600;

            textBox = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                AcceptsTab = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Dock = DockStyle.Fill,
                Text = File.Exists(fileName) ? File.ReadAllText(fileName) : "",
            };
            var save = new Button { Text = "Speichern", Dock = DockStyle.Bottom };
            save.Click += (s, e) => Save();
            var close = new Button { Text = "Schließen", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

            Controls.Add(textBox);
            Controls.Add(save);
            Controls.Add(close);
            CancelButton = close;
        }

        private void Save()
        {
            File.WriteAllText(fileName, textBox.Text);
        }
    }
}
