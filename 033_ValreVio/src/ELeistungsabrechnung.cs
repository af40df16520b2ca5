using System;
using System.Data;
using MeldaVex.Util;
using MeldaVex.DBConnection;
using MeldaVex.ObjectModel.BusinessRule;
using MeldaVex.Localization;

namespace ValreVio
{
	/// <summary>
	/// Entity-Klasse für Tabelle LEISTUNGSABRECHNUNG
	/// </summary>
	public class ELeistungsabrechnung: RecordId
	{
	/// <summary>
	/// Datensatzklasse der Leistungsabrechnung
	/// </summary>
        private DiLeistungsabrechnung ditem = null;
        /// <summary>
        /// Created on first access through CreateDataItem, so the constructor and LoadProperty can
        /// use Ditem before any data item exists; the "as" cast yields null if CreateDataItem is
        /// ever overridden to return another type.
        /// </summary>
        public DiLeistungsabrechnung Ditem
        {
            get => ditem ?? (ditem = CreateDataItem() as DiLeistungsabrechnung);
        }

		#region DiItem

		protected override DiBase CreateDataItem()
		{
			return new DiLeistungsabrechnung();
		}

        /// <summary>
        /// Returns the data item cast to T, or null when T is not a type the data item can be cast
        /// to.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        #endregion

		#region Ids

		/// <summary>
		/// The record id is kept on the data item, not on the entity, so id and field values travel
		/// together.
		/// </summary>
		protected override Int32? IdGetter()
		{
			return Ditem.Id;
		}

