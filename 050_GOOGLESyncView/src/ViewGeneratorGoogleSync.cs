using System;
using System.Linq;
using System.Windows.Forms;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;

namespace GOOGLESync.View
{
  /// <summary>
  /// Opens the sync window (view 20002); with the argument DoSync it runs one sync of all pairs
  /// without a window, its messages going to the error output.
  /// </summary>
  public class ViewGeneratorGoogleSync : ViewGeneratorBase
  {
    private const int V_GOOGLESYNC = 20002;
    private bool silent;

    public override void RunApplication(object dm)
    {
      if (Environment.GetCommandLineArgs().Skip(1).Contains("DoSync"))
      {
        silent = true;
        Ctrl.HandleAction((int)WNActions.ExecuteSync, 1);
        return;
      }
      Application.Run((Form)CreateView(Ctrl, V_GOOGLESYNC));
    }

    protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
    {
      return viewType == V_GOOGLESYNC ? new FormGoogleSync(contr) : null;
    }

    public override bool ShowMessage(string message, string caption, MessageTyp messageTyp)
    {
      if (!silent)
        return base.ShowMessage(message, caption, messageTyp);
      Console.Error.WriteLine(caption + ": " + message);
      return true;
    }
  }
}
