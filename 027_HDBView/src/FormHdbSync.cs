/*
 * Lets the user set filters, then loads the matching plants from the DataModuleHdb view model into
 * one grid and the heating database's change list into another. Its buttons start sends, fetches
 * and write-backs on that module. Long actions go through Run, which disables the send buttons and
 * logs any exception instead of letting it escape. Progress comes back through
 * ControllerOnNotifyChange, which writes coloured log lines and refreshes the grids on Finish and
 * SyncList. kesselListe and changeListe hold the rows in grid order, so CurrentKessel and
 * CurrentChange map the current row index back to a record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HDB.Engine;
using HDB.Engine.HdbClients;
using HDB.View.Properties;
using QuaneNo.Records.Anlage.EntityEnhanced;
using SharedViews;
using WNClassLibrary;

namespace HDB.View
{
  /// <summary>
  /// Main window of the heating-database sync: company and filters, the plants to send (send all,
  /// stop, send the current one), the changes of the heating database (fetch, write back, GIS
  /// check), the debug mode and the log of the sync's messages.
  /// </summary>
  public class FormHdbSync : FormBase
  {
    private ComboBox cbFirma;
    private DateTimePicker dtVon;
    private DateTimePicker dtBis;
    private TextBox tbVonObjekt;
    private TextBox tbBisObjekt;
    private CheckBox chkNurKessel;
    private CheckBox chkNurMessungen;
    private CheckBox chkNur100;
    private CheckBox chkWithError;
    private ComboBox cbGisCheck;
    private ComboBox cbSyncMode;
    private Button btnLaden;
    private DataGridView gridKessel;
    private Button btnSyncAll;
    private Button btnStop;
    private Button btnSyncCurrent;
    private DateTimePicker dtAb;
    private CheckBox chkAbDatum;
    private CheckBox chkUnbekannte;
    private CheckBox chkNeu;
    private CheckBox chkChanged;
    private CheckBox chkUnchanged;
    private DataGridView gridChanges;
    private ListBox lbLog;
    private ToolStripMenuItem menuDebug;
    private IList<RecordKessel> kesselListe = new List<RecordKessel>();
    private IList<HdbChanges> changeListe = new List<HdbChanges>();

    public FormHdbSync(ControllerBase contr) : base(contr)
    {
      InitializeComponent();
      Load += FormHdbSyncLoad;
    }

    private DataModuleHdb Dm => ViewModel as DataModuleHdb;

    private void FormHdbSyncLoad(object sender, EventArgs e)
    {
      // Without a DataModuleHdb view model the form stays empty; a failed version check or an
      // empty company list is only logged.
      if (Dm == null)
        return;
      if (!Dm.CheckDbVersion())
        AddLog(Color.Red, Resources.CHECK_VERSION);
      cbFirma.DataSource = Dm.GetFirmenliste.ToList();
      if (cbFirma.Items.Count == 0)
        AddLog(Color.Red, Resources.FIRMA_WRONG);
      LoadKessel();
    }

    /// <summary>Hands the filters to the data module and lists the plants it selects.</summary>
    private void LoadKessel()
    {
      // When no company is selected (for example with an empty company list), nothing is loaded
      // and the grid keeps its rows.
      if (Dm == null || !(cbFirma.SelectedItem is short firma))
        return;
      try
      {
        Dm.Firma = firma;
        Dm.VonDatum = dtVon.Value.Date;
        Dm.BisDatum = dtBis.Value.Date;
        // Blank object bounds become null, and other text is trimmed, so " 12 " is sent as "12".
        Dm.VonObjekt = string.IsNullOrWhiteSpace(tbVonObjekt.Text) ? null : tbVonObjekt.Text.Trim();
        Dm.BisObjekt = string.IsNullOrWhiteSpace(tbBisObjekt.Text) ? null : tbBisObjekt.Text.Trim();
        Dm.NurKessel = chkNurKessel.Checked;
        Dm.NurMessungen = chkNurMessungen.Checked;
        Dm.Nur100 = chkNur100.Checked;
        Dm.WithError = chkWithError.Checked;
        // The combos hold only the boxed enum values added in InitializeComponent, so these casts
        // read back the chosen value.
        Dm.GisCheckState = (DataModuleHdb.GisCheckStateType)cbGisCheck.SelectedItem;
        Dm.SyncMode = (HdbBase.SyncModus)cbSyncMode.SelectedItem;
        Dm.Clear();
        kesselListe = Dm.KesselListe(Dm.GisCheckState);
      }
      catch (Exception ex)
      {
        // On failure the grid is emptied rather than left showing the previous filter's plants.
        kesselListe = new List<RecordKessel>();
        AddLog(Color.Red, Resources.ERR_LOADING + ": " + ex.Message);
      }
      ShowKessel();
    }

    private void ShowKessel()
    {
      gridKessel.Rows.Clear();
      foreach (var k in kesselListe)
        gridKessel.Rows.Add(k.Objekt, k.Bezeichnung, k.Anlnr ?? k.Anlagennummer, k.Verfueger?.Titelname, k.Brennstoffart + " " + k.Brennstofftyp,
          k.Hdbstatus, k.Hdberrmess);
      // The count gives a title such as "<title> - 12 Anlagen".
      Text = Resources.FormHdbSync_Titel + " - " + kesselListe.Count + " Anlagen";
    }

    private void ShowChanges()
    {
      // Called again by each filter checkbox's CheckedChanged; with no module the list becomes
      // empty.
      changeListe = Dm?.GetChangeList(chkNeu.Checked, chkChanged.Checked, chkUnchanged.Checked, chkUnbekannte.Checked) ?? new List<HdbChanges>();
      gridChanges.Rows.Clear();
      // Ergebnis shows the error message when Error is set, otherwise "übernommen" when Ok,
      // otherwise blank; a null ZeitBeldadex shows blank.
      foreach (var c in changeListe)
        gridChanges.Rows.Add(c.Anlagennummer, c.Kehrgebiet, c.Zeitpunkt.ToString("g"), c.ZeitBeldadex?.ToString("g"), c.Objektnr,
          c.ExternChanged ? "J" : "N", c.Error ? c.ErrorMess : (c.Ok ? "übernommen" : ""));
    }

    /// <summary>
    /// The index check turns a grid row that is beyond the list into null instead of an
    /// out-of-range read.
    /// </summary>
    private RecordKessel CurrentKessel =>
      gridKessel.CurrentRow != null && gridKessel.CurrentRow.Index < kesselListe.Count ? kesselListe[gridKessel.CurrentRow.Index] : null;

    private HdbChanges CurrentChange =>
      gridChanges.CurrentRow != null && gridChanges.CurrentRow.Index < changeListe.Count ? changeListe[gridChanges.CurrentRow.Index] : null;

    private void Run(Action action)
    {
      Cursor = Cursors.WaitCursor;
      // Both send buttons stay disabled while the action runs; finally re-enables them and
      // restores the cursor even after an exception.
      btnSyncAll.Enabled = btnSyncCurrent.Enabled = false;
      try
      {
        action();
      }
      catch (Exception ex)
      {
        AddLog(Color.Red, ex.Message);
      }
      finally
      {
        btnSyncAll.Enabled = btnSyncCurrent.Enabled = true;
        Cursor = Cursors.Default;
      }
    }

    private void AddLog(Color color, string text)
    {
      // Null or empty text adds no line.
      if (string.IsNullOrEmpty(text))
        return;
      lbLog.Items.Add(new MyListBoxItem(color, text.Trim()));
      // Scrolls so the newest line is visible.
      lbLog.TopIndex = lbLog.Items.Count - 1;
    }

    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      switch ((DataChangeState)e.ChangeId)
      {
        case DataChangeState.Status:
          // A negative MessId logs red, otherwise dark green; the line gets an
          // "Objekt/Bezeichnung: " prefix when a plant is set and " - " plus the HDB message when
          // that is not empty.
          if (e.Parameter is HdbSyncState state)
            AddLog(state.MessId < 0 ? Color.Red : Color.DarkGreen,
              (state.Kessel != null ? state.Kessel.Objekt + "/" + state.Kessel.Bezeichnung + ": " : "") + state.Message +
              (string.IsNullOrEmpty(state.HdbMessage) ? "" : " - " + state.HdbMessage));
          else
            AddLog(Color.Black, e.Parameter?.ToString());
          break;
        case DataChangeState.Message:
          AddLog(Color.Red, e.Parameter?.ToString());
          // A Message is both logged and shown as a modal warning box.
          MessageBox.Show(this, e.Parameter?.ToString(), Resources.FormHdbSync_Titel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          break;
        case DataChangeState.Start:
          AddLog(Color.Black, "Start");
          break;
        case DataChangeState.Finish:
          ShowKessel();
          break;
        case DataChangeState.SingleData:
        case DataChangeState.GisAdressSync:
        case DataChangeState.SyncChange:
          // Processes pending window messages so the log and the Stop button stay responsive while
          // a sync runs on the UI thread.
          Application.DoEvents();
          break;
        case DataChangeState.SyncList:
          ShowChanges();
          break;
      }
      // The base handling runs after the form's own, for every change id.
      base.ControllerOnNotifyChange(sender, e);
    }

    private void MenuDebugClick(object sender, EventArgs e)
    {
      var item = (ToolStripMenuItem)sender;
      var mode = (HdbBase.DebugModeType)item.Tag;
      // The check marks below move even if SetDebug threw, because Run logs the exception and
      // returns.
      Run(() => Dm.SetDebug(mode));
      foreach (ToolStripMenuItem m in menuDebug.DropDownItems)
        m.Checked = m == item;
      AddLog(Color.Black, "Debugmodus: " + mode);
    }

    private static Button NewButton(string text, EventHandler click)
    {
      var b = new Button { Text = text, AutoSize = true, Margin = new Padding(3) };
      b.Click += click;
      return b;
    }

    private static Label NewLabel(string text)
    {
      return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 7, 0, 0) };
    }

    private void LbLogDrawItem(object sender, DrawItemEventArgs e)
    {
      // An empty owner-drawn list box raises DrawItem with index -1, which is skipped.
      if (e.Index < 0)
        return;
      e.DrawBackground();
      // Each line is drawn in its own MyListBoxItem colour, which is why lbLog uses
      // OwnerDrawFixed.
      var item = (MyListBoxItem)lbLog.Items[e.Index];
      using (var brush = new SolidBrush(item.ItemColor))
        e.Graphics.DrawString(item.Message, e.Font, brush, e.Bounds);
    }

    /// <summary>
    /// The last control added docks first, so the menu ends up on top, the filter below it, the log
    /// at the bottom, and the tabs fill the rest.
    /// </summary>
    private void InitializeComponent()
    {
      SuspendLayout();
      var menu = new MenuStrip();
      menuDebug = new ToolStripMenuItem("Debug");
      foreach (HdbBase.DebugModeType mode in Enum.GetValues(typeof(HdbBase.DebugModeType)))
        menuDebug.DropDownItems.Add(new ToolStripMenuItem(mode.ToString(), null, MenuDebugClick) { Tag = mode, Checked = mode == HdbBase.DebugModeType.NoDebug });
      menu.Items.Add(menuDebug);

      cbFirma = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70 };
      dtVon = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100, Value = DateTime.Today.AddYears(-1) };
      dtBis = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100, Value = DateTime.Today };
      tbVonObjekt = new TextBox { Width = 70 };
      tbBisObjekt = new TextBox { Width = 70 };
      chkNurKessel = new CheckBox { Text = "Nur Kessel", AutoSize = true };
      chkNurMessungen = new CheckBox { Text = "Nur Messungen", AutoSize = true };
      chkNur100 = new CheckBox { Text = "Nur 100", AutoSize = true };
      chkWithError = new CheckBox { Text = "Mit Fehler", AutoSize = true };
      cbGisCheck = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
      cbGisCheck.Items.AddRange(Enum.GetValues(typeof(DataModuleHdb.GisCheckStateType)).Cast<object>().ToArray());
      cbGisCheck.SelectedItem = DataModuleHdb.GisCheckStateType.Both;
      cbSyncMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
      cbSyncMode.Items.AddRange(Enum.GetValues(typeof(HdbBase.SyncModus)).Cast<object>().ToArray());
      cbSyncMode.SelectedItem = HdbBase.SyncModus.Beides;
      btnLaden = NewButton("Laden", (s, e) => LoadKessel());

      var filter = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
      filter.Controls.AddRange(new Control[] { NewLabel("Firma"), cbFirma, NewLabel("Von"), dtVon, NewLabel("Bis"), dtBis,
        NewLabel("Objekt von"), tbVonObjekt, NewLabel("bis"), tbBisObjekt, chkNurKessel, chkNurMessungen, chkNur100, chkWithError,
        NewLabel("GIS"), cbGisCheck, NewLabel("Modus"), cbSyncMode, btnLaden });

      gridKessel = NewGrid("Objekt", "Feuerstätte", "Anlagennummer", "Verfüger", "Brennstoff", "Status", "Fehler");
      btnSyncAll = NewButton("Alle übertragen", (s, e) => Run(() => Dm.SyncToHdb(Dm.GisCheckState)));
      btnStop = NewButton("Stop", (s, e) => Dm?.StopSync());
      btnSyncCurrent = NewButton("Aktuelle übertragen", (s, e) => Run(() => Dm.SyncToHdb(CurrentKessel)));
      var kesselButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      kesselButtons.Controls.AddRange(new Control[] { btnSyncAll, btnStop, btnSyncCurrent });
      var pageKessel = new TabPage("Anlagen");
      pageKessel.Controls.Add(gridKessel);
      pageKessel.Controls.Add(kesselButtons);

      dtAb = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100, Value = DateTime.Today.AddDays(-30) };
      chkAbDatum = new CheckBox { Text = "Änderungen ab", AutoSize = true, Checked = true };
      chkUnbekannte = new CheckBox { Text = "Unbekannte Anlagen", AutoSize = true };
      chkNeu = new CheckBox { Text = "Neu", AutoSize = true, Checked = true };
      chkChanged = new CheckBox { Text = "Geändert", AutoSize = true, Checked = true };
      chkUnchanged = new CheckBox { Text = "Unverändert", AutoSize = true };
      foreach (var c in new[] { chkUnbekannte, chkNeu, chkChanged, chkUnchanged })
        c.CheckedChanged += (s, e) => ShowChanges();
      gridChanges = NewGrid("Anlagennummer", "Kehrgebiet", "Geändert HDB", "Sync Beldadex", "Objekt", "Extern geändert", "Ergebnis");
      var changeButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
      changeButtons.Controls.AddRange(new Control[] { chkAbDatum, dtAb, chkUnbekannte, chkNeu, chkChanged, chkUnchanged,
        NewButton("Änderungen holen", (s, e) => Run(() => Dm.GetChanges(chkAbDatum.Checked ? dtAb.Value.Date : (DateTime?)null, chkUnbekannte.Checked, 0))),
        NewButton("Zurückschreiben", (s, e) => Run(() => { Dm.WriteBack(chkNeu.Checked, chkChanged.Checked); ShowChanges(); })),
        NewButton("Einzeln zurückschreiben", (s, e) => Run(() => { if (CurrentChange != null) Dm.WriteBackSingle(CurrentChange); ShowChanges(); })),
        NewButton("Entfernen", (s, e) => { if (CurrentChange != null) { Dm.RemoveItem(CurrentChange); ShowChanges(); } }),
        NewButton("GIS-Prüfung", (s, e) => Run(() => Dm.GisCheckAll())),
        NewButton("Leeren", (s, e) => { Dm.Clear(); ShowChanges(); }) });
      var pageChanges = new TabPage("Änderungen aus der HDB");
      pageChanges.Controls.Add(gridChanges);
      pageChanges.Controls.Add(changeButtons);

      var tabs = new TabControl { Dock = DockStyle.Fill };
      tabs.TabPages.Add(pageKessel);
      tabs.TabPages.Add(pageChanges);

      lbLog = new ListBox { Dock = DockStyle.Bottom, Height = 150, IntegralHeight = false, DrawMode = DrawMode.OwnerDrawFixed };
      lbLog.DrawItem += LbLogDrawItem;

      Controls.Add(tabs);
      Controls.Add(lbLog);
      Controls.Add(filter);
      Controls.Add(menu);
      MainMenuStrip = menu;
      ClientSize = new Size(1000, 640);
      Name = "FormHdbSync";
      Text = Resources.FormHdbSync_Titel;
      ResumeLayout(false);
      PerformLayout();
    }

    private static DataGridView NewGrid(params string[] columns)
    {
      var grid = new DataGridView
      {
        Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
        SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
      };
      foreach (var c in columns)
        grid.Columns.Add(c, c);
      return grid;
    }
  }
}
