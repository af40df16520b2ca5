/*
 * Maps one database row onto an object. DiBefund holds the Objekt, Dateiname, Name, Datum, Art,
 * Jahr and Referenzid values, and EBefund wraps it, creating it on first access. The properties
 * read from the data item and write through SetPropValue, while LoadProperty copies each known
 * column from an IDataReader into the data item and passes unknown names to the base class. The id
 * is stored in the data item's Id.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiBefund : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public string Dateiname { get; set; }

        [DbProperty]
        public string Name { get; set; }

        [DbProperty]
        public DateTime? Datum { get; set; }

        [DbProperty]
        public string Art { get; set; }

        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public int? Referenzid { get; set; }
    }

    public class EBefund : RecordId
    {
        private DiBefund ditem;

        public DiBefund Ditem
        {
            // Built by CreateDataItem on first access and reused afterwards, so the id, the
            // properties and LoadProperty all use one instance.
            get { return ditem ?? (ditem = CreateDataItem() as DiBefund); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiBefund();
        }

        public override T GetData<T>()
        {
            // Null rather than an exception if the data item cannot be cast to T.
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

        public string Objekt
        {
            get { return Ditem.Objekt; }
            // Each setter stores SetPropValue's result for its own name, the current value and the
            // new value.
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }

        public string Dateiname
        {
            get { return Ditem.Dateiname; }
            set { Ditem.Dateiname = SetPropValue("Dateiname", Ditem.Dateiname, value); }
        }

        public string Name
        {
            get { return Ditem.Name; }
            set { Ditem.Name = SetPropValue("Name", Ditem.Name, value); }
        }

        public DateTime? Datum
        {
            get { return Ditem.Datum; }
            set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value); }
        }

        public string Art
        {
            get { return Ditem.Art; }
            set { Ditem.Art = SetPropValue("Art", Ditem.Art, value); }
        }

        public short? Jahr
        {
            get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
        }

        public int? Referenzid
        {
            get { return Ditem.Referenzid; }
            set { Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value); }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // CheckPrefix(propName) is compared with upper-case column names; matched values are
            // written directly, bypassing SetPropValue, and a NULL becomes null.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "DATEINAME":
                    Ditem.Dateiname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NAME":
                    Ditem.Name = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "DATUM":
                    // Read with GetDateTime; NULL keeps Datum null.
                    Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "ART":
                    Ditem.Art = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "JAHR":
                    // Jahr is a short? and is read with GetInt16, while Referenzid uses GetInt32.
                    Ditem.Jahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "REFERENZID":
                    Ditem.Referenzid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                default:
                    // Any name not listed goes to the base class, whose result is returned
                    // unchanged.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
