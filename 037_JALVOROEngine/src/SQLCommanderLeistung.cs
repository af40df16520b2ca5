/*
 * Builds SQL text for Leistung record changes from their XML data. It inherits the Kehrbuch table
 * and condition choices but replaces command creation entirely. A delete removes the Kehrbuch row
 * by KBID. An update calls CHANGE_LEISTUNG. An insert calls INSERT_TELEISTUNG or INSERT_LEISTUNG,
 * depending on the database version and the fields present. All three procedure calls share one
 * argument list. Only the newer insert procedure gets MONAT and TERMINID appended. The MITARBEITER
 * argument may be rewritten from its value and the month before it is emitted.
 */
using System;
using System.Text;

using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine
{
    class SQLCommanderLeistung : SQLCommanderKehrbuch
    {        
        private SQLCommanderLeistung( RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema ) :
            base( record, devInfo, mobileOptions, dbSchema ) { }

        public static SQLCommanderLeistung NewInstance( RecordChange record, IDevInfo devInfo, 
            short mobileOptions, DbSchema dbSchema )
        {
            var cmdr = new SQLCommanderLeistung( record, devInfo, mobileOptions, dbSchema );
            cmdr.Initialize( record );
            return cmdr;
        }

        protected override bool CreateSQLCommand(RecordBase.UpdateStates updState, string data, int? key, System.Collections.Generic.IList<DataPair> substitutions)
        {            
            // None adds no command. A delete needs no XML and removes the Kehrbuch row whose KBID
            // equals the key.
            if ( updState == RecordBase.UpdateStates.None ) return true;
            if ( updState == RecordBase.UpdateStates.Delete )
            {
                var cmd = new SqlCommand( "DELETE FROM Kehrbuch WHERE KBID=" + key );
                SqlCommands.Add( cmd );
                return true;
            }
            var str = new StringBuilder();
            var parser = new XmlDataParser(null, data);
            if ( !parser.XmlOk ) return false;

            // The newer procedure is chosen only if the database version is at least 22107 and the
            // data carries both TERMINID and MONAT. If either field is missing, the older
            // procedure is used even on a newer database.
            var telSchema = ((IDbLoader)DevInfo.DbLoader).DbVersion.DbVersion >= 22107
                && parser.Contains( "TERMINID" ) && parser.Contains( "MONAT" );
            if ( updState == RecordBase.UpdateStates.Update )
                str.AppendLine( "EXECUTE PROCEDURE CHANGE_LEISTUNG (" );
            else if ( updState == RecordBase.UpdateStates.Insert )
                str.AppendLine( telSchema ? "EXECUTE PROCEDURE INSERT_TELEISTUNG (" : "EXECUTE PROCEDURE INSERT_LEISTUNG (" );

            var arb = parser.GetCommandValue( "MITARBEITER" );
            // Only a three-character value is rewritten. Its middle character is passed to
            // ChangeChar on a quoted blank template together with the month. For example, a value
            // whose middle character is A with MONAT 3 calls ChangeChar with A and 3. If MONAT is
            // missing, cannot be parsed or lies outside 1 to 12, the original value is kept.
            if ( arb?.Length == 3 )
            {
                try
                {
                    var c = arb[ 1 ];
                    var monat = int.Parse( parser.GetValue( "MONAT" ).ToString() );
                    if ( ( monat >= 1 ) && ( monat <= 12 ) )
                        arb = "'            '".ChangeChar( c, monat );
                }
                catch {}
            }
            str.AppendLine( parser.GetCommandValue( "OBJEKT" ) + ",");
            str.AppendLine( parser.GetCommandValue( "RAUCHFANG" ) + ",");
            str.AppendLine( parser.GetCommandValue( "FEUERSTAETTE" ) + ",");
            str.AppendLine( parser.GetCommandValue( "KUNDE" ) + ",");
            str.AppendLine( parser.GetCommandValue( "PARTEIID" ) + ",");
            str.AppendLine( "'J'," );
            str.AppendLine( parser.GetCommandValue( "JAHRESMODUS" ) + ",");
            str.AppendLine( parser.GetCommandValue( "JAHRNEXT" ) + ",");
            str.AppendLine( parser.GetCommandValue( "KEHRUNGPLAN" ) + ",");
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
            // The possibly rewritten MITARBEITER value sits between KEHRINFO and PLANTAG in the
            // positional argument list.
            str.AppendLine( arb + ",");
            str.AppendLine( parser.GetCommandValue( "PLANTAG" ) + ",");
            str.AppendLine( parser.GetCommandValue( "KEHRTAG" ) + ",");
            str.AppendLine( parser.GetCommandValue( "VERSUCHE" ) + ",");
            str.AppendLine( parser.GetCommandValue( "LFDNR" ) + ",");
            str.AppendLine( parser.GetCommandValue( "ERSCHWERNIS" ) + ",");
            str.AppendLine( parser.GetCommandValue( "BRENNSTOFF" ) + ",");
            str.AppendLine( parser.GetCommandValue( "TEXT" ) + ",");
            str.AppendLine( parser.GetCommandValue( "RECHNUNGSTEXT" ) + ",");
            str.AppendLine( parser.GetCommandValue( "BEZEICHNUNG" ) + ",");
            // The three extra arguments are sent only when both telSchema is true and the state is
            // Insert. An update always closes the list after EXTRA.
            if ( telSchema && (updState == RecordBase.UpdateStates.Insert) )
            {
                str.AppendLine( parser.GetCommandValue( "EXTRA" ) + ",");
                str.AppendLine( parser.GetCommandValue( "MONAT" ) + ",");
                str.AppendLine( parser.GetCommandValue( "TERMINID" ) + ")");
            }
            else
                str.AppendLine( parser.GetCommandValue( "EXTRA" ) + ")");

            // Any state other than None or Delete that passed parsing ends here with the text
            // built above.
            var cmd1 = new SqlCommand( str.ToString() );
            SqlCommands.Add( cmd1 );
            return true;
        }
    }
}
