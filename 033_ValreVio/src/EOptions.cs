/*
 * Name and value option record. DiOptions holds the Name and Wert strings, and EOptions wraps it:
 * the item is created on first access to Ditem, writes go through SetPropValue, and LoadProperty
 * reads both columns from a reader. EOptions adds no validation of its own.
 */
using MeldaVex.DBConnection;
using System;
using System.Data;
using System.Text;

namespace ValreVio
{
    public class DiOptions : DiId
    {
        [DbProperty]
        public string Name { get; set; }

        [DbProperty]
        public string Wert { get; set; }
    }

    public class EOptions : RecordId
    {
        private DiOptions ditem;

        public DiOptions Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiOptions); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiOptions();
        }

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
        /// Writes Name straight to the data item, not through SetPropValue, and by reading Ditem
        /// also creates the item during construction.
        /// </summary>
        public EOptions() : base()
        {
            Ditem.Name = null;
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

        public string Wert
        {
            get
            {
                return Ditem.Wert;
            }
            set
            {
                Ditem.Wert = (String)SetPropValue("Wert", Ditem.Wert, value);
            }
        }

        /// <summary>
        /// Both columns are read with GetString, and a database null becomes null. Any other key
        /// goes to the base with the original propName.
        /// </summary>
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {           
            switch (CheckPrefix(propName))
            {
                case "NAME":
                    Ditem.Name = reader.IsDBNull(index) ? default(String) : reader.GetString(index);
                    return true;

                case "WERT":
                    Ditem.Wert = reader.IsDBNull(index) ? default(String) : reader.GetString(index);
                    return true;

                default: return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
