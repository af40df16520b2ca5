/*
 * Turns one JSON record change for a completed appointment into a batch of parameterized SQL
 * commands. The static factory builds the instance and calls Initialize, which deserializes the
 * record data as the given type T, appends commands to SqlCommands and then sets applyState from
 * the outcome. The appointment row always goes to TERMINERLEDIGT. Depending on Termintyp, the
 * remaining commands are either one stored-procedure call per Leistung entry or rows for AUFGABEN
 * and MANGEL. In both cases AUFTRAG and ARBEIT commands follow. Every command built here sets
 * OmitCommandQueue.
 */
using System;
using System.Text;
using Newtonsoft.Json;

using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MHSingleton;
using WNClassLibrary;
using JALVORO.Engine.BusinessLogic;
using WNClassLibrary.WNTools;
using JALVORO.Engine.SQLCommFolder;
using QuaneNo.Records.DataRecords;

namespace JALVORO.Engine
{
    class SQLCommanderJsonKehrungen : SQLCommanderBase
    {
        private short mobOpt;

        protected SQLCommanderJsonKehrungen( RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema )
            : base( record, devInfo )
        {
            mobOpt = mobileOptions;
            // Clearing after the base constructor ensures the list holds only the commands that
            // CreateSqlCommands appends later.
            SqlCommands.Clear();            
        }

        /// <summary>
        /// The constructor is protected and cannot take the generic type, so this method supplies T
        /// to Initialize and hands out an instance whose commands and apply state are already set.
        /// </summary>
        public static SQLCommanderJsonKehrungen NewInstance<T>(
            RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema ) where T : DataTerminErledigt
        {
            var scmd = new SQLCommanderJsonKehrungen( record, devInfo, mobileOptions, dbSchema );
            scmd.Initialize<T>( record );
            return scmd;
        }

        protected void Initialize<T>( RecordChange record ) where T : DataTerminErledigt
        {
            // On success the state comes from CheckApplyState. If deserialization yields null or
            // any exception is caught, the state is ContinueAndDelete. Commands appended before a
            // failure are not removed from SqlCommands.
            applyState = CreateSqlCommands<T>( record.Data )               
                ? CheckApplyState( record )
                : ApplyMode.ContinueAndDelete;
        }

        private bool CreateSqlCommands<T>( string recordData ) where T : DataTerminErledigt
        {
            try
            {
                // The JSON is read as the concrete T. Properties that only a subclass carries,
                // such as DataLeistungen, DataAufgaben or DataMaengel, are filled only if T is
                // that subclass. Otherwise the as casts below give null.
                var terminErledigt = JsonConvert.DeserializeObject<T>( recordData );
                // A JSON literal null deserializes to null and leads to a false result without an
                // error log entry.
                if (terminErledigt == null) return false;

                // Upsert into TERMINERLEDIGT keyed on the ID column, with its parameters then
                // filled from the same object by LoadParams.
                var cmd = SqlSyntaxChanger.ChangeSyntax(SqlSyntaxChanger.CreateInsertOrUpdate("TERMINERLEDIGT", "ID", terminErledigt), DevInfo.DbLoader.DieserAnwender.IsMobile, false);                
                cmd.OmitCommandQueue = true;
                SqlSyntaxChanger.LoadParams(cmd, terminErledigt);                

                // For every type except Kehrung, the AUFGABEN commands are appended before the
                // TERMINERLEDIGT command. For Kehrung, TERMINERLEDIGT comes first. The batch keeps
                // the order of the Add calls.
                if (terminErledigt.Termintyp != (int)TerminTypen.Kehrung)
                    CreateAufgabenSql(terminErledigt as DataUeberpruefung );                    

                SqlCommands.Add(cmd);

                // Kehrung appointments get one procedure call per Leistung entry. All other types
                // get MANGEL inserts, built from the same DataUeberpruefung cast that was used for
                // AUFGABEN.
                if (terminErledigt.Termintyp == (int)TerminTypen.Kehrung)
                    CreateLeistungSql(terminErledigt as DataKehrung);
                else
                    CreateMangelSql(terminErledigt as DataUeberpruefung );
                // Runs for every type, after the type-specific commands, so AUFTRAG and ARBEIT are
                // always last in the batch.
                CreateAuftragSql( terminErledigt );
            }
            catch ( Exception ex )
            {
                // Any exception while building commands is logged as an error and reported as
                // false, which makes Initialize choose ContinueAndDelete.
                SingletonProvider<MhErrorLogger>.Instance.Add( ex, MhLogEntry.MessageStatus.Error );
                return false;
            }
            return true;
        }

