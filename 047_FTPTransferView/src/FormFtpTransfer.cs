/*
 * Lists the status lines of the FTP export and upload, and starts the run. The button sends action
 * 312 to the controller, and notification 361 with StatusChangedEventArgs adds "MessId  Message"
 * to the list.
 */
using System.Windows.Forms;
using MeldaVex.DBLoader;
using SharedViews;
using WNClassLibrary;

namespace FTPTransfer.View
{
  /// <summary>
  /// Main window of the FTP export: a button that starts export and upload (action 312) and the
  /// status messages of the run (notification 361).
  /// </summary>
  public class FormFtpTransfer : FormBase
  {
    private const int A_EXECUTE = 312;
    private const int N_STATUS = 361;

    private ListBox lbStatus;
    private Button btnExecute;

    public FormFtpTransfer(ControllerBase contr) : base(contr)
    {
      InitializeComponent();
    }

    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      if (e.ChangeId == N_STATUS && e.Parameter is StatusChangedEventArgs status)
      {
        lbStatus.Items.Add(status.MessId + "  " + status.Message);
        // Keeps the latest message visible at the bottom.
        lbStatus.TopIndex = lbStatus.Items.Count - 1;
      }
      // Handed on to the base after the list is filled, so no notification is swallowed.
      base.ControllerOnNotifyChange(sender, e);
    }

    private void BtnExecuteClick(object sender, System.EventArgs e)
    {
      // Stops a repeat click only for as long as HandleAction takes to return.
      btnExecute.Enabled = false;
      Ctrl.HandleAction(A_EXECUTE, null);
      btnExecute.Enabled = true;
    }

    private void InitializeComponent()
    {
      lbStatus = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
      btnExecute = new Button { Text = "Mitarbeiter und Kehrtermine übertragen", Dock = DockStyle.Bottom, Height = 30 };
      SuspendLayout();
      btnExecute.Click += BtnExecuteClick;
      Controls.Add(lbStatus);
      Controls.Add(btnExecute);
      ClientSize = new System.Drawing.Size(480, 360);
      Name = "FormFtpTransfer";
      Text = "FTP-Transfer";
      ResumeLayout(false);
    }
  }
}
