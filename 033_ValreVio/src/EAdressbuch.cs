/*
 * Maps one database row onto an object. DiAdressbuch holds the column values. EAdressbuch wraps
 * it: each property reads from the data item and writes through the base class's SetPropValue.
 * While a row is read, the caller invokes LoadProperty once per column with the reader, the column
 * name and its index. The seven known columns are copied straight into the data item, and any
 * other name is handed to the base class. The record's id is kept only in the data item, through
 * IdGetter and IdSetter.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiAdressbuch : DiId
    {
        [DbProperty]
        public string Bezeichnung { get; set; }

        [DbProperty]
        public int? Person { get; set; }

        [DbProperty]
        public string Eintragstyp { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }

        [DbProperty]
        public int? Personhistoryid { get; set; }

        [DbProperty]
        public int? Verwendung { get; set; }

        /// <summary>
        /// Tagged DataBaseTypes.Bool because the column is read as text, not as a boolean;
        /// LoadProperty turns that text into true or false.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Aktiviert { get; set; }
    }

    public class EAdressbuch : RecordId
    {
        private DiAdressbuch ditem;

        /// <summary>
        /// Created through CreateDataItem on first access and reused afterwards, so getters,
        /// setters and LoadProperty all work on one shared instance.
        /// </summary>
        public DiAdressbuch Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiAdressbuch); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiAdressbuch();
        }

        /// <summary>
        /// The as cast yields null instead of throwing when the data item is not a T.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            // Stores whatever SetPropValue returns for the old and new value; the name string
            // passed equals the property's own name, as in every setter here.
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }


        public int? Person
        {
            get { return Ditem.Person; }
            set { Ditem.Person = SetPropValue("Person", Ditem.Person, value); }
        }


        public string Eintragstyp
        {
            get { return Ditem.Eintragstyp; }
            set { Ditem.Eintragstyp = SetPropValue("Eintragstyp", Ditem.Eintragstyp, value); }
        }


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        public int? Personhistoryid
        {
            get { return Ditem.Personhistoryid; }
            set { Ditem.Personhistoryid = SetPropValue("Personhistoryid", Ditem.Personhistoryid, value); }
        }


        public int? Verwendung
        {
            get { return Ditem.Verwendung; }
            set { Ditem.Verwendung = SetPropValue("Verwendung", Ditem.Verwendung, value); }
        }


        public bool Aktiviert
        {
            get { return Ditem.Aktiviert; }
            set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The value CheckPrefix makes of propName is matched against upper-case column names.
            // A matched column is assigned directly, bypassing SetPropValue, and a NULL becomes
            // null; the method then reports true.
            switch (CheckPrefix(propName))
            {
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PERSON":
                    Ditem.Person = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "EINTRAGSTYP":
                    Ditem.Eintragstyp = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "PERSONHISTORYID":
                    Ditem.Personhistoryid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "VERWENDUNG":
                    Ditem.Verwendung = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKTIVIERT":
                    // Only the exact text "J" gives true; NULL, "N", a lower-case "j" or any other
                    // text gives false.
                    Ditem.Aktiviert = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
