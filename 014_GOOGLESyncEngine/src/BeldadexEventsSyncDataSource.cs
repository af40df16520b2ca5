/*
 * Adapts an appointment store reached through DataModulTermine to the sync engine as a source of
 * GenericEvent items. Categories come from service.Mitarbeiter, one calendar per entry. Loading
 * items merges the appointments for the current combination, category and start date with
 * stand-alone deleted entries, each stamped with the combination id and baseId. Writing sends each
 * event to update, delete or insert according to its State, and ApplyUpdated hands the loaded
 * Items back to the service. The explicit interface members forward to SyncDataSourceBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EventTypes;
using WNClassLibrary;
using QuaneNo.Records;
using ValreVio;
using MHSingleton;
using MeldaVex;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;

namespace GOOGLESync.Engine
{
    class BeldadexEventsSyncDataSource : SyncDataSourceBase, ISyncDataSource<GenericEvent>
    {
        #region Member
        private readonly DataModulTermine service;
        /// <summary>
        /// Copied into the BaseId of every event this source produces, both loaded appointments and
        /// deleted entries.
        /// </summary>
        private readonly string baseId;
        #endregion

        #region Constructors
        /// <summary>
        /// The mainSource flag is only passed on to the base class; the service is built on the
        /// given controller.
        /// </summary>
        public BeldadexEventsSyncDataSource(DbController cont, string baseId, bool mainSource)
            :base(mainSource)
        {
            service = new DataModulTermine(cont);
            this.baseId = baseId;
        }
        #endregion

        #region ISyncDataSource
        public string Id { get { return "Beldadex Sync Data Source"; } }

        public override void WriteItem(GenericEvent item)
        {
            // Only the Updated, Deleted and Inserted states are written. GooglePending, None and
            // any other state are skipped silently.
            if (item.State == EventStates.Updated)
            {
                service.UpdateTermin(item);
            }
            else if (item.State == EventStates.Deleted)
            {
                service.DeleteTermin(item);
            }
            else if (item.State == EventStates.Inserted)
            {
                service.InsertTermin(item);
            }
        }

        /// <summary>
        /// Failures here are logged and swallowed, unlike InternalLoadItems, so the caller gets no
        /// signal that applying failed.
        /// </summary>
        public void ApplyUpdated()
        {
            try
            {
                service.ApplyUpdated(Items);
            }
            catch (Exception exc)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Reports true when the service returns at least one Mitarbeiter entry; the setter
        /// discards any assigned value.
        /// </summary>
        public bool Connected
        {
            get { return service.Mitarbeiter.Any(); }
            set { }
        }
        #endregion

        /// <summary>
        /// Each Mitarbeiter becomes a calendar whose Id is its Kennung. An exception is logged and
        /// swallowed, so categoryItems may be left partly filled.
        /// </summary>
        protected override void InternalLoadCategories(List<GenericCalendar> categoryItems)
        {
            try
            {
                foreach (var item in service.Mitarbeiter)
                {
                    var calendar = new GenericCalendar
                    {
                        Id = item.Kennung,
                        Name = item.Name
                    };
                    categoryItems.Add(calendar);
                }

            }
            catch (Exception exc)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.Error, null);
            }
        }

        protected override void InternalLoadItems(List<GenericEvent> eventItems)
        {
            try
            {
                // Combination, Category and StartDate are read from the base class, so they must
                // be set before items are loaded.
                var termine = service.GetTermine(Combination.Id, Category.Id, StartDate);
                foreach (var termin in termine)
                {
                    var geoEvt = TerminToGenericEvent(termin);
                    eventItems.Add(geoEvt);
                }

                var deleted = service.GetDeleted(Combination.Id);
                foreach (var item in deleted)
                {
                    // Deleted entries carry only Id, CombiId, BaseId and the Deleted state, with
                    // no time or content.
                    var geoEvt = new GenericEvent
                    {
                        Id = item.Id.ToString(),
                        CombiId = Combination.Id.ToString(),
                        BaseId = baseId,
                        State = EventStates.Deleted
                    };
                    eventItems.Add(geoEvt);
                }
            }
            catch (Exception exc)
            {
                // On any failure the error is logged and rethrown, so an incomplete list is not
                // used for syncing.
                SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.Error, null);
                throw;
            }
        }

        /// <summary>
        /// Maps one appointment record to a GenericEvent, building a one-line address and a display
        /// name from the linked person or party.
        /// </summary>
        private GenericEvent TerminToGenericEvent(RecordTerminAdr termin)
        {
            // Adresse joins street, postcode and town, for example "Main St 5", "10115" and
            // "Berlin" give "Main St 5, 10115 Berlin". It stays null when there is no Person. Name
            // uses ParteiName when Parteiid has a value, otherwise the person's Titelname, or null
            // with no person.
            GenericEvent retVal = new GenericEvent
            {
                Id = termin.Id.ToString(),
                CombiId = Combination.Id.ToString(),
                BaseId = baseId,
                Mitarbeiter = termin.Mitarbeiter,
                Termintyp = termin.Termintyp,
                Objekt = termin.Objekt,
                Bezeichnung = termin.Bezeichnung,
                Contents = termin.Text,
                Adresse = termin.Person != null ? termin.Person.StrAdresse + ", " + termin.Person.Plz + " " + termin.Person.Ort : null,
                Name = termin.Parteiid.HasValue ? termin.ParteiName : termin.Person?.Titelname,
                StartTime= termin.ToStartTime(),
                Zeit = (short)termin.Duration(),
                Fixtermin = termin.IsObliging()
            };
            // Falls back to the appointment type's text, so that an event with neither name nor
            // description still gets a label.
            if (String.IsNullOrEmpty(retVal.Name) && String.IsNullOrEmpty(retVal.Bezeichnung))
            {
                retVal.Bezeichnung = termin.TextTermintyp;
            }
            // A null State and the codes "1" and "3" all map to Inserted; "2" maps to Updated, "4"
            // to Deleted and "8" to GooglePending. Any other code leaves the event at
            // None, so WriteItem ignores it.
            if (termin.State == null) retVal.State = EventStates.Inserted;
            else if (termin.State == "1") retVal.State = EventStates.Inserted;
            else if (termin.State == "3") retVal.State = EventStates.Inserted;
            else if (termin.State == "2") retVal.State = EventStates.Updated;
            else if (termin.State == "4") retVal.State = EventStates.Deleted;
            else if (termin.State == "8") retVal.State = EventStates.GooglePending;
            else retVal.State = EventStates.None;

            return retVal;
        }

        #region ISyncDataSource<GenericEvent>

        /// <summary>
        /// These explicit interface members expose the base class state and writing under
        /// ISyncDataSource&lt;GenericEvent&gt; without adding behaviour.
        /// </summary>
        IEnumerable<ISyncCategory> ISyncDataSource<GenericEvent>.Categories => base.Categories;

        IEnumerable<GenericEvent> ISyncDataSource<GenericEvent>.Items => base.Items;

        DateTime? ISyncDataSource<GenericEvent>.StartDate => base.StartDate;

        SyncCombination ISyncDataSource<GenericEvent>.Combination { get => base.Combination; set => base.Combination = value; }

        /// <summary>
        /// Writing goes through base.WriteItems, which this class completes by overriding WriteItem
        /// for single events.
        /// </summary>
        void ISyncDataSource<GenericEvent>.WriteItems(IEnumerable<GenericEvent> items)
        {
            base.WriteItems(items);
        }

        #endregion
    }
}
