/*
 * Keeps three lists in step with ViewModelGoogleSync (staff, Google calendars and their pairs) and
 * shows the chosen pair's appointments from both sides. Buttons call the model, and the model
 * answers with notifications. ControllerOnNotifyChange then reloads the lists or refills the
 * appointment lists. Choosing a pair goes through ShowEvents, which sets the model's pair and asks
 * it to refresh the appointments.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EventTypes;
using GOOGLESync.ViewModel;
using SharedViews;
using WNClassLibrary;

namespace GOOGLESync.View
{
  /// <summary>
  /// Main window of the calendar sync over ViewModelGoogleSync: staff members, Google calendars
  /// and their pairs; the chosen pair's appointments on both sides; connect, sync one or all.
  /// </summary>
  public class FormGoogleSync : FormBase
  {
    private const int V_GOOGLESYNC = 20002;

    private ListBox lbMitarbeiter, lbKalender, lbPaare, lbTermine, lbGoogleTermine;
    private Button btnPaar, btnLoeschen, btnVerbinden, btnSync, btnSyncAll;

    public FormGoogleSync(ControllerBase contr) : base(contr)
    {
      InitializeComponent();
      // Uses the controls, so it must follow InitializeComponent.
      ReloadLists();
    }

    private ViewModelGoogleSync Model => (ViewModelGoogleSync)ViewModel;

    protected override int GetViewId() { return V_GOOGLESYNC; }

    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      base.ControllerOnNotifyChange(sender, e);
      // notifications of the view model's construction come before the controls exist
      if (lbPaare == null)
        return;
      switch ((WNEvents)e.ChangeId)
      {
        case WNEvents.WNGoogleConnect:
        case WNEvents.ViewReload:
          ReloadLists();
          break;
        case WNEvents.WNShowTermin:
          // With no pair chosen, the list is emptied instead of showing the model's appointments.
          Fill(lbTermine, lbPaare.SelectedItem == null ? null : Model.BeldadexTermine);
          break;
        case WNEvents.WNShowGoogleTermin:
          Fill(lbGoogleTermine, lbPaare.SelectedItem == null ? null : Model.GoogleTermine);
          break;
      }
    }

    private static void Fill(ListBox list, IEnumerable<object> items)
    {
      list.Items.Clear();
      if (items != null)
        list.Items.AddRange(items.ToArray());
    }

    /// <summary>
    /// Staff, calendars and pairs anew; the chosen pair stays chosen and its appointments shown.
    /// </summary>
    private void ReloadLists()
    {
      btnVerbinden.Text = Model.GoogleConnected ? "Von Google trennen" : "Mit Google verbinden";
      Fill(lbMitarbeiter, Model.BeldadexMitarbeiter);
      Fill(lbKalender, Model.GoogleCalendars);
      // The Id is read before the refill because Fill clears the list and its selection. The pair
      // is then found again by Id among the new objects.
      int? chosen = (lbPaare.SelectedItem as SyncCombination)?.Id;
      Fill(lbPaare, Model.SyncPairs);
      lbPaare.SelectedItem = lbPaare.Items.Cast<SyncCombination>().FirstOrDefault(p => p.Id == chosen);
      // Reselecting a pair runs ShowEvents through SelectedIndexChanged. When none matches, that
      // handler skips the null, so ShowEvents is called here to hand the model no pair.
      if (lbPaare.SelectedItem == null)
        ShowEvents();
    }

    private void ShowEvents()
    {
      Model.SetCombination(lbPaare.SelectedItem as SyncCombination);
      Model.RefreshEvents();
    }

    private void BtnPaarClick(object sender, System.EventArgs e)
    {
      // A staff member and a calendar must both be chosen; otherwise the click does nothing.
      if (lbMitarbeiter.SelectedItem is ISyncCategory staff && lbKalender.SelectedItem is ISyncCategory calendar)
        Model.CreateNewSync(staff, calendar);
    }

    private void BtnLoeschenClick(object sender, System.EventArgs e)
    {
      if (lbPaare.SelectedItem is SyncCombination pair)
        Model.DeleteSync(pair);
    }

    private ListBox NewList(int x, int y, int w, int h, string title)
    {
      Controls.Add(new Label { Text = title, Location = new Point(x, y), AutoSize = true });
      // Items show their Name, and the list sits 18 pixels below its label. For example, y 218
      // puts the list at 236, and with height 240 its bottom is at 476, above the buttons at 484.
      var list = new ListBox { Location = new Point(x, y + 18), Size = new Size(w, h), IntegralHeight = false, DisplayMember = "Name" };
      Controls.Add(list);
      return list;
    }

    private Button NewButton(int x, int y, int w, string text, System.EventHandler click)
    {
      var button = new Button { Text = text, Location = new Point(x, y), Size = new Size(w, 26) };
      button.Click += click;
      Controls.Add(button);
      return button;
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      lbMitarbeiter = NewList(8, 8, 240, 150, "Mitarbeiter");
      lbKalender = NewList(256, 8, 240, 150, "Google-Kalender");
      lbPaare = NewList(504, 8, 288, 150, "Kombinationen");
      lbPaare.DisplayMember = "";
      lbPaare.SelectedIndexChanged += (s, e) => { if (lbPaare.SelectedItem != null) ShowEvents(); };
      btnPaar = NewButton(8, 182, 240, "Kombination anlegen", BtnPaarClick);
      btnVerbinden = NewButton(256, 182, 240, "Mit Google verbinden", (s, e) => Model.ToggleConnection());
      btnLoeschen = NewButton(504, 182, 288, "Kombination löschen", BtnLoeschenClick);
      lbTermine = NewList(8, 218, 388, 240, "Termine der Datenbank");
      lbGoogleTermine = NewList(404, 218, 388, 240, "Termine bei Google");
      lbTermine.DisplayMember = lbGoogleTermine.DisplayMember = "";
      btnSync = NewButton(8, 484, 388, "Kombination synchronisieren", (s, e) => Model.ExecuteSync());
      btnSyncAll = NewButton(404, 484, 388, "Alle synchronisieren", (s, e) => Model.ExecuteSyncAll());
      ClientSize = new Size(800, 518);
      Name = "FormGoogleSync";
      Text = "Google-Kalender-Synchronisation";
      ResumeLayout(false);
    }
  }
}
