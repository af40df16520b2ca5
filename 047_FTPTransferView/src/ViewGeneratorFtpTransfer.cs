/*
 * Runs the FTP window's message loop until it is closed; dm goes unused.
 */
using System.Windows.Forms;
using WNClassLibrary;

namespace FTPTransfer.View
{
  public class ViewGeneratorFtpTransfer : ViewGeneratorBase
  {
    public override void RunApplication(object dm)
    {
      Application.Run(new FormFtpTransfer(Ctrl));
    }
  }
}
