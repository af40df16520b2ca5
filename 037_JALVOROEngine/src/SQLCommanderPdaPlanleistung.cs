/*
 * Handles PdaPlanleistung record changes through the generic SQLCommander path. Inserts are
 * skipped without a command. All other states go to the base logic, which writes to the fixed
 * table LEISTUNG, matches rows by PLANLEISTUNG and reports a fixed table id.
 */
using System.Text;

using JALVORO.Engine.Helper;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{ 
    class SQLCommanderPdaPlanleistung : SQLCommander
    {
        private SQLCommanderPdaPlanleistung( RecordChange record, IDevInfo devInfo, 
            short mobileOptions, DbSchema dbSchema ) :
            base( record, devInfo, mobileOptions, dbSchema ) { }

        public static SQLCommanderPdaPlanleistung NewInstance( RecordChange record, IDevInfo devInfo, 
            short mobileOptions, DbSchema dbSchema )
        {
            var cmdr = new SQLCommanderPdaPlanleistung( record, devInfo, mobileOptions, dbSchema );
            cmdr.Initialize( record );
            return cmdr;
        }

        protected override void DefineCondition( StringBuilder str, int? key, XmlDataParser parser )
        {
            // Rows are matched by PLANLEISTUNG equal to the record key.
            str.AppendLine( $"WHERE PLANLEISTUNG = {key}");
        }

        protected override bool CreateSQLCommand(
            RecordBase.UpdateStates updState, string data, int? key, System.Collections.Generic.IList<WNClassLibrary.DataPair> substitutions )
        {
            // Inserts add no command but still report success, so they do not make the record
            // fail.
            if ( updState == RecordBase.UpdateStates.Insert )
                return true;
            return base.CreateSQLCommand( updState, data, key, substitutions );
        }

        protected override string GetTableName(XmlDataParser parser)
        {
            return "LEISTUNG";
        }

        /// <summary>
        /// The same id is returned regardless of the record passed in.
        /// </summary>
        protected override short GetTableId( RecordChange record )
        {
            return 30;
        }
    }
}
