/*
 * Runs the server side of the controller, adding device management and extra sync menu commands on
 * top of the PC handling in ControllerServicePc. The sync service is built by SyncServiceServer,
 * and CreateSyncService, which RunApplication calls, also creates the JalvoroMessageServer.
 * Actions are checked against the server cases first and then fall through to the base. Menu
 * clicks go the other way: the base runs first, and only the names it does not handle are tried
 * here.
 */
using System;
using System.Windows.Forms;
using MHPdf.Engine;
using MHPdf.Model;
using MHSingleton;
using MHTools;
using NDB;
using WNClassLibrary;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;
using WNInterfaces;
using WNInterfaces.JALVOROObjects;
using MeldaVex.API; 
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine;
using JALVORO.Engine.Helper;
using JALVORO.Engine.Service;
using JALVORO.ModellShare;
using JALVORO.ModellShare.VM;
using JALVORO.Properties;
using JALVORO.Data; 
using JALVORO.TcpHandler;
using IDbConnection = MeldaVex.DBConnection.IDbConnection;

namespace JALVORO.Controller
{
    public class ControllerServer : ControllerServicePc
    {
        private const bool SEND_TCPMESSAGES = false;
        private JalvoroMessageServer messageServer; 
       
        public ControllerServer(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {
        }

        protected override SyncServiceBase CreateSyncService ()
        {
            var service = SyncServiceServer.NewInstance(this);
            // The null-coalescing keeps a single message server even if the sync service is
            // created more than once.
            messageServer = messageServer ?? new JalvoroMessageServer(this);
            return service;
        }

        public override ControllerTyp ControllerTyp => ControllerTyp.Server;

        /// <summary>
        /// Null until RunApplication has created the sync service, and also whenever that service
        /// is not a SyncServiceServer.
        /// </summary>
        protected SyncServiceServer SyncServicePc => SyncService as SyncServiceServer;

        protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            // Without a server sync service nothing is handled, not even the base cases, so every
            // action reports false before RunApplication.
            if (SyncServicePc == null)
            {
                return false;
            }

            try
            {
                switch (actionId)
                {
                    // NeuesDevice and NeuesJahr take the same DeviceAnlegen path. The result
                    // copies Ok, Message and MessageTyp from the parameter after the service call,
                    // so those fields carry its outcome. A SyncArt that matches no branch still
                    // gets a result built from the parameter's current values.
                    case ActionId.MOBILEDEVICE_ANLEGEN:
                        var syncParam = actionParam as FullSyncParams;
                        if(syncParam != null)
                        {
                            // Neuanlage von Server
                            if(syncParam.SyncArt == FullSyncParams.Syncart.NeuesDevice)
                                SyncServicePc.DeviceAnlegen(syncParam);

                            // Neuanlage von Mobil: new databases of the chosen devices (new year)
                            else if(syncParam.SyncArt == FullSyncParams.Syncart.NeuesJahr)
                                SyncServicePc.DeviceAnlegen(syncParam);

                            // Gerätename ändern
                            else if (syncParam.SyncArt == FullSyncParams.Syncart.ChangeDeviceName)
                                SyncServicePc.ChangeDeviceName(syncParam);

                            // PDF Vorlage
                            else if (syncParam.SyncArt == FullSyncParams.Syncart.SendPdf)
                                SyncServicePc.SendPdfVorlagen(syncParam);

                            // Gerät löschen
                            else if (syncParam.SyncArt == FullSyncParams.Syncart.DeviceDelete)
                                SyncServicePc.SendDeviceCommand("DeleteDevice", "", syncParam);

                            actionResult = new HandleActionResult()
                            {
                                Id = actionId,
                                IsSuccess = syncParam.Ok,
                                Message = syncParam.Message,
                                MessageTyp = syncParam.MessageTyp,
                            };
                        }
                        // Reports true even when the parameter is not a FullSyncParams; in that
                        // case actionResult is left unchanged.
                        return true;

                    case ActionId.MOBILEDEVICE_ANLEGEN_ABBRECHEN:
                        SyncServicePc.CancelFullSync(actionParam as string);
                        return true;

                    case ActionId.DB_CLEANUP:
                        SyncService.AddSyncTask ( new SyncTask(SyncTask.SyncAction.Cleanup));
                        return true;

                    case ActionId.MOBILEDEVICE_DELETE:
                        var deviceNo = actionParam as string;
                        SyncServicePc?.SendDeviceCommand("DeleteDevice", "", deviceNo);
                        return true;

                    // Each key is written to the device settings on its own. A failing key is
                    // logged at Debug level and skipped, so the remaining keys are still applied,
                    // and ReloadSettings runs once after all of them.
                    case ActionId.MOBILEDEVICE_CHANGE_ACTIVITY:
                        var newDic = actionParam as SerializableDict<string, object>;
                        if (newDic != null)
                        {
                            foreach (var setting in newDic)
                            {
                                try
                                {
                                    DevInfo.Config.Settings.SetProperty(setting.Key, setting.Value);
                                }
                                catch (Exception e)
                                {
                                    SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Debug);
                                }
                            }
                            SyncServicePc.ReloadSettings();
                        }
                        return true;

                    default:
                        return base.InternalHandleAction(actionId, actionParam, ref actionResult);
                }
            }
            catch (Exception e)
            {
                // An exception from any server case is logged and the action reports false; the
                // base cases catch and log their own exceptions.
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error);
            }

            return false;
        }

        /// <summary>
        /// The base menu handling runs first, so a name the base handles, such as menTagLaden,
        /// reaches the branches below only when the base reports false.
        /// </summary>
        protected override bool HandleMenuItemClick(string menuItemName)
        {
            if (base.HandleMenuItemClick(menuItemName))
            {
                return true;
            }

            if (SyncService == null)
            {
                return false;
            }

            try
            {
                if (menuItemName.Equals("menNichtGesendet"))
                {
                    SyncService.AddSyncTask(new SyncTask(SyncTask.SyncAction.NichtGesendeteAufbereiten));
                }

                else if (menuItemName.Equals("menSyncStarten"))
                {
                    SyncService.Start(true);
                }
                else if (menuItemName.Equals("menSyncStop"))
                {
                    // menSyncStop and both cancel buttons only stop the sync service.
                    SyncService.Stop();
                }
                else if (menuItemName.Equals("menuBtnCancel"))
                {
                    SyncService.Stop();
                }
                else if (menuItemName.Equals("menuBtnCancel1"))
                {
                    SyncService.Stop();
                }

                else if (menuItemName.Equals("menTagLaden"))
                {
                    var dlg = ViewGenerator.CreateView(this, (int)ViewKey.TagLaden);

                    dlg.ShowDlg();
                }
                else if (menuItemName.Equals("menRewriteArbeitsStatus"))
                {
                    SyncServicePc.RewriteArbeitsStatus();
                }
                else if (menuItemName.Equals("menVorjahrestermine"))
                {
                    SyncServicePc.RewriteVorjahresTermine();

                }
                else
                {
                    // Only an unknown name reports false. An exception in a known branch is logged
                    // and still reports true, unlike in the base handler.
                    return false;
                }
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error);
            }

            return true;
        }
    }
}
