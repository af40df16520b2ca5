/*
 * Wraps one record held in a DiKesakesseltypen data item and exposes its columns as typed
 * properties. The data item is created on first use of Ditem and also carries the record id, so
 * the base class reads and writes ids through the same object as every other value. Setters hand
 * the old and new value to SetPropValue and store what it returns. LoadProperty fills the data
 * item straight from a data reader, one column at a time. Anzeige builds the display text that
 * ToString also returns.
 */
using System;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
    public class EKesakesseltypen : RecordId, ISylefen, IRecAnzeige, WNClassLibrary.ISelectable
    {
        /// <summary>
        /// Backing field for Ditem; it stays null until first access, which is why every member
        /// goes through the property instead of this field.
        /// </summary>
        private DiKesakesseltypen ditem;
        public DiKesakesseltypen Ditem
        {
            // Creates the data item once via CreateDataItem and reuses it afterwards; a subclass
            // overriding CreateDataItem has to return a DiKesakesseltypen or derived type, or this
            // cast throws InvalidCastException.
            get { return ditem ?? (ditem = (DiKesakesseltypen)CreateDataItem()); }
        }

       
        protected override DiBase CreateDataItem()
        {
            return new DiKesakesseltypen();
        }

        public override T GetData<T>()
        {
            // Gives null rather than an exception when the data item is not a T.
            return Ditem as T;
        }

        protected override int? IdGetter()
        {
            // The id is kept in the data item, so the id and the column values live in one object.
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        public EKesakesseltypen()
        {

        }
        public int? Herstellerid
        {
            get { return Ditem.Herstellerid; }
            // Every setter in this class follows this pattern: SetPropValue receives the property
            // name, the current value and the new one, and whatever it returns becomes the stored
            // value.
            set { Ditem.Herstellerid = this.SetPropValue("Herstellerid", Ditem.Herstellerid, value) ; } 
        }

        public short? Kategorieid
        {
            get { return Ditem.Kategorieid; }
            set { Ditem.Kategorieid = this.SetPropValue("Kategorieid", Ditem.Kategorieid, value); }
        }

        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung =this.SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }

        public Nullable<short> Vorruecklaufid
        {
            get { return Ditem.Vorruecklaufid; }
            set { Ditem.Vorruecklaufid =this.SetPropValue("Vorruecklaufid", Ditem.Vorruecklaufid, value); }
        }

        public Nullable<short> Brennstoffid
        {
            get { return Ditem.Brennstoffid; }
            set { Ditem.Brennstoffid = this.SetPropValue("Brennstoffid", Ditem.Brennstoffid, value); }
        }

        public Nullable<float> Nennwaermeleistung
        {
            get { return Ditem.Nennwaermeleistung; }
            set { Ditem.Nennwaermeleistung = this.SetPropValue("Nennwaermeleistung", Ditem.Nennwaermeleistung, value); }
        }

        public string Ueberunterdruck
        {
            get { return Ditem.Ueberunterdruck; }
            set { Ditem.Ueberunterdruck = this.SetPropValue("Ueberunterdruck", Ditem.Ueberunterdruck, value); }
        }

        public Nullable<float> Abgastemp
        {
            get { return Ditem.Abgastemp; }
            set { Ditem.Abgastemp = this.SetPropValue("Abgastemp", Ditem.Abgastemp, value); }
        }

        public string Standwand
        {
            get { return Ditem.Standwand; }
            set { Ditem.Standwand = this.SetPropValue("Standwand", Ditem.Standwand, value); }
        }

        public Nullable<float> Abgasstutzen
        {
            get { return Ditem.Abgasstutzen; }
            set { Ditem.Abgasstutzen = this.SetPropValue("Abgasstutzen", Ditem.Abgasstutzen, value); }
        }

        public Nullable<short> Erstaufnahme
        {
            get { return Ditem.Erstaufnahme; }
            set { Ditem.Erstaufnahme = this.SetPropValue("Erstaufnahme", Ditem.Erstaufnahme, value); }
        }

        public string Sonstiges
        {
            get { return Ditem.Sonstiges; }
            set { Ditem.Sonstiges = this.SetPropValue("Sonstiges", Ditem.Sonstiges, value); }
        }

        public string Data
        {
            get { return Ditem.Data; }
            set { Ditem.Data = this.SetPropValue("Data", Ditem.Data, value); }
        }

        #region LoadProperty (Laden der Eigenschaften aus dem Reader)
        // Die Basisroutine gibt beim Fehlschlagen false zurück -> dadurch wird LoadDataIDataReader mit der Fehlermeldung "Undefinierte Eigenschaft .." abgebrochen
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            // Matches the result of CheckPrefix against upper-case column names; each case turns a
            // database NULL into null, otherwise reads the column with the getter for the
            // property's type, and reports the column as handled.
            switch (CheckPrefix(propName))
            {
                case "HERSTELLERID": Ditem.Herstellerid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index); return true;
                 case "KATEGORIEID": Ditem.Kategorieid = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                 case "BEZEICHNUNG": Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                 case "VORRUECKLAUFID": Ditem.Vorruecklaufid = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                 case "BRENNSTOFFID": Ditem.Brennstoffid = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                 case "NENNWAERMELEISTUNG": Ditem.Nennwaermeleistung = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index); return true;
                 case "UEBERUNTERDRUCK": Ditem.Ueberunterdruck = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                 case "ABGASTEMP": Ditem.Abgastemp = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index); return true;
                 case "STANDWAND": Ditem.Standwand = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                 case "ABGASSTUTZEN": Ditem.Abgasstutzen = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index); return true;
                 case "ERSTAUFNAHME": Ditem.Erstaufnahme = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                 case "SONSTIGES": Ditem.Sonstiges = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                 case "DATA": Ditem.Data = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                default:
                    // Any other column name goes to the base implementation, whose return value
                    // decides whether the column counts as known.
                    return base.LoadProperty(reader, propName, index); 
            }
        }
        #endregion LoadProperty

        #region ISelectable-Members
        public string Anzeige
        {
            get
            {
                // A null Bezeichnung concatenates as an empty string and a null Nennwaermeleistung
                // prints as nothing, so this never throws; "X" with 24.5 gives "X (24.5kW)"
                // (separator from the current culture), "X" with null gives "X (kW)".
                return Bezeichnung + " (" + Nennwaermeleistung.ToString()+ "kW)";
            }
        }
        #endregion ISelectable-Members

        public override string ToString()
        {
            // Delegates to Anzeige so anything that falls back on ToString shows the same text as
            // the selection display.
            return Anzeige;
        }

    }

}
