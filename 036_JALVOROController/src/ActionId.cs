/*
 * Gives names to the integer ids that the controllers, the main window and the view generator
 * exchange. ActionId holds the action numbers and ViewId the view numbers. ViewKey, UserCommand
 * and MyLocalUserAction reuse those numbers under other names. The aliases are compile-time
 * constants copied from ActionId and ViewId, so changing a number there changes every alias with
 * it. The literal numbers written elsewhere (740 to 742, 208, 10001, 20006) stand alone, and they
 * must be kept apart from the others by hand.
 */
namespace JALVORO.Controller
{
    /// <summary>The action ids of the remote service's controllers.</summary>
    public static class ActionId
    {
        /// <summary>
        /// The action ids fall into the groups 700 to 712, 720 to 724 and 730 to 737. A new action
        /// id must not reuse one of these, nor 740 to 742, which UserCommand takes for its own
        /// commands.
        /// </summary>
        public const int MENUITEMCLICK = 700;
        public const int USER_MESSAGE = 701;
        public const int DLG_TAGLADEN = 702;
        public const int DLG_FORMULAR_SERVERCOMMAND = 703;
        public const int STOP_TIMER = 704;
        public const int DLG_EINSTELLUNGEN = 705;
        public const int CALL_ONLINETEST = 706;
        public const int CALL_PDF_VIEWER = 707;
        public const int POPUP_OPENBROWSERURL = 708;
        public const int POPUP_ADDTOMAIL = 709;
        public const int DB_NEWVERSION = 710;
        /// <summary>Copy of a template into the template folder (also UnitTypeDefs.TypFunktion.PdfInstallieren).</summary>
        public const int PDF_COPY_VORLAGE = 711;
        public const int POPUP_OPENFILLPDF = 712;
        public const int MOBILEDEVICE_ANLEGEN = 720;
        public const int MOBILEDEVICE_ANLEGEN_ABBRECHEN = 721;
        public const int DB_CLEANUP = 722;
        public const int MOBILEDEVICE_DELETE = 723;
        public const int MOBILEDEVICE_CHANGE_ACTIVITY = 724;
        public const int WP7_KALENDERAENDERN = 730;
        public const int WP7_KONTAKTSENDUNG = 731;
        public const int WP7_EVENTERWEITERT = 732;
        public const int WP7_START_TIMER = 733;
        public const int WP7_STARTTIMERDLG = 734;
        public const int WP7_STOP_TIMER = 735;
        public const int WP7_STARTTIMERDLGBTNEREIGNIS = 736;
        public const int WP7_STARTTIMERDLGPLUS = 737;
    }

    /// <summary>The views of the remote service (the view generator's ids).</summary>
    public enum ViewId
    {
        /// <summary>
        /// The values run without gaps from 801 to 813, and every ViewKey constant is cast from one
        /// of these members.
        /// </summary>
        VdSendPdf = 801,
        VmPdfVerwalten = 802,
        VmSendWord = 803,
        VdJalvoroSettings = 804,
        VdDeviceSettings = 805,
        VdSelectServer = 806,
        VdSyncDevices = 807,
        VdDeleteDevice = 808,
        VdManageNewClient = 809,
        VdManageExistingClient = 810,
        VdTagLaden = 811,
        VdOnlineTest = 812,
        VdPdfViewer = 813
    }

    /// <summary>The views the controllers ask for, by the view generator's ids.</summary>
    public static class ViewKey
    {
        /// <summary>
        /// Each key is its ViewId member cast to int, and the key names differ from the view names:
        /// NewVersion opens VdSyncDevices, and DeviceSelect opens VdDeleteDevice. Go by the
        /// assignment, not by the name.
        /// </summary>
        public const int MobileDeviceAnlegen = (int)ViewId.VdManageNewClient;
        public const int NewVersion = (int)ViewId.VdSyncDevices;
        public const int ChangeDataBaseName = (int)ViewId.VdManageExistingClient;
        public const int DeviceSelect = (int)ViewId.VdDeleteDevice;
        public const int PdfVorlagen = (int)ViewId.VdSendPdf;
        public const int PdfVerwalten = (int)ViewId.VmPdfVerwalten;
        public const int VorlagenVerwalten = (int)ViewId.VmSendWord;
        public const int TagLaden = (int)ViewId.VdTagLaden;
        public const int Einstellungen = (int)ViewId.VdJalvoroSettings;
        public const int OnlineTest = (int)ViewId.VdOnlineTest;
        public const int PdfViewer = (int)ViewId.VdPdfViewer;
    }

    public partial class ControllerService
    {
        /// <summary>The commands of the main window, by the action ids that handle them.</summary>
        public static class UserCommand
        {
            /// <summary>
            /// Each of these commands carries the same number as the action it aliases, for example
            /// CMD_Exit is 704, the value of STOP_TIMER.
            /// </summary>
            public const int CMD_MenuCommand = ActionId.MENUITEMCLICK;
            public const int CMD_Einstellungen = ActionId.DLG_EINSTELLUNGEN;
            public const int CMD_AbortSync = ActionId.MOBILEDEVICE_ANLEGEN_ABBRECHEN;
            public const int CMD_DeviceRemoteDelete = ActionId.MOBILEDEVICE_DELETE;
            public const int CMD_InstallBefundPDF = ActionId.PDF_COPY_VORLAGE;
            public const int CMD_Exit = ActionId.STOP_TIMER;
            /// <summary>
            /// These three commands have no ActionId counterpart, and their numbers sit just above
            /// the highest action id, 737.
            /// </summary>
            public const int CMD_DeviceSettings = 740;
            public const int CMD_GoogleSettings = 741;
            public const int CMD_GoogleSyncStart = 742;
        }

        /// <summary>The notifications the main window follows.</summary>
        public enum ChangeId
        {
            CID_UpdateLogHistory = 208,
            CID_NewDatabase = 10001
        }

        /// <summary>The programs the view generator starts (StartExternal).</summary>
        public enum MyLocalUserAction
        {
            /// <summary>
            /// A member can take a UserCommand or ActionId value because those are const ints.
            /// GoogleSync is 741, the same number as CMD_GoogleSettings, and FillPdf is 712, the
            /// same as POPUP_OPENFILLPDF.
            /// </summary>
            GoogleSync = UserCommand.CMD_GoogleSettings,
            DoGoogleSync = 20006,
            FillPdf = ActionId.POPUP_OPENFILLPDF
        }
    }
}