        private void CreateAufgabenSql( DataUeberpruefung kehrung )
        {
            // A null object, such as one where the as cast failed, or a null or empty list appends
            // nothing.
            if (kehrung == null || kehrung.DataAufgaben == null) return;

            foreach (var entry in kehrung.DataAufgaben)
            {
                // Upsert keyed on the two columns OBJEKT and ID together. ChangeSyntax gets true
                // as its third argument here and for MANGEL, and false for the other tables.
                var cmd = SqlSyntaxChanger.ChangeSyntax(SqlSyntaxChanger.CreateInsertOrUpdate("AUFGABEN", "OBJEKT, ID", entry), DevInfo.DbLoader.DieserAnwender.IsMobile, true);
                cmd.OmitCommandQueue = true;
                SqlSyntaxChanger.LoadParams(cmd, entry);
                SqlCommands.Add(cmd);
            }
        }

        private void CreateMangelSql( DataUeberpruefung kehrung)
        {
            if (kehrung == null || kehrung.DataMaengel == null) return;

            foreach (var entry in kehrung.DataMaengel)
            {
                // MANGEL is the only table here written with a plain insert and no key columns, so
                // each entry produces an insert statement.
                var cmd = SqlSyntaxChanger.ChangeSyntax(SqlSyntaxChanger.CreateInsert("MANGEL", entry), DevInfo.DbLoader.DieserAnwender.IsMobile, true);
                cmd.OmitCommandQueue = true;
                SqlSyntaxChanger.LoadParams(cmd, entry);
                SqlCommands.Add(cmd);
            }
        }

        private void CreateAuftragSql(DataTerminErledigt kehrung)
        {
            // No AUFTRAG or ARBEIT commands are built unless an order with an Id is present. The
            // ARBEIT loop below therefore runs only in that case.
            if (kehrung == null || kehrung.DataAuftrag == null || kehrung.DataAuftrag.Id == null) return;

            var cmd = SqlSyntaxChanger.ChangeSyntax(SqlSyntaxChanger.CreateInsertOrUpdate("AUFTRAG", "ID", kehrung.DataAuftrag), DevInfo.DbLoader.DieserAnwender.IsMobile, false);
            cmd.OmitCommandQueue = true;
            SqlSyntaxChanger.LoadParams(cmd, kehrung.DataAuftrag);
            SqlCommands.Add(cmd);

            // The cmd variable is reused, but each iteration creates a new command object before
            // adding it, so the commands already in SqlCommands stay separate.
            foreach (var arbeit in kehrung.DataArbeiten)
            {
                cmd = SqlSyntaxChanger.ChangeSyntax(SqlSyntaxChanger.CreateInsertOrUpdate("ARBEIT", "ID", arbeit), DevInfo.DbLoader.DieserAnwender.IsMobile, false);
                cmd.OmitCommandQueue = true;
                SqlSyntaxChanger.LoadParams(cmd, arbeit);
                SqlCommands.Add(cmd);
            }
        }

