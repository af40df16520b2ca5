using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WNClassLibrary;
using WNClassLibrary.Debug;
using WNClassLibrary.Extensions;
using MeldaVex.DBConnection;
using MeldaVex.DbLoader;
using QuaneNo.Records.EntityEnhanced;
using ValreVio;
using MeldaVex.DBLoader;
using MeldaVex.Interface;

namespace JALVORO.Engine.SQLCommFolder
{
    /// <summary>
    /// Liste verschiedene Helfer für den SQLLoader in seiblen Bereichen auf.
    /// </summary>
    static class SQLHelperFKSolver
    {
        /// <summary>
        /// Gibt zurück,welche Felder substituiert werden dürfen. 
        /// Beispiel: "FEUERSTAETTE"."WCCONSTR_LS4" = 'IFGYTRSOKMOPX'
        /// Siegibt "WCCONSTR_LS4" und das entsprechende Feld zurück.
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public static IList<DataPair> GetFieldSubstitutions(RecordChange record)
        {
            //nur im Idle wert
            if (string.IsNullOrEmpty(record.ErrorMess)) return null;

            //Wir schimpfen des Mobilspeicher voll und schreibe sonst 100 Fehlerlogs voll.
            if (record.Cnt < 5) return null;

            //Das sind kontruierte Datensätze, die der Sync schmunzelnd schlucken soll.
            if (!record.ErrorMess.Contains("FOREIGN KEY")) return null;

            // Takes the first parenthesised part of the message, e.g. from
            // ("FEUERSTAETTE"."WCCONSTR_LS4" = 'X') the name becomes FEUERSTAETTE.WCCONSTR_LS4
            // after quotes are removed.
            string[] fields = record.ErrorMess.SplitParts('(', ')');
            if (fields.Length > 1)
            {
                // Needs at least one "=" in that part, otherwise no substitution is returned.
                string[] substFields = fields[1].Split('=');
                if (substFields.Length > 1)
                {
                    // "[REMOVE]" is a marker value, not data, telling the caller to clear that
                    // field.
                    DataPair pair = new DataPair()
                    {
                        Name = substFields[0].Replace("\"", "")?.Trim(),
                        Value = "[REMOVE]"
                    };
                    return new List<DataPair>() { pair };
                }
            }
            return null;
        }
        /// <summary>
        /// Erkennt einen Update-Fehler der von einem PRIMARY oder UNIQUE KEY handelt.
        /// Da ich den eigentlichen Fehler schon als FK-Klopper in Anspruch nehme - weil, 
        /// 
        /// </summary>
        /// <param name="record"></param>
        /// <param name="updState"></param>
        /// <returns></returns>
        public static RecordBase.UpdateStates CheckPrimaryViolation(RecordChange record, RecordBase.UpdateStates updState)
        {
            //nur im Idle wert
            if (string.IsNullOrEmpty(record.ErrorMess)) return updState;

            //Wir schimpfen des Mobilspeicher voll und schreibe sonst 100 Fehlerlogs voll.
            if (record.Cnt < 5) return updState;

            // Only after at least five failed attempts is a key violation reported as
            // DuplPrimaryKeyUpdate; earlier attempts keep the passed state.
            if(record.ErrorMess.Contains( "PRIMARY or UNIQUE KEY", StringComparison.InvariantCultureIgnoreCase)) return RecordBase.UpdateStates.DuplPrimaryKeyUpdate;
            return updState;
        }

