/*
 * Loads shared reference data once, at construction: measuring devices, fuel coefficients and
 * per-firm access data for the register. Firms are read in Bezeichnung order, and each one's
 * login, password, company number, title name and address is stored under its Bezeichnung. Lookups
 * then work on these in-memory lists, and the debug folder is resolved lazily on first use and
 * cached after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WNClassLibrary.DataBuffer;
using WNClassLibrary.Logging;
using MeldaVex.DatenUebernahme;
using WNClassLibrary;
using WNInterfaces;
using WNRecords;
using WNRecordsAnlage;
using ValreVio;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Records;
using QuaneNo.Records.TablesEnhanced;
using MeldaVex.Log;
using WNGZip;

namespace HDB.Engine
{
    public class DataModulHdbStamm : DataModulBase, IHdbStamm
    {
        /// <summary>
        /// Keyed by the firm's Bezeichnung, so two firms with the same key cannot both be stored.
        /// </summary>
        private readonly Dictionary<short, Zugangsdaten> listezugangsdaten = new Dictionary<short, Zugangsdaten>();
        private string debugPath;
		public string Version { get; set; }
		private readonly QuaneNo.Records.Anlage.CalcHandler.BrennstoffKoeffizientenLoader koeffizienten;
		/// <summary>
		/// ToList returns a new copy of the keys, so callers cannot change the dictionary through
		/// it.
		/// </summary>
		public List<short> GetFirmenliste { get { return listezugangsdaten.Keys.ToList(); } }

        public DataModulHdbStamm(DbController cont) : base(cont)
        {
            Messgeraete = new RecordList<EMessgeraet>(DbConn, TableFactory.GetTableMessgeraetFix());
            Messgeraete.Load();
            var brennstoffe = new RecordList<EBrennstoff>(DbConn, TableFactory.GetTableBrennstoffFix());
            brennstoffe.Load();
            koeffizienten = new QuaneNo.Records.Anlage.CalcHandler.BrennstoffKoeffizientenLoader(brennstoffe);
            try
            {
                TableDescription tableFirma = TableFactoryBeldadex.GetTableFirma();
                tableFirma.SqlOrder = "ORDER BY Bezeichnung";
                RecordList<RecordFirma> Firmen = new RecordList<RecordFirma>(DbConn, tableFirma);
                Firmen.Load();
                foreach (RecordFirma fa in Firmen)
                {
                    // Add throws on a duplicate key, which is handled by the catch below.
                    listezugangsdaten.Add(fa.Bezeichnung, new Zugangsdaten(DevInfo.DbLoader.DbVersion.Land, fa.Hdbuser, fa.Hdbpasswort, fa.Betriebnr, fa.Titelname, fa.Anschrift));
                }
            }
            catch (Exception)
            {
                // Any failure while loading firms leaves the access data completely empty rather
                // than half filled.
                listezugangsdaten.Clear();
            }
        }


		public Zugangsdaten GetZugangsdaten(short firma)
        {
            // An unknown firm raises KeyNotFoundException, which is also what happens after the
            // catch above has cleared the list.
            return listezugangsdaten[firma];
        }


		public string DebugPath
        {
            get
            {
                // Uses the ERR folder under the configured data path and creates it if needed; if
                // any step throws, it falls back to a fixed temporary folder, which is not
                // created.
                string LoadDebugPath()
                {
                    try
                    {
                        debugPath = System.IO.Path.Combine(((IConfiguration) Controller.DevInfo.Config).DataPath, "ERR");
                        if (!System.IO.Directory.Exists(debugPath))
                        {
                            System.IO.Directory.CreateDirectory(debugPath);
                        }
                    }
                    catch
                    {
                        debugPath = @"C:\Temp";
                    }
                    return debugPath;
                }

                // Once a path has been set, later reads return the cached value without touching
                // the file system.
                return debugPath ?? LoadDebugPath();
            }
        }




        /// <summary>
        /// A null id or an id with no matching device both give null; the search is linear over the
        /// list loaded at construction.
        /// </summary>
        public string GetMessgeraetNr(int? messgeraetId)
        {
            if (messgeraetId == null)
            {
                return null;
            }
            var messgeraet = Messgeraete.FirstOrDefault(p => p.Id == messgeraetId);
            // Nr may itself be null, in which case the result is null rather than an empty string.
            return messgeraet?.Nr?.ToString();
        }

        public string GetMessgeraetName(int? messgeraetId)
        {
            if (messgeraetId == null)
            {
                return null;
            }
            var messgeraet = Messgeraete.FirstOrDefault(p => p.Id == messgeraetId);
            return messgeraet?.Name;
        }

        public string GetMessgeraetZweck(int? messgeraetId)
        {
            if (messgeraetId == null)
            {
                return null;
            }
            var messgeraet = Messgeraete.FirstOrDefault(p => p.Id == messgeraetId);
            return messgeraet?.Zweck;
        }

        public RecordList<EMessgeraet> Messgeraete { get; }

        public QuaneNo.Records.Anlage.CalcHandler.BrennstoffKoeffizienten GetBrennstoffKoeffizenten(string brennstoffkennung)
        {
            // Passes the lookup to the loader built from the fuel list at construction; what it
            // does with an unknown code depends on that loader.
            return koeffizienten.GetKoeffizienten(brennstoffkennung);
        }
    }
}