        private void CreateLeistungSql( DataKehrung kehrung )
        {
            // Only the list is checked here. A null list appends nothing.
            if ( kehrung.DataLeistungen == null ) return;

            var str = new StringBuilder();
            // The procedure text is built once and shared. Each entry gets its own command from
            // ChangeSyntax. Parameter values are bound by name, while the procedure receives them
            // in the listed order.
            str.AppendLine("EXECUTE PROCEDURE KEHRUNG_EINTRAGEN2(@OBJEKT, @RAUCHFANG, @FEUERSTAETTE, @KUNDE, @PARTEIID, @AKTIVIERT, @JAHRESMODUS,\r\n" +
                             "                     @JAHRNEXT, @KEHRUNGPLAN, @KBID, @TARIF, @JAHR, @STK, @GM, @ZUSCHLAG, @GEBZUSCHLAG, @PAUSCHALE, @KEHRUNG,\r\n" +
                             "                     @KEHRINFO, @PLANTAG, @KEHRTAG, @MARB, @VERSUCHE, @LFDNR, @ERSCHWERNIS, @BRENNSTOFF, @TEXT, @RECHNUNGSTEXT, @BEZEICHNUNG,\r\n" +
                             "                     @EXTRA, @TERMINID, @DATUM, @MITARBEITER, @MONAT, @KEHRSYMBOL, @INFOSYMBOL, @STATUSID, @OPTIONEN)");

            foreach (var lstg in kehrung.DataLeistungen)
            {                
                var cmd = SqlSyntaxChanger.ChangeSyntax(str.ToString(), DevInfo.DbLoader.DieserAnwender.IsMobile, false);
                
                cmd.Parameters.Add(new SqlParameterData("@OBJEKT", lstg.Objekt));
                cmd.Parameters.Add(new SqlParameterData("@RAUCHFANG", lstg.Rauchfang));
                cmd.Parameters.Add(new SqlParameterData("@FEUERSTAETTE", lstg.Feuerstaette));
                cmd.Parameters.Add(new SqlParameterData("@KUNDE", lstg.Kunde));
                cmd.Parameters.Add(new SqlParameterData("@PARTEIID", lstg.Parteiid));
                // The boolean is sent as the character "J" for true or "N" for false.
                cmd.Parameters.Add(new SqlParameterData("@AKTIVIERT", lstg.Aktiviert ? "J" : "N"));
                cmd.Parameters.Add(new SqlParameterData("@JAHRESMODUS", lstg.Jahresmodus));
                cmd.Parameters.Add(new SqlParameterData("@JAHRNEXT", lstg.Jahrnext));
                cmd.Parameters.Add(new SqlParameterData("@KEHRUNGPLAN", lstg.Kehrungplan));
                cmd.Parameters.Add(new SqlParameterData("@KBID", lstg.Kbid));
                cmd.Parameters.Add(new SqlParameterData("@TARIF", lstg.Tarif));
                // An entry without its own Jahr takes the appointment's Jahr instead.
                cmd.Parameters.Add(new SqlParameterData("@JAHR", lstg.Jahr ?? kehrung.Jahr));
                cmd.Parameters.Add(new SqlParameterData("@STK", lstg.Stk));
                cmd.Parameters.Add(new SqlParameterData("@GM", lstg.Gm));
                cmd.Parameters.Add(new SqlParameterData("@ZUSCHLAG", lstg.Zuschlag));
                cmd.Parameters.Add(new SqlParameterData("@GEBZUSCHLAG", lstg.Gebzuschlag));
                cmd.Parameters.Add(new SqlParameterData("@PAUSCHALE", lstg.Pauschale));
                cmd.Parameters.Add(new SqlParameterData("@KEHRUNG", lstg.Kehrung));
                cmd.Parameters.Add(new SqlParameterData("@KEHRINFO", lstg.Kehrinfo));
                cmd.Parameters.Add(new SqlParameterData("@PLANTAG", lstg.Plantag));
                cmd.Parameters.Add(new SqlParameterData("@KEHRTAG", lstg.Kehrtag));
                // @MARB comes from the entry's Mitarbeiter. @MITARBEITER below comes from the
                // appointment.
                cmd.Parameters.Add(new SqlParameterData("@MARB", lstg.Mitarbeiter));
                cmd.Parameters.Add(new SqlParameterData("@VERSUCHE", lstg.Versuche));
                cmd.Parameters.Add(new SqlParameterData("@LFDNR", lstg.Lfdnr));
                cmd.Parameters.Add(new SqlParameterData("@ERSCHWERNIS", lstg.Erschwernis));
                cmd.Parameters.Add(new SqlParameterData("@BRENNSTOFF", lstg.Brennstoff));
                cmd.Parameters.Add(new SqlParameterData("@TEXT", lstg.Text));
                cmd.Parameters.Add(new SqlParameterData("@RECHNUNGSTEXT", lstg.Rechnungstext));
                cmd.Parameters.Add(new SqlParameterData("@BEZEICHNUNG", lstg.Bezeichnung));
                cmd.Parameters.Add(new SqlParameterData("@EXTRA", lstg.Extra));

                // These values come from the appointment or from mobOpt, so they are identical for
                // every entry in the loop.
                cmd.Parameters.Add(new SqlParameterData("@TERMINID", kehrung.Id));
                cmd.Parameters.Add(new SqlParameterData("@DATUM", kehrung.Datum));
                cmd.Parameters.Add(new SqlParameterData("@MITARBEITER", kehrung.Mitarbeiter));
                cmd.Parameters.Add(new SqlParameterData("@MONAT", kehrung.Monat));
                cmd.Parameters.Add(new SqlParameterData("@STATUSID", kehrung.Statusid));
                cmd.Parameters.Add(new SqlParameterData("@OPTIONEN", mobOpt));

                // Symbole
                if (kehrung.Datum.HasValue)
                {
                    try
                    {
                        var monat = kehrung.Datum.Value.MonatFuerDatum(lstg.Kehrtag);
                        cmd.Parameters.Add(new SqlParameterData("@KEHRSYMBOL", lstg.Kehrung.KzFuerMonat(monat) ));
                        cmd.Parameters.Add(new SqlParameterData("@INFOSYMBOL", lstg.Kehrinfo.KzFuerMonat(monat)));
                    }
                    catch { }
                }
                else
                {
                    // Without a date, fixed values are sent: "S" as the Kehr symbol and null as
                    // the info symbol.
                    cmd.Parameters.Add(new SqlParameterData("@KEHRSYMBOL", "S"));
                    cmd.Parameters.Add(new SqlParameterData("@INFOSYMBOL", null));
                }

                cmd.OmitCommandQueue = true;
                SqlCommands.Add( cmd );
            }
        }
    }
}
