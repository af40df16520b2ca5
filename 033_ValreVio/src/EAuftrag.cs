/*
 * Wraps a row with an Objekt string and an Erledigtid number in a DiAuftrag data item. The data
 * item is created on first use and also holds the id. Setters go through SetPropValue.
 * LoadProperty copies the two known columns straight into the data item, turning NULL into null,
 * and hands every other column name to the base class.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiAuftrag : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public int? Erledigtid { get; set; }
    }

    public class EAuftrag : RecordId
    {
        private DiAuftrag ditem;

        public DiAuftrag Ditem
        {
            // Created lazily, so every property and LoadProperty share one data item.
            get { return ditem ?? (ditem = CreateDataItem() as DiAuftrag); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiAuftrag();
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

        public string Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }

        public int? Erledigtid
        {
            get { return Ditem.Erledigtid; }
            set { Ditem.Erledigtid = SetPropValue("Erledigtid", Ditem.Erledigtid, value); }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ERLEDIGTID":
                    // A NULL column leaves Erledigtid null, not zero.
                    Ditem.Erledigtid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                default:
                    // Unknown names are answered by the base class.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
