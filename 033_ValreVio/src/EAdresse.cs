/*
 * Maps one database row onto an object. DiAdresse carries the Strasse, Ort, Gebiet, Lastchangeid,
 * Gemeindenr and Strassenkennziffer values, and EAdresse wraps it. Every EAdresse property reads
 * from the data item and writes through SetPropValue. LoadProperty is called per column while a
 * row is read: the six known columns are copied into the data item directly, and any other name
 * goes to the base class, whose answer is returned unchanged. The id is stored in the data item's
 * Id.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiAdresse : DiId
    {
        [DbProperty]
        public string Strasse { get; set; }

        [DbProperty]
        public int? Ort { get; set; }

        [DbProperty]
        public string Gebiet { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }

        [DbProperty]
        public int? Gemeindenr { get; set; }

        [DbProperty]
        public int? Strassenkennziffer { get; set; }
    }

    public class EAdresse : RecordId
    {
        private DiAdresse ditem;

        public DiAdresse Ditem
        {
            // Built by CreateDataItem on first access and then reused, so properties, the id and
            // LoadProperty share one instance.
            get { return ditem ?? (ditem = CreateDataItem() as DiAdresse); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiAdresse();
        }

        public override T GetData<T>()
        {
            // Returns null rather than throwing when the data item cannot be cast to T.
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


        public string Strasse
        {
            get { return Ditem.Strasse; }
            // The setter stores SetPropValue's result, given the property name and the old and new
            // values.
            set { Ditem.Strasse = SetPropValue("Strasse", Ditem.Strasse, value); }
        }


        public int? Ort
        {
            get { return Ditem.Ort; }
            set { Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value); }
        }


        public string Gebiet
        {
            get { return Ditem.Gebiet; }
            set { Ditem.Gebiet = SetPropValue("Gebiet", Ditem.Gebiet, value); }
        }


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        public int? Gemeindenr
        {
            get { return Ditem.Gemeindenr; }
            set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value); }
        }


        public int? Strassenkennziffer
        {
            get { return Ditem.Strassenkennziffer; }
            set { Ditem.Strassenkennziffer = SetPropValue("Strassenkennziffer", Ditem.Strassenkennziffer, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The result of CheckPrefix(propName) is compared with upper-case column names;
            // matched values go into the data item without SetPropValue.
            switch (CheckPrefix(propName))
            {
                case "STRASSE":
                    Ditem.Strasse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ORT":
                    // Ort, Gemeindenr and Strassenkennziffer are read as 32-bit integers; a NULL
                    // column leaves the property null, not zero.
                    Ditem.Ort = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "GEBIET":
                    Ditem.Gebiet = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "GEMEINDENR":
                    Ditem.Gemeindenr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STRASSENKENNZIFFER":
                    Ditem.Strassenkennziffer = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                default:
                    // Names not matched above are passed to the base class, and its true or false
                    // becomes this method's result.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
