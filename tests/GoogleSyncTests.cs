/*
 * Tests the calendar sync between staff appointments in the database and the calendars in the
 * CalendarService store, a GoogleCalendar.xml file in the test data folder. The constructor signs
 * in, creates two calendars and two staff members A and B, and adds four one-hour appointments,
 * one of them twenty days back. Tests build a ControllerGoogleSync with the adapter and
 * configuration from FtpTransferTests and fetch its view model. They then pair staff members with
 * calendars, run syncs and compare events and database rows on both sides. Notifications and shown
 * messages are captured in changes and messages; one test runs SyncToGoogle.exe as a separate
 * process instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EventTypes;
using GOOGLESync.Controller;
using GOOGLESync.View;
using GOOGLESync.ViewModel;
using GoogleCalendar;
using MeldaVex.DBConnection;
using WNClassLibrary;
using Xunit;
using static WNClassLibrary.UnitTypeDefs;

namespace Tests
{
    /// <summary>
    /// The calendar sync through ControllerGoogleSync and its view model against a fresh database
    /// with two staff members and their appointments, and the Google Calendar stand-in's store in
    /// a temp data folder (two calendars, signed in).
    /// </summary>
    public class GoogleSyncTests : IDisposable
    {
        /// <summary>
        /// Fresh for each test, since xUnit creates the class anew per test.
        /// </summary>
        private readonly DbFixture db = new DbFixture();
        private readonly string ini, data;
        /// <summary>
        /// Works on the same file the controller reads, so events inserted or changed here are what
        /// the next sync sees, as the fresh client on that path in the disconnect test shows.
        /// </summary>
        private readonly CalendarService google;
        /// <summary>
        /// Calendar ids returned by InsertCalendar; pairs and the GOOGLECALENDAR table refer to
        /// calendars by these ids.
        /// </summary>
        private readonly string karl, eva;
        private readonly List<string> messages = new List<string>();
        private readonly List<int> changes = new List<int>();

        public GoogleSyncTests()
        {
            ini = Path.Combine(db.Folder, "ini");
            data = Path.Combine(db.Folder, "data");
            Directory.CreateDirectory(ini);
            Directory.CreateDirectory(data);
            google = new CalendarService(Path.Combine(data, "GoogleCalendar.xml"));
            google.SignIn();
            karl = google.InsertCalendar("Kalender Karl").Id;
            eva = google.InsertCalendar("Kalender Eva").Id;
            Exec("INSERT INTO PERSON (ID, TITEL, VORNAME, NAME1) VALUES (1, 'Ing.', 'Karl', 'Kehrer')");
            Exec("INSERT INTO PERSON (ID, VORNAME, NAME1) VALUES (2, 'Eva', 'Russ')");
            Exec("INSERT INTO MITARBEITER (BEZEICHNUNG, PERSON) VALUES ('A', 1)");
            Exec("INSERT INTO MITARBEITER (BEZEICHNUNG, PERSON) VALUES ('B', 2)");
            Termin(100, "A", Day(3, 9), "Kehrung");
            Termin(101, "A", Day(5, 14), "Messung");
            Termin(102, "B", Day(4, 10), "Beschau");
            // before the sync window (today minus 15 days): never synced
            Termin(103, "A", Day(-20, 8), "Alt");
        }

        public void Dispose() => db.Dispose();

        /// <summary>
        /// Unlike the FTP tests, the hour is required; Day(3, 9) is 09:00 three days from today.
        /// </summary>
        private static DateTime Day(int days, int hour) => DateTime.Today.AddDays(days).AddHours(hour);

        private void Exec(string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqlParameterData("@p" + i, DbType.Object, values[i]));
            Assert.True(db.DbConn.QuickExecuteCommand(cmd));
        }

        private void Termin(int id, string staff, DateTime datum, string bezeichnung)
        {
            // ZEIT 60 is the length in minutes: appointment 100 at 09:00 becomes an event ending
            // at 10:00. JAHR takes the appointment's own year.
            Exec("INSERT INTO TERMIN (ID, MITARBEITER, DATUM, BEZEICHNUNG, ZEIT, JAHR) VALUES (@p0, @p1, @p2, @p3, 60, @p4)",
                id, staff, datum, bezeichnung, (short)datum.Year);
        }

        private object Scalar(string sql)
        {
            // Runs one scalar query on a fresh connection and transaction; both are disposed after
            // the value is returned.
            using (var conn = db.DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction(true))
                return trans.ExecuteScalar(sql);
        }

        private class RecordingViewGenerator : ViewGeneratorBase
        {
            private readonly List<string> messages;
            public RecordingViewGenerator(List<string> messages) { this.messages = messages; }
            public override void RunApplication(object dm) { }
            public override bool ShowMessage(string message, string caption, MessageTyp messageTyp)
            {
                // Records every message and answers true, so no dialog blocks the test.
                messages.Add(message);
                return true;
            }
        }

        private ControllerGoogleSync NewController()
        {
            var ctrl = new ControllerGoogleSync(new FtpTransferTests.Adapter(db, new FtpTransferTests.Config(ini, data)), new RecordingViewGenerator(messages));
            // Every notification id is kept, so tests can look for WNEvents.ViewReload.
            ctrl.OnNotifyChange += (s, e) => changes.Add(e.ChangeId);
            return ctrl;
        }

        private ViewModelGoogleSync Model(ControllerGoogleSync ctrl) => (ViewModelGoogleSync)ctrl.GetViewModel(20002);

        /// <summary>Pairs staff member staff with calendar and returns the pair.</summary>
        private SyncCombination Pair(ViewModelGoogleSync vm, string staff, string calendar)
        {
            // Single throws unless exactly one staff member and one calendar match the ids; the
            // pair is then found by staff id, which assumes one pair per staff member.
            vm.CreateNewSync(vm.BeldadexMitarbeiter.Single(m => m.Id == staff), vm.GoogleCalendars.Single(c => c.Id == calendar));
            return vm.SyncPairs.Single(p => p.Category1.Id == staff);
        }

        /// <summary>
        /// The full DateTime range returns every event of the calendar, sorted by start so tests
        /// compare in date order.
        /// </summary>
        private List<CalendarEvent> Events(string calendar) =>
            google.ListEvents(calendar, DateTime.MinValue, DateTime.MaxValue).OrderBy(e => e.Start).ToList();

        [Fact]
        public void WindowListsTheStaffAndTheCalendarsOfTheAccount()
        {
            using (var form = new FormGoogleSync(NewController()))
            {
                form.Show();
                var lists = form.Controls.OfType<ListBox>().ToList();
                // Staff names join title, first and last name, in insertion order.
                Assert.Equal(new[] { "Ing. Karl Kehrer", "Eva Russ" }, lists[0].Items.Cast<ISyncCategory>().Select(c => c.Name));
                Assert.Equal(new[] { "Kalender Karl", "Kalender Eva" }, lists[1].Items.Cast<ISyncCategory>().Select(c => c.Name));
                // The second button offers disconnecting because the constructor signed in.
                Assert.Equal("Von Google trennen", form.Controls.OfType<Button>().ElementAt(1).Text);
            }
        }

        [Fact]
        public void PairsAreStoredAndDeletedInTheDatabase()
        {
            var vm = Model(NewController());
            var pair = Pair(vm, "A", karl);
            // ToString joins the staff member's name and the calendar's name with '='.
            Assert.Equal("Ing. Karl Kehrer=Kalender Karl", pair.ToString());
            // The row stores the staff code and the calendar id.
            Assert.Equal("A " + karl, Scalar("SELECT MITARBEITER || ' ' || GOOGLENAME FROM GOOGLECALENDAR"));
            Assert.Contains((int)WNEvents.ViewReload, changes);

            // a new controller reads the pair back
            var vm2 = Model(NewController());
            // The pair's id survives the round trip through the database.
            Assert.Equal(new[] { pair.Id }, vm2.SyncPairs.Select(p => p.Id));
            vm2.DeleteSync(vm2.SyncPairs.Single());
            Assert.Empty(vm2.SyncPairs);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM GOOGLECALENDAR")));
        }

        [Fact]
        public void SyncOfOnePairCarriesNewChangedAndDeletedAppointmentsBothWays()
        {
            var vm = Model(NewController());
            var pair = Pair(vm, "A", karl);
            Pair(vm, "B", eva);
            // Only the selected pair syncs: B's appointment 102 stays out of Eva's calendar, and
            // 103 lies before the window.
            vm.SetCombination(pair);
            vm.ExecuteSync();
            Assert.Empty(messages);
            Assert.Equal(new[] { "Kehrung", "Messung" }, Events(karl).Select(e => e.Summary));
            // End is start plus ZEIT: 09:00 plus 60 minutes.
            Assert.Equal(Day(3, 10), Events(karl)[0].End);
            Assert.Empty(Events(eva));

            // here: 100 changed, 101 deleted; in Google: a new event
            Exec("UPDATE TERMIN SET BEZEICHNUNG='Kehrung neu' WHERE ID=100");
            Exec("DELETE FROM TERMIN WHERE ID=101");
            google.InsertEvent(karl, new CalendarEvent { Summary = "Rauchfang", Description = "Anruf", Start = Day(6, 11), End = Day(6, 12) });
            // The second sync carries the local rename to Google, removes Messung's event and
            // writes Rauchfang into TERMIN.
            vm.ExecuteSync();
            Assert.Equal(new[] { "Kehrung neu", "Rauchfang" }, Events(karl).Select(e => e.Summary));
            // The new row takes staff A from the pair, the Description as TEXT and ZEIT 60 from
            // the 11:00 to 12:00 span.
            Assert.Equal("A Anruf 60", Scalar("SELECT MITARBEITER || ' ' || CAST(TEXT AS VARCHAR(100)) || ' ' || ZEIT FROM TERMIN WHERE BEZEICHNUNG='Rauchfang'"));
            Assert.Equal(Day(6, 11), Scalar("SELECT DATUM FROM TERMIN WHERE BEZEICHNUNG='Rauchfang'"));

            // in Google: the new one changed, the first deleted
            var events = Events(karl);
            // events is sorted by start, so [0] is Kehrung neu on day 3 and [1] is Rauchfang on
            // day 6.
            events[1].Description = "Rückruf";
            google.UpdateEvent(events[1]);
            google.DeleteEvent(events[0].Id);
            vm.ExecuteSync();
            // Deleting Kehrung neu in Google removed row 100; 101 was already gone.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TERMIN WHERE ID IN (100, 101)")));
            Assert.Equal("Rückruf", Scalar("SELECT CAST(TEXT AS VARCHAR(100)) FROM TERMIN WHERE BEZEICHNUNG='Rauchfang'"));
            Assert.Equal(new[] { "Rauchfang" }, Events(karl).Select(e => e.Summary));

            // the lists show the result
            Assert.Equal(new[] { "Rauchfang" }, vm.BeldadexTermine.Select(t => t.Bezeichnung));
            // The Google list can still hold entries in the Deleted state, so they are filtered
            // out.
            Assert.Equal(new[] { "Rauchfang" }, vm.GoogleTermine.Where(t => t.State != EventStates.Deleted).Select(t => t.Bezeichnung));
            // nothing is left to write
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM GOOGLESYNC WHERE STATE<>0")));
        }

        [Fact]
        public void NewPairTakesTheAppointmentsOfTheLastFifteenDays()
        {
            // Day -5 falls inside the window, so the new pair's first sync takes it while 103 at
            // day -20 stays out; since events sort by start, it comes first.
            Termin(104, "A", Day(-5, 9), "Nachkehrung");
            var vm = Model(NewController());
            vm.SetCombination(Pair(vm, "A", karl));
            vm.ExecuteSync();
            Assert.Equal(new[] { "Nachkehrung", "Kehrung", "Messung" }, Events(karl).Select(e => e.Summary));
        }

        [Fact]
        public void DoSyncSyncsAllPairsWithoutWindow()
        {
            var vm = Model(NewController());
            Pair(vm, "A", karl);
            Pair(vm, "B", eva);

            // Mono reads its registry from MONO_REGISTRY_PATH; this tree holds the key ending in
            // config/gtest, whose IniPath value points the program to the test ini folder.
            string registry = Path.Combine(db.Folder, "registry");
            string key = Path.Combine(registry, "LocalMachine", "software", "beldadex", "config", "gtest");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), $"<values>\n<value name=\"IniPath\"\ntype=\"string\">{ini}/</value>\n</values>\n");
            // The ini file gives the program the fixture's database file, its password and the
            // data folder, so it sees the pairs created above and the same calendar file.
            File.WriteAllText(Path.Combine(ini, "Beldadex.ini"), $"[Datenbank]\nSERVER=localhost\nDATENBANK={db.Params.DbFile}\nBENUTZER=SYSDBA\nPASSWORT={db.Params.Password}\nDATENPFAD={data}\n");
            // gtest names the registry key written above; DoSync is the argument under which the
            // program syncs without the window.
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyncToGoogle.exe") + " gtest DoSync")
                { UseShellExecute = false, RedirectStandardError = true };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            // MONO_IOMAP=all lets Mono match file paths regardless of case and separator style.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(start))
            {
                // Standard error is read to its end before waiting, so a full pipe cannot stall
                // the child; the text becomes the failure message if the exit code is not 0.
                string err = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(120000));
                Assert.True(p.ExitCode == 0, err);
            }
            // Both pairs were synced, unlike ExecuteSync, which syncs the selected pair only.
            Assert.Equal(new[] { "Kehrung", "Messung" }, Events(karl).Select(e => e.Summary));
            Assert.Equal(new[] { "Beschau" }, Events(eva).Select(e => e.Summary));
            // Each pair's LASTSYNC is set to today's date.
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM GOOGLECALENDAR WHERE LASTSYNC=CURRENT_DATE")));
        }

        [Fact]
        public void DisconnectSignsOutAndASyncThenWritesNothing()
        {
            var ctrl = NewController();
            var vm = Model(ctrl);
            vm.SetCombination(Pair(vm, "A", karl));

            // ToggleConnection returns the new state, false after signing out; the sign-out is
            // written to the calendar file, as a fresh client on it shows.
            Assert.False(vm.ToggleConnection());
            Assert.False(new CalendarService(Path.Combine(data, "GoogleCalendar.xml")).SignedIn);
            Assert.Empty(vm.GoogleCalendars);
            // The sync stops with the connection message and writes no events.
            vm.ExecuteSync();
            Assert.Equal(new[] { "Keine Verbindung zu Google" }, messages);

            // Signing in again does not sync by itself: Karl's calendar stays empty and both
            // calendars are listed again.
            Assert.True(vm.ToggleConnection());
            Assert.Empty(Events(karl));
            Assert.Equal(2, vm.GoogleCalendars.Count());
        }

        [Fact]
        public void LicenceActionShowsTheModuleMessage()
        {
            // Action 500 takes the module name as parameter and puts it into the message.
            NewController().HandleAction(500, "GoogleSync");
            Assert.Equal(new[] { "Modul GoogleSync ist nicht lizensiert" }, messages);
        }

        [Fact]
        public void EventsMatchOnContentAndGlobalIdNotOnState()
        {
            // a carries ids and state Updated; b carries only the content plus Fixtermin.
            var a = new GenericEvent { BaseId = "1", CombiId = "7", Id = "100", Objekt = "O1", Bezeichnung = "Kehrung", StartTime = Day(1, 9), Zeit = 60, State = EventStates.Updated };
            var b = new GenericEvent { Objekt = "O1", Bezeichnung = "Kehrung", StartTime = Day(1, 9), Zeit = 60, Fixtermin = true };
            // GlobalId joins BaseId, CombiId and Id with 'a'; SetIdFromGlobalId splits it back
            // into the three ids.
            b.SetIdFromGlobalId(a.GlobalId);
            Assert.Equal("1a7a100", a.GlobalId);
            Assert.Equal(("1", "7", "100"), (b.BaseId, b.CombiId, b.Id));
            // Equal despite different State and Fixtermin; changing Zeit or StartTime breaks
            // equality.
            Assert.True(a.Equals(b));
            b.Zeit = 30;
            Assert.False(a.Equals(b));
            b.Zeit = 60;
            b.StartTime = Day(1, 10);
            Assert.False(a.Equals(b));
        }

        [Fact]
        public void AppointmentsCarryTheSyncStateOfTheirPair()
        {
            var ctrl = NewController();
            var vm = Model(ctrl);
            var pair = Pair(vm, "A", karl);
            vm.SetCombination(pair);
            // Before the first sync both appointments in the window are marked Inserted; 103 lies
            // outside and is not listed.
            Assert.Equal(new[] { EventStates.Inserted, EventStates.Inserted }, vm.BeldadexTermine.Select(t => t.State).ToArray());
            vm.ExecuteSync();
            Assert.Equal(new[] { EventStates.None, EventStates.None }, vm.BeldadexTermine.Select(t => t.State).ToArray());

            Exec("UPDATE TERMIN SET ZEIT=90 WHERE ID=101");
            Exec("DELETE FROM TERMIN WHERE ID=100");
            vm.SetCombination(vm.SyncPairs.Single());
            // The changed 101 is listed as Updated and the deleted 100 as Deleted, still present
            // so the sync can remove its event.
            Assert.Equal(new[] { ("101", EventStates.Updated), ("100", EventStates.Deleted) }, vm.BeldadexTermine.Select(t => (t.Id, t.State)).ToArray());

            // both sides changed 101: this side wins
            var ev = Events(karl).Single(e => e.Summary == "Messung");
            ev.Summary = "Messung Google";
            google.UpdateEvent(ev);
            vm.ExecuteSync();
            // This side wins: the Google title is set back to Messung, and the event length
            // follows ZEIT 90.
            Assert.Equal(new[] { ("Messung", 90.0) }, Events(karl).Select(e => (e.Summary, (e.End - e.Start).TotalMinutes)));
        }
    }
}
