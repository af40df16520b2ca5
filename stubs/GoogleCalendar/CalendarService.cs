// Stand-in for the Google Calendar service (a sign-in service): one account's calendars and
// events kept in an XML file, so that what is written can be read back, also by a later run.
// Signing in and out is a flag in that file; every call but SignIn needs a signed-in account.
// A deleted event stays as "cancelled" with its change time, as the service reports deletions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace GoogleCalendar
{
    public class CalendarEntry
    {
        public string Id { get; set; }
        public string Summary { get; set; }
    }

    /// <summary>A key/value of an event's private properties (kept for the writing program).</summary>
    public class EventProperty
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class CalendarEvent
    {
        public string Id { get; set; }
        public string CalendarId { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DateTime Updated { get; set; }
        public bool Cancelled { get; set; }
        public List<EventProperty> Private { get; set; } = new List<EventProperty>();

        public string GetPrivate(string key) => Private.FirstOrDefault(p => p.Key == key)?.Value;

        public void SetPrivate(string key, string value)
        {
            Private.RemoveAll(p => p.Key == key);
            if (value != null)
                Private.Add(new EventProperty { Key = key, Value = value });
        }
    }

    [XmlRoot("GoogleCalendar")]
    public class CalendarStore
    {
        public bool SignedIn { get; set; }
        public int LastId { get; set; }
        public List<CalendarEntry> Calendars { get; set; } = new List<CalendarEntry>();
        public List<CalendarEvent> Events { get; set; } = new List<CalendarEvent>();
    }

    public class CalendarService
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(CalendarStore));
        private readonly string file;

        public CalendarService(string storeFile)
        {
            file = storeFile;
        }

        public bool SignedIn => Load().SignedIn;

        public void SignIn() => Change(s => s.SignedIn = true, false);

        public void SignOut() => Change(s => s.SignedIn = false);

        public IList<CalendarEntry> ListCalendars() => Read().Calendars;

        public CalendarEntry InsertCalendar(string summary)
        {
            var entry = new CalendarEntry { Summary = summary };
            Change(s => { entry.Id = "c" + ++s.LastId; s.Calendars.Add(entry); });
            return entry;
        }

        /// <summary>
        /// The calendar's events starting from timeMin, and the events deleted since updatedMin, by
        /// start.
        /// </summary>
        public IList<CalendarEvent> ListEvents(string calendarId, DateTime timeMin, DateTime updatedMin)
        {
            // An event is kept by its start being at or after timeMin, unlike Google Calendar,
            // which checks timeMin against an event's end, so an event still running at timeMin is
            // listed there but not here.
            return Read().Events.Where(e => e.CalendarId == calendarId &&
                (e.Cancelled ? e.Updated >= updatedMin : e.Start >= timeMin)).OrderBy(e => e.Start).ToList();
        }

        public CalendarEvent InsertEvent(string calendarId, CalendarEvent ev)
        {
            Change(s =>
            {
                if (s.Calendars.All(c => c.Id != calendarId))
                    throw new KeyNotFoundException("Kalender nicht gefunden: " + calendarId);
                ev.Id = "e" + ++s.LastId;
                ev.CalendarId = calendarId;
                ev.Updated = DateTime.Now;
                s.Events.Add(ev);
            });
            return ev;
        }

        public void UpdateEvent(CalendarEvent ev)
        {
            Change(s =>
            {
                int i = s.Events.FindIndex(e => e.Id == ev.Id);
                if (i < 0)
                    throw new KeyNotFoundException("Termin nicht gefunden: " + ev.Id);
                ev.Updated = DateTime.Now;
                s.Events[i] = ev;
            });
        }

        public void DeleteEvent(string eventId)
        {
            Change(s =>
            {
                var ev = s.Events.FirstOrDefault(e => e.Id == eventId && !e.Cancelled)
                    ?? throw new KeyNotFoundException("Termin nicht gefunden: " + eventId);
                ev.Cancelled = true;
                ev.Updated = DateTime.Now;
            });
        }

        private CalendarStore Load()
        {
            if (!File.Exists(file))
                return new CalendarStore();
            using (var stream = File.OpenRead(file))
                return (CalendarStore)Serializer.Deserialize(stream);
        }

        private CalendarStore Read()
        {
            var store = Load();
            if (!store.SignedIn)
                throw new UnauthorizedAccessException("Nicht bei Google angemeldet");
            return store;
        }

        private void Change(Action<CalendarStore> change, bool signInNeeded = true)
        {
            var store = signInNeeded ? Read() : Load();
            change(store);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            using (var stream = File.Create(file))
                Serializer.Serialize(stream, store);
        }
    }
}
