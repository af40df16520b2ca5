/*
 * Provides list-box entries that pair a colour with message text, and a view generator that runs
 * the message loop on a sync form and maps numeric view types to check forms.
 */
namespace HDB.View
{
  using System.Windows.Forms;
  using WNClassLibrary;

  public class MyListBoxItem
  {
    public MyListBoxItem(System.Drawing.Color c, string m)
    {
      this.ItemColor = c;
      this.Message = m;
    }
    public System.Drawing.Color ItemColor { get; set; }
    public string Message { get; set; }
    /// <summary>
    /// A ListBox displays items through ToString, so the message text is what appears.
    /// </summary>
    public override string ToString()
    {
      return this.Message;
    }
  }

  public class ViewGeneratorHDB : ViewGeneratorBase
  {
    public override void RunApplication(object dm)
    {
      // Application.Run blocks until this form closes.
      Application.Run(new FormHdbSync(Ctrl));
    }

    protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
    {
      switch (viewType)
      {
        case 13: return new FormAgwrCheck(contr);
        case 15: return new FormAdressCheck(contr);
        case -22: return new FormGisCheck(contr);
      }
      // Any view type other than 13, 15 or -22 gets no view.
      return null;
    }
  }
}
