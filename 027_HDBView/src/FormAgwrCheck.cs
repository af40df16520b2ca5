/*
 * Lists the usage units of the data module registered as "AGWR" in a grid, and lets the user
 * either take one unit or type only an area. ShowDlg presets the module's sync state to Cancel
 * before showing the dialog. Uebernehmen and NurFlaeche pass the choice to the module and close
 * with OK. Grid rows are added in the order of Nutzungseinheiten, so a row index maps straight
 * back to its unit.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HDB.Engine;
using HDB.Engine.HdbClients;
using SharedViews;
using WNClassLibrary;

namespace HDB.View
{
  /// <summary>
  /// View 13: the AGWR units of the plant's building; the user takes one unit, or only a usable
  /// area, or cancels (the sync of the plant stops).
  /// </summary>
  public class FormAgwrCheck : FormBase
  {
    private readonly DMAgwr agwr;
    private DataGridView grid;
    private TextBox tbFlaeche;

    public FormAgwrCheck(ControllerBase contr) : base(contr)
    {
      agwr = contr.DataProvider.GetDataModul("AGWR") as DMAgwr;
      InitializeComponent();
      foreach (var ne in agwr?.Nutzungseinheiten ?? Enumerable.Empty<Nutzungseinheit>())
        grid.Rows.Add(ne.LfdNr, ne.StiegeGeschossTuer, ne.Lage, ne.Nutzungsart, ne.Nutzflaeche.ToString(CultureInfo.CurrentCulture));
    }

    public override bool ShowDlg()
    {
      // Preset to Cancel so that closing with Abbrechen or the window's close box leaves the sync
      // state at Cancel.
      if (agwr?.HdbSyncState != null)
        agwr.HdbSyncState.Ok = HdbSyncResult.Cancel;
      return ShowDialog() == DialogResult.OK;
    }

    private void Uebernehmen(object sender, EventArgs e)
    {
      // With an empty grid CurrentRow is null and the click does nothing; the index check also
      // keeps a row beyond the unit list from being read.
      if (grid.CurrentRow == null || grid.CurrentRow.Index >= agwr.Nutzungseinheiten.Count)
        return;
      agwr.SelectNutzung(agwr.Nutzungseinheiten[grid.CurrentRow.Index]);
      DialogResult = DialogResult.OK;
    }

    private void NurFlaeche(object sender, EventArgs e)
    {
      // Parsed with the current culture, so under a German culture "12,5" gives 12.5; text that
      // does not parse leaves the dialog open.
      if (!float.TryParse(tbFlaeche.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var flaeche))
        return;
      agwr.SelectNutzungFlaeche(flaeche);
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      grid = new DataGridView
      {
        Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, MultiSelect = false,
        SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
      };
      foreach (var c in new[] { "Lfd. Nr.", "Stiege/Geschoss/Tür", "Lage", "Nutzungsart", "Nutzfläche" })
        grid.Columns.Add(c, c);
      grid.CellDoubleClick += (s, e) => Uebernehmen(s, e);
      tbFlaeche = new TextBox { Width = 80 };
      var ok = new Button { Text = "Nutzungseinheit übernehmen", AutoSize = true };
      ok.Click += Uebernehmen;
      var flaeche = new Button { Text = "Nur Fläche übernehmen", AutoSize = true };
      flaeche.Click += NurFlaeche;
      var cancel = new Button { Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };
      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      buttons.Controls.AddRange(new Control[] { ok, new Label { Text = "Fläche", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, tbFlaeche, flaeche, cancel });
      Controls.Add(grid);
      Controls.Add(buttons);
      CancelButton = cancel;
      ClientSize = new Size(640, 320);
      StartPosition = FormStartPosition.CenterParent;
      Name = "FormAgwrCheck";
      Text = "AGWR-Nutzungseinheit wählen";
      ResumeLayout(false);
    }
  }
}
