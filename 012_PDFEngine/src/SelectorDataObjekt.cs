/*
 * Runs the queries of the selection grids. Every query goes through the private Load<T>, which
 * builds a TableDescription named after the record type, sets the select, the order and the named
 * parameter values, then loads a RecordList on the module's connection. Search texts become
 * upper-case LIKE prefixes through Like, and party ids become integers or DBNull through ToInt.
 * FilterTable works in memory on rows that are already loaded and narrows them by a template's
 * filters. The FromAll variants for fireplaces and completed appointments just pass on to the
 * object variants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Records.EntityEnhanced;
using QuaneNo.Records;
using WNClassLibrary;

namespace PDF.Engine.DataModuls
{
    /// <summary>
    /// The queries of FillPDF's selection grids: the objects of the year and, for an object or a
    /// party, its parties, fireplaces, chimneys, completed appointments and services.
    /// </summary>
    public class SelectorDataObjekt : DataModulBase, IDataModul
    {
        public SelectorDataObjekt(DbController ctrl) : base(ctrl) { }

        /// <summary>Objects of the year whose number, name and street begin with the given texts (empty = any).</summary>
        public IRecordList LoadJahresobjekte(string nummer, string name, string strasse)
        {
            // The year is today's calendar year. Like turns " ab1 " into "AB1%", and null or empty
            // into "%", which matches anything. COALESCE is needed because NULL LIKE '%' is not
            // true, so objects without a name or street would otherwise drop out.
            return Load<DGObjekt>("SELECT NUMMER, ID, NAME1, VORNAME, STRASSE, HNR, PLZ, ORT FROM JAHRESOBJEKTE " +
                                  "WHERE JAHR=@Jahr AND UPPER(NUMMER) LIKE @Nummer AND UPPER(COALESCE(NAME1,'')) LIKE @Name AND UPPER(COALESCE(STRASSE,'')) LIKE @Strasse",
                                  "ORDER BY NUMMER", ("@Jahr", DateTime.Today.Year),
                                  ("@Nummer", Like(nummer)), ("@Name", Like(name)), ("@Strasse", Like(strasse)));
        }

        public IRecordList LoadParteien(string nummer)
        {
            // PARTEIID is returned as ID, so the grid's record id is the party's id. The object is
            // matched exactly by its number, not by prefix.
            return Load<DGPartei>("SELECT PARTEIID AS ID, OBJEKT, LFDNR, STIEGE, GESCHOSS, WGSNR, NAME, VORNAME FROM VW_PARTEI WHERE OBJEKT=@Objekt", "ORDER BY LFDNR", ("@Objekt", nummer));
        }

        public IRecordList LoadFeuerstaettenFromAll(string objektnummer) => LoadFeuerstaettenFromObjekt(objektnummer);

        public IRecordList LoadFeuerstaettenFromObjekt(string nummer)
        {
            return Load<DGFeuerstaette>("SELECT * FROM FEUERSTAETTE WHERE OBJEKT=@Objekt", "ORDER BY ID", ("@Objekt", nummer));
        }

        public IRecordList LoadFeuerstaettenFromPartei(string parteiId)
        {
            // A party id that is not a number becomes DBNull. PARTEIID=NULL is never true, so the
            // result is then empty rather than an error.
            return Load<DGFeuerstaette>("SELECT * FROM FEUERSTAETTE WHERE PARTEIID=@Partei", "ORDER BY ID", ("@Partei", ToInt(parteiId)));
        }

        public IRecordList LoadRauchfaengeFromAll(string objektnummer)
        {
            return Load<DGRauchfang>("SELECT * FROM RAUCHFANG WHERE OBJEKT=@Objekt", "ORDER BY ID", ("@Objekt", objektnummer));
        }

        public IRecordList LoadTerminErledigtFromAll(string objektId) => LoadTerminErledigtFromObjekt(objektId);

        public IRecordList LoadTerminErledigtFromObjekt(string objekt)
        {
            return Load<DGTerminErledigt>("SELECT * FROM TERMINERLEDIGT WHERE OBJEKT=@Objekt", "ORDER BY ID", ("@Objekt", objekt));
        }

        public IRecordList LoadTerminErledigtFromPartei(string parteiId)
        {
            // The party only picks its object here. The result is every completed appointment of
            // that party's object, and a party id that is not a number gives an empty list.
            return Load<DGTerminErledigt>("SELECT T.* FROM TERMINERLEDIGT T JOIN PARTEI P ON P.OBJEKT=T.OBJEKT WHERE P.ID=@Partei", "ORDER BY T.ID", ("@Partei", ToInt(parteiId)));
        }

        public IRecordList LoadLeistungenFromAll(string objektnummer, string file)
        {
            // KBID is selected as ID ahead of all view columns, so the records are keyed and
            // ordered by KBID.
            return Load<DGLeistung>("SELECT KBID AS ID, L.* FROM VW_LEISTUNG L WHERE OBJEKT=@Objekt", "ORDER BY KBID", ("@Objekt", objektnummer));
        }

        /// <summary>
        /// The rows a template is for: each /FILTER entry "COLUMN=value" or "TABLE.COLUMN=value" of
        /// the template keeps the rows of the table whose column holds the value; rows of a table
        /// without such an entry all stay.
        /// </summary>
        public List<IRecBase> FilterTable(List<IRecBase> beforeList, string tablename, RecordBefundVorlage vorlage)
        {
            // A null list comes back as null. A template without filters returns the same list
            // instance, not a copy.
            if (beforeList == null || vorlage?.Filters == null) return beforeList;
            IEnumerable<IRecBase> rows = beforeList;
            foreach (var filter in vorlage.Filters)
            {
                var key = filter.Key.Trim();
                var dot = key.IndexOf('.');
                // For the table "FEUERSTAETTE", a key "feuerstaette.TYP" becomes "TYP", while
                // "RAUCHFANG.TYP" is skipped. A key that begins with a dot (dot 0) is used whole.
                if (dot > 0)
                {
                    if (!key.Substring(0, dot).Equals(tablename, StringComparison.OrdinalIgnoreCase)) continue;
                    key = key.Substring(dot + 1);
                }
                // A row stays if it is not a RecordBase, lacks the column, or holds the trimmed
                // value regardless of case. So "TYP= Gas " keeps a row holding "gas" and drops one
                // holding null. Filters stack as AND, and each Where keeps its own key and filter
                // until ToList runs them.
                rows = rows.Where(r => !(r is RecordBase rb) || !rb.HasValue(key) ||
                                       string.Equals(rb.GetValue(key)?.ToString()?.Trim(), filter.Value.Trim(), StringComparison.OrdinalIgnoreCase));
            }
            return rows.ToList();
        }

        private RecordList<T> Load<T>(string sql, string order, params (string name, object value)[] parameters) where T : RecordBase, new()
        {
            var td = new TableDescription(typeof(T).Name) { SqlSelect = sql, SqlOrder = order, RecordType = typeof(T) };
            // A null value is sent as DBNull.Value so the parameter is set to SQL NULL.
            foreach (var p in parameters) td.GetParameterByName(p.name).Value = p.value ?? DBNull.Value;
            var list = new RecordList<T>(DbConn, td);
            list.Load();
            return list;
        }

        private static string Like(string text) => (text ?? "").Trim().ToUpper() + "%";

        private static object ToInt(string text) => int.TryParse(text, out var i) ? (object)i : DBNull.Value;
    }
}
