using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiVwRechnung : DiId
    {
        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public short? Firma { get; set; }

        [DbProperty]
        public int? Rechnr { get; set; }

        [DbProperty]
        public int? Bank { get; set; }

        [DbProperty]
        public DateTime? Datum { get; set; }
    }

    public class EVwRechnung : RecordId
    {
        private DiVwRechnung ditem;

        public DiVwRechnung Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiVwRechnung); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiVwRechnung();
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

        public short? Jahr
        {
            get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
        }

        public short? Firma
        {
            get { return Ditem.Firma; }
            set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value); }
        }

        public int? Rechnr
        {
            get { return Ditem.Rechnr; }
            set { Ditem.Rechnr = SetPropValue("Rechnr", Ditem.Rechnr, value); }
        }

        public int? Bank
        {
            get { return Ditem.Bank; }
            set { Ditem.Bank = SetPropValue("Bank", Ditem.Bank, value); }
        }

        public DateTime? Datum
        {
            get { return Ditem.Datum; }
            set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value); }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "JAHR":
                    Ditem.Jahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "FIRMA":
                    Ditem.Firma = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "RECHNR":
                    Ditem.Rechnr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BANK":
                    Ditem.Bank = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "DATUM":
                    Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
