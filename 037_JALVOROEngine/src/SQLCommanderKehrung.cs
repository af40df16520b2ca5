/*
 * Builds SQL text for Kehrung record changes, which arrive as XML. The factory constructs the
 * instance and runs Initialize, which leads into CreateSQLCommand. That method turns the update
 * state into at most one command in SqlCommands. A delete removes the Kehrbuch row by KBID. An
 * update calls KEHRUNG_EINTRAGEN with the appointment fields. An insert calls INSERT_KEHRLEISTUNG
 * with the full Leistung field list. Values are concatenated into the text as GetCommandValue
 * returns them.
 */
using System;
using System.Text;
using JALVORO.Engine.Helper;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    class SQLCommanderKehrung : SQLCommander
    {
        private SQLCommanderKehrung( RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema ) :
            base( record, devInfo, mobileOptions, dbSchema ) { }

        public static SQLCommanderKehrung NewInstance( RecordChange record, IDevInfo devInfo, 
            short mobileOptions, DbSchema dbSchema )
        {
            var cmdr = new SQLCommanderKehrung( record, devInfo, mobileOptions, dbSchema );
            cmdr.Initialize( record );
            return cmdr;
        }

        protected override bool CreateSQLCommand( RecordBase.UpdateStates updState, 
            string data, int? key, System.Collections.Generic.IList<WNClassLibrary.DataPair> substitutions )
        {
            // None adds no command and still counts as success.
            if ( updState == RecordBase.UpdateStates.None )
                return true;

            // A delete needs no XML parsing. The row is chosen by KBID alone, using the record
            // key.
            if ( updState == RecordBase.UpdateStates.Delete )
            {
                var cmd = new SqlCommand( "DELETE FROM Kehrbuch WHERE KBID=" + key );
                SqlCommands.Add( cmd );
                return true;
            }

            var str = new StringBuilder();
            var parser = new XmlDataParser( null, data );
            // Unparsable data makes the method return false before any command is added.
            if ( !parser.XmlOk ) return false;
            // KEHRMONAT is used only if it is present and the two low bits of MobOpt are both
            // zero. For example, MobOpt 4 gives 4 & 3 = 0, so KEHRMONAT is used. MobOpt 1 or 2
            // falls back to MONAT. The chosen month feeds both the update and the insert.
            var monat = parser.Contains( "KEHRMONAT" ) && (MobOpt & 3) == 0
					? parser.GetCommandValue( "KEHRMONAT" )
					: parser.GetCommandValue( "MONAT" );
            if ( updState == RecordBase.UpdateStates.Update )
            {
                // The update passes only the key and the appointment fields, in the procedure's
                // positional order: key, TERMINID, DATUM, MITARBEITER, month, both symbols,
                // STATUSID and MobOpt.
                str.AppendLine( "EXECUTE PROCEDURE KEHRUNG_EINTRAGEN (" );
                str.AppendLine( key + "," );
                str.AppendLine( parser.GetCommandValue( "TERMINID" ) + "," );
                str.AppendLine( parser.GetCommandValue("DATUM") + "," );
                str.AppendLine( parser.GetCommandValue( "MITARBEITER" ) + "," );
                str.AppendLine( monat + "," );
                str.AppendLine( parser.GetCommandValue( "KEHRSYMBOL" ) + "," );
                str.AppendLine( parser.GetCommandValue( "INFOSYMBOL" ) + "," );
                str.AppendLine(parser.GetCommandValue("STATUSID") + "," );
                str.AppendLine( MobOpt + ")");
            }
            else if (updState == RecordBase.UpdateStates.Insert)
            {    
                // The arguments are positional, so their order must match the procedure's
                // parameter list. Adding or moving a line shifts every argument after it.
                str.AppendLine("EXECUTE PROCEDURE INSERT_KEHRLEISTUNG (");
                str.AppendLine( parser.GetCommandValue( "OBJEKT" ) + ",");
                str.AppendLine( parser.GetCommandValue( "RAUCHFANG" ) + ",");
                str.AppendLine( parser.GetCommandValue( "FEUERSTAETTE" ) + ",");
                str.AppendLine( parser.GetCommandValue( "KUNDE" ) + ",");
                str.AppendLine( parser.GetCommandValue( "PARTEIID" ) + ",");
                // The activation flag is always sent as the literal 'J' for inserts.
                str.AppendLine("'J',");
                str.AppendLine( parser.GetCommandValue( "JAHRESMODUS" ) + ",");
                str.AppendLine( parser.GetCommandValue( "JAHRNEXT" ) + ",");
                str.AppendLine( parser.GetCommandValue( "KEHRUNGPLAN" ) + ",");
                // The record key fills the KBID slot between KEHRUNGPLAN and TARIF.
                str.AppendLine( key + ",");
                str.AppendLine( parser.GetCommandValue( "TARIF" ) + ",");
                str.AppendLine( parser.GetCommandValue( "JAHR" ) + ",");
                str.AppendLine( parser.GetCommandValue( "STK" ) + ",");
                str.AppendLine( parser.GetCommandValue( "GM" ) + ",");
                str.AppendLine( parser.GetCommandValue( "ZUSCHLAG" ) + ",");
                str.AppendLine( parser.GetCommandValue( "GEBZUSCHLAG" ) + ",");
                str.AppendLine( parser.GetCommandValue( "PAUSCHALE" ) + ",");
                str.AppendLine( parser.GetCommandValue( "KEHRUNG" ) + ",");
                str.AppendLine( parser.GetCommandValue( "KEHRINFO" ) + ",");
                str.AppendLine( parser.GetCommandValue( "PLANTAG" ) + ",");
                str.AppendLine( parser.GetCommandValue( "KEHRTAG" ) + ",");
                str.AppendLine( parser.GetCommandValue( "VERSUCHE" ) + ",");
                str.AppendLine( parser.GetCommandValue( "LFDNR" ) + ",");
                str.AppendLine( parser.GetCommandValue( "ERSCHWERNIS" ) + ",");
                str.AppendLine( parser.GetCommandValue( "BRENNSTOFF" ) + ",");
                str.AppendLine( parser.GetCommandValue( "TEXT" ) + ",");
                str.AppendLine( parser.GetCommandValue( "RECHNUNGSTEXT" ) + ",");
                str.AppendLine( parser.GetCommandValue( "BEZEICHNUNG" ) + ",");
                str.AppendLine( parser.GetCommandValue( "EXTRA" ) + ",");
                str.AppendLine( parser.GetCommandValue( "TERMINID" ) + ",");
                str.AppendLine( parser.GetCommandValue("DATUM") + ",");
                str.AppendLine( parser.GetCommandValue( "MITARBEITER" ) + ",");
                str.AppendLine( monat + ",");
                str.AppendLine( parser.GetCommandValue( "KEHRSYMBOL" ) + ",");
                str.AppendLine( parser.GetCommandValue( "INFOSYMBOL" ) + ",");
                str.AppendLine( parser.GetCommandValue( "STATUSID" ) + ",");
                str.AppendLine( MobOpt + ")");
            }
            // Any state other than None or Delete that passed parsing ends here with the text
            // built above.
            var cmd1 = new SqlCommand( str.ToString() );
            SqlCommands.Add( cmd1 );
            return true;
        }
    }
}
