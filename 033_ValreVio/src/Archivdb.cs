/*
 * Holds one Archivdb row in the same two-class pattern: DiArchivdb carries the Server, Pfad, Datum
 * and Isdb values, and EArchivdb wraps one lazily created instance of it. Values are set through
 * SetPropValue-backed properties, loaded from an IDataReader in LoadProperty, and checked in
 * InternalCheckValue, which rejects a Datum before 1940.
 */
using System;
using System.Data;

using MeldaVex.DBConnection;
using WNClassLibrary;

namespace ValreVio
{
    public class DiArchivdb : DiId
    {
        [DbProperty]       public string Server { get; set; }
        [DbProperty]       public string Pfad { get; set; }
        [DbProperty]       public DateTime? Datum { get; set; }       
        [DbProperty(DataBaseTypes.OnlyIntersystems)]         public bool Isdb { get; set; }
   }


    public class EArchivdb : RecordId
    {
		protected DiArchivdb ditem = null;
        public DiArchivdb Ditem
        {
            get
            {
                // Created once through CreateDataItem and cached; every property and the id read
                // and write this same object.
                return ditem ?? (ditem = this.CreateDataItem() as DiArchivdb);
            }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiArchivdb();
        }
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

        /// <summary>
        /// Sets the fields to null/false; these writes go directly to Ditem, not through
        /// SetPropValue.
        /// </summary>
        public EArchivdb ()
		{
            Ditem.Server = null;
            Ditem.Pfad = null;
            Ditem.Datum = null;
            Ditem.Isdb = false;
        }

        public string Server { get { return Ditem.Server; } set { Ditem.Server = this.SetPropValue("Server", Ditem.Server, value); } }
        public string Pfad { get { return Ditem.Pfad; } set { Ditem.Pfad = this.SetPropValue("Pfad", Ditem.Pfad, value); } }
        public DateTime? Datum { get { return Ditem.Datum; } set { Ditem.Datum = this.SetPropValue("Datum", Ditem.Datum, value); } }
        public Boolean Isdb { get { return Ditem.Isdb; } set { Ditem.Isdb = this.SetPropValue("Isdb", Ditem.Isdb, value); } }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "SERVER": Ditem.Server = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "PFAD": Ditem.Pfad = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "DATUM": Ditem.Datum = (reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index)); break;
                // Stored as a string column; only exactly "J" gives true, and DBNull gives false.
                case "ISDB": Ditem.Isdb = (reader.IsDBNull(index) ? false : (reader.GetString(index) == "J")); break;
                 default: return base.LoadProperty(reader, propName, index);

            }
            return true;

        }
   
        protected override bool InternalCheckValue(Object value, String paramName)
        {
            try
            {
                // Null always passes; an exception from conversion ends in the catch below and
                // returns false.
                if (value == null)
                {
                    return true;

                }

                switch (paramName.ToUpper())
                {
                    case "DATUM":
                        {
                            // Only the year is compared, so 1939-12-31 is rejected and 1940-01-01
                            // is accepted; a string that Convert.ToDateTime cannot parse throws
                            // and yields false.
                            if (Convert.ToDateTime(value).Year >= 1940) return true;
                            return false;
                        }

                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                return false;
            } ;
        }
    }
}
