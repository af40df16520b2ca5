/*
 * Maps database rows onto a DiMangel item and exposes its fields through properties. The item is
 * built on first access to Ditem. Every getter, every setter, IdGetter, IdSetter and LoadProperty
 * then work on that one instance. LoadProperty takes one column at a time, by name and ordinal,
 * and stores the converted value straight on the item. Each setter instead hands the old and new
 * value to SetPropValue and stores whatever that returns.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class EMangel : RecordId
    {
        private DiMangel ditem;

        /// <summary>
        /// CreateDataItem runs only while ditem is null, and the result is cached. Repeated reads
        /// therefore return the same instance. The as cast gives null only if CreateDataItem
        /// returns some other type, which the override below does not.
        /// </summary>
        public DiMangel Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiMangel); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiMangel();
        }

        /// <summary>
        /// The as cast returns the item when T is DiMangel or one of its base types. For any other
        /// class T it returns null instead of throwing.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The id lives on the item, so IdGetter and IdSetter read and write Ditem.Id directly. A
        /// change made through IdSetter does not pass through SetPropValue.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        public int? Datensatz
        {
            get { return Ditem.Datensatz; }
            // Each setter passes the property name, the current value and the new value to
            // SetPropValue. The item then holds that method's return value, not necessarily value
            // itself.
            set { Ditem.Datensatz = SetPropValue("Datensatz", Ditem.Datensatz, value); }
        }


        public string Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        /// <summary>
        /// Erstelldatum, Warndatum and Behebungsdatum are independent nullable dates. Nothing here
        /// checks their order against each other.
        /// </summary>
        public DateTime? Erstelldatum
        {
            get { return Ditem.Erstelldatum; }
            set { Ditem.Erstelldatum = SetPropValue("Erstelldatum", Ditem.Erstelldatum, value); }
        }


        public DateTime? Warndatum
        {
            get { return Ditem.Warndatum; }
            set { Ditem.Warndatum = SetPropValue("Warndatum", Ditem.Warndatum, value); }
        }


        public DateTime? Behebungsdatum
        {
            get { return Ditem.Behebungsdatum; }
            set { Ditem.Behebungsdatum = SetPropValue("Behebungsdatum", Ditem.Behebungsdatum, value); }
        }


        /// <summary>
        /// The property is non-nullable, so a database null cannot be kept. LoadProperty turns such
        /// a null into false.
        /// </summary>
        public bool Beanstandung
        {
            get { return Ditem.Beanstandung; }
            set { Ditem.Beanstandung = SetPropValue("Beanstandung", Ditem.Beanstandung, value); }
        }


        public int? Tabelle
        {
            get { return Ditem.Tabelle; }
            set { Ditem.Tabelle = SetPropValue("Tabelle", Ditem.Tabelle, value); }
        }


        public string Zusatz
        {
            get { return Ditem.Zusatz; }
            set { Ditem.Zusatz = SetPropValue("Zusatz", Ditem.Zusatz, value); }
        }


        public string Nummer
        {
            get { return Ditem.Nummer; }
            set { Ditem.Nummer = SetPropValue("Nummer", Ditem.Nummer, value); }
        }


        public string Text
        {
            get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
        }


        public bool Lebensgefahr
        {
            get { return Ditem.Lebensgefahr; }
            set { Ditem.Lebensgefahr = SetPropValue("Lebensgefahr", Ditem.Lebensgefahr, value); }
        }


        public int? Terminid
        {
            get { return Ditem.Terminid; }
            set { Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value); }
        }


        public int? Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        public string Stringfeld
        {
            get { return Ditem.Stringfeld; }
            set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); }
        }


        public short? Lfdnr
        {
            get { return Ditem.Lfdnr; }
            set { Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value); }
        }


        public int? Mangelid
        {
            get { return Ditem.Mangelid; }
            set { Ditem.Mangelid = SetPropValue("Mangelid", Ditem.Mangelid, value); }
        }


        public int? Erledigtid
        {
            get { return Ditem.Erledigtid; }
            set { Ditem.Erledigtid = SetPropValue("Erledigtid", Ditem.Erledigtid, value); }
        }


        public short? Erfassung
        {
            get { return Ditem.Erfassung; }
            set { Ditem.Erfassung = SetPropValue("Erfassung", Ditem.Erfassung, value); }
        }


        public short? Status
        {
            get { return Ditem.Status; }
            set { Ditem.Status = SetPropValue("Status", Ditem.Status, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The cases compare the CheckPrefix result exactly and case-sensitively against
            // upper-case names. Any result that matches none of them, including one in other
            // casing, falls to default.
            switch (CheckPrefix(propName))
            {
                case "DATENSATZ":
                    // A database null becomes null on the nullable property. Otherwise GetInt32
                    // reads the value, which expects a column the reader can return as an integer.
                    Ditem.Datensatz = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ERSTELLDATUM":
                    Ditem.Erstelldatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "WARNDATUM":
                    Ditem.Warndatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "BEHEBUNGSDATUM":
                    Ditem.Behebungsdatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "BEANSTANDUNG":
                    // Only the exact text "J" gives true. Null, "N", "j" and "J " all give false,
                    // because == compares strings ordinally and case-sensitively.
                    Ditem.Beanstandung = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "TABELLE":
                    Ditem.Tabelle = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "ZUSATZ":
                    Ditem.Zusatz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NUMMER":
                    Ditem.Nummer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEXT":
                    Ditem.Text = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LEBENSGEFAHR":
                    Ditem.Lebensgefahr = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "TERMINID":
                    Ditem.Terminid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "PARTEIID":
                    Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LFDNR":
                    // Lfdnr, Erfassung and Status are read with GetInt16, so their columns must be
                    // readable as 16-bit integers.
                    Ditem.Lfdnr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "MANGELID":
                    Ditem.Mangelid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "ERLEDIGTID":
                    Ditem.Erledigtid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "ERFASSUNG":
                    Ditem.Erfassung = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "STATUS":
                    Ditem.Status = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                default:
                    // Names this type does not handle go to base.LoadProperty, and its answer is
                    // returned. The shared return true below is reached only by matched cases
                    // after their break.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
