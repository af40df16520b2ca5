/*
 * Holds one contact record in a DiKontakt data item whose properties carry the DbProperty
 * attribute. EKontakt wraps that item: it creates the item lazily, routes the id through it and
 * exposes each value as a property. Setters pass through SetPropValue. LoadProperty copies reader
 * columns directly into the data item and turns database NULLs into null, or into false for the
 * Aktiv flag.
 */
using System;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiKontakt : DiId
    {
        [DbProperty]
        public string Objekt
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<short> Kontaktart
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<int> Parteiid
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<int> Personid
        {
            get;
            set;
        }

        [DbProperty]
        public string Info
        {
            get;
            set;
        }

        /// <summary>
        /// Only this property passes an explicit database type to DbProperty; all others in
        /// DiKontakt use the parameterless form.
        /// </summary>
        [DbProperty(MeldaVex.DBConnection.DataBaseTypes.Integer)]
        public bool Aktiv
        {
            get;
            set;
        }

        [DbProperty]
        public string Kunde
        {
            get;
            set;
        }

    }


    public class EKontakt : RecordId
    {
        private DiKontakt ditem;
        public DiKontakt Ditem
        {
            // Creates the data item on first access and returns that same instance on every later
            // call.
            get { return ditem ?? (ditem = (DiKontakt)CreateDataItem()); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiKontakt();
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

        public EKontakt()
        {
            // Reading Ditem here forces the data item to be created during construction instead of
            // on first property access; both values are written directly, so SetPropValue is not
            // involved.
            Ditem.Objekt = null;
            Ditem.Aktiv = false;
        }

        public string Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }

        public Nullable<short> Kontaktart
        {
            get { return Ditem.Kontaktart; }
            set { Ditem.Kontaktart = SetPropValue("Kontaktart", Ditem.Kontaktart, value); }
        }

        public Nullable<int> Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }

        public Nullable<int> Personid
        {
            get { return Ditem.Personid; }
            set { Ditem.Personid = SetPropValue("Personid", Ditem.Personid, value); }
        }

        public string Info
        {
            get { return Ditem.Info; }
            set { Ditem.Info = SetPropValue("Info", Ditem.Info, value); }
        }

        public bool Aktiv
        {
            get { return Ditem.Aktiv; }
            // As with every setter here, the stored value is what SetPropValue returns, which need
            // not be the value passed in.
            set { Ditem.Aktiv = SetPropValue("Aktiv", Ditem.Aktiv, value); }
        }

        public string Kunde
        {
            get { return Ditem.Kunde; }
            set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
        }



        #region LoadProperty (Laden der Eigenschaften aus dem Reader)
        // Die Basisroutine gibt beim Fehlschlagen false zurück -> dadurch wird LoadDataIDataReader mit der Fehlermeldung "Undefinierte Eigenschaft .." abgebrochen
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT": Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                case "KONTAKTART": Ditem.Kontaktart = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                case "PARTEIID": Ditem.Parteiid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index); return true;
                case "PERSONID": Ditem.Personid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index); return true;
                case "INFO": Ditem.Info = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                // The flag is read as text and becomes true only for exactly "J"; NULL, "N",
                // lower-case "j" or "J " with a trailing space all give false.
                case "AKTIV": Ditem.Aktiv = reader.IsDBNull(index) ? false : reader.GetString(index) == "J"; return true;
                case "KUNDE": Ditem.Kunde = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                default:
                    // Unmatched column names fall through to the base implementation, which
                    // decides whether the column counts as known.
                    return base.LoadProperty(reader, propName, index);
            }

        }
        #endregion LoadProperty


    }
}
