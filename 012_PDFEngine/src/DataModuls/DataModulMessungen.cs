/*
 * Supplies measurement data to the script engine. It swaps its FEUERSTAETTE record set for one
 * whose external-object requests are answered here. It also loads the fuel, boiler-template and
 * employee-device tables from the database, each the first time it is read. Fuel coefficients are
 * set for a firing site on request, and the request is then passed on to GetExternalObject
 * subscribers. A MessFunctionHandler created with this module is added to the script handlers and
 * calls back into Messung and GetDefaultRec.
 */
namespace PDF.Engine.DataModuls
{
    using FunctionHandler;
    using PDF.Engine.RecordSets;
    using PDF.Parser.Interfaces;
    using PDF.Records.EntityEnhanced;
    using PDFEngine.DataModuls;
    using ScriptEngine;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WNClassLibrary;
    using WNClassLibrary.Extentions;
    using ValreVio;
    using QuaneNo.Records.Anlage;
    using QuaneNo.Records.Anlage.CalcHandler;
    using QuaneNo.Records.Anlage.EntityEnhanced;
    using QuaneNo.Records.Anlage.MessungHandler;
    using QuaneNo.Records.Anlage.TableEnhanced;
    using WNRecords;
    using MeldaVex.DBConnection;
    using MeldaVex.DBLoader;

    public class DataModulMessungen : ParserDataObjekt, IDataModulMessungen, IDataModul
    {
        /// <summary>
        /// Creates the data module
        /// </summary>
        /// <param name="ctrl">The Controller</param>
        public DataModulMessungen(DbController ctrl) : base(ctrl)
        {
            messFunctionHandler = new MessFunctionHandler(this);
            // The FEUERSTAETTE set is replaced at its old index, so the order of RecordSets stays
            // the same. The new set routes external-object requests to DoOnGetExternalObject.
            var index = RecordSets.IndexOf(TableNameToRecordSet("FEUERSTAETTE"));
            RecordSets.RemoveAt( index );
            RecordSets.Insert(index, new RsFeuerstaette(Controller, this, PrepareLoad, DoOnGetExternalObject, "FEUERSTAETTE"));
        }

        /// <summary>
        /// The Object that should be loaded
        /// </summary>
        public event GetObjectEventHandler GetExternalObject;

        #region Fremde Tabellen

        /// <summary>
        /// The first read loads the fuel table and also builds koeffizienten from it, so the
        /// coefficient loader exists only after this property has been read once.
        /// </summary>
        public RecordList<EBrennstoff> Brennstoffe => brennstoffe ?? ( brennstoffe = LoadBrennstoffe( ) );

        public RecordList<PMessgeraet> Messgeraete => (RecordList<PMessgeraet>) GetTable("MESSGERAET");

        /// <summary>
        /// Messung
        /// </summary>
        public RecordMessung Messung { get; set; }

        public DatenMessungen DatenMessungen { get; set; }

        #endregion

        #region Abfragen

        public List<RecordMessgeraet> GetMessgeraetNachId(int id) =>
            new List<RecordMessgeraet>(Messgeraete.Where(p => p.Id == id));

        public List<int> GetMessgeraetSchnittstelle(int? chosen)
        {
            // The module is registered as the provider's used data module before the null check,
            // so this happens even when no device is chosen.
            Controller.DataProvider.UsedDataModul = this;

            if ( chosen == null )
            {
                return null;
            }

            // Devices with an empty name are skipped. A null choice or no match returns null
            // instead of a list.
            var mess = Messgeraete.FirstOrDefault(p => p.Id == chosen && !string.IsNullOrEmpty(p.Name));

            return ( mess == null ) ? null : DatenMessungen.GetSuitableMessDevice(mess.Name);
        }

        public string GetDeviceConstants(int? messgeraetId)
        {
            // Returns null when no device has this id and a non-empty name; otherwise returns the
            // device's Konstanten text.
            var mess = Messgeraete.FirstOrDefault(p => p.Id == messgeraetId && !string.IsNullOrEmpty(p.Name));

            return mess?.Konstanten;
        }

        #endregion

        #region Enhanced Kesseltabelle (für Brennstoffkoeffizienten)

