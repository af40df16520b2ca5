/*
 * Defines the stored columns of a record in DiKontoname and wraps them in EKontoname, which owns a
 * lazily created data item that also holds the id. The constructor seeds the codes, the percentage
 * and the flags with zero or false. Property setters route each change through SetPropValue, and
 * LoadProperty fills the data item from a data reader, mapping NULL to null or false.
 * InternalCheckValue adds one range rule on top of the base checks, Privatanteil between 0 and
 * 100, and treats any failure during checking as an invalid value.
 */
using System;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Plain storage for the columns with no logic of its own; EKontoname reads and writes every
    /// value through one instance of it.
    /// </summary>
    public class DiKontoname : DiId
    {
        [DbProperty]
        public string Bezeichnung
        {
            get;
            set;
        }

        [DbProperty]
        public string Nummer
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<short> Kontoart
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<float> Ust_proz // reserviertes Wort Ust verursacht Probleme
        {
            get;
            set;
        }

        /// <summary>
        /// Aktiv, Sichtbar, Uvasoll, Bawsoll and Easoll are the five bool properties here, and the
        /// only ones that pass an explicit database type to DbProperty.
        /// </summary>
        [DbProperty(MeldaVex.DBConnection.DataBaseTypes.Integer)]
        public bool Aktiv
        {
            get;
            set;
        }

        [DbProperty(MeldaVex.DBConnection.DataBaseTypes.Integer)]
        public bool Sichtbar
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<int> Ustkonto
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<short> Uvacode
        {
            get;
            set;
        }

        [DbProperty(MeldaVex.DBConnection.DataBaseTypes.Integer)]
        public bool Uvasoll
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<short> Bawcode
        {
            get;
            set;
        }

        [DbProperty(MeldaVex.DBConnection.DataBaseTypes.Integer)]
        public bool Bawsoll
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<short> Eacode
        {
            get;
            set;
        }

        [DbProperty(MeldaVex.DBConnection.DataBaseTypes.Integer)]
        public bool Easoll
        {
            get;
            set;
        }

        /// <summary>
        /// EKontoname.InternalCheckValue accepts a non-null value under this name only from 0 to
        /// 100 inclusive.
        /// </summary>
        [DbProperty]
        public Nullable<float> Privatanteil
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<int> Lastchangeid
        {
            get;
            set;
        }

        [DbProperty]
        public string Taxcode
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<int> Zusatzkto
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<float> Zusatzproz
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<short> Verrechnungsart
        {
            get;
            set;
        }

        [DbProperty]
        public string Rechhinweis
        {
            get;
            set;
        }

        [DbProperty]
        public string Stgrundlage
        {
            get;
            set;
        }

        [DbProperty]
        public string Rctyp
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Entity Klasse EKontoname
    /// Entitäts-Klassen stellen das Konzept der DTO (Data Transfer Object) dar.
    /// </summary>
    public class EKontoname : RecordId
    {

        /// <summary>
        /// Eigenschaft zum Zugriff auf das hinterlegte DiBase Objekt (DItem Eigenschaft)
        /// </summary>
        private DiKontoname ditem;
        public DiKontoname Ditem
        {
            // Creates the data item on first access and reuses it; a subclass overriding
            // CreateDataItem has to return a DiKontoname or derived type, otherwise this cast
            // throws InvalidCastException.
            get { return ditem ?? (ditem = (DiKontoname)CreateDataItem()); }
        }

        /// <summary>
        /// Erzeugt die Datenkapsel
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            // Called by the Ditem getter only when its field is still null; the getter caches the
            // result, so a fresh instance per call does no harm.
            return new DiKontoname();
        }

        public override T GetData<T>()
        {
            // Gives null instead of an exception when T does not match the data item's type.
            return Ditem as T;
        }

        /// <summary>
        /// Getter um ID aus Datenkapsel zu ermitteln
        /// Muss überschrieben werden.
        /// </summary>
        /// <returns>the Id - Eigenschaft aus Datenkapsel</returns>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Setter um ID in Datenkapsel zu setzen
        /// Muss überschrieben werden.
        /// </summary>
        /// <param name="value">die identifizierende ID der Datenkapsel</param>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public EKontoname()
        {
            // Writes straight into the data item, so none of these starting values passes through
            // SetPropValue; Ustkonto, Privatanteil, Lastchangeid, Taxcode, Zusatzkto, Zusatzproz,
            // Verrechnungsart, Rechhinweis, Stgrundlage and Rctyp are not touched here.
            Ditem.Bezeichnung = null;
            Ditem.Nummer = null;
            // A new object starts with 0 in Kontoart, Ust_proz, Uvacode, Bawcode and Eacode, but
            // LoadProperty sets them to null for a NULL column, so a fresh object and a loaded row
            // with empty columns differ in these values.
            Ditem.Kontoart = 0;
            Ditem.Ust_proz = 0;
            Ditem.Aktiv = false;
            Ditem.Sichtbar = false;
            Ditem.Uvacode = 0;
            Ditem.Uvasoll = false;
            Ditem.Bawcode = 0;
            Ditem.Bawsoll = false;
            Ditem.Eacode = 0;
            Ditem.Easoll = false;
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            // Each setter here stores what SetPropValue returns after handing it the property
            // name, the old value and the new value.
            set { Ditem.Bezeichnung = this.SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public string Nummer
        {
            get { return Ditem.Nummer; }
            set { Ditem.Nummer = this.SetPropValue("Nummer", Ditem.Nummer, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<short> Kontoart
        {
            get { return Ditem.Kontoart; }
            set { Ditem.Kontoart = this.SetPropValue("Kontoart", Ditem.Kontoart, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<float> Ust_proz
        {
            get { return Ditem.Ust_proz; }
            set { Ditem.Ust_proz = this.SetPropValue("Ust_proz", Ditem.Ust_proz, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public bool Aktiv
        {
            get { return Ditem.Aktiv; }
            set { Ditem.Aktiv = this.SetPropValue("Aktiv", Ditem.Aktiv, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public bool Sichtbar
        {
            get { return Ditem.Sichtbar; }
            set { Ditem.Sichtbar = this.SetPropValue("Sichtbar", Ditem.Sichtbar, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<int> Ustkonto
        {
            get { return Ditem.Ustkonto; }
            set { Ditem.Ustkonto = this.SetPropValue("Ustkonto", Ditem.Ustkonto, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<short> Uvacode
        {
            get { return Ditem.Uvacode; }
            set { Ditem.Uvacode = this.SetPropValue("Uvacode", Ditem.Uvacode, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public bool Uvasoll
        {
            get { return Ditem.Uvasoll; }
            set { Ditem.Uvasoll = this.SetPropValue("Uvasoll", Ditem.Uvasoll, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<short> Bawcode
        {
            get { return Ditem.Bawcode; }
            set { Ditem.Bawcode = this.SetPropValue("Bawcode", Ditem.Bawcode, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public bool Bawsoll
        {
            get { return Ditem.Bawsoll; }
            set { Ditem.Bawsoll = this.SetPropValue("Bawsoll", Ditem.Bawsoll, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<short> Eacode
        {
            get { return Ditem.Eacode; }
            set { Ditem.Eacode = this.SetPropValue("Eacode", Ditem.Eacode, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public bool Easoll
        {
            get { return Ditem.Easoll; }
            set { Ditem.Easoll = this.SetPropValue("Easoll", Ditem.Easoll, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<float> Privatanteil
        {
            get { return Ditem.Privatanteil; }
            set { Ditem.Privatanteil = this.SetPropValue("Privatanteil", Ditem.Privatanteil, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<int> Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = this.SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public string Taxcode
        {
            get { return Ditem.Taxcode; }
            set { Ditem.Taxcode = this.SetPropValue("Taxcode", Ditem.Taxcode, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<int> Zusatzkto
        {
            get { return Ditem.Zusatzkto; }
            set { Ditem.Zusatzkto = this.SetPropValue("Zusatzkto", Ditem.Zusatzkto, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<float> Zusatzproz
        {
            get { return Ditem.Zusatzproz; }
            set { Ditem.Zusatzproz = this.SetPropValue("Zusatzproz", Ditem.Zusatzproz, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<short> Verrechnungsart
        {
            get { return Ditem.Verrechnungsart; }
            set { Ditem.Verrechnungsart = this.SetPropValue("Verrechnungsart", Ditem.Verrechnungsart, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public string Rechhinweis
        {
            get { return Ditem.Rechhinweis; }
            set { Ditem.Rechhinweis = this.SetPropValue("Rechhinweis", Ditem.Rechhinweis, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public string Stgrundlage
        {
            get { return Ditem.Stgrundlage; }
            set { Ditem.Stgrundlage = this.SetPropValue("Stgrundlage", Ditem.Stgrundlage, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public string Rctyp
        {
            get { return Ditem.Rctyp; }
            set { Ditem.Rctyp = this.SetPropValue("Rctyp", Ditem.Rctyp, value); }
        }


        #region LoadProperty (Laden der Eigenschaften aus dem Reader)
        // Die Basisroutine gibt beim Fehlschlagen false zurück -> dadurch wird LoadDataIDataReader mit der Fehlermeldung "Undefinierte Eigenschaft .." abgebrochen
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            // Each case turns a database NULL into null, or into false for the flags, otherwise
            // reads the column with the getter matching the property's type, then reports the
            // column as handled.
            switch (CheckPrefix(propName))
            {
                case "BEZEICHNUNG": Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                case "NUMMER": Ditem.Nummer = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                case "KONTOART": Ditem.Kontoart = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                case "UST_PROZ": Ditem.Ust_proz = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index); return true;
                // Flag columns are read as strings, and only an exact "J" yields true; "N",
                // lower-case "j", padded values and NULL all become false.
                case "AKTIV": Ditem.Aktiv = reader.IsDBNull(index) ? false : reader.GetString(index) == "J"; return true;
                case "SICHTBAR": Ditem.Sichtbar = reader.IsDBNull(index) ? false : reader.GetString(index) == "J"; return true;
                case "USTKONTO": Ditem.Ustkonto = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index); return true;
                case "UVACODE": Ditem.Uvacode = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                case "UVASOLL": Ditem.Uvasoll = reader.IsDBNull(index) ? false : reader.GetString(index) == "J"; return true;
                case "BAWCODE": Ditem.Bawcode = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                case "BAWSOLL": Ditem.Bawsoll = reader.IsDBNull(index) ? false : reader.GetString(index) == "J"; return true;
                case "EACODE": Ditem.Eacode = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                case "EASOLL": Ditem.Easoll = reader.IsDBNull(index) ? false : reader.GetString(index) == "J"; return true;
                case "PRIVATANTEIL": Ditem.Privatanteil = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index); return true;
                case "LASTCHANGEID": Ditem.Lastchangeid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index); return true;
                case "TAXCODE": Ditem.Taxcode = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                // Ustkonto, Lastchangeid and Zusatzkto are read as 32-bit integers, while the code
                // columns use 16-bit reads, matching their int? and short? property types.
                case "ZUSATZKTO": Ditem.Zusatzkto = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index); return true;
                case "ZUSATZPROZ": Ditem.Zusatzproz = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index); return true;
                case "VERRECHNUNGSART": Ditem.Verrechnungsart = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index); return true;
                case "RECHHINWEIS": Ditem.Rechhinweis = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                case "STGRUNDLAGE": Ditem.Stgrundlage = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                case "RCTYP": Ditem.Rctyp = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                default:
                    // Every column not listed above goes to the base implementation, which decides
                    // whether it is recognised.
                    return base.LoadProperty(reader, propName, index); // Prüft die Id-Eigenschaft des Datensatzes
            }

        }
        #endregion LoadProperty

        /// <summary>
        /// Überprüft, ob der Wert für die betreffende Eigenschaft zulässig ist.
        /// Kann überschrieben werden.
        /// </summary>
        /// <param name="value">der Wert, der auf Gültigkeit geprüft werden soll</param>
        /// <param name="paramName">Name des Feldes (in der Regel Eigenschaft). Dieser kann verwendet werden, um eigenschaftsspezifische Überprüfungen durchzuführen.</param>
        /// <returns>true, wenn der Wert korrekt ist, sonst false</returns>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null passes for every property before any other check, so neither the range rule
                // nor the base check ever sees a null value.
                if (value == null)
                    return true;

                // Because the comparison goes through ToUpper, "Privatanteil", "privatanteil" and
                // "PRIVATANTEIL" all reach the range rule; ToUpper uses the current culture.
                if (paramName.ToUpper() == "PRIVATANTEIL")
                {
                    double dblval = Convert.ToDouble(value);
                    // Both bounds are inclusive, so 0 and 100 pass while -0.5 and 100.5 fail; NaN
                    // also fails because every comparison with it is false.
                    if ((0 <= dblval) && (100 >= dblval))
                        return true;
                    return false;
                }




                // Properties other than Privatanteil are judged only by the base check;
                // Privatanteil always returns above and never reaches it.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {
                // Turns any exception raised during the check into false instead of letting it
                // propagate to the caller.
                return false;
            }
        }
    }

}
