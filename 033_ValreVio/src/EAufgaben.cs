/*
 * Wraps one database row in a DiAufgaben data item. The data item is created on first use and is
 * the only place the id is kept. Each property reads from the data item and writes through
 * SetPropValue, while LoadProperty fills the data item column by column from an IDataReader.
 * AuxilaryData sits beside these columns: it is an auto-property of EAufgaben itself, so it is not
 * kept in the data item and LoadProperty never sets it.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class EAufgaben : RecordId
    {
        /// <summary>
        /// Backing field for Ditem; it stays null until Ditem is first read.
        /// </summary>
        private DiAufgaben ditem;

        /// <summary>A value its user attaches to the task (not stored).</summary>
        public object AuxilaryData { get; set; }

        public DiAufgaben Ditem
        {
            // CreateDataItem is called on the first access only; every later access returns that
            // same DiAufgaben.
            get { return ditem ?? (ditem = CreateDataItem() as DiAufgaben); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiAufgaben();
        }

        public override T GetData<T>()
        {
            // The as cast gives null instead of throwing when the data item is not a T.
            return Ditem as T;
        }


        protected override int? IdGetter()
        {
            // The id is read from and written to the data item, with no separate field on the
            // record.
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        public string Objekt
        {
            get { return Ditem.Objekt; }
            // Each setter passes its own name, the current value and the new value to SetPropValue
            // and keeps what it returns.
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        public string Mitarbeiter
        {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
        }


        public DateTime? Datum
        {
            get { return Ditem.Datum; }
            set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value); }
        }


        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }


        public string Text
        {
            get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
        }


        /// <summary>
        /// Periode and Termintyp are short? and read with GetInt16; Parteiid, Referenzid and
        /// Lastchangeid are int? and read with GetInt32.
        /// </summary>
        public short? Periode
        {
            get { return Ditem.Periode; }
            set { Ditem.Periode = SetPropValue("Periode", Ditem.Periode, value); }
        }


        public short? Termintyp
        {
            get { return Ditem.Termintyp; }
            set { Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value); }
        }


        public int? Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }


        public int? Referenzid
        {
            get { return Ditem.Referenzid; }
            set { Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value); }
        }


        public string Referenz
        {
            get { return Ditem.Referenz; }
            set { Ditem.Referenz = SetPropValue("Referenz", Ditem.Referenz, value); }
        }


        public DateTime? Letztedurchfuehrung
        {
            get { return Ditem.Letztedurchfuehrung; }
            set { Ditem.Letztedurchfuehrung = SetPropValue("Letztedurchfuehrung", Ditem.Letztedurchfuehrung, value); }
        }


        public DateTime? Naechstertermin
        {
            get { return Ditem.Naechstertermin; }
            set { Ditem.Naechstertermin = SetPropValue("Naechstertermin", Ditem.Naechstertermin, value); }
        }


        public DateTime? Faelligbis
        {
            get { return Ditem.Faelligbis; }
            set { Ditem.Faelligbis = SetPropValue("Faelligbis", Ditem.Faelligbis, value); }
        }


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        public DateTime? Basisdatum
        {
            get { return Ditem.Basisdatum; }
            set { Ditem.Basisdatum = SetPropValue("Basisdatum", Ditem.Basisdatum, value); }
        }


        /// <summary>
        /// Kept as raw text: unlike the "J" flags in other records, LoadProperty copies this column
        /// without turning it into a bool.
        /// </summary>
        public string Abgeschlossen
        {
            get { return Ditem.Abgeschlossen; }
            set { Ditem.Abgeschlossen = SetPropValue("Abgeschlossen", Ditem.Abgeschlossen, value); }
        }


        public string Stringfeld
        {
            get { return Ditem.Stringfeld; }
            set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The value CheckPrefix makes of propName is compared with upper-case column names.
            // Matches are written to the data item without SetPropValue, and the method returns
            // true.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "DATUM":
                    // The date columns DATUM, LETZTEDURCHFUEHRUNG, NAECHSTERTERMIN, FAELLIGBIS and
                    // BASISDATUM are read with GetDateTime; NULL leaves them null.
                    Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEXT":
                    Ditem.Text = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PERIODE":
                    Ditem.Periode = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "TERMINTYP":
                    Ditem.Termintyp = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "PARTEIID":
                    Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "REFERENZID":
                    Ditem.Referenzid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "REFERENZ":
                    Ditem.Referenz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LETZTEDURCHFUEHRUNG":
                    Ditem.Letztedurchfuehrung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "NAECHSTERTERMIN":
                    Ditem.Naechstertermin = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "FAELLIGBIS":
                    Ditem.Faelligbis = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BASISDATUM":
                    Ditem.Basisdatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "ABGESCHLOSSEN":
                    Ditem.Abgeschlossen = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    // Any other column name goes to the base class, whose result is returned
                    // unchanged.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
