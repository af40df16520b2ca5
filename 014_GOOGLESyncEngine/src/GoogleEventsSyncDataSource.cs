using System;
using System.Collections.Generic;
using System.Linq;
using EventTypes;
using GoogleCalendar;
using MHSingleton;

namespace GOOGLESync.Engine
{
    /// <summary>
    /// The Google side of a pair: the account's calendars and the events of the pair's calendar.
    /// An event written from here carries the appointment's GlobalId (private property), so it is
    /// found again; one without it was made in Google and counts as new. Changed and deleted
    /// events are the ones Google reports changed since the pair's last sync.
    /// </summary>
    class GoogleEventsSyncDataSource : SyncDataSourceBase, ISyncDataSource<GenericEvent>
    {
        private const string KeyGlobalId = "globalId";
        private const string KeyObjekt = "objekt";
        private const string KeyName = "name";

        private readonly CalendarService service;
        private readonly string baseId;

        public GoogleEventsSyncDataSource(string storeFile, string baseId, bool mainSource)
            : base(mainSource)
        {
            service = new CalendarService(storeFile);
            this.baseId = baseId;
        }

        public string Id => "Google Sync Data Source";

        public bool Connected
        {
            get => service.SignedIn;
            set
            {
                if (value)
                    service.SignIn();
                else
                    service.SignOut();
                // read the events again in the new state
                var combination = Combination;
                Combination = null;
                Combination = combination;
            }
        }

        /// <summary>
        /// Read anew each time, since the account can be signed in and out.
        /// </summary>
        IEnumerable<ISyncCategory> ISyncDataSource<GenericEvent>.Categories
        {
            get
            {
                var list = new List<GenericCalendar>();
                InternalLoadCategories(list);
                return list;
            }
        }

        protected override void InternalLoadCategories(List<GenericCalendar> categoryItems)
        {
            if (!service.SignedIn)
                return;
            categoryItems.AddRange(service.ListCalendars().Select(c => new GenericCalendar { Id = c.Id, Name = c.Summary }));
        }

        protected override void InternalLoadItems(List<GenericEvent> eventItems)
        {
            if (Combination == null || !service.SignedIn)
                return;
            try
            {
                DateTime lastSync = Combination.LastSync ?? DateTime.MinValue;
                foreach (var ev in service.ListEvents(Category.Id, StartDate ?? DateTime.Today, lastSync))
                {
                    var item = ToGenericEvent(ev);
                    bool linked = item.BaseId == baseId && item.CombiId == Combination.Id.ToString();
                    if (!linked)
                    {
                        if (ev.Cancelled)
                            continue;
                        // made in Google: its event id until the appointment exists
                        item.BaseId = null;
                        item.CombiId = Combination.Id.ToString();
                        item.Id = ev.Id;
                        item.State = EventStates.Inserted;
                    }
                    else if (ev.Cancelled)
                        item.State = EventStates.Deleted;
                    else
                        item.State = ev.Updated >= lastSync ? EventStates.Updated : EventStates.None;
                    eventItems.Add(item);
                }
            }
            catch (Exception exc)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.Error, null);
            }
        }

        private GenericEvent ToGenericEvent(CalendarEvent ev)
        {
            var item = new GenericEvent
            {
                Mitarbeiter = Combination.Category1.Id,
                Objekt = ev.GetPrivate(KeyObjekt),
                Name = ev.GetPrivate(KeyName),
                Contents = ev.Description,
                Adresse = ev.Location,
                StartTime = ev.Start,
                Zeit = (short)(ev.End - ev.Start).TotalMinutes,
                Fixtermin = true
            };
            // the summary is the Title "Name: Bezeichnung"
            string summary = ev.Summary;
            if (!string.IsNullOrEmpty(item.Name) && summary != null && summary.StartsWith(item.Name))
                summary = summary.Substring(item.Name.Length).TrimStart(':', ' ');
            item.Bezeichnung = string.IsNullOrEmpty(summary) ? null : summary;
            string globalId = ev.GetPrivate(KeyGlobalId);
            if (globalId != null)
                item.SetIdFromGlobalId(globalId);
            return item;
        }

        /// <summary>
        /// The calendar's event of the appointment (by GlobalId) or with the event id item.Id.
        /// </summary>
        private CalendarEvent Find(GenericEvent item)
        {
            return service.ListEvents(Category.Id, DateTime.MinValue, DateTime.MaxValue)
                .FirstOrDefault(e => e.GetPrivate(KeyGlobalId) == item.GlobalId || e.Id == item.Id);
        }

        private static void Fill(CalendarEvent ev, GenericEvent item)
        {
            ev.Summary = item.Title;
            ev.Description = item.Contents;
            ev.Location = item.Adresse;
            ev.Start = item.StartTime;
            ev.End = item.StartTime.AddMinutes(item.Zeit ?? 30);
            ev.SetPrivate(KeyGlobalId, item.GlobalId);
            ev.SetPrivate(KeyObjekt, item.Objekt);
            ev.SetPrivate(KeyName, item.Name);
        }

        /// <summary>
        /// Writes an appointment of the other side into the pair's calendar as its state says.
        /// </summary>
        public override void WriteItem(GenericEvent item)
        {
            if (item.State == EventStates.Inserted)
            {
                var ev = new CalendarEvent();
                Fill(ev, item);
                service.InsertEvent(Category.Id, ev);
            }
            else if (item.State == EventStates.Updated)
            {
                var ev = Find(item);
                if (ev == null)
                    throw new KeyNotFoundException("Termin nicht bei Google: " + item.GlobalId);
                Fill(ev, item);
                service.UpdateEvent(ev);
            }
            else if (item.State == EventStates.Deleted)
            {
                var ev = Find(item);
                if (ev != null)
                    service.DeleteEvent(ev.Id);
            }
        }

        /// <summary>
        /// An event made in Google (eventId) now stands for the appointment item.
        /// </summary>
        public void Link(string eventId, GenericEvent item)
        {
            var ev = Find(new GenericEvent { Id = eventId });
            if (ev == null)
                return;
            ev.SetPrivate(KeyGlobalId, item.GlobalId);
            service.UpdateEvent(ev);
        }

        public void ApplyUpdated()
        {
        }

        #region ISyncDataSource<GenericEvent>

        IEnumerable<GenericEvent> ISyncDataSource<GenericEvent>.Items => base.Items;

        DateTime? ISyncDataSource<GenericEvent>.StartDate => base.StartDate;

        SyncCombination ISyncDataSource<GenericEvent>.Combination { get => base.Combination; set => base.Combination = value; }

        void ISyncDataSource<GenericEvent>.WriteItems(IEnumerable<GenericEvent> items)
        {
            base.WriteItems(items);
        }

        #endregion
    }
}
