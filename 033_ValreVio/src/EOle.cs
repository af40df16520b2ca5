/*
 * Declares DiOle, a data item with eight columns, and EOle, the record that wraps it. EOle creates
 * the item on first access to Ditem, reads its properties from that item, writes them through
 * SetPropValue, and copies reader columns into it in LoadProperty. Its own validation covers only
 * Datum, which must fall in the year 1940 or later. Every other field is left to the base check.
 */
using MeldaVex.DBConnection;
using System;
using System.Data;
using System.Text;

namespace ValreVio
{
    /// <summary>
    /// Eight [DbProperty] columns on top of the Id from DiId; every one of them can be null.
    /// </summary>
    public class DiOle : DiId
    {
        [DbProperty]
        public string Name { get; set; }

        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public Nullable<DateTime> Datum { get; set; }

        [DbProperty]
        public Nullable<Int16> Typ { get; set; }

        [DbProperty]
        public Nullable<Int32> Lastchangeid { get; set; }

        [DbProperty]
        public Nullable<Int16> Archivid { get; set; }

        [DbProperty]
        public Nullable<Int16> Formulartyp { get; set; }

        [DbProperty]
        public Nullable<Int32> Referenzid { get; set; }
    }

    /// <summary>
    /// Record wrapper around one DiOle, which holds its Id and all of its column values.
    /// </summary>
    public class EOle : RecordId
    {
        /// <summary>
        /// Backing field that stays null until Ditem is first read; code should reach the item
        /// through Ditem.
        /// </summary>
        private DiOle ditem;

        public DiOle Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiOle); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiOle();
        }

        /// <summary>
        /// Returns the DiOle instance itself, so edits made through the result change this record;
        /// for a T that DiOle is not, it returns null.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        protected override int? IdGetter()
        {
            return this.Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            this.Ditem.Id = value;
        }

        /// <summary>
        /// The constructor sets no defaults, so a new EOle's columns keep DiOle's initial values.
        /// The item itself is created when Ditem is first read.
        /// </summary>
        public EOle() : base()
        {
        }


        public string Name
        {
            get
            {
                return Ditem.Name;
            }
            set
            {
                Ditem.Name = (String)SetPropValue("Name", Ditem.Name, value);
            }
        }

        public string Objekt
        {
            get
            {
                return Ditem.Objekt;
            }
            set
            {
                Ditem.Objekt = (String)SetPropValue("Objekt", Ditem.Objekt, value);
            }
        }

        public Nullable<DateTime> Datum
        {
            get
            {
                return Ditem.Datum;
            }
            set
            {
                Ditem.Datum = (Nullable<DateTime>)SetPropValue("Datum", Ditem.Datum, value);
            }
        }

        public Nullable<Int16> Typ
        {
            get
            {
                return Ditem.Typ;
            }
            set
            {
                Ditem.Typ = (Nullable<Int16>)SetPropValue("Typ", Ditem.Typ, value);
            }
        }

        public Nullable<Int32> Lastchangeid
        {
            get
            {
                return Ditem.Lastchangeid;
            }
            set
            {
                Ditem.Lastchangeid = (Nullable<Int32>)SetPropValue("Lastchangeid", Ditem.Lastchangeid, value);
            }
        }

        public Nullable<Int16> Archivid
        {
            get
            {
                return Ditem.Archivid;
            }
            set
            {
                Ditem.Archivid = (Nullable<Int16>)SetPropValue("Archivid", Ditem.Archivid, value);
            }
        }

        public Nullable<Int16> Formulartyp
        {
            get
            {
                return Ditem.Formulartyp;
            }
            set
            {
                Ditem.Formulartyp = (Nullable<Int16>)SetPropValue("Formulartyp", Ditem.Formulartyp, value);
            }
        }

        public Nullable<Int32> Referenzid
        {
            get
            {
                return Ditem.Referenzid;
            }
            set
            {
                Ditem.Referenzid = (Nullable<Int32>)SetPropValue("Referenzid", Ditem.Referenzid, value);
            }
        }

        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "NAME":
                    Ditem.Name = reader.IsDBNull(index) ? default(String) : reader.GetString(index);
                    return true;

                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? default(String) : reader.GetString(index);
                    return true;

                case "DATUM":
                    // DATUM is read with GetDateTime, so the column has to come back as a date
                    // type. A database null becomes a null Datum.
                    Ditem.Datum = reader.IsDBNull(index) ? default(Nullable<DateTime>) : reader.GetDateTime(index);
                    return true;

                case "TYP":
                    // TYP, ARCHIVID and FORMULARTYP are read as 16-bit integers, and LASTCHANGEID
                    // and REFERENZID as 32-bit integers, matching the property types.
                    Ditem.Typ = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? default(Nullable<Int32>) : reader.GetInt32(index);
                    return true;

                case "ARCHIVID":
                    Ditem.Archivid = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "FORMULARTYP":
                    Ditem.Formulartyp = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "REFERENZID":
                    Ditem.Referenzid = reader.IsDBNull(index) ? default(Nullable<Int32>) : reader.GetInt32(index);
                    return true;

                default: return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// Only Datum has a rule here: null passes, a date in 1940 or later passes, and an earlier
        /// date fails. Other names go to the base check. Any exception, including one from the base
        /// or from ToUpper on a null name, becomes false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null)
                    return true;

                switch (paramName.ToUpper())
                {
                    case "DATUM":
                        // Convert.ToDateTime takes a DateTime or parses a string using the current
                        // culture. A value it cannot handle, such as an int, throws and ends as
                        // false. Only Year is compared, so any moment in 1939 fails and any moment
                        // in 1940 passes.
                        if (Convert.ToDateTime(value).Year >= 1940)
                            return true;

                        return false;

                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                // A string that does not parse as a date is rejected here rather than raising an
                // error to the caller.
                return false;
            }
        }
    }
}
