/*
 * Defines a row type holding Terminid, Googleid and State, and a RecordBase wrapper around it. The
 * wrapper creates the row on first use, exposes the three columns as properties written through
 * SetPropValue, and loads them from an IDataReader by column name. Unlike EGemeinde and
 * EGooglecalendar, these types derive from DiBase and RecordBase, and neither declares or forwards
 * an Id.
 */
using System.Data;

using MeldaVex.Shared;
using MeldaVex.Interfaces;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Stellt eine Datenzeile als Termin Id, Google Id und Status dar.

    /// </summary>
    public class DiGooglesync : DiBase
    {
        /// <summary>
        /// TerminId
        /// </summary>
        [DbProperty]
        public int? Terminid { get; set; }


        /// <summary>
        /// Id des Termins bei Google
        /// </summary>
        [DbProperty]
        public int? Googleid { get; set; }


        /// <summary>
        /// Status
        /// </summary>
        [DbProperty]
        public short? State { get; set; }

        public DiGooglesync() : base()
        {
        }
    }
    /// <summary>
    /// Klasse für EGooglesync.
    /// </summary>
    public class EGooglesync : RecordBase
    {
        #region datamembers
        private DiGooglesync ditem;

        /// <summary>
        /// Datentyp des Datensatzes.
        /// </summary>
        public DiGooglesync Ditem
        {
            get
            {
                // Created on first access and cached, so the constructor, the setters and
                // LoadProperty all fill the same item.
                return ditem ?? (ditem = CreateDataItem() as DiGooglesync);
            }
        }

        #endregion

        #region private methods

        protected override DiBase CreateDataItem()
        {
            return new DiGooglesync();
        }

        #endregion
        #region public methods

        /// <summary>
        /// Returns the cached item as T, or null when T does not fit DiGooglesync.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        #endregion
        /// <summary>
        /// Initialisieren der Felder.
        /// </summary>
        public EGooglesync():base()
        {
            // A new record starts with all three columns at 0 rather than null; the values are
            // written directly to the item, without SetPropValue.
            this.Ditem.Terminid = 0;
            this.Ditem.Googleid = 0;
            this.Ditem.State = 0;
        }

        /// <summary>
        /// TerminId
        /// </summary>
        public int? Terminid
        {
            get
            {
                return this.Ditem.Terminid;
            }
            set
            {
                // Stores the value SetPropValue returns for the name, old value and new value, not
                // the incoming value itself.
                this.Ditem.Terminid = SetPropValue("Terminid", this.Ditem.Terminid, value, true);
            }
        }
        /// <summary>
        /// Id des Termins bei Google
        /// </summary>
        public int? Googleid
        {
            get
            {
                return this.Ditem.Googleid;
            }
            set
            {
                this.Ditem.Googleid = SetPropValue("Googleid", this.Ditem.Googleid, value, true);
            }
        }
        /// <summary>
        /// Status
        /// </summary>
        public short? State
        {
            get
            {
                return this.Ditem.State;
            }
            set
            {
                this.Ditem.State = SetPropValue("State", this.Ditem.State, value, true);
            }
        }
            public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Column names go through CheckPrefix and are matched in upper case; any other column
            // goes to the base class, and its result is returned.
            switch (this.CheckPrefix(propName))
            {
                case "TERMINID":
                    this.Ditem.Terminid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "GOOGLEID":
                    this.Ditem.Googleid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STATE":
                    // State is read with GetInt16 to match its short? type; a database NULL
                    // becomes null first, since the typed getter cannot return null.
                    this.Ditem.State = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only after one of the three cases assigned a value.
            return true;
        }
    }
}
