/*
 * Creates the program's forms from view ids, shows message boxes and starts helper programs for an
 * application whose main window is FormRemoteService. InternalCreateView maps each known id to a
 * form, configures some forms after construction and returns null for any other id. ShowMessage
 * picks the buttons and icon from the message type. StartExternal passes the first command-line
 * argument of this process on to SyncToGoogle.exe or FillPDF.exe.
 */
using System;
using System.Windows.Forms;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using MeldaVex.PlattformExtensions;
using JALVORO.Controller;
using JALVORO.Engine.Helper;

namespace JALVORO.View
{
    /// <summary>
    /// Helper to get all the views of the program
    /// </summary>
    public class ViewGeneratorServiceClient : ViewGeneratorBase
    {
        /// <summary>
        /// Run the application
        /// </summary>
        /// <param name="dm">the defult view</param>
        public override void RunApplication(object dm)
        {
            // Stays in the Windows Forms message loop until the main form closes.
            Application.Run(new FormRemoteService(Ctrl, dm));
        }

        /// <summary>
        /// Fabrik method to create several views
        /// </summary>
        /// <param name="contr">controller</param>
        /// <param name="viewType">the viewId</param>
        /// <returns></returns>
        protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
        {
            switch (viewType)
            {
                case (int) ViewId.VdSendPdf:
                    // PDF and Word sending share one form; the flag selects the file list and the
                    // client filter.
                    return new FormSendPdf(contr, false);
                case (int) ViewId.VmPdfVerwalten:
                    return new FormPdfVerwalten(contr);
                case (int) ViewId.VmSendWord:
                    return new FormSendPdf(contr, true);
                case (int) ViewId.VdJalvoroSettings:
                    return new FormJalvoroSettings(contr);
                case (int) ViewId.VdDeviceSettings:
                    return new FormDeviceSettings(contr);
                case (int) ViewId.VdSelectServer:
                    return new FormSelectServer(contr);
                case (int) ViewId.VdSyncDevices:
                    return new FormFullSync(contr, FullSyncParams.Syncart.NeuesJahr);
                case (int) ViewId.VdDeleteDevice:
                    // Deleting devices reuses the full-sync form in DeviceDelete mode with its own
                    // title and prompt.
                    var formFullSync = new FormFullSync(contr, FullSyncParams.Syncart.DeviceDelete) { Text = @"Gerät löschen"};
                    formFullSync.PrepareText("Markieren sie die zu löschenden Geräte:");
                    return formFullSync;
                case (int) ViewId.VdManageNewClient:
                    return new FormNewClient(contr, FullSyncParams.Syncart.NeuesDevice);
                case (int) ViewId.VdManageExistingClient:
                    // The form for an existing client differs from the one for a new client in its
                    // sync mode and in the input mode set next.
                    var frm = new FormNewClient(contr, FullSyncParams.Syncart.ChangeDeviceName);
                    frm.SetInputMode(1);
                    return frm;
                default:
                    // Unknown ids, including VdTagLaden, produce null here.
                    return null;
            }
        }

        /// <summary>
        /// Show a Message in the View
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="caption">The Caption display with de message</param>
        /// <param name="messageTyp">Fortmatting parameters</param>
        /// <returns>flag according to message type why this methodes are called</returns>
        public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
        {
            switch (messageTyp)
            {
                case UnitTypeDefs.MessageTyp.Error:
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                case UnitTypeDefs.MessageTyp.Information:
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                case UnitTypeDefs.MessageTyp.YesNoMessage:
                    // Only this type asks a question: OK returns true, while Cancel or closing the
                    // box returns false.
                    return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                case UnitTypeDefs.MessageTyp.Warning:
                    // Warnings are shown with the information icon.
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                default:
                    // Any other type shows nothing and reports true.
                    return true;
            }
        }

        /// <summary>
        /// external Aufruf für SyncToGoogle.exe und FillPDF.exe
        /// </summary>
        /// <param name="actionId"></param>
        /// <param name="actionParam"></param>
        public override void StartExternal(int actionId, object actionParam)
        {
            if (actionId == (int)ControllerService.MyLocalUserAction.GoogleSync)
            {
                // GetCommandLineArgs puts the program path at index 0, so index 1 is the first
                // real argument; without one, an empty string is passed.
                var args = Environment.GetCommandLineArgs();
                var arg = args.Length > 1 ? args[1] : "";
                ClassProcesses.CheckRunningProcess("SyncToGoogle.exe", StartingOption.Silent, arg);
            }

            if (actionId == (int)ControllerService.MyLocalUserAction.DoGoogleSync)
            {
                var args = Environment.GetCommandLineArgs();
                // DoSync is appended to the forwarded argument, so an argument X becomes "X
                // DoSync" and no argument gives just DoSync.
                var arg = args.Length > 1 ? args[1] + " DoSync" : "DoSync";
                ClassProcesses.CheckRunningProcess("SyncToGoogle.exe", StartingOption.Silent, arg);
            }

            if (actionId == (int)ControllerService.MyLocalUserAction.FillPdf)
            {
                var args = Environment.GetCommandLineArgs();
                var arg = args.Length > 1 ? args[1] : "";
                // FillPDF.exe receives the same argument as in the GoogleSync case.
                ClassProcesses.CheckRunningProcess("FillPDF.exe", StartingOption.Silent, arg);
            }
        }
    }
}
