/*
 * Adds the desktop controller actions shared by client and server: dialogs, messages, external
 * launches, template copying, and the menu commands for devices, years and templates. Actions are
 * matched here first, and unmatched ones fall through to ControllerService. Menu clicks arrive as
 * MENUITEMCLICK and go to the virtual HandleMenuItemClick, which the server extends. The data
 * provider is always a JalvoroDataProviderPc, and SyncPc exposes the sync service when that
 * service implements ISyncServicePc.
 */
using System;
using System.IO;
using MHPdf.Model;
using MHSingleton;
using MHTools;
using WNClassLibrary;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;
using WNInterfaces;
using WNInterfaces.JALVOROObjects;
using MeldaVex.API; 
using MeldaVex.DBLoader;
using MeldaVex.PdfEngine;
using JALVORO.BaseClasses;
using JALVORO.Engine;
using IDbConnection = MeldaVex.DBConnection.IDbConnection;

namespace JALVORO.Controller
{
    public class ControllerServicePc : ControllerService
    {
        public ControllerServicePc(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
        {
        }

        /// <summary>
        /// Null before RunApplication, or when the sync service does not implement ISyncServicePc;
        /// a call through it then throws and is caught by the handler's catch.
        /// </summary>
        public ISyncServicePc SyncPc => SyncServiceBase as ISyncServicePc;
         

        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
        {
            return new JalvoroDataProviderPc(this);
        }

        protected override bool InternalHandleAction ( int actionId, object actionParam, ref HandleActionResult actionResult )
        {
            try
            {
                switch (actionId)
                {
                    case ActionId.MENUITEMCLICK:
                        return HandleMenuItemClick(actionParam as string);

                    case ActionId.USER_MESSAGE:
                        // Shows the result's message only when it has text, but reports true even
                        // for a null or empty result.
                        var result = actionParam as HandleActionResult;
                        if (result != null && !string.IsNullOrEmpty(result.Message))
                        {
                            ViewGenerator.ShowMessage(result.Message, "Meldung", result.MessageTyp);
                        }
                        return true;

                    case UserCommand.CMD_DeviceSettings:
                        // The settings dialog reads the device name from ExchangeObject.
                        ExchangeObject = actionParam;
                        // Returns whatever the dialog returns, so a false result lets
                        // ControllerClient forward the action to the server.
                        return ViewGenerator.CreateView(this, (int)ViewId.VdDeviceSettings).ShowDlg();

                    case ActionId.DLG_TAGLADEN:
                        return ViewGenerator.CreateView(this, ViewKey.TagLaden).ShowDlg();

                    case ActionId.DLG_FORMULAR_SERVERCOMMAND:
                        // Loads history for the TwoDates range; a parameter of any other type
                        // passes null to LoadHistory.
                        SyncPc.PcTasks.LoadHistory(actionParam as TwoDates);
                        return true;

                    case ActionId.STOP_TIMER:
                        SyncService?.Stop();
                        return true;

                    case ActionId.DLG_EINSTELLUNGEN:
                        // Stops the sync timer before the settings dialog opens; nothing here
                        // restarts it afterwards.
                        SyncService?.StartStopTimer(false);
                        ViewGenerator.CreateView(this, ViewKey.Einstellungen).ShowDlg();
                        return true;

                    case ActionId.CALL_ONLINETEST:
                        // The ?. skips ShowDlg when CreateView returns null, and the action still
                        // reports true.
                        ViewGenerator.CreateView(this, ViewKey.OnlineTest)?.ShowDlg();
                        return true;

                    case ActionId.CALL_PDF_VIEWER:
                        ExchangeObject = actionParam;
                        ViewGenerator.CreateView(this, ViewKey.PdfViewer)?.ShowDlg();
                        return true;

                    case ActionId.POPUP_OPENBROWSERURL:
                        // The browser, mail and settings popups each pass their own action id to
                        // the view generator's StartExternal.
                        ViewGenerator.StartExternal(actionId, actionParam);
                        return true;

                    case ActionId.POPUP_ADDTOMAIL:
                        ViewGenerator.StartExternal(actionId, actionParam);
                        return true;

                    case UserCommand.CMD_GoogleSettings:
                        ViewGenerator.StartExternal(actionId, actionParam);
                        return true;

                    // "Synchronisation jetzt starten" and the sync timer run the calendar sync.
                    case UserCommand.CMD_GoogleSyncStart:
                    // Both ids reach the view generator as DoGoogleSync, so it sees the same id
                    // for the manual start and the timed start.
                    case (int)MyLocalUserAction.DoGoogleSync:
                        ViewGenerator.StartExternal((int)MyLocalUserAction.DoGoogleSync, actionParam);
                        return true;

                    case ActionId.DB_NEWVERSION:
                        ViewGenerator.ShowMessage("Es ist eine neue Datenbank vorhanden.\nBitte schließen Sie Beldadex um die Datenbank umzustellen", "Neue Datenbank", MessageTyp.Information ); 
                        return true;
                        
                    // Copies the chosen file into the configured PDF template folder under its own
                    // name, replacing any file of that name. For example, a source ending in a.pdf
                    // and a template folder T give T\a.pdf. A null parameter makes Path.Combine
                    // throw, and a config that is not an IPdfConfiguration fails the cast. Either
                    // failure is logged and reports false.
                    case ActionId.PDF_COPY_VORLAGE:
                        try
                        {
                            var destinationPath = ((IPdfConfiguration)DevInfo.Config).PdfVorlagenPath;
                            var sourcePath = actionParam != null ? actionParam.ToString() : null;
                            var destFile = Path.Combine(destinationPath, Path.GetFileName(sourcePath));
                            File.Copy(sourcePath, destFile, true);
                            return true;
                        }
                        catch (Exception e)
                        {
                            SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error); ;
                            return false;
                        }

                    default:
                        // Any id not matched here goes to ControllerService, which reports false
                        // for ids it does not know.
                        return base.InternalHandleAction(actionId, actionParam, ref actionResult);
                }
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error); ;
            }

