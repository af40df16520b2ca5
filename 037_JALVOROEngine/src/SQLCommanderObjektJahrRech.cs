/*
 * Builds SQL commands for yearly billing object data. It follows the same mobile/desktop split as
 * the ObjektJahr commander, but has no field handling. A desktop user writes OBJEKT_JAHR_RECH by
 * record key. A mobile user turns inserts into updates of OBJEKT, matches the row on NUMMER using
 * the parsed OBJEKT value, and never updates the ID column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine
{
    internal class SQLCommanderObjektJahrRech : SQLCommander
    {
        #region Constructor

        private SQLCommanderObjektJahrRech(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
            : base(record, devInfo, mobileOptions, dbSchema)
        {
        }

        /// <summary>
        /// The private constructor makes this factory the only way in, and it always calls
        /// Initialize(record) before returning.
        /// </summary>
        public static SQLCommanderObjektJahrRech NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            SQLCommanderObjektJahrRech ret = new SQLCommanderObjektJahrRech(record, devInfo, mobileOptions, dbSchema);
            ret.Initialize(record);
            return ret;
        }

        #endregion

        #region Methoden

        protected override bool CreateSQLCommand(RecordBase.UpdateStates updState, string data, int? key, IList<DataPair> substitutions)
        {
            // Im Mobile Fall behandeln wir alle Inserts als Update
            if (DevInfo.DbLoader.DieserAnwender.IsMobile && updState == RecordBase.UpdateStates.Insert)
                return base.CreateSQLCommand(RecordBase.UpdateStates.Update, data, key, substitutions);

            return base.CreateSQLCommand(updState, data, key, substitutions);
        }
        
        /// <summary>
        /// OBJEKT is used only for a mobile user; every other user targets OBJEKT_JAHR_RECH.
        /// </summary>
        protected override string GetTableName(XmlDataParser parser)
        {
            if (!DevInfo.DbLoader.DieserAnwender.IsMobile)
                return "OBJEKT_JAHR_RECH";

            return "OBJEKT";
        }
        /// <summary>
        /// The condition is built by string concatenation. The desktop case keys on the ID column.
        /// The mobile case keys on NUMMER, filled from the OBJEKT command value rather than from
        /// the key.
        /// </summary>
        protected override void DefineCondition(StringBuilder str, int? key, XmlDataParser parser)
        {
            if (!DevInfo.DbLoader.DieserAnwender.IsMobile)
                str.AppendLine("WHERE ID = " + key);
            else
                str.AppendLine("WHERE NUMMER = " + parser.GetCommandValue("OBJEKT"));
        }

        /// <summary>
        /// Prüft, ob die angegebene Spalte im aktuellen Kontext aktualisiert werden darf
        /// </summary>
        protected override bool IsUpdateable(DataPair dataPair)
        {
            // Im Mobile Fall ist ID (aus Objekt Jahr) nicht aktualisierbar
            if (DevInfo.DbLoader.DieserAnwender.IsMobile && dataPair.Name.Equals("ID"))
                return false;
            return base.IsUpdateable(dataPair);
        }

        #endregion
    }

}
