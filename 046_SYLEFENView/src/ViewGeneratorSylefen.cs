/*
 * Runs the import window's message loop until it closes; dm goes unused.
 */
using System.Windows.Forms;
using WNClassLibrary;

namespace SYLEFEN.View
{
  public class ViewGeneratorSylefen : ViewGeneratorBase
  {
    public override void RunApplication(object dm)
    {
      Application.Run(new FormSylefen(Ctrl));
    }
  }
}