            return false;
        }

        /// <summary>
        /// Returns true once a known name has been acted on, and false for an unknown name or after
        /// a logged exception. The device, year, name, delete and template dialogs each stop the
        /// sync timer first. menTagLaden and menOpenFillPdf do not touch the timer.
        /// </summary>
        protected virtual bool HandleMenuItemClick(string menuItemName)
        {
            try
            { 
                // A null name throws at Equals and is reported as unhandled through the catch.
                if (menuItemName.Equals("menTagLaden"))
                {
                    ViewGenerator.CreateView(this, ViewKey.TagLaden).ShowDlg();
                }
                else if (menuItemName.Equals("tagSpeichernToolStripMenuItem"))
                {
                    SyncPc.PcTasks.StoreLogging();
                }
                else if (menuItemName.Equals("menNewDevice"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewKey.MobileDeviceAnlegen).ShowDlg();
                } 
                else if (menuItemName.Equals("menNeuesJahr"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewKey.NewVersion).ShowDlg();
                }
                else if (menuItemName.Equals("menChangeDeviceName"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewKey.ChangeDataBaseName).ShowDlg();
                }
                else if (menuItemName.Equals("menDevicesDelete"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewKey.DeviceSelect).ShowDlg();
                }
                else if (menuItemName.Equals("menPDFVorlagen"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewKey.PdfVorlagen).ShowDlg();
                }
                else if (menuItemName.Equals("menPDFVerwalten"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewKey.PdfVerwalten).ShowDlg();
                }
                else if (menuItemName.Equals("menWordVorlagen"))
                {
                    SyncService?.StartStopTimer(false);
                    ViewGenerator.CreateView(this, ViewKey.VorlagenVerwalten).ShowDlg();
                }
                else if (menuItemName.Equals("menOpenFillPdf"))
                {
                    ViewGenerator.StartExternal(ActionId.POPUP_OPENFILLPDF,  null);
                } 
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error); ;
                return false;
            } 

            return true;
        }
    }
}