		protected override void IdSetter( Int32? value )
		{
			Ditem.Id = value;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Konstruktor. Initialisert den Datensatz mit Standardwerten.
		/// </summary>
		public ELeistungsabrechnung() : base()
		{
			// New records start with zero in the numeric columns and with the extra-service flag
			// off; Objekt and every column not listed here start as null.
			Ditem.Objekt = null;
			Ditem.Rechnung = 0;
			Ditem.Kontoname = 0;
			Ditem.Tariftyp = 0;
			Ditem.Hlpreis = 0;
			Ditem.Nlpreis = 0;
			Ditem.Mindestpreis = 0;
			Ditem.Zuschlag = 0;
			Ditem.Vonmonat = 0;
			Ditem.Bismonat = 0;
			Ditem.Stk = 0;
			Ditem.Gm = 0;
			Ditem.Anzahl = 0;
			Ditem.Isbrutto = 0;
			Ditem.Lfdnr = 0;
			Ditem.Extraleistung = false;
			Ditem.Ekpreis = 0;
			Ditem.Eknebenpreis = 0;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gibt ein- oder setzt das Objekt.
		/// </summary>
		public string Objekt
		{
			get => Ditem.Objekt;
			// Every setter passes through SetPropValue with the property name, the current value
			// and the new value, and stores what it returns.
			set => Ditem.Objekt = SetPropValue( nameof(Objekt), Ditem.Objekt, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Rechnung.
		/// </summary>
		public Int32? Rechnung
		{
			get => Ditem.Rechnung;
			set => Ditem.Rechnung = SetPropValue( nameof(Rechnung), Ditem.Rechnung, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt das Kehrbuch.
		/// </summary>
		public Int32? Kehrbuch
		{
			get => Ditem.Kehrbuch;
			set => Ditem.Kehrbuch = SetPropValue( nameof(Kehrbuch), Ditem.Kehrbuch, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Kontoname.
		/// </summary>
		public Int32? Kontoname
		{
			get => Ditem.Kontoname;
			set => Ditem.Kontoname = SetPropValue( nameof(Kontoname), Ditem.Kontoname, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Tarifbez.
		/// </summary>
		public string Tarifbez
		{
			get => Ditem.Tarifbez;
			set => Ditem.Tarifbez = SetPropValue( nameof(Tarifbez), Ditem.Tarifbez, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Tariftyp.
		/// </summary>
		public Int16? Tariftyp
		{
			get => Ditem.Tariftyp;
			set => Ditem.Tariftyp = SetPropValue( nameof(Tariftyp), Ditem.Tariftyp, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Hlpreis.
		/// </summary>
		public double? Hlpreis
		{
			get => Ditem.Hlpreis;
			set => Ditem.Hlpreis = SetPropValue( nameof(Hlpreis), Ditem.Hlpreis, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Nlpreis.
		/// </summary>
		public double? Nlpreis
		{
			get => Ditem.Nlpreis;
			set => Ditem.Nlpreis = SetPropValue( nameof(Nlpreis), Ditem.Nlpreis, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Mindestpreis.
		/// </summary>
		public double? Mindestpreis
		{
			get => Ditem.Mindestpreis;
			set => Ditem.Mindestpreis = SetPropValue( nameof(Mindestpreis), Ditem.Mindestpreis, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Zuschlag.
		/// </summary>
		public float? Zuschlag
		{
			get => Ditem.Zuschlag;
			set => Ditem.Zuschlag = SetPropValue( nameof(Zuschlag), Ditem.Zuschlag, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Vonmonat.
		/// </summary>
		public Int32? Vonmonat
		{
			get => Ditem.Vonmonat;
			set => Ditem.Vonmonat = SetPropValue( nameof(Vonmonat), Ditem.Vonmonat, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Bismonat.
		/// </summary>
		public Int32? Bismonat
		{
			get => Ditem.Bismonat;
			set => Ditem.Bismonat = SetPropValue( nameof(Bismonat), Ditem.Bismonat, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Stk.
		/// </summary>
		public float? Stk
		{
			get => Ditem.Stk;
			set => Ditem.Stk = SetPropValue( nameof(Stk), Ditem.Stk, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Gm.
		/// </summary>
		public float? Gm
		{
			get => Ditem.Gm;
			set => Ditem.Gm = SetPropValue( nameof(Gm), Ditem.Gm, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Kennzahl.
		/// </summary>
		public Int16? Kennzahl
		{
			get => Ditem.Kennzahl;
			set => Ditem.Kennzahl = SetPropValue( nameof(Kennzahl), Ditem.Kennzahl, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Einheithl.
		/// </summary>
		public string Einheithl
		{
			get => Ditem.Einheithl;
			set => Ditem.Einheithl = SetPropValue( nameof(Einheithl), Ditem.Einheithl, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Einheitnl.
		/// </summary>
		public string Einheitnl
		{
			get => Ditem.Einheitnl;
			set => Ditem.Einheitnl = SetPropValue( nameof(Einheitnl), Ditem.Einheitnl, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Parteiid.
		/// </summary>
		public Int32? Parteiid
		{
			get => Ditem.Parteiid;
			set => Ditem.Parteiid = SetPropValue( nameof(Parteiid), Ditem.Parteiid, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Tarif.
		/// </summary>
		public string Tarif
		{
			get => Ditem.Tarif;
			set => Ditem.Tarif = SetPropValue( nameof(Tarif), Ditem.Tarif, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Anzahl.
		/// </summary>
		public float? Anzahl
		{
			get => Ditem.Anzahl;
			set => Ditem.Anzahl = SetPropValue( nameof(Anzahl), Ditem.Anzahl, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Isbrutto.
		/// </summary>
		public Int16? Isbrutto
		{
			get => Ditem.Isbrutto;
			set => Ditem.Isbrutto = SetPropValue( nameof(Isbrutto), Ditem.Isbrutto, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Detailtext.
		/// </summary>
		public string Detailtext
		{
			get => Ditem.Detailtext;
			set => Ditem.Detailtext = SetPropValue( nameof(Detailtext), Ditem.Detailtext, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Lfdnr.
		/// </summary>
		public Int16? Lfdnr
		{
			get => Ditem.Lfdnr;
			set => Ditem.Lfdnr = SetPropValue( nameof(Lfdnr), Ditem.Lfdnr, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Rechnungstext.
		/// </summary>
		public string Rechnungstext
		{
			get => Ditem.Rechnungstext;
			set => Ditem.Rechnungstext = SetPropValue( nameof(Rechnungstext), Ditem.Rechnungstext, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Probe.
		/// </summary>
		public string Probe
		{
			get => Ditem.Probe;
			set => Ditem.Probe = SetPropValue( nameof(Probe), Ditem.Probe, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Extraleistung.
		/// </summary>
		public Boolean Extraleistung
		{
			// Extraleistung is a plain bool, not nullable, so a database null is read back as
			// false and cannot be told apart from an explicit "no".
			get => Ditem.Extraleistung;
			set => Ditem.Extraleistung = SetPropValue( nameof(Extraleistung), Ditem.Extraleistung, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Ekpreis.
		/// </summary>
		public double? Ekpreis
		{
			get => Ditem.Ekpreis;
			set => Ditem.Ekpreis = SetPropValue( nameof(Ekpreis), Ditem.Ekpreis, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Eknebenpreis.
		/// </summary>
		public double? Eknebenpreis
		{
			get => Ditem.Eknebenpreis;
			set => Ditem.Eknebenpreis = SetPropValue( nameof(Eknebenpreis), Ditem.Eknebenpreis, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Kehrtag.
		/// </summary>
		public string Kehrtag
		{
			get => Ditem.Kehrtag;
			set => Ditem.Kehrtag = SetPropValue( nameof(Kehrtag), Ditem.Kehrtag, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Mitarbeiter.
		/// </summary>
		public string Mitarbeiter
		{
			get => Ditem.Mitarbeiter;
			set => Ditem.Mitarbeiter = SetPropValue( nameof(Mitarbeiter), Ditem.Mitarbeiter, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Lastchangeid.
		/// </summary>
		public Int32? Lastchangeid
		{
			get => Ditem.Lastchangeid;
			set => Ditem.Lastchangeid = SetPropValue( nameof(Lastchangeid), Ditem.Lastchangeid, value );
		}

        #endregion
        #region LoadProperty

        /// <summary>
        /// Maps one reader column onto the data item by its name after CheckPrefix and returns true
        /// when the column was handled; unknown names go to the base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                
                case "OBJEKT":
                    // Every case maps a database null to null, so a nullable column never throws
                    // on read.
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "RECHNUNG":
                    Ditem.Rechnung = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "KEHRBUCH":
                    Ditem.Kehrbuch = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "KONTONAME":
                    Ditem.Kontoname = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "TARIFBEZ":
                    Ditem.Tarifbez = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "TARIFTYP":
                    Ditem.Tariftyp = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                
                case "HLPREIS":
                    // Price columns are read as double, while surcharge and quantity columns are
                    // read as single-precision float, so their values carry float precision.
                    Ditem.Hlpreis = reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index);
                    return true;
                
                case "NLPREIS":
                    Ditem.Nlpreis = reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index);
                    return true;
                
                case "MINDESTPREIS":
                    Ditem.Mindestpreis = reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index);
                    return true;
                
                case "ZUSCHLAG":
                    Ditem.Zuschlag = reader.IsDBNull(index) ? null : (Single?)reader.GetFloat(index);
                    return true;
                
                case "VONMONAT":
                    Ditem.Vonmonat = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "BISMONAT":
                    Ditem.Bismonat = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "STK":
                    Ditem.Stk = reader.IsDBNull(index) ? null : (Single?)reader.GetFloat(index);
                    return true;
                
                case "GM":
                    Ditem.Gm = reader.IsDBNull(index) ? null : (Single?)reader.GetFloat(index);
                    return true;
                
                case "KENNZAHL":
                    Ditem.Kennzahl = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                
                case "EINHEITHL":
                    Ditem.Einheithl = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "EINHEITNL":
                    Ditem.Einheitnl = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "PARTEIID":
                    Ditem.Parteiid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "TARIF":
                    Ditem.Tarif = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "ANZAHL":
                    Ditem.Anzahl = reader.IsDBNull(index) ? null : (Single?)reader.GetFloat(index);
                    return true;
                
                case "ISBRUTTO":
                    Ditem.Isbrutto = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                
                case "DETAILTEXT":
                    Ditem.Detailtext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "LFDNR":
                    Ditem.Lfdnr = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                
                case "RECHNUNGSTEXT":
                    Ditem.Rechnungstext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "PROBE":
                    Ditem.Probe = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "EXTRALEISTUNG":
                    // The column holds a text flag: only the exact string "J" gives true; "N",
                    // other strings, lower case "j" and null all give false.
                    Ditem.Extraleistung = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J");
                    return true;
                
                case "EKPREIS":
                    Ditem.Ekpreis = reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index);
                    return true;
                
                case "EKNEBENPREIS":
                    Ditem.Eknebenpreis = reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index);
                    return true;
                
                case "KEHRTAG":
                    Ditem.Kehrtag = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
            }
            // Columns not matched above, such as the id, are left to the base class loader.
            return base.LoadProperty(reader, propName, index);
        }

        #endregion

        #region CheckValue

        /// <summary>
        /// Checks value and parameter name for inserting data.
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <param name="paramName">Name of the parameter to set together with value</param>
        protected override bool InternalCheckValue(Object value, string paramName)
        {
            // Any exception in the check, for example a value of the wrong type for its column,
            // makes the value count as invalid instead of propagating.
            try
            {
                // A null value always passes, so these checks limit the allowed values but never
                // make a column mandatory.
                if (value == null){
                    return true;
                }
                // Parameter names are matched upper-cased, so "Probe" and "PROBE" are checked
                // alike.
                switch (paramName.ToUpper())
                {
                    
                    case "PROBE":
                        // PROBE accepts only the exact strings "J", "N" and "X"; comparison is
                        // case-sensitive, so "j" is rejected.
                        if (object.Equals(value, "J")) {
                            return true;
                        } 
                        if (object.Equals(value, "N")) {
                            return true;
                        } 
                        if (object.Equals(value, "X")) {
                            return true;
                        } 
                        return false;
                    
                    // Columns without a rule here are checked by the base class.
                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
