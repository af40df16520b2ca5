/*
 * Refills four catalogue tables, two manufacturer tables and two type tables, from
 * semicolon-separated text exports in a directory read from the registry, and records the day of
 * the last refill in the options store. The constructor loads the stored options, wires progress
 * reporting onto each record list and evaluates the licence once. FillTables evaluates the licence
 * again. Only when a refill is due does it clear the tables and reload them inside one
 * transaction. The licence state decides both whether a refill happens and how many type records
 * per manufacturer are kept, while FormatResolver turns the split text columns into typed entity
 * properties.
 */
using System;
using Microsoft.Win32;

using System.Linq;
using System.IO;
using System.Text;

using MeldaVex.DBLoader;
using MeldaVex.DBConnection;
using WNClassLibrary;
using ValreVio;


namespace SYLEFEN.Engine
{
    /// <summary>
    /// Data module that refills the four SYLEFEN catalogue tables from the sizing program's text
    /// exports and records when that last happened.
    /// </summary>
    public class DataModulSylefen :
        MeldaVex.DBLoader.DataModulBase, IViewModel
    {
        /// <summary>
        /// Wraps the options module. Both values are read once at construction, changed in memory
        /// by CheckLizenz and FillTables, and written back only through SaveOptionen.
        /// </summary>
        private class SylefenOptionen
        {
            private IDataOptionen dmOpt;
            public string LastSync { get; set; }
            /// <summary>
            /// Computed on every read from the LastSync string, so a new LastSync value is seen at
            /// once by the next comparison in CheckLizenz.
            /// </summary>
            public System.DateTime LastSyncDate
            {
                get { return this.GetLastSync(); }
            }
            public bool SylefenVollversion { get; set; }

            /// <summary>
            /// dmOptionen must not be null, since both option reads dereference it. LoadOptions
            /// passes null when the module it finds under "Optionen" is not an IDataOptionen.
            /// </summary>
            public SylefenOptionen(DbController cont,IDataOptionen dmOptionen)
            {
                dmOpt = dmOptionen;
                SylefenVollversion = dmOptionen.GetBoolOption("KESAVOLL");
                LastSync = dmOptionen.GetStrOption("KESALASTSYNC");
            }

            /// <summary>
            /// Writes the flag as "J" or "N" and the last-sync text as it is, then persists the
            /// options inside the caller's transaction, so they are stored together with the table
            /// refill.
            /// </summary>
            public void SaveOptionen(IDataTransaction trans)
            {
                dmOpt.SetStrOption("KESAVOLL", this.SylefenVollversion ? "J" : "N");
                dmOpt.SetStrOption("KESALASTSYNC", this.LastSync);
                dmOpt.SaveOptions(trans);
            }

            /// <summary>
            /// Returns STANDARDDATE when nothing is stored or DateTime.Parse rejects the text under
            /// the current culture. Otherwise it returns the stored day at midnight, because
            /// FillTables stores only a date; text stored under one culture's short date format may
            /// fail to parse, or parse to another day, under a different culture.
            /// </summary>
            private DateTime GetLastSync()
            {
                if (string.IsNullOrEmpty(this.LastSync))
                    return GlobalsSylefen.STANDARDDATE;

                try
                {
                    return DateTime.Parse(this.LastSync);
                }
                catch (Exception)
                {
                    return GlobalsSylefen.STANDARDDATE;
                }

            }
        }

        /// <summary>
        /// Directory of the export files, set from the registry in CheckLizenz. Every loader
        /// combines it with a file name, so it has to be set before FillTables loads anything.
        /// </summary>
        private string aladinPath;

        /// <summary>
        /// Set by CheckLizenz (in the constructor and again in FillTables); FillTables does nothing
        /// unless it is true.
        /// </summary>
        private bool refill;

        /// <summary>
        /// True only when the registry Init value is exactly 1. It lifts the per-manufacturer limit
        /// on type records and changes the rule for when a refill is due.
        /// </summary>
        private bool sylefenLicenced;

        /// <summary>
        /// Each list collects the entities read from one export file and writes them with Post
        /// inside the FillTables transaction.
        /// </summary>
        private readonly RecordList<EKesafangtypen> kesarauchfangtypen;
        private readonly RecordList<EKesafanghersteller> kesarauchfanghersteller;

        private readonly RecordList<EKesakesselhersteller> kesahersteller;
        private readonly RecordList<EKesakesseltypen> kesakesseltyp;

        /// <summary>
        /// Created by LoadOptions before CheckLizenz first runs, because CheckLizenz reads
        /// LastSyncDate and SylefenVollversion from it.
        /// </summary>
        private SylefenOptionen optionen;

        public DataModulSylefen(DbController cont)
            :base(cont)
        {

            // Must stay first, since the CheckLizenz call at the end of the constructor
            // dereferences optionen.
            this.LoadOptions();

            this.kesahersteller = new RecordList<EKesakesselhersteller>(
                this.DbConn,
                TableFactory.GetTableSylefenKesselHersteller(this.DevInfo.DbLoader.DbVersion));
            // Each Post reports its progress through DoAfterPost, and the same handler serves all
            // four lists.
            this.kesahersteller.AfterPost += this.DoAfterPost;

            this.kesakesseltyp = new RecordList<EKesakesseltypen>(
                this.DbConn,
                TableFactory.GetTableSylefenKesselTypen(this.DevInfo.DbLoader.DbVersion));
            this.kesakesseltyp.AfterPost += this.DoAfterPost;

            this.kesarauchfanghersteller = new RecordList<EKesafanghersteller>(
                this.DbConn,
                TableFactory.GetTableSylefenFangHersteller(this.DevInfo.DbLoader.DbVersion));
            this.kesarauchfanghersteller.AfterPost += this.DoAfterPost;

            this.kesarauchfangtypen = new RecordList<EKesafangtypen>(
                    this.DbConn,
                    TableFactory.GetTableSylefenFangTypen(this.DevInfo.DbLoader.DbVersion));
            this.kesarauchfangtypen.AfterPost += this.DoAfterPost;

            // Sets aladinPath, sylefenLicenced and refill for the first time, after all lists
            // exist.
            this.CheckLizenz();
        }

        /// <summary>
        /// Forwards the post progress as text in the form "pos / count" under code 2002; for Pos
        /// 120 and Count 500 the text is "120 / 500".
        /// </summary>
        private void DoAfterPost(
            object sender,
            AfterPostEventArgs<IRecBase> e)
        {
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    2002,
                    e.Pos.ToString() + " / " + e.Count.ToString(),
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));
        }

        /// <summary>
        /// Looks up the options module by the name "Optionen" through the controller's data
        /// provider. The direct cast to ControllerBase throws if the controller is of another type.
        /// </summary>
        private void LoadOptions()
        {
            IDataOptionen dmO = ((ControllerBase)Controller).
                DataProvider.GetDataModul("Optionen") as IDataOptionen;

            this.optionen = new SylefenOptionen(Controller, dmO);
        }

        /// <summary>
        /// Returns true only when a refill was due and all four deletes succeeded. ret is set by
        /// the deletes alone, so the result does not show how loading and posting went.
        /// </summary>
        public bool FillTables()
        {
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Überprüfe SYLEFEN-Lizenz",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));
            // Evaluated again here, so export files written since construction, or a changed
            // registry value, are taken into account.
            this.CheckLizenz();
            bool ret = false;

            if (this.refill)
            {

                // All deletes, inserts and the option save run on this one transaction.
                using (IDataConnection conn = this.DbConn.OpenDataConnection())
                {
                    using (IDataTransaction trans = conn.GetDataTransaction(false))
                    {
                        // Each delete runs only if the previous one returned true, so the sequence
                        // stops at the first failure. The type tables are cleared before their
                        // manufacturer tables.
                        ret =
                            trans.ExecuteCommand(
                            new SqlCommand("delete from kesafangtypen;"), false);

                        if (ret)
                            ret = trans.ExecuteCommand(new SqlCommand(
                                "delete from kesafanghersteller;"), false);

                        if (ret)
                            ret = trans.ExecuteCommand(new SqlCommand(
                                "delete from KESAKESSELTYPEN;"), false);

                        if (ret)
                            ret = trans.ExecuteCommand(new SqlCommand(
                                "delete from KESAKESSELHERSTELLER;"), false);

                        // Manufacturers are loaded before their types, the reverse of the delete
                        // order.
                        if (ret)
                        {
                            this.LadeKesselhersteller(trans);
                            this.LadeKesseltypen(trans);
                            this.LadeRauchfanghersteller(trans);
                            this.LadeRauchfangtypen(trans);
                            // Stores only today's date, in the current culture's short format, and
                            // only when every delete succeeded. A file changed later that same day
                            // is newer than that midnight and triggers another refill on the next
                            // call.
                            this.optionen.LastSync = DateTime.Today.ToShortDateString();
                        }

                        // Runs even when a delete failed. In that case LastSync keeps its old
                        // value, but a SylefenVollversion change made by CheckLizenz is still
                        // saved.
                        this.optionen.SaveOptionen(trans);
                        this.InvokeStatusChangedEvent(
                            this,
                            new StatusChangedEventArgs(
                                50001,
                                "SYLEFEN-Daten wurden aktualisiert",
                                "SyncSylefen",
                                "SyncSylefen",
                                System.DateTime.Now));

                    }
                }
            }

            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50002,
                    "Fertig",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            // When no refill was due, ret is still false, and the status "Fertig" has been sent
            // all the same.
            return this.refill && ret;
        }

        /// <summary>
        /// Routes every status message through the controller's notification with id 361.
        /// </summary>
        private void InvokeStatusChangedEvent(
            object sender,
            StatusChangedEventArgs e)
        {
            
            ((ControllerBase)this.Controller).InvokeNotifyChange(361, e);
        }

        /// <summary>
        /// Reads the licence flag and the export directory from the registry, then decides whether
        /// FillTables should refill, and returns the licence state. If the registry read throws
        /// (for example, a non-integer Init value fails the int cast) or the file paths cannot be
        /// built, it returns false. In that case refill and sylefenLicenced keep their earlier
        /// values, which are false on the first call from the constructor.
        /// </summary>
        bool CheckLizenz()
        {
            int pInit;
            FileInfo s;
            FileInfo w;

            try
            {
                // A missing value or key yields 0, which means unlicensed.
                pInit = (int)(Registry.GetValue(@"HKEY_CURRENT_USER\StdLI\InfoKey", "Init", 0) ?? 0);
                
                // A missing value or key yields an empty path, so the export files are looked up relative
                // to the working directory.
                this.aladinPath = (string)(Registry.GetValue(
                    @"HKEY_CURRENT_USER\SOFTWARE\Sylefen\aladin",
                    "ProgDir",
                    "") ?? "");

                // For a missing file, FileInfo.LastWriteTime reports a date in the year 1601, so a
                // missing ala_WSRC.txt never counts as newer than the last sync.
                s = new FileInfo(Path.Combine(this.aladinPath, "ala_SSRC.txt"));
                w = new FileInfo(Path.Combine(this.aladinPath, "ala_WSRC.txt"));

                this.sylefenLicenced = (pInit == 1);

                // No refill is done while ala_SSRC.txt is missing, whatever the licence state.
                this.refill = s.Exists;
                if (this.refill)
                {
                    // When licensed, a refill is due when either export was written after the last
                    // sync day. When unlicensed, a refill is due only while the last sync lies
                    // before the fixed cutoff. That holds when nothing is stored, because
                    // STANDARDDATE lies before it, so an unlicensed installation loads once and is
                    // then left alone.
                    this.refill = this.sylefenLicenced ?
                        ((s.LastWriteTime > this.optionen.LastSyncDate) ||
                        (w.LastWriteTime > this.optionen.LastSyncDate)) :
                        (this.optionen.LastSyncDate < new DateTime(2005, 1, 01));

                    // A licensed installation whose stored flag is not yet set refills even when
                    // the files are unchanged. The first run after licensing therefore reloads the
                    // data that was limited while unlicensed.
                    if (!this.refill)
                    {
                        this.refill = this.sylefenLicenced &&
                           (!this.optionen.SylefenVollversion);
                    }
                }
                
                // This only ever switches the flag from false to true; once set, it stays set even
                // if the registry value changes later. The change lives in memory until
                // SaveOptionen runs in FillTables.
                if (!this.optionen.SylefenVollversion)
                    this.optionen.SylefenVollversion = pInit == 1;
                                              
            }
            catch (Exception)
            {
                return false;
            }

            return this.sylefenLicenced;
        }

        /// <summary>
        /// Reads the exhaust-system manufacturer export line by line, maps columns 0 to 5 onto one
        /// entity per line, and posts the whole list in the caller's transaction. When Post leaves
        /// an exception on the transaction, it logs that exception as fatal and returns false.
        /// </summary>
        private bool LadeRauchfanghersteller(IDataTransaction trans)
        {
            string fileName;

            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Lade Hersteller Abgasanlagen",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            string[] lines = null;
            string s;

            fileName = Path.Combine(this.aladinPath, GlobalsSylefen.FANGHERSTELLERFILE);
            {
                lines = File.ReadLines(fileName).ToArray();
            }

            {
                s = "";

                // Decoded with Encoding.Default, the platform's default encoding, so the export
                // has to be written in that encoding for umlauts to survive.
                StreamReader sr =
                    new StreamReader(
                        fileName, Encoding.Default);

                // Every line becomes one record. An empty line splits into a single empty column
                // and yields a record with a null Id and empty strings.
                while ((s = sr.ReadLine()) != null)
                {
                    {
                        EKesafanghersteller krfh = new EKesafanghersteller();

                        // A plain split with no quoting, so a semicolon inside a field shifts
                        // every later column by one.
                        string[] rec = s.Split(';');

                        FormatResolver.SetValue<int?>(v => krfh.Id = v, rec, 0);

                        FormatResolver.SetValue<string>(v => krfh.Kurzbezeichnung = v , rec, 1);

                        FormatResolver.SetValue<string>(v => krfh.Name = v, rec, 2);

                        FormatResolver.SetValue<string>(v => krfh.Name2 = v, rec, 3);

                        FormatResolver.SetValue<string>(v => krfh.Strasse = v, rec, 4);

                        FormatResolver.SetValue<string>(v => krfh.Plzort = v, rec, 5);

                        this.kesarauchfanghersteller.Add(krfh);


                    }
                }
                sr.Close();
            }

            #region Schreibe in Datenbank
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Schreibe Hersteller Abgasanlagen",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            // Success is judged afterwards from trans.LastException rather than from anything Post
            // returns.
            this.kesarauchfanghersteller.Post(trans, true);

            if (trans.LastException == null)
            {
                this.InvokeStatusChangedEvent(
                    this,
                    new StatusChangedEventArgs(
                        50001,
                        "Hersteller Abgasanlagen gespeichert",
                        "SyncSylefen",
                        "SyncSylefen",
                        System.DateTime.Now));
                return true;
            }
            MHSingleton.SingletonProvider<MHSingleton.MhErrorLogger>.
                Instance.Add(trans.LastException,
                    MHSingleton.MhLogEntry.MessageStatus.Fatal);

            return false;
            #endregion

        }

        /// <summary>
        /// Loads the exhaust-system type export with 21 mapped columns and turns placeholder values
        /// into null. Without a licence it keeps only a few records per manufacturer. Unlike the
        /// other loaders, it sends its "saved" status before checking for an exception.
        /// </summary>
        private bool LadeRauchfangtypen(IDataTransaction trans)
        {
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Lade Abgasanlagen",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            string fileName;
            string[] lines;
            string s;

            // Counter for the unlicensed limit, reset whenever the manufacturer id changes from
            // one line to the next.
            int cntKesselProHersteller = 0;
            int? aktHersteller = 0;

            fileName = Path.Combine(this.aladinPath, GlobalsSylefen.FANGTYPENFILE);
            {
                lines = File.ReadLines(fileName).ToArray();

            }


            {
                s = "";

                StreamReader sr =
                    new StreamReader(
                        fileName, Encoding.Default);

                while ((s = sr.ReadLine()) != null)
                {
                    {
                        EKesafangtypen krft = new EKesafangtypen();

                        string[] rec = s.Split(';');

                        FormatResolver.SetValue<int?>(v => krft.Herstellerid = v, rec, 0);

                        FormatResolver.SetValue<short?>(v => krft.Kategorieid = v, rec, 1);

                        FormatResolver.SetValue<int?>(v => krft.Id = v, rec, 2);

                        FormatResolver.SetValue<string>(v => krft.Bezeichnung = v, rec, 3);

                        FormatResolver.SetValue<string>(v => krft.Bezeichnungb = v, rec, 4);

                        FormatResolver.SetValue<string>(v => krft.Bezeichnungc = v, rec, 5);

                        FormatResolver.SetValue<string>(v => krft.Klasstemp = v, rec, 6);

                        FormatResolver.SetValue<string>(v => krft.Klassdruck = v, rec, 7);

                        FormatResolver.SetValue<string>(v => krft.Klasstrockenfeucht = v, rec, 8);

                        FormatResolver.SetValue<string>(v => krft.Korrosionswid = v, rec, 9);

                        FormatResolver.SetValue<string>(v => krft.Russbrandbest = v, rec, 10);

                        FormatResolver.SetValue<string>(v => krft.Konformitaet = v, rec, 11);

                        FormatResolver.SetValue<string>(v => krft.Zertgegenstand = v, rec, 12);

                        FormatResolver.SetValue<string>(v => krft.Zertgueltig = v, rec, 13);

                        FormatResolver.SetValue<string>(v => krft.Zulassung = v, rec, 14);

                        FormatResolver.SetValue<string>(v => krft.Zuszulassung = v, rec, 15);

                        FormatResolver.SetValue<string>(v => krft.Leista = v, rec, 16);

                        FormatResolver.SetValue<string>(v => krft.Leistb = v, rec, 17);

                        FormatResolver.SetValue<string>(v => krft.Cezeichen = v, rec, 18);

                        FormatResolver.SetValue<string>(v => krft.Zulassunga = v, rec, 19);

                        FormatResolver.SetValue<string>(v => krft.Zulassungb = v, rec, 20);

                        // A field holding exactly "X" is stored as null, while other values such
                        // as "x" or "X " are kept. FormatResolver.BereinigeFangtypen performs the
                        // same ten checks.
                        if ("X".Equals(krft.Konformitaet))
                            krft.Konformitaet = null;

                        if ("X".Equals(krft.Zertgegenstand))
                            krft.Zertgegenstand = null;

                        if ("X".Equals(krft.Zertgueltig))
                            krft.Zertgueltig = null;

                        if ("X".Equals(krft.Zulassung))
                            krft.Zulassung = null;

                        if ("X".Equals(krft.Zulassunga))
                            krft.Zulassunga = null;

                        if ("X".Equals(krft.Zulassungb))
                            krft.Zulassungb = null;

                        if ("X".Equals(krft.Zuszulassung))
                            krft.Zuszulassung = null;

                        if ("X".Equals(krft.Leista))
                            krft.Leista = null;

                        if ("X".Equals(krft.Leistb))
                            krft.Leistb = null;

                        if ("X".Equals(krft.Cezeichen))
                            krft.Cezeichen = null;
                        
                        // With a licence, every record is kept.
                        if (this.sylefenLicenced)
                            this.kesarauchfangtypen.Add(krft);
                        else
                        {
                            // Counts runs of consecutive lines with the same manufacturer id, so
                            // the limit relies on the export being grouped by manufacturer. A
                            // manufacturer whose lines form several runs gets a fresh count for
                            // each run.
                            if (aktHersteller != krft.Herstellerid)
                            {
                                aktHersteller = krft.Herstellerid;
                                cntKesselProHersteller = 0;
                            }

                            // Pre-increment against KESSELPROHERSTELLER_IN_DEMO, which is 3. The
                            // first record gives 1 and the second gives 2, and both are kept; the
                            // third gives 3 and is dropped, so at most two records per run are
                            // kept.
                            if (++cntKesselProHersteller < GlobalsSylefen.KESSELPROHERSTELLER_IN_DEMO)
                                this.kesarauchfangtypen.Add(krft);
                        }

                    }
                }
                sr.Close();
            }

            #region Schreibe in Datenbank
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Schreibe Abgasanlagen",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            // Posts only the records the filter above kept.
            this.kesarauchfangtypen.Post(trans, true);

            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Abgasanlagen gespeichert",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            // The result depends only on the exception left on the shared transaction.
            if (trans.LastException == null)
            {
                return true;
            }

            MHSingleton.SingletonProvider<MHSingleton.MhErrorLogger>.
                Instance.Add(trans.LastException,
                    MHSingleton.MhLogEntry.MessageStatus.Fatal);

            return false;
            #endregion
        }

        /// <summary>
        /// Loads the boiler manufacturer export with the same column layout, filtering-free reading
        /// and posting steps as LadeRauchfanghersteller, into the kesahersteller list.
        /// </summary>
        private bool LadeKesselhersteller(IDataTransaction trans)
        {
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Lade Kesselhersteller",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            string fileName;
            string[] lines;
            string s;

            fileName = Path.Combine(this.aladinPath, GlobalsSylefen.KESSELHERSTELLERFILE);
            {
                lines = File.ReadLines(fileName).ToArray();
            }
            s = "";

            {
                StreamReader sr =
                    new StreamReader(
                        fileName, Encoding.Default);

                while ((s = sr.ReadLine()) != null)
                {
                    {
                        {
                            EKesakesselhersteller kkh = new EKesakesselhersteller();

                            string[] rec = s.Split(';');

                            FormatResolver.SetValue<int?>(v => kkh.Id = v, rec, 0);

                            FormatResolver.SetValue<string>(v => kkh.Kurzbezeichnung = v, rec, 1);

                            FormatResolver.SetValue<string>(v => kkh.Name = v, rec, 2);

                            FormatResolver.SetValue<string>(v => kkh.Name2 = v, rec, 3);

                            FormatResolver.SetValue<string>(v => kkh.Strasse = v, rec, 4);

                            FormatResolver.SetValue<string>(v => kkh.Plzort = v, rec, 5);

                            this.kesahersteller.Add(kkh);


                        }
                    }
                }
                sr.Close();
            }

            #region Schreibe in Datenbank
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Schreibe Kesselhersteller",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            this.kesahersteller.Post(trans, true);

            if (trans.LastException == null)
            {
                this.InvokeStatusChangedEvent(
                    this,
                    new StatusChangedEventArgs(
                        50001,
                        "Kesselhersteller gespeichert",
                        "SyncSylefen",
                        "SyncSylefen",
                        System.DateTime.Now));
                return true;
            }


            MHSingleton.SingletonProvider<MHSingleton.MhErrorLogger>.
                Instance.
                Add(trans.LastException,
                    MHSingleton.MhLogEntry.MessageStatus.Fatal);
            return false;
            #endregion
        }

        /// <summary>
        /// Loads the boiler type export. Columns 0 to 12 are mapped to typed fields, the pressure
        /// code is translated, the rest of the line goes through GetRemainingPart into Data, and
        /// the same per-manufacturer limit applies without a licence.
        /// </summary>
        private bool LadeKesseltypen(IDataTransaction trans)
        {
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Lade Kesseltypen",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            string fileName;
            string[] lines;
            string s;

            int cntKesselProHersteller = 0;
            int? aktHersteller = 0;
            fileName = Path.Combine(this.aladinPath, GlobalsSylefen.KESSELTYPENFILE);
            {
                lines = File.ReadLines(fileName).ToArray();
            }
            {
                s = "";
                StreamReader sr =
                    new StreamReader(
                        fileName, Encoding.Default);

               


                while ((s = sr.ReadLine()) != null)
                {
                    {
                        string[] rec = s.Split(';');

                        EKesakesseltypen kkt = new EKesakesseltypen();

                        FormatResolver.SetValue<int?>(v => kkt.Herstellerid = v, rec, 0);

                        FormatResolver.SetValue<short?>(v => kkt.Kategorieid = v, rec, 1);

                        FormatResolver.SetValue<int?>(v => kkt.Id = v, rec, 2);

                        FormatResolver.SetValue<string>(v => kkt.Bezeichnung = v, rec, 3);

                        FormatResolver.SetValue<short?>(v => kkt.Vorruecklaufid = v, rec, 4);

                        FormatResolver.SetValue<short?>(v => kkt.Brennstoffid = v, rec, 5);

                        // float.Parse and the integer conversions use the current culture, so the
                        // decimal separators in the export must match it. A value that fails to
                        // parse leaves the field as the new entity had it, because SetValue
                        // swallows the exception.
                        FormatResolver.SetValue<float?>(v => kkt.Nennwaermeleistung = v, rec, 6);

                        // The raw code is translated before assignment. A missing column gives "",
                        // which ConvertSylefenDruck maps to null.
                        FormatResolver.SetValue<string>(v => kkt.Ueberunterdruck = 
                        FormatResolver.ConvertSylefenDruck(v), rec, 7);

                        FormatResolver.SetValue<float?>(v => kkt.Abgastemp = v, rec, 8);

                        FormatResolver.SetValue<string>(v => kkt.Standwand = v , rec, 9);

                        FormatResolver.SetValue<float?>(v => kkt.Abgasstutzen = v, rec, 10);

                        FormatResolver.SetValue<short?>(v => kkt.Erstaufnahme = v, rec, 11);

                        FormatResolver.SetValue<string>(v => kkt.Sonstiges = v, rec, 12);

                        kkt.Data = s.GetRemainingPart(';', 13);

                        #region Prüfung auf Hersteller
                        // Same licence filter as in LadeRauchfangtypen: every record when
                        // licensed, otherwise at most two per consecutive run of a manufacturer
                        // id.
                        if (this.sylefenLicenced)
                            this.kesakesseltyp.Add(kkt);
                        else
                        {
                            if (aktHersteller != kkt.Herstellerid)
                            {
                                aktHersteller = kkt.Herstellerid;
                                cntKesselProHersteller = 0;
                            }

                            if (++cntKesselProHersteller < GlobalsSylefen.KESSELPROHERSTELLER_IN_DEMO)
                                this.kesakesseltyp.Add(kkt);
                        }
                        #endregion
                    }

                }
                sr.Close();
            }

            #region Schreibe in Datenbank
            this.InvokeStatusChangedEvent(
                this,
                new StatusChangedEventArgs(
                    50001,
                    "Schreibe Kesseltypen",
                    "SyncSylefen",
                    "SyncSylefen",
                    System.DateTime.Now));

            this.kesakesseltyp.Post(trans, true);

            if (trans.LastException == null)
            {
                this.InvokeStatusChangedEvent(
                    this,
                    new StatusChangedEventArgs(
                        50001,
                        "Kesseltypen gespeichert",
                        "SyncSylefen",
                        "SyncSylefen",
                        System.DateTime.Now));
                return true;
            }
            MHSingleton.SingletonProvider<MHSingleton.MhErrorLogger>.Instance.Add(trans.LastException, 
                MHSingleton.MhLogEntry.MessageStatus.Fatal);
            return false;
            #endregion
        }
    }

    /// <summary>
    /// Helpers that turn the split text columns of the exports into typed values and normalise
    /// entity fields.
    /// </summary>
    public static class FormatResolver
    {
        /// <summary>
        /// Dispatches on T to read column number. A missing column gives "" for a string, and a
        /// missing or empty column gives null for int?, short? and float?. Any parse error, such as
        /// "abc" for an int or 40000 for a short, is swallowed and the setter is not called; a T
        /// outside these four types is ignored. For example, "7;ABC" splits into two columns, so
        /// number 3 yields "" for a string and null for an int?.
        /// </summary>
        public static void SetValue<T>(Action<T> setter, string[] values, int number)
        {
            bool isExist = values.Length > number;
            try
            {
                // The cast back to the concrete Action type succeeds because typeof(T) has just
                // been matched.
                if (typeof(T) == typeof(string))
                {
                    string stringTmp = "";
                    if (isExist)
                        stringTmp = values[number];
                    (setter as Action<string>)?.Invoke(stringTmp);
                }
                else if (typeof(T) == typeof(int?))
                {
                    int? intTmp = null;
                    if ((isExist) && (values[number] != ""))
                        intTmp = Convert.ToInt32(values[number]);
                    (setter as Action<int?>)?.Invoke(intTmp);
                }
                else if (typeof(T) == typeof(short?))
                {
                    short? shortTmp = null;
                    if ((isExist) && (values[number] != ""))
                        shortTmp = Int16.Parse(values[number]);
                    (setter as Action<short?>)?.Invoke(shortTmp);
                }
                else if (typeof(T) == typeof(float?))
                {
                    float? floatTmp = null;
                    if ((isExist) && (values[number] != ""))
                        floatTmp = float.Parse(values[number]);
                    (setter as Action<float?>)?.Invoke(floatTmp);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Maps the export's pressure code to one letter: "-1" gives "L" and "1" gives "H".
        /// Anything else, including "0", "" or " 1", gives null.
        /// </summary>
        public static string ConvertSylefenDruck(
            string druckId)
        {

            switch (druckId)
            {
                case "-1":
                    return "L";  // Niederdruck
                case "1":
                    return "H";  // Hochdruck
                default:
                    return null;
            }

        }

        /// <summary>
        /// Replaces an exact "X" with null in ten string fields of an exhaust type record, matching
        /// the inline checks in LadeRauchfangtypen.
        /// </summary>
        public static void BereinigeFangtypen(
            EKesafangtypen krft)
        {
            if ("X".Equals(krft.Konformitaet))
                krft.Konformitaet = null;

            if ("X".Equals(krft.Zertgegenstand))
                krft.Zertgegenstand = null;

            if ("X".Equals(krft.Zertgueltig))
                krft.Zertgueltig = null;

            if ("X".Equals(krft.Zulassung))
                krft.Zulassung = null;

            if ("X".Equals(krft.Zulassunga))
                krft.Zulassunga = null;

            if ("X".Equals(krft.Zulassungb))
                krft.Zulassungb = null;

            if ("X".Equals(krft.Zuszulassung))
                krft.Zuszulassung = null;

            if ("X".Equals(krft.Leista))
                krft.Leista = null;

            if ("X".Equals(krft.Leistb))
                krft.Leistb = null;

            if ("X".Equals(krft.Cezeichen))
                krft.Cezeichen = null;

        }
    }
}
