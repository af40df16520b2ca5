/*
 * Modal list for picking one object from the controller's ExchangeObject and writing the pick back
 * into that same property. The constructor builds the controls in code and copies in every item
 * when ExchangeObject is an IEnumerable; any other value leaves the list empty. OK with nothing
 * selected does nothing, so the dialog stays open. Cancel leaves ExchangeObject untouched, so it
 * still holds the whole list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WNClassLibrary;

namespace JALVORO.View
{
    /// <summary>
    /// Choice of the server user: the list the controller holds in ExchangeObject (the server rows
    /// of ANWENDER); OK leaves the chosen one there.
    /// </summary>
    public class FormSelectServer : Form, IViewBase
    {
        private readonly ListBox lbServer;
        private readonly Button btnOk;
        private readonly Button btnCancel;

        public FormSelectServer(ControllerBase ctrl)
        {
            Ctrl = ctrl;
            // With DisplayMember "Name" the list shows each item's Name property; an item without
            // such a property is shown through ToString.
            lbServer = new ListBox { Location = new System.Drawing.Point(8, 8), Size = new System.Drawing.Size(240, 150), DisplayMember = "Name" };
            btnOk = new Button { Location = new System.Drawing.Point(92, 166), Text = "OK" };
            btnCancel = new Button { Location = new System.Drawing.Point(173, 166), Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOkClick;
            Controls.Add(lbServer);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(256, 198);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Server auswählen";
            if (ctrl?.ExchangeObject is IEnumerable list)
                foreach (var item in list)
                    lbServer.Items.Add(item);
        }

        public ControllerBase Ctrl { get; }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (lbServer.SelectedItem == null)
                return;
            // Replaces the list with the single chosen item, so after ShowDlg returns true the
            // caller reads the choice from ExchangeObject.
            Ctrl.ExchangeObject = lbServer.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        public bool ShowDlg()
        {
            return ShowDialog() == DialogResult.OK;
        }

        public void ShowForResult(object context, int request)
        {
            Show();
        }
    }
}
