/*
 * Base window tied to a controller: building it with a controller subscribes to the controller's
 * change notifications and fetches a view model by the view id, and certain notifications then
 * trigger RefreshView. On load it applies a location and size from overridable hooks, and on
 * closing it calls the save hook, ignoring any exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WNClassLibrary;

namespace SharedViews
{
  public partial class FormBase : Form, IViewBase
  {
    private readonly ControllerBase ctrl;
    private IViewModel viewModel;

    protected ControllerBase Ctrl { get { return ctrl; } }
    protected IViewModel ViewModel { get { return viewModel; } }

    public FormBase()
    {
      InitializeComponent();
    }

    private void InitializeViewModel()
    {
      viewModel = Ctrl.GetViewModel(GetViewId());
    }

    /// <summary>
    /// The this() chain runs InitializeComponent before the controller is stored.
    /// </summary>
    public FormBase(ControllerBase contr) : this()
    {
      ctrl = contr;
      ctrl.OnNotifyChange += ControllerOnNotifyChange;
      InitializeViewModel();
    }

    public FormBase(ControllerBase contr, object dm) : this(contr)
    {
    }

    protected virtual void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      Application.DoEvents();
      // The object casts force reference comparison, so only a notification carrying this exact
      // view model instance refreshes.
      if (e.ChangeId == 10001 && (object)e.Parameter == (object)ViewModel) RefreshView();
    }

    protected virtual void RefreshView()
    {

    }

    public virtual bool ShowDlg()
    {
      return ShowDialog() == DialogResult.OK;
    }

    public virtual void ShowForResult(object context, int request)
    {
      Show();
    }

    protected virtual int GetViewId() { return 0; }
    protected virtual Point GetFormLocation() { return Point.Empty; }
    protected virtual Size GetFormSize() { return Size.Empty; }
    protected virtual void SaveFormLocation()
    {
    }

    #region IViewBase Members

    void IViewBase.Show()
    {
      Show();
    }

    void IViewBase.Close()
    {
      Close();
    }

    #endregion

    private void FormBase_Load(object sender, EventArgs e)
    {
      try
      {
        var location = GetFormLocation();
        // A point such as (50, 0) is rejected because Y must be above zero.
        if (location != Point.Empty && location.X > -10000 && location.Y > 0)
        {
          Location = location; // reset form preferred location.
        }
        // GetFormSize is called twice, so overrides should return the same value each time.
        if (GetFormSize() != Size.Empty) Size = GetFormSize();
      }
      catch
      {
      }
    }

    private void FormBase_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        SaveFormLocation();
      }
      catch (Exception)
      {
        // ignored
      }
    }
  }
}
