/*
 * Shows the catalogue import's status lines and starts the refill. A click sends action 312 to the
 * controller, and each notification 361 that carries StatusChangedEventArgs appends "MessId
 * Message" to the list.
 */
using System.Windows.Forms;
using MeldaVex.DBLoader;
using SharedViews;
using WNClassLibrary;

namespace SYLEFEN.View
{
  /// <summary>
  /// Main window of the catalogue import: a button that starts the refill (action 312) and the
  /// status messages of the import (notification 361).
  /// </summary>
  public class FormSylefen : FormBase
  {
    private const int A_REFILL = 312;
    private const int N_STATUS = 361;

    private ListBox lbStatus;
    private Button btnRefill;

    public FormSylefen(ControllerBase contr) : base(contr)
    {
      InitializeComponent();
    }

    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      if (e.ChangeId == N_STATUS && e.Parameter is StatusChangedEventArgs status)
      {
        lbStatus.Items.Add(status.MessId + "  " + status.Message);
        // Scrolls so the newest line stays in view.
        lbStatus.TopIndex = lbStatus.Items.Count - 1;
      }
      // Called after the list is updated, so the base still sees every notification.
      base.ControllerOnNotifyChange(sender, e);
    }

    private void BtnRefillClick(object sender, System.EventArgs e)
    {
      // Blocks a second click only until HandleAction returns.
      btnRefill.Enabled = false;
      Ctrl.HandleAction(A_REFILL, null);
      btnRefill.Enabled = true;
    }

    private void InitializeComponent()
    {
      lbStatus = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
      btnRefill = new Button { Text = "SYLEFEN-Daten aktualisieren", Dock = DockStyle.Bottom, Height = 30 };
      SuspendLayout();
      btnRefill.Click += BtnRefillClick;
      Controls.Add(lbStatus);
      Controls.Add(btnRefill);
      ClientSize = new System.Drawing.Size(480, 360);
      Name = "FormSylefen";
      Text = "SYLEFEN-Abgleich";
      ResumeLayout(false);
    }
  }
}
