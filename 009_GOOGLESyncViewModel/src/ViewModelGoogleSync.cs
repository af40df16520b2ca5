/*
 * Exposes a sync module's two event sources (categories and items), its defined sync pairs and the
 * Google connection state to a view, and passes user actions back to the module. Each change is
 * made on the module and then announced through the DbController with a WNEvents code. Sync runs
 * are handed to the controller's HandleAction. Write errors are logged, not rethrown.
 */
using EventTypes;
using MHSingleton;
using System;
using System.Collections.Generic;
using WNClassLibrary;
using MeldaVex.DBLoader;

namespace GOOGLESync.ViewModel {
    public class ViewModelGoogleSync : ViewModelBase {
        private readonly ISyncModule<EventTypes.GenericEvent> sync;

        /// <summary>
        /// The category lists and SyncPairs use null-conditional access, so each returns null when
        /// its source or DefineSync is null.
        /// </summary>
        public IEnumerable<ISyncCategory> BeldadexMitarbeiter => sync.BeldadexSource?.Categories;
        public IEnumerable<ISyncCategory> GoogleCalendars => sync.GoogleSource?.Categories;
        public IEnumerable<GenericEvent> BeldadexTermine => sync.BeldadexSource.Items;
        public IEnumerable<GenericEvent> GoogleTermine => sync.GoogleSource.Items;
        public List<SyncCombination> SyncPairs => sync.DefineSync?.SyncPairs;
        public bool GoogleConnected => sync.GoogleSource.Connected;

        public ViewModelGoogleSync(DbController ctrl, ISyncModule<GenericEvent> syncModule) : base(ctrl) {
            sync = syncModule;
            // The constructor raises WNGoogleConnect once, the same event ToggleConnection raises
            // after each change.
            Ctrl.InvokeNotifyChange((int)WNEvents.WNGoogleConnect, this);
        }


        /// <summary>
        /// The pair is stored by the two category Ids only. ViewReload is raised after the insert.
        /// </summary>
        public void CreateNewSync(ISyncCategory beldadexItem, ISyncCategory googleItem) {
            sync.DefineSync.Insert(beldadexItem.Id, googleItem.Id);
            Ctrl.InvokeNotifyChange((int)WNEvents.ViewReload, this);
        }

        public void DeleteSync(SyncCombination syncItem) {
            sync.DefineSync.Delete(syncItem);
            Ctrl.InvokeNotifyChange((int)WNEvents.ViewReload, this);
        }

        public void SetCombination(SyncCombination syncCombination) {
            // A null combination is ignored, and the module is not called.
            if (syncCombination != null)
                sync.SetCombination(syncCombination);
        }

        public void UpdateGoogleTermin(GenericEvent genericEvent) {
            try {
                sync.WriteToGoogle(genericEvent);
            }
            catch (Exception ex) {
                // The exception is logged as Error and swallowed, so the caller gets no signal.
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        public bool ToggleConnection() {
            // Flips the flag and, after the notification, returns the value read back from the
            // source.
            sync.GoogleSource.Connected = !sync.GoogleSource.Connected;
            Ctrl.InvokeNotifyChange((int)WNEvents.WNGoogleConnect,this);
            return sync.GoogleSource.Connected;
        }

        public void RefreshEvents() {
            // Raises two notifications, one for the Beldadex events and then one for the Google
            // events.
            Ctrl.InvokeNotifyChange((int)WNEvents.WNShowTermin,this);
            Ctrl.InvokeNotifyChange((int)WNEvents.WNShowGoogleTermin,this);
        }

        public void ExecuteSync() {
            // ExecuteSyncAll sends the same action with 1 instead of 0.
            Ctrl.HandleAction((int)WNActions.ExecuteSync,0);
        }

        public void UpdateBeldadexTermin(GenericEvent genericEvent) {
            try {
                sync.WriteToBeldadex(genericEvent);
            }
            catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }


        public void ExecuteSyncAll() {
            Ctrl.HandleAction((int)WNActions.ExecuteSync, 1);
        }
    }
}
