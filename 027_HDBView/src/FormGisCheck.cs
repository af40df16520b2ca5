/*
 * Shows the addresses from the save response in the data module's sync state, and passes the
 * user's choice to SetGisAdress. Taking a listed address closes with OK. "Ohne GIS-Prüfung" passes
 * null and closes with OK, and "Überspringen" passes null with the skip flag and closes with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HDB.Engine;
using HDB.Engine.HdbInterfaces;
using SharedViews;
using WNClassLibrary;

namespace HDB.View
{
  /// <summary>
  /// View -22: the addresses the heating database's GIS offers for a plant; the user takes one
  /// (optionally also as local address), marks the address as unchecked or skips it.
  /// </summary>
  public class FormGisCheck : FormBase
  {
    private readonly DataModuleHdb dm;
    private readonly IStandortType[] adressen;
    private ListBox lbAdressen;
    private CheckBox chkAdresse;

    public FormGisCheck(ControllerBase contr) : base(contr)
    {
      dm = ViewModel as DataModuleHdb;
      // With no response or no address array the list is empty, so Uebernehmen finds no selection
      // and does nothing.
      adressen = (dm?.SyncState?.Response as IAnlageSpeichernResponse)?.adresse ?? new IStandortType[0];
      InitializeComponent();
    }

    private void Uebernehmen(object sender, EventArgs e)
    {
      if (lbAdressen.SelectedIndex < 0)
        return;
      dm.SetGisAdress(adressen[lbAdressen.SelectedIndex], false, chkAdresse.Checked);
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      var response = dm?.SyncState?.Response as IAnlageSpeichernResponse;
      var info = new Label
      {
        Dock = DockStyle.Top, Height = 40,
        Text = (dm?.SyncState?.Kessel?.Objekt + " " + dm?.SyncState?.Kessel?.Bezeichnung + ": " + response?.error?.description).Trim()
      };
      lbAdressen = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
      lbAdressen.Items.AddRange(adressen.Select(a => (object)a.Adresse).ToArray());
      lbAdressen.DoubleClick += Uebernehmen;
      chkAdresse = new CheckBox { Text = "Auch als Beldadex-Adresse übernehmen", AutoSize = true };
      var take = new Button { Text = "Übernehmen", AutoSize = true };
      take.Click += Uebernehmen;
      var unchecked_ = new Button { Text = "Ohne GIS-Prüfung", AutoSize = true };
      unchecked_.Click += (s, e) => { dm.SetGisAdress(null, false, false); DialogResult = DialogResult.OK; };
      var skip = new Button { Text = "Überspringen", AutoSize = true };
      skip.Click += (s, e) => { dm.SetGisAdress(null, true, false); DialogResult = DialogResult.Cancel; };
      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      buttons.Controls.AddRange(new Control[] { chkAdresse, take, unchecked_, skip });
      Controls.Add(lbAdressen);
      Controls.Add(info);
      Controls.Add(buttons);
      ClientSize = new Size(560, 300);
      StartPosition = FormStartPosition.CenterParent;
      Name = "FormGisCheck";
      Text = "GIS-Adresse wählen";
      ResumeLayout(false);
    }
  }
}
