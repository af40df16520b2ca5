/*
 * Defines a row type with Mitarbeiter, Googlename and Lastsync, taking its Id from DiId, and a
 * RecordId wrapper around it. The wrapper creates the row lazily, exposes each column as a
 * property written through SetPropValue, and loads it from an IDataReader by column name. It also
 * checks values by parameter name. Nulls pass, Lastsync must convert to a date whose year is at
 * least 1940, and other names go to the base check. Any exception during the check yields false.
 */
using System;
using System.Data;

using MeldaVex.Shared;
using MeldaVex.Interfaces;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Stellt eine Datenzeile als ID, Mitarbeiter und Name dar.

    /// </summary>
    public class DiGooglecalendar : DiId
    {
        /// <summary>
        /// Mitarbeiter
        /// </summary>
        [DbProperty]
        public string Mitarbeiter { get; set; }


        /// <summary>
        /// Name des Kalenders bei Google
        /// </summary>
        [DbProperty]
        public string Googlename { get; set; }


        /// <summary>
        /// Datum der letzen Syncronisation
        /// </summary>
        [DbProperty]
        public DateTime? Lastsync { get; set; }

        public DiGooglecalendar() : base()
        {
        }
    }
    /// <summary>
    /// Klasse für EGooglecalendar.
    /// </summary>
    public class EGooglecalendar : RecordId
    {
        #region datamembers
        private DiGooglecalendar ditem;

        /// <summary>
        /// Datentyp des Datensatzes.
        /// </summary>
        public DiGooglecalendar Ditem
        {
            get
            {
                // Created on first access and cached, so the constructor's writes and later loads
                // land on the same item.
                return ditem ?? (ditem = CreateDataItem() as DiGooglecalendar);
            }
        }

        #endregion

        #region private methods

        protected override DiBase CreateDataItem()
        {
            return new DiGooglecalendar();
        }

        #endregion
        #region public methods

        public override T GetData<T>()
        {
            return Ditem as T;
        }

        #endregion
        /// <summary>
        /// The Id lives on DiGooglecalendar through DiId, so IdGetter and IdSetter only forward to
        /// Ditem.Id.
        /// </summary>
        protected override int? IdGetter()
        {
            return this.Ditem.Id;
        }
        protected override void IdSetter(int? value)
        {
            this.Ditem.Id = value;
        }

        /// <summary>
        /// Initialisieren der Felder.
        /// </summary>
        public EGooglecalendar() 
        {
            // The first Ditem access here creates the item. Both strings are set directly, not
            // through SetPropValue, and Lastsync is left as the new item holds it.
            Ditem.Mitarbeiter = null;
            Ditem.Googlename = null;
        }
        /// <summary>
        /// Mitarbeiter
        /// </summary>
        public string Mitarbeiter
        {
            get
            {
                return this.Ditem.Mitarbeiter;
            }
            set
            {
                this.Ditem.Mitarbeiter = this.SetPropValue("Mitarbeiter", this.Ditem.Mitarbeiter, value, true);
            }
        }
        /// <summary>
        /// Name des Kalenders bei Google
        /// </summary>
        public string Googlename
        {
            get
            {
                return this.Ditem.Googlename;
            }
            set
            {
                this.Ditem.Googlename = this.SetPropValue("Googlename", this.Ditem.Googlename, value, true);
            }
        }
        /// <summary>
        /// Datum der letzen Syncronisation
        /// </summary>
        public DateTime? Lastsync
        {
            get
            {
                return this.Ditem.Lastsync;
            }
            set
            {
                this.Ditem.Lastsync = this.SetPropValue("Lastsync", this.Ditem.Lastsync, value, true);
            }
        }
            public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Column names go through CheckPrefix and are compared in upper case; unknown columns
            // fall to the base LoadProperty, and its result is returned.
            switch (this.CheckPrefix(propName))
            {
                case "MITARBEITER":
                    this.Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "GOOGLENAME":
                    this.Ditem.Googlename = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LASTSYNC":
                    // A database NULL becomes a null DateTime? before GetDateTime is called, since
                    // that getter cannot return null.
                    this.Ditem.Lastsync = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null is accepted for every parameter before the name is even inspected.
                if (value == null)
                {
                    return true;
                }
                // paramName is upper-cased so the match ignores case; a null paramName throws
                // here, and the catch turns that into false.
                switch (paramName.ToUpper())
                {
                    case "LASTSYNC":
                        // Convert.ToDateTime accepts a DateTime or a parsable string. A value
                        // whose year is 1939 returns false, while one in 1940 or later returns
                        // true. A value that cannot be converted throws and ends in the catch.
                        return Convert.ToDateTime(value).Year >= 1940;
                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                // Any exception, including one raised by the base check, is reported as an invalid
                // value rather than passed on.
                return false;
            }
        }
    }
}
