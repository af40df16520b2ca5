/*
 * Turns Plantermin record changes into SQL, with the path depending on the current user. For
 * non-mobile users, the XML data is parsed and every state except None becomes one call to
 * INSERTUPDATE_PLANTERMIN. For mobile users, the data is passed to the generic SQLCommander logic
 * after its text has been rewritten. Unlike the sibling classes, the constructor is public and
 * there is no factory that calls Initialize.
 */
using System;
using System.Text;
using System.Collections.Generic;

using JALVORO.Engine.Helper;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace JALVORO.Engine
{ 
    class SQLCommanderPlantermin : SQLCommander
    {
        public SQLCommanderPlantermin( RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema ) :
            base( record, devInfo, mobileOptions, dbSchema ) { }

        protected override bool CreateSQLCommand(RecordBase.UpdateStates updState, string data, int? key, IList<DataPair> substitutions)
        {
            // None adds no command and counts as success for both user kinds.
            if ( updState == RecordBase.UpdateStates.None )
                return true;

            // On this branch there is no separate delete handling: Delete and every other state
            // except None produce the same procedure call.
            if ( !DevInfo.DbLoader.DieserAnwender.IsMobile )
            {
                var str = new StringBuilder();
                var parser = new XmlDataParser( null, data );
                if ( !parser.XmlOk )
                    return false;

                str.AppendLine( "EXECUTE PROCEDURE INSERTUPDATE_PLANTERMIN (" );
                // The arguments are positional, with REFERENZID first and the record key second.
                // Their order must match the procedure's parameters.
                str.AppendLine( parser.GetCommandValue( "REFERENZID" ) + "," );
                str.AppendLine( key + "," );       
                str.AppendLine( parser.GetCommandValue( "DATUM" ) + "," );
                str.AppendLine( parser.GetCommandValue( "OBJEKT" ) + "," );
                str.AppendLine( parser.GetCommandValue( "HK" ) + "," );
                str.AppendLine( parser.GetCommandValue( "MITARBEITER" ) + "," );
                str.AppendLine( parser.GetCommandValue( "MONAT" ) + "," );
                str.AppendLine( parser.GetCommandValue( "STERN" ) + "," );
                str.AppendLine( parser.GetCommandValue( "BEZEICHNUNG" ) + "," );
                str.AppendLine( parser.GetCommandValue( "TEXT" ) + "," );
                str.AppendLine( parser.GetCommandValue( "ZEIT" ) + "," );
                str.AppendLine( parser.GetCommandValue( "VONZEIT" ) + "," );
                str.AppendLine( parser.GetCommandValue( "BISZEIT" ) + "," );
                str.AppendLine( parser.GetCommandValue( "ERLEDIGTID" ) + "," );
                str.AppendLine( parser.GetCommandValue( "JAHR" ) + "," );
                str.AppendLine( parser.GetCommandValue( "DRINGLICHKEIT" ) + ")" );

                var cmd = new SqlCommand( str.ToString() );
                SqlCommands.Add( cmd );
                return true;
            }
            // string.Replace changes every occurrence of TAGESLISTE in the data to TERMIN,
            // including occurrences inside values, before the base class parses it.
            return base.CreateSQLCommand( updState, data.Replace( "TAGESLISTE", "TERMIN" ), key, substitutions );
        }
    }
}
