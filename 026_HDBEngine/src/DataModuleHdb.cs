/*
 * Fetches pending boiler changes from an HDB web-service client, matches them to boiler records in
 * the local database, writes accepted changes back, and pushes local boiler records to the HDB.
 * The Kessel property lazily builds one SQL filter from the public filter properties and caches
 * the loaded list until a filter value changes. GetChanges fills the shared changes list, which
 * GetChangeList, WriteBack and GisCheckAll then read, so it has to run first. One client, stored
 * in hdb, is created lazily for the land found in the Firma's access data and replaced when that
 * land changes. The shared running flag lets StopSync end the batch loops between items.
 */
using HDB.Engine.Helper;
using HDB.Engine.HdbClients;
using HDB.Engine.HdbHandler;
using HDB.Engine.HdbInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Anlage.TableEnhanced;
using WNInterfaces;
using WNRecords;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace HDB.Engine
{
    /// <summary>
    /// Serves as view model and as observer of the HDB client: the client reports progress through
    /// NotifyStateChange, which either hands a state to Controller.HandleAction or forwards it as a
    /// status through InvokeDataChange.
    /// </summary>
    public class DataModuleHdb : DataModulBase, IViewModel, IObserver, IDisposable
    {
        /// <summary>
        /// Picks which HdbStatus ranges the Kessel query accepts; Both is the union of the other
        /// two, e.g. status 1 or &gt;=4 equals (1 or 4) plus (&gt;4).
        /// </summary>
        public enum GisCheckStateType { GisChecked, NotGisChecked, Both }

        /// <summary>
        /// Master-data module from the data provider; it supplies access data per Firma, the
        /// company list and fuel coefficients, and receives the program version.
        /// </summary>
        private readonly IHdbStamm hdbStamm;
        /// <summary>
        /// Cache flag for the Kessel list; while false, the next Kessel access rebuilds the query
        /// and reloads. The filter setters below and Clear reset it.
        /// </summary>
        private bool kesselGeladen;
        private DateTime vonDatum;
        private DateTime bisDatum;
        private string vonObjekt;
        private string bisObjekt;
        /// <summary>
        /// Key passed to GetZugangsdaten, so a new value can change the land and with it the HDB
        /// client class.
        /// </summary>
        private short firma = 0;

        /// <summary>
        /// Numeric form of the DB_VERSION option, tested only by CheckDbVersion.
        /// </summary>
        private int dbVersion;

        /// <summary>
        /// Reads the two version options once, when the module is constructed.
        /// </summary>
        private class HdbOptionen
        {
            public HdbOptionen(IDataOptionen dmOptionen)
            {
                Programmversion = dmOptionen.GetStrOption("UPD_VERSION");
                var dbVersion = dmOptionen.GetStrOption("DB_VERSION");
                DbVersion = MhFunctions.GetVersionNumber(dbVersion);
            }

            public string Programmversion { get; }
            public int DbVersion { get; }
        }

        /// <summary>
        /// Reflects the shared cancel flag: set true when a batch starts, false through StopSync or
        /// at the end of SyncToHdb and GisCheckAll.
        /// </summary>
        public bool Running => running;
        public HdbSyncState SyncState => syncState;

        /// <summary>
        /// Read only when Kessel reloads; this setter does not clear kesselGeladen, so a new value
        /// takes effect only after a filter setter changes something or Clear runs. The same holds
        /// for NurKessel, NurMessungen, Nur100 and WithError.
        /// </summary>
        public GisCheckStateType GisCheckState { get; set; }

        /// <summary>
        /// Passed to ConnectToWebService on every connect, so a change applies from the next
        /// connect on.
        /// </summary>
        public HdbBase.SyncModus SyncMode { get; set; }

        /// <summary>
        /// Read from the DB loader's version info, not from the Firma access data that
        /// SetBundesland uses to choose the client.
        /// </summary>
        public int Land => Controller.DevInfo.DbLoader.DbVersion.Land;

        public bool NurKessel { get; set; }

        public bool NurMessungen { get; set; }

        public bool Nur100 { get; set; }

        public bool WithError { get; set; }

        /// <summary>
        /// Bounds the emission date, but only in the NurMessungen branch of the Kessel query.
        /// </summary>
        public DateTime VonDatum
        {
            get => vonDatum;
            set
            {
                if (vonDatum != value)
                    kesselGeladen = false;
                vonDatum = value;
            }
        }

        public DateTime BisDatum
        {
            get => bisDatum;
            set
            {
                if (bisDatum != value)
                    kesselGeladen = false;
                // Extends the end to 23:54 of the given day, so a date passed at midnight still
                // admits measurements taken later that day under E.Datum<=@BisDatum.
                bisDatum = value.AddHours(23.9);
            }
        }

        /// <summary>
        /// When non-null, Kessel restricts both F.Objekt and E.Objekt to the range
        /// VonObjekt..BisObjekt.
        /// </summary>
        public string VonObjekt
        {
            get => vonObjekt;
            set
            {
                if (vonObjekt != value)
                    kesselGeladen = false;
                vonObjekt = value;
            }
        }

        public string BisObjekt
        {
            get => bisObjekt;
            set
            {
                if (bisObjekt != value)
                    kesselGeladen = false;
                bisObjekt = value;
            }
        }

        public short Firma
        {
            get => firma;
            set
            {
                if (firma != value)
                    kesselGeladen = false;
                firma = value;
            }
        }

        /// <summary>
        /// Returns null until GetChanges has loaded a list. An item is kept if it changed
        /// externally and changed is set, or if it has no local time yet, neu is set and it either
        /// matched a local plant or unbekannteAnlagen is set, or if it is unchanged with a local
        /// time and unchanged is set. Example: neu only, an item with ZeitBeldadex null and
        /// AnlageGefunden false is returned only when unbekannteAnlagen is true.
        /// </summary>
        public IList<HdbChanges> GetChangeList(bool neu, bool changed, bool unchanged, bool unbekannteAnlagen)
        {
            return changes?.Where(p => ((p.ExternChanged & changed) ||
                                        (!p.ZeitBeldadex.HasValue && neu && (p.AnlageGefunden || unbekannteAnlagen)) ||
                                        (!p.ExternChanged && p.ZeitBeldadex.HasValue && unchanged))).ToList();
        }

        public IList<short> GetFirmenliste => hdbStamm.GetFirmenliste;

        /// <summary>
        /// One list reused across reloads; the Kessel getter clears and refills it with a new
        /// condition each time.
        /// </summary>
        private readonly RecordList<RecordKessel> kessel;
        #region Constructor

        public DataModuleHdb(DbController cont) : base(cont)
        {
            var dataModulOptionen = new DataModuleHdb.HdbOptionen((IDataOptionen)Controller.DataProvider.GetDataModul("Optionen"));

            hdbStamm = (IHdbStamm)Controller.DataProvider.GetDataModul("HdbStamm");
            hdbStamm.Version = dataModulOptionen.Programmversion;
            dbVersion = dataModulOptionen.DbVersion;

            // The table is chosen by DB version. The GetExternalObject handler lets the records
            // ask for the computed "Koeffizienten" value through hdbStamm.
            kessel = new RecordList<RecordKessel>(DbConn, TableFactoryHDB.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion));
            kessel.GetExternalObject += KesselGetExternalObject;
            kessel.AfterPost += KesselAfterPost;
        }

        private void KesselAfterPost(object sender, AfterPostEventArgs<IRecBase> e)
        {
            if (!(e.Record is RecordKessel kesselRec))
                return;
        }

        /// <summary>
        /// Answers requests for external values only when the sender is an EFeuerstaette and the
        /// name is "Koeffizienten". It looks the coefficients up by the trimmed fuel type; any
        /// other request leaves e.Value untouched.
        /// </summary>
        void KesselGetExternalObject(object sender, GetObjectEventArgs e)
        {

            if (!(sender is EFeuerstaette feuerstaette))
                return;

            if (e.Name.Equals("Koeffizienten"))
            {
                e.Value = hdbStamm.GetBrennstoffKoeffizenten(feuerstaette.Brennstofftyp.Trim());
            }
        }
        #endregion Constructor

        /// <summary>
        /// Forces the next Kessel access to reload and drops the change list, so GetChangeList
        /// returns null until GetChanges runs again.
        /// </summary>
        public void Clear()
        {
            kesselGeladen = false;
            changes = null;
            kessel.Clear();
        }

        /// <summary>
        /// Builds the WHERE clause in fixed stages (status mode, Objekt range, error mode, land
        /// clause) and then loads. Later stages edit earlier text by string replacement, so the
        /// literal fragments must stay identical across the stages.
        /// </summary>
        public RecordList<RecordKessel> Kessel
        {
            get
            {
                if (!kesselGeladen)
                {
                    var cursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // Runs first so that a land change drops the old client and sets the
                        // table's DbInfo.Land before the load; its Land also picks the clause that
                        // AddSqlForLand appends.
                        var zugangsdaten = SetBundesland();
                        kessel.Clear();
                        // Nur100 caps the load at 100 rows; otherwise 0 is written, replacing any
                        // earlier cap.
                        kessel.Table.Limit = Nur100 ? 100 : 0;
                        // NurKessel filters on the boiler's own status, NurMessungen requires a
                        // matching emission within the date range, and the else branch accepts
                        // either.
                        if (NurKessel)
                        {
                            if (GisCheckState == GisCheckStateType.Both)
                                kessel.Table.SqlCondition = "WHERE (F.HdbStatus=1 OR F.HdbStatus>=4)";
                            else if (GisCheckState == GisCheckStateType.GisChecked)
                                kessel.Table.SqlCondition = "WHERE (F.HdbStatus>4)";
                            else if (GisCheckState == GisCheckStateType.NotGisChecked)
                                kessel.Table.SqlCondition = "WHERE (F.HdbStatus=1 OR F.HdbStatus=4)";
                        }
                        else if (NurMessungen)
                        {
                            // F.HdbStatus<>2 leaves out boilers with status 2, the value
                            // SyncAnlage assigns when a record is locked, unless WithError later
                            // strips this guard.
                            if (GisCheckState == GisCheckStateType.Both)
                                kessel.Table.SqlCondition = "WHERE F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus>=4) AND E.Datum>=@VonDatum AND E.Datum<=@BisDatum))";
                            else if (GisCheckState == GisCheckStateType.GisChecked)
                                kessel.Table.SqlCondition = "WHERE F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus>4) AND E.Datum>=@VonDatum AND E.Datum<=@BisDatum))";
                            else if (GisCheckState == GisCheckStateType.NotGisChecked)
                                kessel.Table.SqlCondition = "WHERE F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus=4) AND E.Datum>=@VonDatum AND E.Datum<=@BisDatum))";

                            // Date parameters are bound only here, because only the NurMessungen
                            // conditions refer to them.
                            kessel.Table.GetParameterByName("@Vondatum").Value = VonDatum;
                            kessel.Table.GetParameterByName("@Bisdatum").Value = BisDatum;
                        }
                        else
                        {
                            // The emission subquery here has no date bound. In the two
                            // single-state variants AND binds tighter than OR, so they read as own
                            // status OR (status<>2 AND matching emission), like the bracketed Both
                            // variant.
                            if (GisCheckState == GisCheckStateType.Both)
                                kessel.Table.SqlCondition = "WHERE ((F.HdbStatus=1 OR F.HdbStatus>=4)  OR (F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus>=4))))";
                            else if (GisCheckState == GisCheckStateType.GisChecked)
                                kessel.Table.SqlCondition = "WHERE ((F.HdbStatus>4)  OR F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus>4)))";
                            else if (GisCheckState == GisCheckStateType.NotGisChecked)
                                kessel.Table.SqlCondition = "WHERE ((F.HdbStatus=1 OR F.HdbStatus=4) OR F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus=4)))";
                        }
                        // The Objekt range is injected by replacing each status fragment with the
                        // fragment ANDed to the range. Example: "(F.HdbStatus>4)" becomes
                        // "((F.HdbStatus>4) AND (F.Objekt >= @VonObjekt AND F.Objekt <=
                        // @BisObjekt))". A fragment edited above without matching it here silently
                        // loses the range.
                        if (VonObjekt != null)
                        {
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(F.HdbStatus=1 OR F.HdbStatus>=4)",
                                "((F.HdbStatus=1 OR F.HdbStatus>=4) AND (F.Objekt >= @VonObjekt AND F.Objekt <= @BisObjekt))");
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(E.HdbStatus=1 OR E.HdbStatus>=4)",
                                "((E.HdbStatus=1 OR E.HdbStatus>=4) AND (E.Objekt >= @VonObjekt AND E.Objekt <= @BisObjekt))");
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(F.HdbStatus=1 OR F.HdbStatus=4)",
                                "((F.HdbStatus=1 OR F.HdbStatus=4) AND (F.Objekt >= @VonObjekt AND F.Objekt <= @BisObjekt))");
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(E.HdbStatus=1 OR E.HdbStatus=4)",
                                "((E.HdbStatus=1 OR E.HdbStatus=4) AND (E.Objekt >= @VonObjekt AND E.Objekt <= @BisObjekt))");
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(F.HdbStatus>4)",
                                "((F.HdbStatus>4) AND (F.Objekt >= @VonObjekt AND F.Objekt <= @BisObjekt))");
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("(E.HdbStatus>4)",
                                "((E.HdbStatus>4) AND (E.Objekt >= @VonObjekt AND E.Objekt <= @BisObjekt))");
                            kessel.Table.GetParameterByName("@VonObjekt").Value = VonObjekt;
                            kessel.Table.GetParameterByName("@BisObjekt").Value = BisObjekt;
                        }

                        // Widens the query to boilers in status 2. It removes the <>2 guard, turns
                        // F.HdbStatus=1 into =2 and lets emissions have status 1 or 2. This runs
                        // after the range injection and still finds "F.HdbStatus=1" inside the
                        // expanded text, e.g. "(F.HdbStatus=1 OR F.HdbStatus>=4)" becomes
                        // "(F.HdbStatus=2 OR F.HdbStatus>=4)". Tag is 1 in this mode and 0
                        // otherwise.
                        if (WithError)
                        {
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("F.HdbStatus<>2 AND", "");
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("F.HdbStatus=1", "F.HdbStatus=2");
                            kessel.Table.SqlCondition = kessel.Table.SqlCondition.Replace("E.HdbStatus=1", "E.HdbStatus=1 OR E.HdbStatus=2");
                            kessel.Table.Tag = 1;
                        }
                        else
                        {
                            kessel.Table.Tag = 0;
                        }
                        // Set on every reload. @Firma feeds the company filter in the table's base
                        // select, the same filter that LoadKesselToChanges strips.
                        kessel.Table.GetParameterByName("@Jahr").Value = DateTime.Today.Year;
                        kessel.Table.GetParameterByName("@Firma").Value = Firma;
                        AddSqlForLand(zugangsdaten.Land, kessel.Table);
                        kessel.Load();
                        // Set only after Load returns, so an exception leaves the flag false and
                        // the next access retries. The finally block restores the cursor either
                        // way.
                        kesselGeladen = true;
                    }
                    finally
                    {
                        Cursor.Current = cursor;
                    }
                }
                return kessel;
            }
        }

        /// <summary>
        /// Appends one AnlNr clause for lands 1, 6 and 0 and nothing for the other lands. The
        /// Contains guard keeps a clause from being added twice to the same text. Example for land
        /// 6: "... AND CHAR_LENGTH(F.AnlNr)&gt;8".
        /// </summary>
        private void AddSqlForLand(int land, TableDescription kesselTable)
        {
            if (land == 1 && !kesselTable.SqlCondition.Contains("AND F.AnlNr CONTAINING"))
                kesselTable.SqlCondition += " AND F.AnlNr CONTAINING '-'";
            else if (land == 6 && !kesselTable.SqlCondition.Contains("AND CHAR_LENGTH(F.AnlNr)>8"))
                kesselTable.SqlCondition += " AND CHAR_LENGTH(F.AnlNr)>8";
            else if (land == 0 && !kesselTable.SqlCondition.Contains("AND COALESCE(F.AnlNr, F.AnlagenNummer) IS NOT NULL"))
                kesselTable.SqlCondition += " AND COALESCE(F.AnlNr, F.AnlagenNummer) IS NOT NULL";
        }

        /// <summary>
        /// Goes through the Kessel property, so it may trigger a load. The in-memory filter on the
        /// Hdbstatus string applies only when NurKessel is set; Both, and any other case, returns
        /// the whole list.
        /// </summary>
        public IList<RecordKessel> KesselListe(GisCheckStateType gisCheck)
        {
            if (!NurKessel)
                return Kessel.ToList();

            if (gisCheck == GisCheckStateType.GisChecked)
                return Kessel.Where(p => "6".Equals(p.Hdbstatus)).ToList();

            return gisCheck == GisCheckStateType.NotGisChecked ? Kessel.Where(p => "6" != p.Hdbstatus).ToList() : Kessel.ToList();
        }

        /// <summary>
        /// Needs a licence and a successful connect. Only then does it replace changes with the
        /// client's list for abDatum and blockNr, signal SyncList so the raw list can be shown, and
        /// match it to local boilers. A failed connect keeps the previous list. The finally block
        /// signals SyncList again and restores the cursor, even on an exception.
        /// </summary>
        public void GetChanges(DateTime? abDatum, bool unbekannteAnlagen, decimal blockNr)
        {
            if (!CheckLicence())
                return;

            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                InvokeDataChange((int)DataChangeState.Status, "Verbindungsaufbau");
                if (ConnectToHdb(SyncMode))
                {
                    InvokeDataChange((int)DataChangeState.Status, "Abrufen der Änderungen von der HDB");
                    changes = hdb.GetChanges(abDatum, blockNr);
                    InvokeDataChange((int)DataChangeState.SyncList, null);
                    LoadKesselToChanges(changes, unbekannteAnlagen);
                }
            }
            finally
            {
                Cursor.Current = cursor;
                InvokeDataChange((int)DataChangeState.SyncList, null);
            }
        }

        /// <summary>
        /// assigns the matching boiler records of the local database to the changes just loaded from the HDB
        /// </summary>
        /// <param name="hdbChanges">pending changes just loaded from the HDB. The Beldadex-data will be populated in this argument</param>
        /// <param name="unbekannteAnlagen">if set, the data of plants not found locally are loaded from the HDB</param>
        private void LoadKesselToChanges(List<HdbChanges> hdbChanges, bool unbekannteAnlagen)
        {
            if (hdbChanges == null)
                return;

            // Uses a fresh table, separate from the cached kessel list. The company filter is
            // removed from the select so a plant is found by number whatever its Firma. The table
            // also gets the TableFactory generator and automatic change SQL.
            var kesselTable = TableFactoryHDB.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion);
            kesselTable.SqlSelect = kesselTable.SqlSelect.Replace("AND O.Firma=@FIRMA", "");
            kesselTable.SqlGenerator = TableFactory.GetDsTableFeuerstaette();
            kesselTable.AutoGenerateChangeSql = true;
            kesselTable.SqlCondition = "WHERE F.AnlNr=@Anlnr";
            kesselTable.GetParameterByName("@Jahr").Value = DateTime.Today.Year;
            // Lets StopSync break the matching loop below between items.
            running = true;
            using (var loader = DbConn.OpenDataConnection())
            {
                // Without a connection it returns without the closing "Vorgang beendet" status.
                if (loader == null)
                    return;

                using (var trans = loader.GetDataTransaction(false))
                {
                    var i = 0;
                    InvokeDataChange((int)DataChangeState.Status, "Vergleich mit Beldadex-Daten");
                    foreach (var change in hdbChanges)
                    {
                        // Each change gets a new list but shares the one table, so the @Anlnr
                        // parameter is rebound before every load.
                        var modulKessel = new RecordList<RecordKessel> { Table = kesselTable };
                        modulKessel.Table.GetParameterByName("@Anlnr").Value = change.Anlagennummer;
                        modulKessel.Load(trans);
                        // Takes the first local record whose Hdbbetrieb is empty or equals the
                        // change's Kehrgebiet, so a plant number filed under another Kehrgebiet
                        // counts as not found.
                        var kessel = modulKessel.FirstOrDefault(p => string.IsNullOrEmpty(p.Hdbbetrieb)
                                                                     || change.Kehrgebiet.Equals(p.Hdbbetrieb));
                        if (kessel != null)
                        {
                            // ZeitBeldadex drives GetChangeList's new/unchanged test. GisCheckOk
                            // becomes true exactly when Gwz1 has a value.
                            change.ZeitBeldadex = kessel.Hdbdatum;
                            change.Feuerstaette = kessel;
                            kessel.GisCheckOk = kessel.Gwz1.HasValue;
                        }
                        else if (unbekannteAnlagen)
                        {
                            InvokeDataChange((int)DataChangeState.Status, change.Anlagennummer + " nicht im Beldadex gefunden --> Daten aus HDB laden.");
                            // Only plants missing locally are fetched from the client, and only
                            // when unbekannteAnlagen is set. A null result leaves the change
                            // without plant data.
                            var param = hdb?.GetAnlage(change.Anlagennummer, change.Kehrgebiet);
                            if (param != null)
                                change.SetAnlageDaten(param);
                        }
                        // WriteBack considers only Loaded changes, so items after a stop are never
                        // written.
                        change.Loaded = true;
                        // Reports progress on the 1st, 11th, 21st change and so on, because i is
                        // compared before it is incremented (0, 10, 20).
                        if (i++ % 10 == 0)
                            InvokeDataChange((int)DataChangeState.SyncChange, change);
                        if (!running) break;
                    }
                }
            }
            InvokeDataChange((int)DataChangeState.Status, "Vorgang beendet");
        }

        /// <summary>
        /// Writes the loaded changes that GetChangeList selects for neu and changed. A new change
        /// with no local record gets a blank record and AnlageVorhanden false, so InternalWriteBack
        /// marks it as an error instead of storing it. A changed one with a local record is written
        /// through. Each processed change is reported as SyncChange.
        /// </summary>
        public void WriteBack(bool neu, bool changed)
        {
            if (!CheckLicence())
                return;

            var kesselTable = TableFactoryHDB.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion);
            using (var loader = DbConn.OpenDataConnection())
            {
                if (loader == null)
                    return;

                using (var trans = loader.GetDataTransaction(false))
                {
                    running = true;
                    // Null when GetChanges never filled the list; in that case nothing is written.
                    var hdbChanges = GetChangeList(neu, changed, false, false)?.Where(p => p.Loaded)?.ToList();
                    if (hdbChanges == null)
                        return;
                    foreach (var change in hdbChanges)
                    {
                        // Checked before each item, so StopSync ends the loop before the next
                        // change and leaves the transaction through using.
                        if (!running) return;
                        var doWriteBack = false;
                        // Anlage existiert noch nicht in Beldadex
                        if (neu && change.Feuerstaette == null)
                        {
                            change.Feuerstaette = new RecordKessel { Table = kesselTable };
                            change.AnlageVorhanden = false;
                            doWriteBack = true;
                        }
                        else if (changed && change.Feuerstaette != null)
                        {
                            // Anlage existiert schon in Beldadex
                            change.AnlageVorhanden = true;
                            doWriteBack = true;
                        }
                        if (doWriteBack)
                        {
                            InternalWriteBack(change, trans);
                            InvokeDataChange((int)DataChangeState.SyncChange, change);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one change regardless of flags. AnlageVorhanden follows only from whether a local
        /// record exists, and a missing one gets a blank record.
        /// </summary>
        public void WriteBackSingle(HdbChanges change)
        {
            var kesselTable = TableFactoryHDB.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion);
            using (var loader = DbConn.OpenDataConnection())
            {
                using (var trans = loader.GetDataTransaction(false))
                {
                    change.AnlageVorhanden = change.Feuerstaette != null;
                    if (change.Feuerstaette == null)
                    {
                        change.Feuerstaette = new RecordKessel { Table = kesselTable };
                    }
                    InternalWriteBack(change, trans);
                }
            }
        }

        /// <summary>
        /// Refuses plants without a local record. The three client calls are chained with
        /// &amp;&amp;, so a failed data-sheet fetch skips the client's WriteToBeldadex, and
        /// ReadOnly debug mode skips the local store. DMStoreKessel writes within the caller's
        /// transaction only when all three pass.
        /// </summary>
        private void InternalWriteBack(HdbChanges change, IDataTransaction trans)
        {
            if (!change.AnlageVorhanden)
            {
                change.ErrorMess = "Anlagennummer nicht in Beldadex definiert";
                change.Error = true;
                return;
            }
            if (hdb.GetAnlageDatenblatt(change) && hdb.WriteToBeldadex(change) && hdb.DebugMode != HdbBase.DebugModeType.ReadOnly)
            {
                var writer = new DMStoreKessel(Controller);
                writer.WriteToBeldadex(trans, change);
            }
        }

        /// <summary>
        /// Syncs one record outside the batch loop: it does not touch running, and FinishSync runs
        /// only after a successful connect.
        /// </summary>
        public void SyncToHdb(RecordKessel recKessel)
        {
            if (!CheckLicence())
                return;
            if (recKessel == null)
                return;
            if (ConnectToHdb(SyncMode))
            {
                SyncAnlage(recKessel);
                FinishSync();
            }
        }

        private void FinishSync()
        {
            hdb?.FinishSync();
        }

        /// <summary>
        /// Counts as unlicensed when the config is missing or is not an IBeldadexConfiguration; the
        /// message is then sent to the UI as a Message state.
        /// </summary>
        private bool CheckLicence()
        {
            var result = (Controller.DevInfo.Config as IBeldadexConfiguration)?.IsLicenced("Heizungsdatenbank", true, 1) ?? false;
            if (!result)
                InvokeDataChange((int)DataChangeState.Message, "Das Synchronisationsprogramm zur Heizungsdatenbank ist nicht lizensiert!\n");

            return result;
        }

        /// <summary>
        /// Start and Finish bracket the batch even when the connect fails. Each record is announced
        /// as SingleData before and after SyncAnlage so the UI can show its new state. The loop
        /// ends on the client's StopProcessing or on StopSync, and "Fertig" is sent only when
        /// neither happened.
        /// </summary>
        public void SyncToHdb(GisCheckStateType cbGisChecked)
        {
            if (!CheckLicence())
                return;
            running = true;
            try
            {
                InvokeDataChange((int)DataChangeState.Start, null);

                if (ConnectToHdb(SyncMode))
                {
                    InvokeDataChange((int)DataChangeState.Status, kessel.Count + " Feuerungsanlagen zu synchronisieren");
                    foreach (var recKessel in KesselListe(cbGisChecked))
                    {
                        InvokeDataChange((int)DataChangeState.SingleData, recKessel);
                        SyncAnlage(recKessel);
                        InvokeDataChange((int)DataChangeState.SingleData, recKessel);
                        if (hdb.StopProcessing || !running)
                        {
                            InvokeDataChange((int)DataChangeState.Status, "Abbruch!");
                            break;
                        }
                    }
                    if (!hdb.StopProcessing && running)
                        InvokeDataChange((int)DataChangeState.Status, "Fertig");
                }
            }
            finally
            {
                running = false;
                hdb.FinishSync();
                InvokeDataChange((int)DataChangeState.Finish, null);
            }
        }

        /// <summary>
        /// Repeats SyncAnlage for loaded changes whose Adresscheck is false and that have a local
        /// record, bracketing each one with GisAdressSync. It does nothing before GetChanges and,
        /// unlike SyncToHdb, does not call FinishSync.
        /// </summary>
        public void GisCheckAll()
        {
            if (!CheckLicence())
                return;
            if (changes == null) return;
            running = true;
            try
            {
                InvokeDataChange((int)DataChangeState.Start, null);

                if (ConnectToHdb(SyncMode))
                {
                    InvokeDataChange((int)DataChangeState.Status, kessel.Count + " GIS-Check nachholen");
                    foreach (var change in changes.Where(p => !p.Adresscheck))
                    {
                        if (change.Feuerstaette != null)
                        {
                            InvokeDataChange((int)DataChangeState.GisAdressSync, change);
                            SyncAnlage(change.Feuerstaette);
                            InvokeDataChange((int)DataChangeState.GisAdressSync, change);
                        }
                        if (hdb.StopProcessing || !running)
                        {
                            InvokeDataChange((int)DataChangeState.Status, "Abbruch!");
                            break;
                        }
                    }
                    if (!hdb.StopProcessing && running)
                        InvokeDataChange((int)DataChangeState.Status, "Fertig");
                }
            }
            finally
            {
                running = false;
                InvokeDataChange((int)DataChangeState.Finish, null);
            }
        }

        /// <summary>
        /// Needs a loaded list; removal follows List.Remove equality, so only the first equal item
        /// goes.
        /// </summary>
        public void RemoveItem(HdbChanges item)
        {
            changes.Remove(item);
        }

        /// <summary>
        /// Uses its own connection and transaction for each record. Only a record it can lock is
        /// sent to the client, and only a changed result is posted, and not in ReadOnly debug mode.
        /// </summary>
        private void SyncAnlage(RecordKessel d)
        {
            using (var loader = DbConn.OpenDataConnection())
            {
                using (var trans = loader.GetDataTransaction(false))
                {
                    if (trans.LockRecord(d))
                    {
                        hdb.SyncKessel(d);
                        // Hier werden die Daten nur aktualisiert, wenn sie verändert angekommen sind.
                        if (hdb.HdySyncResult != HdbSyncResult.Unchanged)
                        {
                            var writer = new DMStoreKessel(Controller);
                            if (hdb.DebugMode != HdbBase.DebugModeType.ReadOnly)
                                writer.PostKessel(trans, d);
                        }
                    }
                    else
                    {
                        // On a failed lock, the message and status "2" are set on the in-memory
                        // record only; nothing is posted here.
                        d.Hdberrmess = "Datensatz ist gerade in Bearbeitung. --> Bitte in Beldadex speichern!";
                        d.Hdbstatus = "2";
                    }
                }
            }
        }

        /// <summary>
        /// Cooperative: loops check the flag between items, so the item in progress still finishes.
        /// </summary>
        public void StopSync()
        {
            running = false;
        }

        /// <summary>
        /// Connects first, which creates the client if needed, then passes the mode on.
        /// </summary>
        public void SetDebug(HdbBase.DebugModeType debugModeType)
        {
            if (ConnectToHdb(SyncMode))
                hdb.SetDebug(debugModeType);
        }

        #region HDB-Connection
        /// <summary>
        /// Land 3 and 10 share one client class, as do 6 and 0. Any other value, known or not, gets
        /// HdbStmk.
        /// </summary>
        private HdbBase CreateHdbClient(int land)
        {
            if (land == 6)
                return new HdbCsv(hdbStamm);
            else if (land == 1)
                return new HdbNoe(hdbStamm);
            else if (land == 3)
                return new HdbSbg(hdbStamm);
            else if (land == 10)
                return new HdbSbg(hdbStamm);
            else if (land == 0)            // Wenn kein Bundesland angegeben ist, dann ist der Client ein Dateiexport
                return new HdbCsv(hdbStamm);
            else
                return new HdbStmk(hdbStamm);
        }

        /// <summary>
        /// Created lazily by ConnectToHdb, set to null by SetBundesland when the land changes, and
        /// disposed in Dispose.
        /// </summary>
        private HdbBase hdb;
        private int currentLand;
        /// <summary>
        /// Shared cancel flag for LoadKesselToChanges, WriteBack, SyncToHdb and GisCheckAll.
        /// </summary>
        private bool running;
        /// <summary>
        /// Last state pushed by the client; SetGisAdress writes into it.
        /// </summary>
        private HdbSyncState syncState;
        /// <summary>
        /// Null until GetChanges gets a list from the client; the client's list becomes the
        /// module's own list.
        /// </summary>
        private List<HdbChanges> changes;

        /// <summary>
        /// SetBundesland runs first so a land switch drops the old client. A new one is then
        /// created, hooked to plant search and observation, and every call reconnects with the
        /// current access data and mode.
        /// </summary>
        private bool ConnectToHdb(HdbBase.SyncModus syncModus)
        {
            var zugangsdaten = SetBundesland();
            if (hdb == null)
            {
                hdb = CreateHdbClient(zugangsdaten.Land);
                hdb.SearchAnlage += Hdb_SearchAnlage;
                hdb.RegisterObserver(this);
            }
            return hdb.ConnectToWebService(zugangsdaten, syncModus);
        }

        /// <summary>
        /// Called by both the Kessel getter and ConnectToHdb, so the table's DbInfo.Land and
        /// currentLand always follow the Firma's access data.
        /// </summary>
        private Zugangsdaten SetBundesland()
        {
            var zugangsdaten = hdbStamm.GetZugangsdaten(Firma);
            if (currentLand != zugangsdaten.Land)
                hdb = null;
            kessel.Table.DbInfo.Land = zugangsdaten.Land;
            currentLand = zugangsdaten.Land;
            return zugangsdaten;
        }

        /// <summary>
        /// Lets the client look up a local plant by number. Success needs a successful load and at
        /// least one row, and the first row is returned.
        /// </summary>
        private void Hdb_SearchAnlage(object sender, HdbBase.AnlageSearchEventArgs e)
        {
            var anlageList = new RecordList<EFeuerstaette>(DbConn, TableFactory.GetTableFeuerstaette(DevInfo.DbLoader.DbVersion));
            anlageList.Table.SqlCondition = "WHERE AnlNr=@Anlnr";
            anlageList.Table.GetParameterByName("@Anlnr").Value = e.AnlageNr;
            e.Success = anlageList.Load() && anlageList.Any();
            if (e.Success)
            {
                e.Kessel = anlageList[0];
            }
        }

        /// <summary>
        /// Four MessIds go to Controller.HandleAction and end there; any other state, including one
        /// that is not an HdbSyncState (syncState then null), is shown as a status.
        /// </summary>
        public void NotifyStateChange(IPublisher sender)
        {
            var item = sender.GetState();
            syncState = item as HdbSyncState;
            if (SyncState?.MessId == -22)
            {
                Controller.HandleAction(-22, SyncState);
                return;
            }
            if (SyncState?.MessId == 12)
            {
                Controller.HandleAction(12, SyncState);
                return;
            }
            if (SyncState?.MessId == 13)
            {
                Controller.HandleAction(13, SyncState);
                return;
            }
            if (SyncState?.MessId == 15)
            {
                Controller.HandleAction(15, SyncState);
                return;
            }
            InvokeDataChange((int)DataChangeState.Status, item);
        }

        /// <summary>
        /// Applies the user's address choice to the current sync state, which must exist. suspend
        /// discards the GIS address. A null item marks the address check as failed and sets
        /// adresscheckSpecified so that value is sent along. Otherwise the item is taken and
        /// GisChangeAdr becomes 1 or 0.
        /// </summary>
        public void SetGisAdress(IStandortType item, bool suspend, bool changeAdress)
        {
            if (suspend)
            {
                SyncState.GisAdress = null;
                return;
            }
            if (item == null)
            {
                SyncState.GisAdress.adresscheck = false;
                SyncState.GisAdress.adresscheckSpecified = true;
                return;
            }
            SyncState.GisAdress = item;
            SyncState.Kessel.GisChangeAdr = changeAdress ? 1 : 0;
        }

        /// <summary>
        /// Compares the number parsed from DB_VERSION against a fixed threshold of 30002.
        /// </summary>
        public bool CheckDbVersion()
        {
            return dbVersion >= 30002;
        }
        #endregion HDB-Connection

        #region IDisposable Support

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc />
        ~DataModuleHdb()
        {
            Dispose(false);
        }

        /// <summary>
        /// This code added to correctly implement the disposable pattern.
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks>
        /// https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose
        /// </remarks>
        protected virtual void Dispose(bool disposing)
        {
            // The finalizer passes false and touches nothing. With true, the observer is removed
            // before the client is disposed so the client cannot call back during disposal; hdb is
            // then null, so a second call does nothing.
            if (disposing)
            {
                hdb?.RemoveObserver(this);
                hdb?.Dispose();
                hdb = null;
            }
        }
        #endregion
    }
}
