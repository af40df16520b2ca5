/*
 * Runs synchronization on a timer through a SyncTaskExecuter. Each StartSync disables the timer,
 * calls Synchronize and then re-arms the timer. The next tick comes after 200 ms when the run
 * returned true, and otherwise after the configured interval, which is tripled while the service
 * is stopped. Start drives a bounded loop of such runs, and every timer tick can also trigger a
 * Google sync after a configured number of ticks. The interval is read from the command line or
 * the MobileTimeIntervall setting and is reloaded on controller notification 5001. Only
 * NewInstance runs Initialize, which creates the timer that every other method uses.
 */
using System;
using System.Threading;
using System.Timers;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using WNInterfaces;
using JALVORO.Engine.SyncHandler;

namespace JALVORO.Engine
{
    public class SyncService: SyncServiceBase
    {
        #region Membervariablen

        /// <summary>
        /// Default sync interval in milliseconds, 180000 = 3 minutes. It is used when no interval
        /// is configured or the configured value cannot be read.
        /// </summary>
        protected const int KO_SERVERSYNCINTERVALL = 180000;
        /// <summary>
        /// Delay in milliseconds before the next tick after a run that returned true.
        /// </summary>
        protected const int KO_FASTSYNC = 200;

        /// <summary>
        /// Set by Stop and cleared by Start. While it is true, Start's loop exits and StartSync
        /// triples the next timer interval.
        /// </summary>
        bool stopped = false;

        #region Timerobjekte

        private System.Timers.Timer syncTimer;
        /// <summary>
        /// googleSyncIntervall counts timer ticks, not milliseconds, and 0 turns the Google sync
        /// off. googleCounter holds the ticks since the last Google sync.
        /// </summary>
        private int googleSyncIntervall, googleCounter;
        private int syncIntervall; 
        #endregion

        #endregion

        #region Properties

        internal SyncTaskExecuter Sync { get; }

        /// <summary>
        /// Abfrage, ob der SyncService angehalten ist (Wake State) 
        /// </summary>
        protected bool Stopped
        {
            get { return stopped; }
        }

        #endregion

        #region öffentliche Methoden

        /// <summary>
        /// Schaltet den Timer an, bzw. aus
        /// </summary>
        /// <param name="start"></param>
        public void StartStopTimer(bool start)
        {
            // Needs the timer created in Initialize, so calling this before NewInstance has
            // finished would fail.
            syncTimer.Enabled = start;
        }

        /// <summary>
        /// Den Timer entdelegieren.
        /// </summary>
        public void Close()
        {
            // Unhooks the tick handler and then disables the timer, so no further sync is started
            // by the timer.
            syncTimer.Elapsed -= new ElapsedEventHandler(SyncTimerTick);
            syncTimer.Enabled = false;
        }

        /// <summary>
        /// With restart set, SyncTask(1) is executed first. The do/while runs its body before
        /// checking, so with count starting at 0 and a limit of 10 StartSync runs at most 11 times.
        /// RedoSync is re-read on every pass, so the limit can change to 300 mid-loop. The loop
        /// ends early when a run returns false or Stop was called.
        /// </summary>
        public void Start(bool restart)
        {
            int count = 0;
            stopped = false;
            // Notification 361 carries the status text; the same id announces the idle state after
            // the loop.
            Ctrl.InvokeNotifyChange(361, "Sync gestartet");
            if (restart)
                Sync.Execute(new SyncTask(1));
            do 
            {
                if (Stopped) break;

                if (!StartSync()) break;

            } while (count++ < (Sync.SyncState.RedoSync? 300: 10));

            Ctrl.InvokeNotifyChange(361, "Sync ruhend");
        }
        /// <summary>
        /// Mit diese Methode wird der Synchronisationsprozess komplett gestoppt.
        /// Es wird durch das Attribut stopped ein Verbindungs- , bzw. Datenbank- , Sperrfehler 
        /// simuliert, d.h. der Prozess wird einen bestimmten Zeitraum (das 3-fache des Timerintervalls) 
        /// angehalten bis ein neuer Fehler auftritt und damit der gesamte Prozess extra verzögert wird.
        /// </summary>
        public virtual void Stop()
        {
            // The timer keeps running after Stop. Later ticks still call StartSync, but each one
            // re-arms the timer at three times the interval.
            stopped = true;
            Sync.Stop();
        }
        /// <summary>
        /// Hiermit kann der Dienst von außen angestossen und mit einem
        /// bestimmten Task angestossen werden.
        /// </summary>
        /// <param name="syncTask"></param>
        public void AddSyncTask(SyncTask syncTask)
        {
            // Starts a sync at once on the caller's thread instead of waiting for the next tick.
            this.Sync.AddSyncTask(syncTask);
            StartSync();
        }

