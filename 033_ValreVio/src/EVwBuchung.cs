/*
 * Wraps a lazily created DiVwBuchung data item and exposes its fields as typed properties. Setters
 * pass the property name, the old value and the new value to the base's SetPropValue and store
 * what it returns. Database reads go through LoadProperty, which matches a column name to a field
 * and writes straight into the data item, bypassing the setters. The constructor seeds default
 * values. InternalCheckValue accepts or rejects candidate values for Datum and Sollhaben and hands
 * every other name to the base.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio {

    /// <summary>
    /// Stellt alle Formen von Buchungen dar.
    /// </summary>
    public class EVwBuchung : RecordId {

        /// <summary>
        /// Backing field for Ditem, filled on first access so the constructor and every property
        /// share one data item.
        /// </summary>
        private DiVwBuchung ditem;
        public DiVwBuchung Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiVwBuchung); } }

        /// <summary>
        /// Ditem relies on this returning a DiVwBuchung: its as-cast would give null for any other
        /// type, and every property access would then throw.
        /// </summary>
        protected override DiBase CreateDataItem() {
            return new DiVwBuchung();
        }

        /// <summary>
        /// Returns the data item cast to T, or null when T is not a type the DiVwBuchung can be
        /// cast to.
        /// </summary>
        public override T GetData<T>() {
            return Ditem as T;
        }

        /// <summary>
        /// The record's id lives in the data item, so reading the base Id and loading Ditem.Id give
        /// the same value.
        /// </summary>
        protected override int? IdGetter() {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value) {
            Ditem.Id = value;
        }

        /// <summary>
        /// Writes Ditem directly instead of using the property setters, so these defaults skip
        /// SetPropValue. A new booking starts with no date and zero amounts and accounts instead of
        /// nulls.
        /// </summary>
        public EVwBuchung() {
            Ditem.Datum = null;
            Ditem.Firma = 0;
            Ditem.Betrag = 0;
            Ditem.Ust = 0;
            Ditem.Sollkto = 0;
            Ditem.Habenkto = 0;
        }

        /// <summary>
        /// datum
        /// </summary>
        public DateTime? Datum {
            get { return Ditem.Datum; }
            // The string given to SetPropValue is the property's name; keep it equal to the
            // property name, and to the case label in InternalCheckValue, when renaming.
            set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value); }
        }
        /// <summary>
        /// firma
        /// </summary>
        public Int16? Firma {
            get { return Ditem.Firma; }
            set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value); }
        }
        /// <summary>
        /// betrag
        /// </summary>
        public double? Betrag {
            get { return Ditem.Betrag; }
            set { Ditem.Betrag = SetPropValue("Betrag", Ditem.Betrag, value); }
        }
        /// <summary>
        /// ust
        /// </summary>
        public double? Ust {
            get { return Ditem.Ust; }
            set { Ditem.Ust = SetPropValue("Ust", Ditem.Ust, value); }
        }
        /// <summary>
        /// brutto
        /// </summary>
        public double? Brutto {
            // There is no setter, so Brutto is filled only when a row is loaded through
            // LoadProperty.
            get { return Ditem.Brutto; }
        }
        /// <summary>
        /// buchungsart
        /// </summary>
        public string Buchungsart {
            get { return Ditem.Buchungsart; }
            set { Ditem.Buchungsart = SetPropValue("Buchungsart", Ditem.Buchungsart, value); }
        }
        /// <summary>
        /// sollhaben
        /// </summary>
        public string Sollhaben {
            get { return Ditem.Sollhaben; }
            set { Ditem.Sollhaben = SetPropValue("Sollhaben", Ditem.Sollhaben, value); }
        }
        /// <summary>
        /// belegnr
        /// </summary>
        public string Belegnr {
            get { return Ditem.Belegnr; }
            set { Ditem.Belegnr = SetPropValue("Belegnr", Ditem.Belegnr, value); }
        }
        /// <summary>
        /// kunde
        /// </summary>
        public string Kunde {
            get { return Ditem.Kunde; }
            set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
        }
        /// <summary>
        /// rechnung
        /// </summary>
        public int? Rechnung {
            get { return Ditem.Rechnung; }
            set { Ditem.Rechnung = SetPropValue("Rechnung", Ditem.Rechnung, value); }
        }
        /// <summary>
        /// adrbuch
        /// </summary>
        public int? Adrbuch {
            get { return Ditem.Adrbuch; }
            set { Ditem.Adrbuch = SetPropValue("Adrbuch", Ditem.Adrbuch, value); }
        }
        /// <summary>
        /// lieferant
        /// </summary>
        public string Lieferant {
            get { return Ditem.Lieferant; }
            set { Ditem.Lieferant = SetPropValue("Lieferant", Ditem.Lieferant, value); }
        }
        /// <summary>
        /// ustid
        /// </summary>
        public int? Ustid {
            get { return Ditem.Ustid; }
            set { Ditem.Ustid = SetPropValue("Ustid", Ditem.Ustid, value); }
        }
        /// <summary>
        /// sollkto
        /// </summary>
        public int? Sollkto {
            get { return Ditem.Sollkto; }
            set { Ditem.Sollkto = SetPropValue("Sollkto", Ditem.Sollkto, value); }
        }
        /// <summary>
        /// habenkto
        /// </summary>
        public int? Habenkto {
            get { return Ditem.Habenkto; }
            set { Ditem.Habenkto = SetPropValue("Habenkto", Ditem.Habenkto, value); }
        }
        /// <summary>
        /// nichteingetragene Buchungstext
        /// </summary>
        public string Text {
            get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
        }
        /// <summary>
        /// eingetragene Buchungstext
        /// </summary>
        public string Buchungstext {
            get { return Ditem.Buchungstext; }
            set { Ditem.Buchungstext = SetPropValue("Buchungstext", Ditem.Buchungstext, value); }
        }

        #region Domain etc.
        /// <summary>
        /// Returns true when the column belongs to this class and false or the base result
        /// otherwise. Each case tests IsDBNull first, because the typed reader getters cannot
        /// return null. A database null therefore becomes a null property.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index) {
            // The case labels are upper case, so a column matches only if CheckPrefix returns its
            // name in upper case; an unmatched name falls through to the base.
            switch (CheckPrefix(propName)) {
                case "DATUM":
                    Ditem.Datum = reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index);
                    return true;
                case "FIRMA":
                    Ditem.Firma = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                case "BETRAG":
                    Ditem.Betrag = reader.IsDBNull(index) ? null : (double?)reader.GetDouble(index);
                    return true;
                case "UST":
                    Ditem.Ust = reader.IsDBNull(index) ? null : (double?)reader.GetDouble(index);
                    return true;
                case "BRUTTO":
                    Ditem.Brutto = reader.IsDBNull(index) ? null : (double?)reader.GetDouble(index);
                    return true;
                case "BUCHUNGSART":
                    Ditem.Buchungsart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "SOLLHABEN":
                    Ditem.Sollhaben = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "BELEGNR":
                    Ditem.Belegnr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "KUNDE":
                    Ditem.Kunde = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "RECHNUNG":
                    Ditem.Rechnung = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "ADRBUCH":
                    Ditem.Adrbuch = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "LIEFERANT":
                    Ditem.Lieferant = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "USTID":
                    Ditem.Ustid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "SOLLKTO":
                    Ditem.Sollkto = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "HABENKTO":
                    Ditem.Habenkto = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "BUCHUNGSTEXT":
                    Ditem.Buchungstext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// A null value is always accepted. The property name is upper-cased, so "datum" and
        /// "DATUM" reach the same check. Any exception inside the check counts as invalid, so a bad
        /// value yields false instead of an error.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName) {
            try {
                if (value == null) return true;
                switch (paramName.ToUpper()) {
                    case "DATUM":
                        // The value must convert to a date in 1940 or later: 1939-12-31 is
                        // rejected and 1940-01-01 passes. A string such as "abc" makes
                        // Convert.ToDateTime throw, and the catch block returns false.
                        if (Convert.ToDateTime(value).Year >= 1940) return true;
                        return false;
                    case "SOLLHABEN":
                        // The static object.Equals compares by value and is case-sensitive, so
                        // only the strings "S" and "H" pass. Lower-case "s" is rejected, and so is
                        // the char 'S', because a char is never equal to a string.
                        if (Equals(value, "S") || Equals(value, "H")) return true;
                        return false;
                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            } catch (Exception) {
                // Turns conversion errors, and a null paramName when the value is not null, into a
                // rejection.
                return false;
            }
        }
        #endregion
    }
}
