/*
 * Reads the sync state and the heating database location when the form is built, and shows them
 * next to the local boiler's persons. Each button records its choice in state.Ok, which the caller
 * reads after ShowDlg returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HDB.Engine;
using HDB.Engine.HdbClients;
using HDB.Engine.Helper;
using HDB.Engine.HdbInterfaces;
using SharedViews;
using ValreVio;
using WNClassLibrary;

namespace HDB.View
{
  /// <summary>
  /// View 15: owner and authorised person in Beldadex and in the heating database side by side;
  /// the user takes the database's addresses, keeps the local ones or cancels.
  /// </summary>
  public class FormAdressCheck : FormBase
  {
    private readonly HdbSyncState state;
    private readonly IStandortType gis;

    public FormAdressCheck(ControllerBase contr) : base(contr)
    {
      state = (ViewModel as DataModuleHdb)?.SyncState;
      // Prefers the separately fetched GIS address and otherwise uses the location of the saved
      // installation in the response.
      gis = state?.GisAdress ?? (state?.Response as IAnlageSpeichernResponse)?.anlage?.Standort;
      InitializeComponent();
    }

    public override bool ShowDlg()
    {
      // Cancel is preset so that closing the window or pressing Abbrechen leaves Cancel as the
      // result.
      if (state != null)
        state.Ok = HdbSyncResult.Cancel;
      return ShowDialog() == DialogResult.OK;
    }

    private static string Text(EPersonendaten p)
    {
      return p == null ? "" : (p.Titelname + "\r\n" + p.Strasse + " " + p.Hausnr + "\r\n" + p.Plz + " " + p.Ort).Trim();
    }

    private static string Text(IKontaktType k)
    {
      return k == null ? "" : ((k.vorname + " " + k.nachname + " " + k.firma).Trim() + "\r\n" + k.strasse + " " + k.hausnummer + "\r\n" + k.plz + " " + k.ort).Trim();
    }

    private void Uebernehmen(object sender, EventArgs e)
    {
      var kessel = state.Kessel;
      // With no Eigentuemer, Verfueger stands in as owner, as in the display row. It then takes
      // gis.eigentuemer first and is overwritten by verfuegungsberechtigter when that is present.
      if (gis?.eigentuemer != null && (kessel.Eigentuemer ?? kessel.Verfueger) != null)
        StandortHandler.TakeHdbAdresse(kessel.Eigentuemer ?? kessel.Verfueger, gis.eigentuemer);
      if (gis?.verfuegungsberechtigter != null && kessel.Verfueger != null)
        StandortHandler.TakeHdbAdresse(kessel.Verfueger, gis.verfuegungsberechtigter);
      state.Ok = HdbSyncResult.Hdb;
      DialogResult = DialogResult.OK;
    }

    private void Behalten(object sender, EventArgs e)
    {
      // Null contacts or ones without an aktualisierung block are skipped.
      foreach (var k in new[] { gis?.eigentuemer, gis?.verfuegungsberechtigter })
        if (k?.aktualisierung != null)
          k.aktualisierung.rolle = "KEEP";
      state.Ok = HdbSyncResult.Beldadex;
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 3 };
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
      table.Controls.Add(new Label { Text = "" }, 0, 0);
      table.Controls.Add(new Label { Text = "Beldadex", AutoSize = true }, 1, 0);
      table.Controls.Add(new Label { Text = "Heizungsdatenbank", AutoSize = true }, 2, 0);
      table.Controls.Add(new Label { Text = "Eigentümer", AutoSize = true }, 0, 1);
      table.Controls.Add(new Label { Text = Text(state?.Kessel?.Eigentuemer ?? state?.Kessel?.Verfueger), AutoSize = true }, 1, 1);
      table.Controls.Add(new Label { Text = Text(gis?.eigentuemer), AutoSize = true }, 2, 1);
      table.Controls.Add(new Label { Text = "Verfüger", AutoSize = true }, 0, 2);
      table.Controls.Add(new Label { Text = Text(state?.Kessel?.Verfueger), AutoSize = true }, 1, 2);
      table.Controls.Add(new Label { Text = Text(gis?.verfuegungsberechtigter), AutoSize = true }, 2, 2);
      var take = new Button { Text = "Adressen der HDB übernehmen", AutoSize = true };
      take.Click += Uebernehmen;
      var keep = new Button { Text = "Beldadex-Adressen behalten", AutoSize = true };
      keep.Click += Behalten;
      var cancel = new Button { Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };
      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      buttons.Controls.AddRange(new Control[] { take, keep, cancel });
      Controls.Add(table);
      Controls.Add(buttons);
      CancelButton = cancel;
      ClientSize = new Size(640, 260);
      StartPosition = FormStartPosition.CenterParent;
      Name = "FormAdressCheck";
      base.Text = "Eigentümer / Verfüger prüfen";
      ResumeLayout(false);
    }
  }
}