        /// <summary>
        /// Does the same as LoadXmlSettings but ignores the command line.
        /// </summary>
        public void ReloadSettings()
        {
            try
            {
                // A missing value or a value of 0 falls back to the default. A value that is not
                // an int makes a cast throw, which also ends in the default.
                object val = DeviceInfo.Config.Settings.GetProperty("MobileTimeIntervall");
                // Testen, ob auch wirklich gesetzt
                if (val == null || (int?)val == 0)
                    syncIntervall = KO_SERVERSYNCINTERVALL;
                else
                    syncIntervall = (int)val;
            }
            catch (Exception)
            {
                syncIntervall = KO_SERVERSYNCINTERVALL;
            }

            object googleIntervall = DeviceInfo.Config.Settings?.GetProperty("GoogleTimeIntervall");
            if (googleIntervall == null)
                googleSyncIntervall = 0;
            else
                googleSyncIntervall = (int)googleIntervall;
        }
        #endregion

        #region private Methoden

        /// <summary>
        /// Disabling the timer first keeps it from starting another run while Synchronize works.
        /// The finally re-arms the timer even if Synchronize throws, and the exception still
        /// reaches the caller. For example, a stopped service whose run returns false with a 180000
        /// ms interval waits 540000 ms.
        /// </summary>
        protected virtual bool StartSync()
        {
            bool ret = false;
            StartStopTimer(false);
            try
            {
                ret = Sync.Synchronize();
            }
            finally
            {
                SyncTimer.Interval = ret ? KO_FASTSYNC : SyncIntervall;
                if (Stopped) 
                    SyncTimer.Interval = SyncTimer.Interval * 3;
                StartStopTimer(true);
            }
            return ret;
        }

        #endregion

        #region Konstruktion und Initialisierung

        public static SyncService NewInstance(DbController ctrl)
        {
            SyncService ret = new SyncService(ctrl);
            ret.Initialize();

            return ret;
        }


        protected void Initialize()
        {
            LoadXmlSettings();
            // The timer starts enabled at 200 ms, so the first sync follows shortly after
            // construction.
            syncTimer = new System.Timers.Timer { Enabled = true, Interval = KO_FASTSYNC };
            syncTimer.Elapsed += new ElapsedEventHandler(SyncTimerTick);
        }

        protected SyncService(DbController ctrl)
            : base(ctrl)
        {
            // Sync is created in the constructor, before Initialize, so it already exists when the
            // timer first fires.
            Sync = new SyncTaskExecuter(ctrl);

            // Settings are reloaded only when notification 5001 arrives. The new interval takes
            // effect at the next StartSync, not on the running timer.
            ctrl.OnNotifyChange += new ControllerBase.NotifyChangeEventHandler(Ctrl_OnNotifyChange);
        }

        void Ctrl_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            if (e.ChangeId == 5001)
                LoadXmlSettings();
        }
        #endregion

        #region Eigenschaften

        protected System.Timers.Timer SyncTimer
        {
            get { return syncTimer; }
        }

        protected int SyncIntervall
        {
            get { return syncIntervall; }
        }


        #endregion


        #region Eventhandler Methoden

        /// <summary>
        /// Google sync is counted on every tick, whatever the result of StartSync. For example,
        /// with googleSyncIntervall 5, SyncGoogle runs on every fifth tick and the counter restarts
        /// at 0.
        /// </summary>
        private void SyncTimerTick(object sender, EventArgs e)
        {
            // Sync aufrufen
            StartSync();

            // Google TimeCounter erhöhen
            if (googleSyncIntervall > 0)
            {
                if (++googleCounter >= googleSyncIntervall)
                {
                    SyncGoogle();
                    googleCounter = 0;
                }
            }
        }
        #endregion


        #region Helper

        private void LoadXmlSettings()
        {
            // Sync-Intervall holen
            try
            {
                // GetCommandLineArgs puts the program path at index 0, so the interval is the
                // second argument after it. It is given in seconds, so "60" becomes 60000 ms, and
                // a non-numeric value falls back to the default.
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length > 2)
                {
                    syncIntervall = Int32.Parse(args[2]) * 1000;
                }
                else
                {
                    // A missing value, 0, or a value that is not an int selects the 180000 ms
                    // default.
                    object val = DeviceInfo.Config.Settings.GetProperty("MobileTimeIntervall");
                    // Testen, ob auch wirklich gesetzt
                    if (val == null || (int?)val == 0)
                        syncIntervall = KO_SERVERSYNCINTERVALL;
                    else
                        syncIntervall = (int)val;
                }
            }
            catch (Exception)
            {
                syncIntervall = KO_SERVERSYNCINTERVALL;
            }

            object googleIntervall = DeviceInfo.Config.Settings?.GetProperty("GoogleTimeIntervall");
            if (googleIntervall == null)
                googleSyncIntervall = 0;
            else
                googleSyncIntervall = (int)googleIntervall;
        }

        /// <summary>
        /// Anstoss vom Google Sync
        /// </summary>
        private void SyncGoogle()
        {
            // Passes action 20006 to the controller with no argument.
            Ctrl.HandleAction(20006, null);
        }
        #endregion
    }
}
