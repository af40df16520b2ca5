/*
 * Maps three bank-account columns, Bankname, Iban and Bic, onto the data item DiVwBankkonto.
 * EVwBankkonto creates that item on first use and fills it in LoadProperty. The entity exposes
 * only getters, so after loading these values change only through writes to Ditem, which bypass
 * SetPropValue.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiVwBankkonto : DiId
    {
        [DbProperty]
        public string Bankname { get; set; }

        [DbProperty]
        public string Iban { get; set; }

        [DbProperty]
        public string Bic { get; set; }
    }

    public class EVwBankkonto : RecordId
    {
        private DiVwBankkonto ditem;

        /// <summary>
        /// Created on the first read and cached in the field, so LoadProperty and the getters share
        /// one instance per entity.
        /// </summary>
        public DiVwBankkonto Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiVwBankkonto); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiVwBankkonto();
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

        public string Bankname
        {
            get { return Ditem.Bankname; }
        }

        public string Iban
        {
            get { return Ditem.Iban; }
        }

        public string Bic
        {
            get { return Ditem.Bic; }
        }

        /// <summary>
        /// Returns true for the three bank columns, turning database NULL into a null string. Any
        /// other name goes to base.LoadProperty, and its result is returned.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "BANKNAME":
                    Ditem.Bankname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "IBAN":
                    Ditem.Iban = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BIC":
                    Ditem.Bic = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
