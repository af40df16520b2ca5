/*
 * Runs a two-way sync between staff appointments and Google calendars, one staff/calendar pair at
 * a time. DefineSyncGoogle stores the pairs and each pair's last sync time. DataModuleGoogleSync
 * points both event sources at a pair, compares their items by GlobalId, and writes each change to
 * the other side. After a pair is synced, its last sync time is stamped. Synchronize then restores
 * the pair that was chosen before it ran.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using EventTypes;
using QuaneNo.Records;
using QuaneNo.Records.TablesEnhanced;
using WNClassLibrary;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;

namespace GOOGLESync.Engine
{
    /// <summary>
    /// The known pairs of staff member and Google calendar (table GOOGLECALENDAR: MITARBEITER,
    /// GOOGLENAME = the calendar's id, LASTSYNC).
    /// </summary>
    public class DefineSyncGoogle : DataModulBase, IDefineSync
    {
        /// <summary>
        /// The owning module, used only to reach both sources' category lists when building the
        /// pairs.
        /// </summary>
        private readonly ISyncModule<GenericEvent> module;

        public DefineSyncGoogle(DbController cont, ISyncModule<GenericEvent> module) : base(cont)
        {
            this.module = module;
        }

        private RecordList<RecordGoogleCalendar> Load()
        {
            var list = new RecordList<RecordGoogleCalendar>(DbConn, TableFactoryBeldadex.GetTableGooglecalendar());
            // A failed read throws rather than returning an empty list, so no caller mistakes it
            // for having no pairs.
            if (!list.Load())
                throw new InvalidOperationException("GOOGLECALENDAR kann nicht gelesen werden");
            return list;
        }

        /// <summary>
        /// Read anew each time; a calendar the account does not show keeps its id as name.
        /// </summary>
        public List<SyncCombination> SyncPairs
        {
            get
            {
                // When Google is not signed in, its categories come back empty, so every calendar
                // falls back to a placeholder named by its id.
                var staff = module.BeldadexSource.Categories.ToList();
                var calendars = module.GoogleSource.Categories.ToList();
                // A null record Id becomes 0. An unknown staff member or calendar gets a
                // placeholder whose name is its id, so every stored row still yields a pair.
                return Load().Select(r => new SyncCombination(r.Id.GetValueOrDefault(),
                    staff.FirstOrDefault(s => s.Id == r.Mitarbeiter) ?? new GenericCalendar { Id = r.Mitarbeiter, Name = r.Mitarbeiter },
                    calendars.FirstOrDefault(c => c.Id == r.Googlename) ?? new GenericCalendar { Id = r.Googlename, Name = r.Googlename },
                    r.Lastsync)).ToList();
            }
        }

        public void Insert(string mitarbeiterName, string googleId)
        {
            var list = Load();
            list.Add(new RecordGoogleCalendar { Mitarbeiter = mitarbeiterName, Googlename = googleId });
            if (!list.Post())
                throw new InvalidOperationException("Die Kombination kann nicht gespeichert werden");
        }

        public void Delete(SyncCombination syncItem)
        {
            var list = Load();
            // An id that is no longer stored is ignored silently.
            var rec = list.FirstOrDefault(r => r.Id == syncItem.Id);
            if (rec == null)
                return;
            list.Delete(rec);
            if (!list.Post())
                throw new InvalidOperationException("Die Kombination kann nicht gelöscht werden");
        }

        public void SetLastSync(SyncCombination syncItem, DateTime lastSync)
        {
            // Writes the one column directly by ID instead of loading and posting the whole record
            // list.
            var cmd = new SqlCommand("UPDATE GOOGLECALENDAR SET LASTSYNC=@Lastsync WHERE ID=@Id");
            cmd.Parameters.Add(new SqlParameterData("@Lastsync", DbType.DateTime, lastSync));
            cmd.Parameters.Add(new SqlParameterData("@Id", DbType.Int32, (object)syncItem.Id));
            if (!DbConn.QuickExecuteCommand(cmd))
                throw new InvalidOperationException("LASTSYNC kann nicht gespeichert werden");
        }
    }

    /// <summary>
    /// Syncs the appointments of a staff member with the paired Google calendar both ways. A
    /// change here (new, changed, deleted) goes to Google; a change in Google since the pair's last
    /// sync comes here; where both changed, this side wins. Unchanged content (GenericEvent
    /// equality) is not written.
    /// </summary>
    public class DataModuleGoogleSync : DataModulBase, ISyncModule<GenericEvent>
    {
        /// <summary>The application's part of the GlobalId (no 'a', see GenericEvent.GlobalId).</summary>
        private const string BaseId = "1";
        private const string StoreFile = "GoogleCalendar.xml";

        private readonly BeldadexEventsSyncDataSource beldadex;
        private readonly GoogleEventsSyncDataSource google;
        private readonly DefineSyncGoogle defineSync;
        private SyncCombination combination;

        public DataModuleGoogleSync(DbController cont) : base(cont)
        {
            beldadex = new BeldadexEventsSyncDataSource(cont, BaseId, true);
            // Trailing slashes are trimmed so that, for example, "C:\data\" combines to
            // "C:\data\GoogleCalendar.xml". Only the application source is created as the main
            // source.
            google = new GoogleEventsSyncDataSource(Path.Combine(DevInfo.Config.DataPath.TrimEnd('\\', '/'), StoreFile), BaseId, false);
            defineSync = new DefineSyncGoogle(cont, this);
        }

        public IDefineSync DefineSync => defineSync;

        public ISyncDataSource<GenericEvent> BeldadexSource => beldadex;

        public ISyncDataSource<GenericEvent> GoogleSource => google;

        /// <summary>
        /// Both sources must get the same pair before their Items are read, since each loads its
        /// items for the current combination.
        /// </summary>
        public void SetCombination(SyncCombination syncCombination)
        {
            combination = syncCombination;
            BeldadexSource.Combination = syncCombination;
            GoogleSource.Combination = syncCombination;
        }

        /// <summary>
        /// The chosen pair, or all pairs; then the lists show the chosen pair anew.
        /// </summary>
        public void Synchronize(bool syncAll)
        {
            // Checked before any pair is touched, so a missing connection changes nothing.
            if (!GoogleSource.Connected)
                throw new InvalidOperationException("Keine Verbindung zu Google");
            var pairs = defineSync.SyncPairs;
            int? current = combination?.Id;
            // Without syncAll, only the pair with the current id runs. When no pair was chosen,
            // current is null, which matches no pair, so nothing is synced.
            foreach (var pair in syncAll ? pairs : pairs.Where(p => p.Id == current))
            {
                SetCombination(pair);
                SyncCombination();
                // Today is date only, so anything Google changes later that day, including this
                // run's own writes, counts as updated next time. The equality checks then keep
                // unchanged content from being written back.
                defineSync.SetLastSync(pair, DateTime.Today);
            }
            // The pairs are read again so the restored combination carries the new LastSync.
            SetCombination(current == null ? null : defineSync.SyncPairs.FirstOrDefault(p => p.Id == current));
            Ctrl.InvokeNotifyChange((int)WNEvents.ViewReload, this);
        }

        private void SyncCombination()
        {
            var own = BeldadexSource.Items.ToList();
            var other = GoogleSource.Items.ToList();
            foreach (var item in own)
            {
                var match = other.FirstOrDefault(o => o.GlobalId == item.GlobalId);
                // Deleted here is sent to Google only if Google still has the event, for example a
                // match in state None.
                if (item.State == EventStates.Deleted)
                {
                    if (match != null && match.State != EventStates.Deleted)
                        WriteToGoogle(item);
                }
                else if (item.State == EventStates.Inserted || item.State == EventStates.Updated)
                {
                    // Missing or deleted in Google means insert; otherwise update only when the
                    // content differs. Copy supplies the state, because the Google write acts on
                    // the item's state.
                    if (match == null || match.State == EventStates.Deleted)
                        WriteToGoogle(Copy(item, EventStates.Inserted));
                    else if (!item.Equals(match))
                        WriteToGoogle(Copy(item, EventStates.Updated));
                }
                else if (match != null && (match.State == EventStates.Deleted || (match.State == EventStates.Updated && !match.Equals(item))))
                {
                    // Unchanged here, so a deletion or content change in Google wins. The match is
                    // passed with Google's state.
                    WriteToBeldadex(match);
                }
            }
            // Events made in Google carry no GlobalId, so none of them matched above. Each is
            // created here and then linked.
            foreach (var item in other.Where(o => o.State == EventStates.Inserted))
            {
                // Captured first: Google's event id is what Link needs to find the event.
                string eventId = item.Id;
                WriteToBeldadex(item);
                // Gives the stored GlobalId this application's part, which lets the event be read
                // back as linked rather than new.
                item.BaseId = BaseId;
                google.Link(eventId, item);
            }
            // Called once per pair, after all writes.
            BeldadexSource.ApplyUpdated();
        }

        private static GenericEvent Copy(GenericEvent item, EventStates state)
        {
            // Copies every content field but sets a new state, leaving the source item's state
            // untouched.
            return new GenericEvent
            {
                State = state, BaseId = item.BaseId, CombiId = item.CombiId, Id = item.Id, Objekt = item.Objekt,
                Mitarbeiter = item.Mitarbeiter, Bezeichnung = item.Bezeichnung, Contents = item.Contents, Name = item.Name,
                Adresse = item.Adresse, StartTime = item.StartTime, Zeit = item.Zeit, Fixtermin = item.Fixtermin, Termintyp = item.Termintyp
            };
        }

        public void WriteToGoogle(GenericEvent genericEvent)
        {
            GoogleSource.WriteItem(genericEvent);
        }

        public void WriteToBeldadex(GenericEvent genericEvent)
        {
            BeldadexSource.WriteItem(genericEvent);
        }
    }
}
