/*
 * Wraps a DiNotiz data item the same way: properties read from the item and write through
 * SetPropValue, LoadProperty copies reader columns into it, and IdGetter and IdSetter keep the Id
 * there. It also adds InternalCheckValue, which accepts or rejects a value by property name. That
 * check limits both dates to years from 1940 on and Mobile to three letters, and any exception
 * raised during the check becomes a rejection.
 */
using System;
using System.Text;
using MeldaVex.DBConnection;
using System.Data;
using MeldaVex;

namespace ValreVio
{
    public class ENotiz : RecordId
    {
        private DiNotiz ditem;
        public DiNotiz Ditem
        {
            // Created on first read and cached; the as cast yields null if CreateDataItem returns
            // something other than a DiNotiz.
            get { return ditem ?? (ditem = CreateDataItem() as DiNotiz); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiNotiz();
        }

        /// <summary>
        /// Returns the data item as T, or null when T is not a type DiNotiz can be cast to.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// Reads and writes of Id go straight to the data item's Id.
        /// </summary>
        protected override Nullable<int> IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(Nullable<int> value)
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// Touching Ditem here creates the data item; Datensatz, Tabelle and Typ get 0 and
        /// Quittiert false, while text, dates, Bild and Lastchangeid stay null.
        /// </summary>
        public ENotiz() : base()
        {
            this.Ditem.Datensatz = 0;
            this.Ditem.Tabelle = 0;
            this.Ditem.Typ = 0;
            this.Ditem.Quittiert = false;
        }



        public Nullable<int> Datensatz
        {
            get { return Ditem.Datensatz; }
            set { Ditem.Datensatz = SetPropValue("Datensatz", Ditem.Datensatz, value); }
        }
        public String Inhalt
        {
            get { return Ditem.Inhalt; }
            set { Ditem.Inhalt = SetPropValue("Inhalt", Ditem.Inhalt, value); }
        }
        /// <summary>
        /// The byte array is passed to SetPropValue and stored as the same reference it returns.
        /// </summary>
        public byte[] Bild
        {
            get { return Ditem.Bild; }
            set { Ditem.Bild = SetPropValue("Bild", Ditem.Bild, value); }
        }
        public Nullable<int> Tabelle
        {
            get { return Ditem.Tabelle; }
            set { Ditem.Tabelle = SetPropValue("Tabelle", Ditem.Tabelle, value); }
        }
        public String Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }
        public Nullable<DateTime> Erstelldatum
        {
            get { return Ditem.Erstelldatum; }
            set { Ditem.Erstelldatum = SetPropValue("Erstelldatum", Ditem.Erstelldatum, value); }
        }
        public Nullable<DateTime> Warndatum
        {
            get { return Ditem.Warndatum; }
            set { Ditem.Warndatum = SetPropValue("Warndatum", Ditem.Warndatum, value); }
        }
        public Nullable<int> Typ
        {
            get { return Ditem.Typ; }
            set { Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value); }
        }
        public Boolean Quittiert
        {
            get { return Ditem.Quittiert; }
            set { Ditem.Quittiert = SetPropValue("Quittiert", Ditem.Quittiert, value); }
        }
        public String Zustaendig
        {
            get { return Ditem.Zustaendig; }
            set { Ditem.Zustaendig = SetPropValue("Zustaendig", Ditem.Zustaendig, value); }
        }
        public Nullable<int> Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }
        public String Mobile
        {
            get { return Ditem.Mobile; }
            set { Ditem.Mobile = SetPropValue("Mobile", Ditem.Mobile, value); }
        }


        /// <summary>
        /// Copies one reader column into Ditem by its upper-case name and returns true; unknown
        /// names go to the base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "DATENSATZ":
                    Ditem.Datensatz = reader.IsDBNull(index) ? (Nullable<int>)null : reader.GetInt32(index);
                    return true;
                case "INHALT":
                    Ditem.Inhalt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "BILD":
                    // BILD is read as a byte array through GetBlob; a database null leaves Bild
                    // null.
                    Ditem.Bild = reader.IsDBNull(index) ? null : reader.GetBlob(index);
                    return true;
                case "TABELLE":
                    Ditem.Tabelle = reader.IsDBNull(index) ? (Nullable<int>)null : reader.GetInt32(index);
                    return true;
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "ERSTELLDATUM":
                    Ditem.Erstelldatum = reader.IsDBNull(index) ? (Nullable<DateTime>)null : reader.GetDateTime(index);
                    return true;
                case "WARNDATUM":
                    Ditem.Warndatum = reader.IsDBNull(index) ? (Nullable<DateTime>)null : reader.GetDateTime(index);
                    return true;
                case "TYP":
                    Ditem.Typ = reader.IsDBNull(index) ? (Nullable<int>)null : reader.GetInt32(index);
                    return true;
                case "QUITTIERT":
                    // Only the exact text "J" gives true: "N", a lowercase "j" or a null column
                    // all give false, because == on strings compares case-sensitively.
                    Ditem.Quittiert = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J");
                    return true;
                case "ZUSTAENDIG":
                    Ditem.Zustaendig = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (Nullable<int>)null : reader.GetInt32(index);
                    return true;
                case "MOBILE":
                    Ditem.Mobile = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;


                default:
                    return base.LoadProperty(reader, propName, index);
                   
            }

        }

        /// <summary>
        /// Returns true to accept a value for the named property. A null value is accepted for
        /// every property before paramName is looked at.
        /// </summary>
        protected override bool InternalCheckValue(Object value, string paramName)
        {
            try
            {
                if (value == null)
                {
                    return true;
                }
                // Upper-casing paramName lets "Erstelldatum" and "ERSTELLDATUM" reach the same
                // case. A null paramName throws here, and the catch turns that into false.
                switch (paramName.ToUpper())
                {
                    case "ERSTELLDATUM":
                        // Accepts any date whose year is 1940 or later: 1940-01-01 passes,
                        // 1939-12-31 fails. A value Convert.ToDateTime cannot convert, such as a
                        // non-date string, throws and ends up as false.
                        if (Convert.ToDateTime(value).Year >= 1940)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                       
                    case "WARNDATUM":
                        // Same year limit as ERSTELLDATUM.
                        if (Convert.ToDateTime(value).Year >= 1940) return true; else return false ;
                       
                    case "MOBILE":
                        // Object.Equals compares string contents, so only the strings "J", "N" or
                        // "X" pass; a char such as 'J' or any other string falls through to false.
                        if (Object.Equals(value, "J")) return true; else
                           if (Object.Equals(value, "N")) return true; else
                         if (Object.Equals(value, "X")) return true;  // XY ungesehene Nachrichten vom Ipad
                        return false;

                    default:
                        // Other property names are checked by the base class, and its answer is
                        // returned.
                        return base.InternalCheckValue(value, paramName);
                   
                }
            }

            catch (Exception)
            {
                // Any exception from conversion, from a null paramName or from the base check is
                // reported as an invalid value rather than passed on.
                return false;
            }

        }
    }
}
