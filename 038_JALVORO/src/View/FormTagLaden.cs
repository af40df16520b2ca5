/*
 * Dialog that asks for one day and sends DLG_FORMULAR_SERVERCOMMAND to the controller with a
 * TwoDates whose start and end are both that day. The picker starts at today. Laden always closes
 * with OK because the return value of HandleAction is ignored; exceptions inside the action are
 * caught in ControllerBase.HandleAction. Cancel sends nothing.
 */
using System;
using System.Windows.Forms;
using WNClassLibrary;
using JALVORO.Controller;

namespace JALVORO.View
{
    /// <summary>
    /// "Tag laden": the activity history of a chosen day (the stored server log, XMLLOG) into the
    /// activity list (DLG_FORMULAR_SERVERCOMMAND with the day as TwoDates).
    /// </summary>
    public class FormTagLaden : Form, IViewBase
    {
        private readonly DateTimePicker dtTag;
        private readonly Button btnOk;
        private readonly Button btnCancel;

        public FormTagLaden(ControllerBase ctrl)
        {
            Ctrl = ctrl;
            dtTag = new DateTimePicker { Location = new System.Drawing.Point(8, 12), Width = 200, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            btnOk = new Button { Location = new System.Drawing.Point(52, 48), Text = "Laden" };
            btnCancel = new Button { Location = new System.Drawing.Point(133, 48), Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOkClick;
            Controls.Add(dtTag);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(216, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tag laden";
        }

        public ControllerBase Ctrl { get; }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // .Date drops the time of day, so a value picked at 14:30 becomes 00:00 of the same
            // day in both FirstDate and SecondDate.
            Ctrl.HandleAction(ActionId.DLG_FORMULAR_SERVERCOMMAND, new TwoDates { FirstDate = dtTag.Value.Date, SecondDate = dtTag.Value.Date });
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