        private void DoOnGetExternalObject(object sender, GetObjectEventArgs e)
        {
            // Only firing sites with a fuel type are handled; anything else returns without
            // notifying GetExternalObject subscribers.
            if ( !( sender is EFeuerstaette s && s.Brennstofftyp != null ) )
            {
                return;
            }

            // Reading Brennstoffe here loads the fuel table and creates koeffizienten, which would
            // otherwise still be null on the next line. The name match is case-sensitive.
            if ( e.Name.Equals("Koeffizienten") && Brennstoffe != null )
            {
                e.Value = koeffizienten.GetKoeffizienten(s.Brennstofftyp.Trim( ));
            }

            // Subscribers are raised for every request that passed the check, after the
            // coefficients were set, so they see e.Value and can replace it.
            InvokeGetExternalObject(sender, e);
        }

        public override void AddFunctionHandler(List<IScriptFunctionHandler> handlers)
        {
            base.AddFunctionHandler(handlers);
            // The check keeps repeated calls with the same list from adding the handler twice.
            if ( !handlers.Contains(messFunctionHandler) )
            {
                handlers.Add(messFunctionHandler);
            }
        }

        protected void InvokeGetExternalObject(object sender, GetObjectEventArgs e)
        {
            GetExternalObject?.Invoke(sender, e);
        }

        private RecordList<EBrennstoff> LoadBrennstoffe()
        {
            brennstoffe = new RecordList<EBrennstoff>(DbConn, TableFactoryAnlage.GetTableBrennstoffe(DevInfo.DbLoader.DbVersion));
            brennstoffe.Load();
            koeffizienten = new BrennstoffKoeffizientenLoader(brennstoffe);

            return brennstoffe;
        }

        #endregion

        #region Enhanced Kesseltabelle (für Vorlagen)

        private RecordList<RecordKessel> Vorlagen => vorlagen ?? ( vorlagen = LoadVorlagen( ) );


        private RecordList<RecordKessel> LoadVorlagen()
        {
            vorlagen = new RecordList<RecordKessel>(DbConn, TableFactoryAnlage.GetTableVorlagen(DevInfo.DbLoader.DbVersion));
            vorlagen.Load();

            return vorlagen;
        }

        #endregion

        #region Enhanced Messgeräte Mitarbeiter

        private RecordList<RecMitarbeiterMessgeraet> MitarbeiterPruefer =>
            mitarbeiterPruefer ?? ( mitarbeiterPruefer = LoadMitarbeiterPruefer( ) );


        private RecordList<RecMitarbeiterMessgeraet> LoadMitarbeiterPruefer()
        {
            mitarbeiterPruefer = new RecordList<RecMitarbeiterMessgeraet>(DbConn, TableFactoryAnlage.GetTableMessgeraetFuerMitarbeiter(DevInfo.DbLoader.DbVersion));
            mitarbeiterPruefer.Load();

            return mitarbeiterPruefer;
        }

        #endregion

        #region isRecord

        public IRecBase GetDefaultRec(string tableName, object auswahl)
        {
            // Table names are compared ignoring case in the current culture. For Messung, the
            // template whose Brennstoffart equals the selection gives its first measurement, or
            // null if it has none. Without a matching template the checks below run and end in
            // null.
            if (nameof(Messung).Equals(tableName, StringComparison.CurrentCultureIgnoreCase))
            {
                var rk = Vorlagen.FirstOrDefault(p => p.Brennstoffart.Equals(auswahl));

                if (rk != null)
                {
                    return rk.Messungen.Count <= 0 ? null : rk.Messungen[0];
                }
            }

            if ("Feuerstaette".Equals(tableName, StringComparison.CurrentCultureIgnoreCase))
            {
                // Returns the boiler template itself, found by the same fuel match as above.
                return Vorlagen.FirstOrDefault(p => p.Brennstoffart.Equals(auswahl));
            }
            else if (nameof(MitarbeiterPruefer).Equals(tableName, StringComparison.CurrentCultureIgnoreCase))
            {
                // Employee-device records are matched on Bezeichnung with Equals, so the selection
                // must have the same type and value.
                return MitarbeiterPruefer.FirstOrDefault(p => p.Bezeichnung.Equals(auswahl));
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Set only by LoadBrennstoffe.
        /// </summary>
        private QuaneNo.Records.Anlage.CalcHandler.BrennstoffKoeffizientenLoader koeffizienten;

        private RecordList<RecMitarbeiterMessgeraet> mitarbeiterPruefer;

        private RecordList<RecordKessel> vorlagen;

        private RecordList<EBrennstoff> brennstoffe;

        private readonly MessFunctionHandler messFunctionHandler;
    }
}
