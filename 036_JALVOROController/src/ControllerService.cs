/*
 * Holds the sync service that the derived controllers use, and handles the timer and WP7 sync
 * actions. RunApplication must run first: it builds the service through the virtual
 * CreateSyncService and hands it to the view generator. Until then, InternalHandleAction reports
 * false for every action. Action ids not in the switch also report false, since this level does
 * not call its base.
 */
using System;
using MHSingleton;
using MHTools;
using WNClassLibrary;
using WNClassLibrary.MVC;
using WNInterfaces;
using MeldaVex.DBLoader;
using JALVORO.Engine;

namespace JALVORO.Controller
{
    public partial class ControllerService : ControllerMobileBase
    {
        private SyncServiceBase syncServiceBase;

        public ControllerService ( IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen ) : base(pfAdapter, viewGen)
        {
        }
    
        public virtual ControllerTyp ControllerTyp => ControllerTyp.Server;

        /// <summary>
        /// Null before RunApplication, or when the factory's result is not a SyncService.
        /// </summary>
        public SyncService SyncService => syncServiceBase as SyncService;

        protected SyncServiceBase SyncServiceBase => syncServiceBase;

        public void RunApplication ()
        {
            syncServiceBase = CreateSyncService();

            ViewGenerator.RunApplication(SyncService);
        }

        protected virtual SyncServiceBase CreateSyncService ()
        {
            return SyncService.NewInstance(this);
        }

        protected override bool InternalHandleAction ( int actionId, object actionParam, ref HandleActionResult actionResult )
        {
            if (SyncService == null)
            {
                return false;
            }

            try
            {
                switch (actionId)
                {
                    case ActionId.WP7_KALENDERAENDERN:
                        SyncService.AddSyncTask(new SyncTask(SyncTask.SyncAction.DbReadKalender));
                        return true;

                    case ActionId.WP7_KONTAKTSENDUNG:
                        // The as int? cast turns a parameter that is not a boxed int into a null
                        // task argument.
                        SyncService.AddSyncTask(new SyncTask(SyncTask.SyncAction.CreateKontaktSendung, actionParam as int?));
                        return true;

                    case ActionId.WP7_EVENTERWEITERT:
                        SyncService.AddSyncTask(new SyncTask(SyncTask.SyncAction.EreignisAussenstehende, actionParam as string));
                        return true;

                    case ActionId.WP7_START_TIMER:
                    case ActionId.WP7_STARTTIMERDLG:
                        // The parameter is unboxed as int, so a non-int value throws, is logged,
                        // and the action reports false. WP7_STARTTIMERDLGBTNEREIGNIS outside demo
                        // mode queues a CreateEreignisSendung task and then calls Start(false); in
                        // demo mode only Start(false) runs. WP7_STARTTIMERDLGPLUS calls
                        // Start(true), and WP7_STOP_TIMER stops the service and returns at once.
                        if (actionParam != null)
                        {
                            if ((int)actionParam == (int)ActionId.WP7_STOP_TIMER)
                            {
                                SyncService.Stop();
                                return true;
                            }

                            if ((int)actionParam == (int)ActionId.WP7_STARTTIMERDLGBTNEREIGNIS && !IsInDemo)
                            {
                                SyncService.AddSyncTask(new SyncTask(SyncTask.SyncAction.CreateEreignisSendung));
                            }

                            if ((int)actionParam == (int)ActionId.WP7_STARTTIMERDLGPLUS)
                            {
                                SyncService.Start(true);
                            }
                            else
                            {
                                SyncService.Start(false);
                            }
                        }
                        else
                        {
                            SyncService.Start(false);
                        }

                        return true;
                }
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error);
            }

            return false;
        }
    }
}
