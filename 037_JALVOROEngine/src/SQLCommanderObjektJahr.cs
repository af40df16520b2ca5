/*
 * Turns a record change for yearly object data into an SQL command, and the target depends on
 * whether the current user is mobile. For a desktop user the change goes to OBJEKT_JAHR and is
 * matched by the record key. For a mobile user it goes to OBJEKT: an insert is issued as an
 * update, the row is matched by the parsed OBJEKTID, and the ID column is left out of the update.
 * While reading the parsed fields, the class records the changed object in ChangedObjekt and drops
 * a mobile user's record whose JAHR is not the user's own year.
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
    internal class SQLCommanderObjektJahr:SQLCommander
    {
        #region Constructor

        private SQLCommanderObjektJahr(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
            : base(record, devInfo, mobileOptions, dbSchema)
        {
        }

        /// <summary>
        /// The constructor is private, so this factory is the way to get an instance. It always
        /// runs Initialize(record) before handing the object out.
        /// </summary>
        public static SQLCommanderObjektJahr NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            SQLCommanderObjektJahr ret = new SQLCommanderObjektJahr(record, devInfo, mobileOptions, dbSchema);
            ret.Initialize(record);
            return ret;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set only by InternalHandleFields, and only when a positive OBJEKTID was parsed.
        /// Otherwise it keeps whatever value it had before.
        /// </summary>
        public RecordKennung ChangedObjekt { get; private set; }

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
        /// Copies OBJEKTID into Id, ARBEITSSTATUS into Kennung and TERMINSTATUS into Name. If any
        /// step throws, such as a non-numeric OBJEKTID or a non-string status, the exception is
        /// swallowed and the method still returns true, with ChangedObjekt left unchanged.
        /// </summary>
        protected override bool InternalHandleFields(XmlDataParser parser)
        {
            try
            {
                RecordKennung kennung = new RecordKennung();
                foreach (DataPair item in parser.Valuelist)
                {
                    if (item.Name.Equals("OBJEKTID"))
                        kennung.Id = int.Parse(item.Value.ToString());
                    if (item.Name.Equals("ARBEITSSTATUS"))
                        kennung.Kennung = (string)item.Value;
                    if (item.Name.Equals("TERMINSTATUS"))
                        kennung.Name = (string)item.Value;

                    // Ignoriere Objekt Jahr im Mobile Fall, falls Anwender nicht im relevanten Jahr
                    if (DevInfo.DbLoader.DieserAnwender.IsMobile && item.Name.Equals("JAHR") && item.Value != null)
                    {
                        // Both sides are compared as text. For example, a Jahr of 2024 matches a
                        // JAHR value of "2024". The first mismatch returns false at once, so later
                        // fields are not read and ChangedObjekt is not set.
                        short? dienstJahr = DevInfo.DbLoader.DieserAnwender.Jahr;
                        if(!string.Equals(dienstJahr.ToString(), item.Value.ToString()))
                            return false;
                    }

                }
                // A missing OBJEKTID or an id of zero or less does not replace ChangedObjekt.
                if (kennung.Id > 0)
                    ChangedObjekt = kennung;
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// OBJEKT is the table for mobile users, and OBJEKT_JAHR is the table for everyone else.
        /// </summary>
        protected override string GetTableName(XmlDataParser parser)
        {
            if (!DevInfo.DbLoader.DieserAnwender.IsMobile)
                return "OBJEKT_JAHR";

            return "OBJEKT";
        }
        /// <summary>
        /// The value is concatenated straight into the SQL text. For example, key 42 gives "WHERE
        /// ID = 42". In the mobile case the OBJEKTID command value is used instead of the key.
        /// </summary>
        protected override void DefineCondition(StringBuilder str, int? key, XmlDataParser parser)
        {
            if (!DevInfo.DbLoader.DieserAnwender.IsMobile)
                str.AppendLine("WHERE ID = " + key);
            else
                str.AppendLine("WHERE ID = " + parser.GetCommandValue("OBJEKTID"));
        }

        /// <summary>
        /// Prüft, ob die angegebete Spalte im aktuellen Kontext aktualisiert werden darf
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
