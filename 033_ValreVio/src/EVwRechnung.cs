/*
 * Maps an invoice view onto the data item DiVwRechnung: year, firm, invoice numbers, bank, date,
 * customer details, amount, and a status with a message. EVwRechnung creates the item on first
 * use, keeps the Id in it and fills it from a data reader in LoadProperty. Most properties write
 * through SetPropValue. The customer address and tax-number values are read-only on the entity, so
 * they change only by loading or by writing Ditem directly.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Nullable types let a NULL column stay distinct from zero or an empty string.
    /// </summary>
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

        [DbProperty]
        public string Renr { get; set; }

        [DbProperty]
        public string Kunde { get; set; }

        [DbProperty]
        public string Kundetitelname { get; set; }

        [DbProperty]
        public string Kundestradresse { get; set; }

        [DbProperty]
        public string Kundeplz { get; set; }

        [DbProperty]
        public string Kundeort { get; set; }

        [DbProperty]
        public string Kundestaat { get; set; }

        [DbProperty]
        public string Kundeuidnr { get; set; }

        [DbProperty]
        public double? Rechnungsbetrag { get; set; }

        [DbProperty]
        public short? Eibstatus { get; set; }

        [DbProperty]
        public string Eibmessage { get; set; }
    }

    public class EVwRechnung : RecordId
    {
        /// <summary>
        /// Backing field for Ditem; null until the first read.
        /// </summary>
        private DiVwRechnung ditem;

        /// <summary>
        /// Created on the first read and cached, so LoadProperty and the properties share one
        /// instance.
        /// </summary>
        public DiVwRechnung Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiVwRechnung); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiVwRechnung();
        }

        /// <summary>
        /// Returns null when DiVwRechnung is not a T.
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

        /// <summary>
        /// Each setter passes the property name as literal text, together with the old and new
        /// value, to SetPropValue and stores the returned value.
        /// </summary>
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

        public string Renr
        {
            get { return Ditem.Renr; }
            set { Ditem.Renr = SetPropValue("Renr", Ditem.Renr, value); }
        }

        public string Kunde
        {
            get { return Ditem.Kunde; }
            set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
        }

        /// <summary>
        /// Read-only view of Kundetitelname. The entity property is cased KundeTitelname, while
        /// LoadProperty matches the column KUNDETITELNAME.
        /// </summary>
        public string KundeTitelname
        {
            get { return Ditem.Kundetitelname; }
        }

        /// <summary>
        /// Read-only and backed by Kundestradresse, with the same casing difference as
        /// KundeTitelname.
        /// </summary>
        public string KundeStrAdresse
        {
            get { return Ditem.Kundestradresse; }
        }

        public string Kundeplz
        {
            get { return Ditem.Kundeplz; }
        }

        public string Kundeort
        {
            get { return Ditem.Kundeort; }
        }

        public string Kundestaat
        {
            get { return Ditem.Kundestaat; }
        }

        /// <summary>
        /// Last of the read-only customer fields; none of them has a setter on the entity.
        /// </summary>
        public string Kundeuidnr
        {
            get { return Ditem.Kundeuidnr; }
        }

        public double? Rechnungsbetrag
        {
            get { return Ditem.Rechnungsbetrag; }
            set { Ditem.Rechnungsbetrag = SetPropValue("Rechnungsbetrag", Ditem.Rechnungsbetrag, value); }
        }

        public short? Eibstatus
        {
            get { return Ditem.Eibstatus; }
            set { Ditem.Eibstatus = SetPropValue("Eibstatus", Ditem.Eibstatus, value); }
        }

        public string Eibmessage
        {
            get { return Ditem.Eibmessage; }
            set { Ditem.Eibmessage = SetPropValue("Eibmessage", Ditem.Eibmessage, value); }
        }

        /// <summary>
        /// Returns true after storing a known column in Ditem, without calling SetPropValue; other
        /// names go to base.LoadProperty.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // With upper-case labels, a column matches only if CheckPrefix returns exactly that
            // text.
            switch (CheckPrefix(propName))
            {
                case "JAHR":
                    // Jahr, Firma and Eibstatus are short columns read with GetInt16; Rechnr and
                    // Bank are ints read with GetInt32.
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
                    // NULL becomes null; otherwise GetDateTime reads the value as it is.
                    Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "RENR":
                    Ditem.Renr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDE":
                    Ditem.Kunde = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDETITELNAME":
                    Ditem.Kundetitelname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDESTRADRESSE":
                    Ditem.Kundestradresse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDEPLZ":
                    Ditem.Kundeplz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDEORT":
                    Ditem.Kundeort = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDESTAAT":
                    Ditem.Kundestaat = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDEUIDNR":
                    Ditem.Kundeuidnr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RECHNUNGSBETRAG":
                    Ditem.Rechnungsbetrag = reader.IsDBNull(index) ? (double?)null : Convert.ToDouble(reader.GetValue(index));
                    break;
                case "EIBSTATUS":
                    Ditem.Eibstatus = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "EIBMESSAGE":
                    Ditem.Eibmessage = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    // For unlisted names, the base class's result is returned, whether it handled
                    // the column or not.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