        /// <summary>
        /// Aufgrund des stagnierens in dem Fehlerprozess muss der Fehlerprozess
        /// gedanklich leicht modifiziert werden. Entscheid mit dem besten Fortschritt ist zumindest mal, wenn manm die insert-statements
        /// auf update-statments umbiegt und dabei Matchingfelder verwendet. 
        /// Die Matchingfelder müssen in die Where-Klausel gehobelt werden. Das wird hier gemacht.
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="tableName"></param>
        public static void DefineMatchingColums(StringBuilder sb, string tableName)
        {
            // Table names must be uppercase to match. Unlisted tables get no MATCHING clause, and
            // UPDATE OR INSERT then falls back to the primary key.
            switch (tableName)
            {
                case "ANGEBOT":
                case "BEFUND":
                case "MANGEL":
                case "PARTEI":
                case "TERMIN":
                case "DOKUMENT":
                case "EMISSION":
                case "AUFGABEN":
                case "FEUERSTAETTE":
                case "PLANLEISTUNG":
                case "LEISTUNGSABRECHNUNG":
                case "OBJEKTABRECHNUNG":
                case "RAUCHFANG":
                case "TERMINERLEDIGT":
                case "MOBILECHANGES":
                    // ID alone is not taken as unique across devices here; OBJEKT is added to the
                    // match.
                    sb.AppendLine(" MATCHING (ID, OBJEKT)");
                    break;
                case "KEHRBUCH":
                    sb.AppendLine(" MATCHING (KBID, PLANLEISTUNG)");
                    break;
                case "BUCHUNG":
                case "MAHNUNG":
                case "RECHNUNG":
                    sb.AppendLine(" MATCHING (ID, KUNDE)");
                    break;
                case "POOLOBJEKT":
                    sb.AppendLine(" MATCHING (POOLID, OBJEKT)");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Wandelt alle INSERT-Commands in UPDATE OR INSERT-Commands mit Matchingfeldern um.
        /// </summary>
        /// <param name="cmdr"></param>
        /// <returns></returns>
        public static bool ConvertToUpdateOrInsert(SQLCommanderBase cmdr)
        {
            bool result = false;
            for (int i = 0; i < cmdr.SqlCommands.Count; i++)
            {
                SqlCommand sql   = cmdr.SqlCommands[i];
                // The prefix test ignores case but the Replace and Between below are
                // case-sensitive, so "insert into" is detected but not rewritten.
                if (sql.Sql.StartsWith("INSERT", StringComparison.InvariantCultureIgnoreCase)) //(x is INSERT)
                {
                    StringBuilder insOrUpd = new StringBuilder(sql.Sql);
                    // The table name is the text between "INSERT INTO " and the next space; a "("
                    // directly after the name would be kept in it.
                    string tableName = sql.Sql.Between("INSERT INTO ", " ")?.Trim();
                    insOrUpd.Replace("INSERT INTO ", "UPDATE OR INSERT INTO ");
                    // A trailing semicolon is dropped so MATCHING can be appended after the
                    // statement.
                    if (insOrUpd.ToString().EndsWith(";"))
                    {
                        int charToRemove = insOrUpd.ToString().LastIndexOf(";");
                        insOrUpd.Remove(charToRemove, 1);
                    }

                    DefineMatchingColums(insOrUpd, tableName);

                    // The command is changed in place; the return only reports whether any command
                    // was rewritten.
                    sql.ChangeSql(insOrUpd.ToString());
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Wenn man Foreign-Keys in der Datenbank hat(die beim Mobilen Gerät nicht vorhanden sind), muss man sicherstellen dass die bei INSERTS und UPDATES 
        /// nicht genutzt werden. Wenn der Sql einen Error rausschmeisst der von diesem Umstand herrührt, diese einfach auf den Wert null setzten. Das bedeutet
        /// meistens einen gelöschten Termin in einer bestimmten Tabelle oder eine Rechnungszeile ohne Rechnung (mobile, oder andersrum). 
        /// </summary>
        public static bool RecheckForeignKey(SQLCommanderBase cmdr, RecordChange record)
        {
            //Alle Commands abrbeiten, die diesen Error verursacht haben.
            foreach (var item in cmdr.SqlCommands.Where(p => p.CausedError == true))
            {
                // Only the WCCONSTR_LS4 constraint is handled, by nulling @TERMINID; the method
                // returns after the first erroring command even if it has no such parameter.
                if (record.ErrorMess.Contains("WCCONSTR_LS4"))
                {
                    // The name comparison uses the current culture and ignores case.
                    var terminId = item.Parameters.FirstOrDefault(q => q.Name.Equals("@TERMINID", StringComparison.CurrentCultureIgnoreCase));
                    if (terminId != null)
                        terminId.Value = null;
                    return true;
                }
            }
            return false;
        }
    }
}
