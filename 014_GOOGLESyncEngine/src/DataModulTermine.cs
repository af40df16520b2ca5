/*
 * Reads staff members and their open appointments for a calendar sync, and writes changes that
 * come from Google back into TERMIN. It keeps one GOOGLESYNC row per appointment and pair. Reads
 * go through Fill, and writes go through Execute, which runs a delegate in one transaction and
 * rolls back and rethrows on any exception. Every statement helper checks its result with Check
 * and throws on failure, so one failed statement aborts the whole write. A sync pass reads with
 * GetTermine and GetDeleted, writes Google's changes with Update/Insert/DeleteTermin (state 8),
 * and ends with ApplyUpdated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EventTypes;
using QuaneNo.Records;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;

namespace GOOGLESync.Engine
{
    /// <summary>
    /// Ein Mitarbeiter als Kalender: Kennung (MITARBEITER.BEZEICHNUNG) und Name.
    /// </summary>
    public class RecordMitarbeiterKalender : RecordBase
    {
        public string Kennung { get; set; }
        public string Name { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "KENNUNG":
                    // The Kennung is trimmed, while the name is kept as read. Columns other than
                    // these two go to the base class.
                    Kennung = reader.IsDBNull(index) ? null : reader.GetString(index).Trim();
                    return true;
                case "NAME":
                    Name = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>
    /// The appointments of the staff members for the calendar sync. GOOGLESYNC holds per
    /// appointment (TERMINID) and pair (GOOGLEID = GOOGLECALENDAR.ID) the sync state: no row = new,
    /// 0 = synced, 2 = changed here (set by the TERMIN trigger), 8 = written from Google.
    /// </summary>
    public class DataModulTermine : DataModulBase
    {
        private const short StateSynced = 0;
        private const short StateFromGoogle = 8;

        private List<RecordMitarbeiterKalender> mitarbeiter;

        public DataModulTermine(DbController cont) : base(cont)
        {
        }

        public IEnumerable<RecordMitarbeiterKalender> Mitarbeiter
        {
            get
            {
                // The list is read once and then cached for the life of this module, so staff
                // members added later are not seen. The LEFT JOIN keeps staff members who have no
                // person row.
                if (mitarbeiter == null)
                {
                    var list = new RecordList<RecordMitarbeiterKalender>();
                    Fill(new TableDescription("Mitarbeiter")
                    {
                        SqlSelect = @"SELECT M.BEZEICHNUNG KENNUNG, u_Str2Name(P.TITEL, P.VORNAME, P.NAME1) NAME
                                      FROM MITARBEITER M LEFT JOIN PERSON P ON M.PERSON=P.ID",
                        SqlOrder = "ORDER BY M.BEZEICHNUNG"
                    }, list);
                    mitarbeiter = list.ToList();
                }
                return mitarbeiter;
            }
        }

        /// <summary>
        /// The staff member's open appointments from the given day on, with the pair's sync state
        /// and the party's name and address (the person as sub-record).
        /// </summary>
        public IEnumerable<RecordTerminAdr> GetTermine(int combi, string staff, DateTime? from)
        {
            // GOOGLESYNC is joined only for the pair @Combi, so STATE is null when this pair has
            // no row, meaning the appointment is new. A state of 2 arrives as the text "2". Only
            // appointments without ERLEDIGTID, dated on or after the start day, are read. A null
            // start means today, and .Date drops the time so the whole day counts.
            var td = new TableDescription("TerminAdr")
            {
                SqlSelect = @"SELECT T.ID, T.DATUM, T.OBJEKT, T.MITARBEITER, T.TERMINTYP, T.BEZEICHNUNG, T.TEXT, T.ZEIT,
                                T.VONZEIT, T.BISZEIT, T.PARTEIID, T.PFLICHTTERMIN, CAST(G.STATE AS VARCHAR(2)) STATE,
                                P.TITEL, P.VORNAME, P.NAME1,
                                P.ID PERSONID, A.STRASSE, P.HNR || COALESCE(P.HNRTXT, '') HAUSNR, O.PLZ, O.ORT, u_Str2Name(P.TITEL, P.VORNAME, P.NAME1) TITELNAME
                              FROM TERMIN T
                              LEFT JOIN GOOGLESYNC G ON G.TERMINID=T.ID AND G.GOOGLEID=@Combi
                              LEFT JOIN VW_PARTEIOBJEKTJAHR V ON V.ID=T.PARTEIID
                              LEFT JOIN PERSON P ON P.ID=V.BEWOHNER
                              LEFT JOIN ADRESSE A ON A.ID=P.ADRESSE
                              LEFT JOIN ORT O ON O.ID=A.ORT",
                SqlCondition = "WHERE T.MITARBEITER=@Mitarbeiter AND T.DATUM>=@Von AND T.ERLEDIGTID IS NULL",
                SqlOrder = "ORDER BY T.DATUM",
                Parameters =
                {
                    new SqlParameterData("@Combi", DbType.Int32, (object)combi),
                    new SqlParameterData("@Mitarbeiter", DbType.String, staff),
                    new SqlParameterData("@Von", DbType.DateTime, (from ?? DateTime.Today).Date)
                }
            };
            // The PERSONID column fills each appointment's person sub-record.
            td.AddSubTable(new TableDescription("Person") { RecordType = typeof(RecPerson), FirstFieldName = "PERSONID" });
            var list = new RecordList<RecordTerminAdr>();
            Fill(td, list);
            return list;
        }

        /// <summary>
        /// The pair's synced appointments that are gone here (deleted, or moved to another staff
        /// member).
        /// </summary>
        public IEnumerable<RecordId> GetDeleted(int combi)
        {
            var list = new RecordList<RecordId>();
            // Lists the pair's appointments whose TERMIN row is gone, or whose current staff
            // member has no GOOGLECALENDAR row with this id. For example, if appointment 17 moves
            // from staff A to staff B, A's calendar id no longer matches, so 17 is listed.
            Fill(new TableDescription("GoogleDeleted")
            {
                SqlSelect = @"SELECT G.TERMINID ID FROM GOOGLESYNC G
                              WHERE G.GOOGLEID=@Combi AND NOT EXISTS (SELECT 1 FROM TERMIN T
                                JOIN GOOGLECALENDAR C ON C.MITARBEITER=T.MITARBEITER WHERE T.ID=G.TERMINID AND C.ID=G.GOOGLEID)",
                Parameters = { new SqlParameterData("@Combi", DbType.Int32, (object)combi) }
            }, list);
            return list;
        }

        public void UpdateTermin(GenericEvent item)
        {
            Execute(trans =>
            {
                // item.Id must parse as an int, or a FormatException rolls the transaction back.
                // Command binds every parameter, and this UPDATE uses five of them. SetState runs
                // after the UPDATE, so the pair's row ends at 8 whatever the TERMIN trigger wrote.
                Command(trans, "UPDATE TERMIN SET DATUM=@Datum, ZEIT=@Zeit, BEZEICHNUNG=@Bezeichnung, TEXT=@Text WHERE ID=@Id", item, int.Parse(item.Id));
                SetState(trans, int.Parse(item.Id), item.CombiId, StateFromGoogle);
            });
        }

        /// <summary>
        /// A new appointment of the event's staff member; item.Id becomes its id.
        /// </summary>
        public void InsertTermin(GenericEvent item)
        {
            Execute(trans =>
            {
                // The new id is taken inside the same transaction, so a rollback also drops the
                // insert that uses it.
                int id = DevInfo.DbLoader.GetNextId(trans);
                Command(trans, @"INSERT INTO TERMIN (ID, DATUM, ZEIT, BEZEICHNUNG, TEXT, OBJEKT, MITARBEITER, JAHR, MONAT)
                                 VALUES (@Id, @Datum, @Zeit, @Bezeichnung, @Text, @Objekt, @Mitarbeiter, @Jahr, @Monat)", item, id);
                SetState(trans, id, item.CombiId, StateFromGoogle);
                // item.Id changes only after both statements have succeeded. On failure it keeps
                // its old value.
                item.Id = id.ToString();
            });
        }

        public void DeleteTermin(GenericEvent item)
        {
            Execute(trans =>
            {
                // The TERMIN row is deleted first and then the pair's state row, both in one
                // transaction.
                var cmd = new SqlCommand("DELETE FROM TERMIN WHERE ID=@Id");
                cmd.Parameters.Add(new SqlParameterData("@Id", DbType.Int32, (object)int.Parse(item.Id)));
                Check(trans, trans.ExecuteCommand(cmd));
                DeleteState(trans, item);
            });
        }

        /// <summary>
        /// After a sync: the written appointments count as synced, the deleted ones lose their row.
        /// </summary>
        public void ApplyUpdated(IEnumerable<GenericEvent> items)
        {
            Execute(trans =>
            {
                // ToList takes a snapshot before any writes. Items in state None are skipped,
                // Deleted items lose their row, and every other state is set to 0. All these rows
                // are written in one transaction, so one failure undoes them all.
                foreach (var item in items.Where(i => i.State != EventStates.None).ToList())
                {
                    if (item.State == EventStates.Deleted)
                        DeleteState(trans, item);
                    else
                        SetState(trans, int.Parse(item.Id), item.CombiId, StateSynced);
                }
            });
        }

        private static void DeleteState(IDataTransaction trans, GenericEvent item)
        {
            var cmd = new SqlCommand("DELETE FROM GOOGLESYNC WHERE TERMINID=@Id AND GOOGLEID=@Combi");
            cmd.Parameters.Add(new SqlParameterData("@Id", DbType.Int32, (object)int.Parse(item.Id)));
            cmd.Parameters.Add(new SqlParameterData("@Combi", DbType.Int32, (object)int.Parse(item.CombiId)));
            Check(trans, trans.ExecuteCommand(cmd));
        }

        private static void SetState(IDataTransaction trans, int id, string combi, short state)
        {
            // MATCHING (TERMINID, GOOGLEID) keeps at most one state row per appointment and pair:
            // an existing row is updated, and otherwise one is inserted. CombiId must parse as an
            // int.
            var cmd = new SqlCommand("UPDATE OR INSERT INTO GOOGLESYNC (TERMINID, GOOGLEID, STATE) VALUES (@Id, @Combi, @State) MATCHING (TERMINID, GOOGLEID)");
            cmd.Parameters.Add(new SqlParameterData("@Id", DbType.Int32, (object)id));
            cmd.Parameters.Add(new SqlParameterData("@Combi", DbType.Int32, (object)int.Parse(combi)));
            cmd.Parameters.Add(new SqlParameterData("@State", DbType.Int16, (object)state));
            Check(trans, trans.ExecuteCommand(cmd));
        }

        private static void Command(IDataTransaction trans, string sql, GenericEvent item, int id)
        {
            var cmd = new SqlCommand(sql);
            cmd.Parameters.Add(new SqlParameterData("@Id", DbType.Int32, (object)id));
            // DATUM takes StartTime including its time of day. JAHR and MONAT take the start's
            // year and month as Int16.
            cmd.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime, item.StartTime));
            cmd.Parameters.Add(new SqlParameterData("@Zeit", DbType.Int16, (object)item.Zeit));
            cmd.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String, item.Bezeichnung));
            cmd.Parameters.Add(new SqlParameterData("@Text", DbType.String, item.Contents));
            cmd.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, item.Objekt));
            cmd.Parameters.Add(new SqlParameterData("@Mitarbeiter", DbType.String, item.Mitarbeiter));
            cmd.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16, (object)(short)item.StartTime.Year));
            cmd.Parameters.Add(new SqlParameterData("@Monat", DbType.Int16, (object)(short)item.StartTime.Month));
            Check(trans, trans.ExecuteCommand(cmd));
        }

        private static void Check(IDataTransaction trans, bool ok)
        {
            // The transaction's own exception is thrown when it has one. Otherwise a general error
            // is thrown.
            if (!ok)
                throw trans.LastException ?? new InvalidOperationException("Datenbankfehler");
        }

        private void Fill(TableDescription td, RecordList list)
        {
            // The connection and the transaction are disposed after the fill. A failed fill throws
            // through Check instead of returning a partial list.
            using (IDataConnection connection = DbConn.OpenDataConnection())
            using (IDataTransaction trans = connection.GetDataTransaction(true))
            {
                Check(trans, trans.Fill(td, list));
            }
        }

        /// <summary>
        /// Runs the writes in one transaction; a failure rolls it back and is thrown.
        /// </summary>
        private void Execute(Action<IDataTransaction> action)
        {
            using (IDataConnection connection = DbConn.OpenDataConnection())
            using (IDataTransaction trans = connection.GetDataTransaction(false))
            {
                try
                {
                    action(trans);
                }
                catch
                {
                    // The rollback runs before the exception is rethrown, and throw; keeps the
                    // original stack trace.
                    trans.Rollback();
                    throw;
                }
            }
        }
    }
}
