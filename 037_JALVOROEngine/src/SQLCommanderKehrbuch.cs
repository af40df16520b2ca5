/*
 * Adapts the shared SQLCommander update logic to Kehrbuch records by supplying the target table
 * and the WHERE clause. The factory constructs the instance and calls Initialize. The constructor
 * is protected so SQLCommanderLeistung can derive from it.
 */
using System.Text;

using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine
{ 
    class SQLCommanderKehrbuch : SQLCommander
    {
        protected SQLCommanderKehrbuch( RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema ) :
            base( record, devInfo, mobileOptions, dbSchema ) { }

        public static SQLCommanderKehrbuch NewInstance( RecordChange record, IDevInfo devInfo,
            short mobileOptions, DbSchema dbSchema )
        {
            var cmdr = new SQLCommanderKehrbuch( record, devInfo, mobileOptions, dbSchema );
            cmdr.Initialize( record );
            return cmdr;
        }

        /// <summary>
        /// Rows are matched by KBID equal to the record key.
        /// </summary>
        protected override void DefineCondition( StringBuilder str, int? key, XmlDataParser parser )
        {
            str.AppendLine( $"WHERE KBID = {key}");
        }

        protected override string GetTableName(XmlDataParser parser)
        {
            // The table depends on the current user: mobile users write to LEISTUNG, all others to
            // KEHRBUCH.
            return DevInfo.DbLoader.DieserAnwender.IsMobile ? "LEISTUNG" : "KEHRBUCH";
        }
    }
}
