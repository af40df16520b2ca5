/*
 * Entity for one row of the booking view: every property reads and writes a single DiVwx_buchung
 * item that is created on first access. Property setters pass the name, old value and new value
 * through the inherited SetPropValue and store whatever it returns. LoadProperty fills the same
 * item column by column from an IDataReader, and InternalCheckValue validates values by property
 * name. Brutto and Jahr have no setters, so only loading from the reader can assign them.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Für View VWX_BUCHUNG
    /// </summary>
    public class EVwx_buchung : RecordId
    {
        private DiVwx_buchung ditem;
        /// <summary>
        /// The item is created lazily through the overridable CreateDataItem. The as cast gives
        /// null if an override returns a different type, so overrides must keep returning a
        /// DiVwx_buchung.
        /// </summary>
        public DiVwx_buchung Ditem => ditem ?? (ditem = CreateDataItem() as DiVwx_buchung);

        protected override DiBase CreateDataItem()
        {
            return new DiVwx_buchung();
        }
        
        /// <summary>
        /// Returns null when T is not a type the item can be cast to.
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
        /// The defaults are written straight to the item, bypassing SetPropValue. Datum starts as
        /// null, the numeric amounts, accounts and Firma start at zero, and Istust starts as false.
        /// Fields not listed here keep whatever DiVwx_buchung initialises them to.
        /// </summary>
        public EVwx_buchung()
        {
            Ditem.Datum = null;
            Ditem.Betrag = 0;

            Ditem.Sollkto = 0;
            Ditem.Habenkto = 0;
            Ditem.Firma = 0;

            Ditem.Ust = 0;
            Ditem.Istust = false;
        }

        /// <summary>
        /// The true argument is passed the same way by every setter. Its meaning is defined by the
        /// base class.
        /// </summary>
        public DateTime? Datum { get => Ditem.Datum; set => Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true); }
        public double? Betrag { get => Ditem.Betrag; set => Ditem.Betrag = SetPropValue("Betrag", Ditem.Betrag, value, true); }
        public string Kunde { get => Ditem.Kunde; set => Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value, true); }
        public string Text { get => Ditem.Text; set => Ditem.Text = SetPropValue("Text", Ditem.Text, value, true); }
        public string Belegnr { get => Ditem.Belegnr; set => Ditem.Belegnr = SetPropValue("Belegnr", Ditem.Belegnr, value, true); }
        public int? Rechnung { get => Ditem.Rechnung; set => Ditem.Rechnung = SetPropValue("Rechnung", Ditem.Rechnung, value, true); }
        public int? Sollkto { get => Ditem.Sollkto; set => Ditem.Sollkto = SetPropValue("Sollkto", Ditem.Sollkto, value, true); }
        public int? Habenkto { get => Ditem.Habenkto; set => Ditem.Habenkto = SetPropValue("Habenkto", Ditem.Habenkto, value, true); }
        public short? Firma { get => Ditem.Firma; set => Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value, true); }
        public string Buchungsart { get => Ditem.Buchungsart; set => Ditem.Buchungsart = SetPropValue("Buchungsart", Ditem.Buchungsart, value, true); }
        public double? Ust { get => Ditem.Ust; set => Ditem.Ust = SetPropValue("Ust", Ditem.Ust, value, true); }
        /// <summary>
        /// Read-only here. LoadProperty is the only place in this class that assigns Brutto and
        /// Jahr.
        /// </summary>
        public double? Brutto => Ditem.Brutto;
        public string Buchungstext { get => Ditem.Buchungstext; set => Ditem.Buchungstext = SetPropValue("Buchungstext", Ditem.Buchungstext, value, true); }
        public int? Adrbuch { get => Ditem.Adrbuch; set => Ditem.Adrbuch = SetPropValue("Adrbuch", Ditem.Adrbuch, value, true); }
        public string Lieferant { get => Ditem.Lieferant; set => Ditem.Lieferant = SetPropValue("Lieferant", Ditem.Lieferant, value, true); }
        public int? Ustid { get => Ditem.Ustid; set => Ditem.Ustid = SetPropValue("Ustid", Ditem.Ustid, value, true); }
        public int? Jahr => Ditem.Jahr;
        public bool Istust { get => Ditem.Istust; set => Ditem.Istust = SetPropValue("Istust", Ditem.Istust, value, true); }
        public string Sollhaben { get => Ditem.Sollhaben; set => Ditem.Sollhaben = SetPropValue("Sollhaben", Ditem.Sollhaben, value, true); }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The CheckPrefix result is matched against upper-case column names. Unmatched names
            // fall through to base.LoadProperty, whose result is returned. A handled column
            // returns true.
            switch (CheckPrefix(propName))
            {
                case "DATUM":
                    // Each case turns a database NULL into null. The typed getter must match the
                    // column type; for example, FIRMA is read with GetInt16, so it needs a 16-bit
                    // integer column.
                    Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "BETRAG":
                    Ditem.Betrag = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
                    break;
                case "KUNDE":
                    Ditem.Kunde = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
                    break;
                case "TEXT":
                    Ditem.Text = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
                    break;
                case "BELEGNR":
                    Ditem.Belegnr = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
                    break;
                case "RECHNUNG":
                    Ditem.Rechnung = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "SOLLKTO":
                    Ditem.Sollkto = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "HABENKTO":
                    Ditem.Habenkto = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "FIRMA":
                    Ditem.Firma = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "BUCHUNGSART":
                    Ditem.Buchungsart = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
                    break;
                case "UST":
                    Ditem.Ust = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
                    break;
                case "BRUTTO":
                    Ditem.Brutto = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
                    break;
                case "BUCHUNGSTEXT":
                    Ditem.Buchungstext = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
                    break;
                case "ADRBUCH":
                    Ditem.Adrbuch = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "LIEFERANT":
                    Ditem.Lieferant = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
                    break;
                case "USTID":
                    Ditem.Ustid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "JAHR":
                    Ditem.Jahr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "ISTUST":
                    // The flag comes from a string column. Only exactly "J" gives true, so NULL,
                    // "N" and "j" all give false.
                    Ditem.Istust = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "SOLLHABEN":
                    Ditem.Sollhaben = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }

        /// <summary>
        /// A null value always passes. Names are compared in upper case, so "datum" and "Datum" are
        /// checked the same way. Any exception, such as a value that Convert.ToDateTime cannot
        /// convert, yields false rather than propagating.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null)
                    return true;
                switch (paramName.ToUpper())
                {
                    case "DATUM":
                        // Only the year is compared. For example, 1939-12-31 fails and 1940-01-01
                        // passes.
                        if (Convert.ToDateTime(value).Year >= 1940)
                            return true;
                        break;
                    case "SOLLHABEN":
                        // Equals on object is case-sensitive, so "s" or a char 'S' fails and only
                        // the strings "S" and "H" pass.
                        if (value.Equals("S") || value.Equals("H"))
                            return true;
                        break;
                    default:
                        return base.InternalCheckValue(value, paramName);
                }
                // Reached only when a DATUM or SOLLHABEN check fails.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
