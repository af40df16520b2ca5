/*
 * Connects the mail controller to its Windows Forms views. RunApplication runs FormMailSender as
 * the main window. InternalCreateView turns a numeric view type into the matching form, and
 * ShowMessage shows a MessageBox whose icon and buttons depend on the message type.
 */
using System.Windows.Forms;
using MAILController;
using MAILTypes;
using WNClassLibrary;

namespace MAIL.View
{
  public class ViewGeneratorMail : ViewGeneratorBase
  {
    public override void RunApplication(object dm)
    {
      var frm = new FormMailSender(Ctrl as ControllerMailSender);
      Application.Run(frm);
    }

    /// <summary>
    /// Types 9 and 15 both open FormPreview but pass a different PDF holder, MailHandler or Dms.
    /// Any other number returns null. The direct cast throws InvalidCastException if contr is not a
    /// ControllerMailSender.
    /// </summary>
    protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
    {
      switch (viewType)
      {
        case 5:
          return new FormMailSettings(contr);

        case 9:
          return new FormPreview(contr as ControllerMailSender, ((ControllerMailSender)contr).MailHandler);

        case 15:
          return new FormPreview(contr as ControllerMailSender, ((ControllerMailSender)contr).Dms);
      }
      return null;
    }

    /// <summary>
    /// Only Question can return false, when the user presses Cancel. Warning uses the same Asterisk
    /// icon as Information. An unknown type shows no box and returns true.
    /// </summary>
    public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
    {
      switch (messageTyp)
      {
        case UnitTypeDefs.MessageTyp.Error:
          MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return true;

        case UnitTypeDefs.MessageTyp.Information:
          MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return true;

        case UnitTypeDefs.MessageTyp.Question:
          { var dr = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question); return (dr == DialogResult.OK); }

        case UnitTypeDefs.MessageTyp.Warning:
          MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return true;
        default:
          return true;
      }
    }
  }
}
