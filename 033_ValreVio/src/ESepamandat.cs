using System;
using System.Data;
using System.Linq;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [ERec_Sepamandat]
     * 
     * Entity-Klasse für Tabelle SEPAMANDAT
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'SEPAMANDAT'.
     /// Diese Klasse kapselt alle Zugriffsmöglichkeiten auf die gleichnamige Tabelle.
	/// Es gibt für jede Spalte der Tabelle entsprechende Properties. 
	/// </summary>

	public class ESepamandat : RecordId
    {
        //----------------------------------------------------------------------------------------------------------------

        private DiSepamandat ditem;
        public DiSepamandat Ditem
        {
            get
            {
                // Created once, on first use. The constructor's writes make sure this happens
                // before any property is read.
                return this.ditem ?? (this.ditem = CreateDataItem() as DiSepamandat);
            }
        }
        protected override DiBase CreateDataItem()
        {
            return new DiSepamandat();
        }
        public override T GetData<T>()
        {
            // Returns null rather than throwing when T is not compatible with DiSepamandat.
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

        // -------------------------------------------------------------------------------------------------------------

        // Konstruktor (ctor ist Hotkey)

        public ESepamandat()
        {
            // Initialisiere Member mit Vorgabewerten

            Ditem.Datumunterschrift = null;
            // These writes bypass SetPropValue. Each equals what a fresh DiSepamandat already
            // holds, since its auto-properties have no initializers.
            Ditem.Aktiv = false;
            Ditem.Ischanged = false;
            Ditem.Changed2 = false;
            Ditem.Plz = null;
            Ditem.Staat = null;
        }

        // -------------------------------------------------------------------------------------------------------------

        // Properties zugreifen auf DiSepamandat - Werte

        /* Regeln für Properties:
         * - get-Zweig     : return ditem.<propname>
         * - set-Zweig     : ditem.<propname> = SetPropValue ("<propname>", data.<propname>, value, true);
         *                   return hat die gleiche Signatur wie Property
         */

        /// <summary> 
        /// Gets or sets the Datumunterschrift for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [DATUMUNTERSCHRIFT] timestamp NULL, 
        /// </value> 
        public DateTime? Datumunterschrift
        {
            get { return Ditem.Datumunterschrift; }
            // InternalCheckValue below has a matching case for this name that accepts only years
            // from 1940 on.
            set { Ditem.Datumunterschrift = SetPropValue("Datumunterschrift", Ditem.Datumunterschrift, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Datumlastused for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [DATUMLASTUSED] timestamp NULL, 
        /// </value> 
        public DateTime? Datumlastused
        {
            get { return Ditem.Datumlastused; }
            set { Ditem.Datumlastused = SetPropValue("Datumlastused", Ditem.Datumlastused, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Aktiv for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [AKTIV] nchar(1) NOT NULL, 
        /// </value> 
        public bool Aktiv
        {
            get { return Ditem.Aktiv; }
            set { Ditem.Aktiv = SetPropValue("Aktiv", Ditem.Aktiv, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Ischanged for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [CHANGED] nchar(1) NOT NULL, 
        /// </value> 
        public bool Ischanged
        {
            get { return Ditem.Ischanged; }
            // The property is named Ischanged but its column is CHANGED, and LoadProperty maps
            // between the two by hand.
            set { Ditem.Ischanged = SetPropValue("Ischanged", Ditem.Ischanged, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Iban for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [IBAN] nvarchar(200) NULL, 
        /// </value> 
        public string Iban
        {
            get { return Ditem.Iban; }
            set { Ditem.Iban = SetPropValue("Iban", Ditem.Iban, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Bic for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [BIC] nvarchar(200) NULL, 
        /// </value> 
        public string Bic
        {
            get { return Ditem.Bic; }
            set { Ditem.Bic = SetPropValue("Bic", Ditem.Bic, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Oldiban for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [OLDIBAN] nvarchar(200) NULL, 
        /// </value> 
        public string Oldiban
        {
            get { return Ditem.Oldiban; }
            set { Ditem.Oldiban = SetPropValue("Oldiban", Ditem.Oldiban, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Oldbic for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [OLDBIC] nvarchar(200) NULL, 
        /// </value> 
        public string Oldbic
        {
            get { return Ditem.Oldbic; }
            set { Ditem.Oldbic = SetPropValue("Oldbic", Ditem.Oldbic, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Changed2 for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [CHANGED2] nchar(1) NOT NULL, 
        /// </value> 
        public bool Changed2
        {
            get { return Ditem.Changed2; }
            // Changed2 keeps its own name as the column, CHANGED2, unlike Ischanged.
            set { Ditem.Changed2 = SetPropValue("Changed2", Ditem.Changed2, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Iban2 for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [IBAN2] nvarchar(200) NULL, 
        /// </value> 
        public string Iban2
        {
            get { return Ditem.Iban2; }
            set { Ditem.Iban2 = SetPropValue("Iban2", Ditem.Iban2, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Bic2 for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [BIC2] nvarchar(200) NULL, 
        /// </value> 
        public string Bic2
        {
            get { return Ditem.Bic2; }
            set { Ditem.Bic2 = SetPropValue("Bic2", Ditem.Bic2, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Name for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [NAME] nvarchar(200) NULL, 
        /// </value> 
        public string Name
        {
            get { return Ditem.Name; }
            set { Ditem.Name = SetPropValue("Name", Ditem.Name, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Adresse for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [ADRESSE] nvarchar(200) NULL, 
        /// </value> 
        public string Adresse
        {
            get { return Ditem.Adresse; }
            set { Ditem.Adresse = SetPropValue("Adresse", Ditem.Adresse, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Plz for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [PLZ] nvarchar(200) NULL, 
        /// </value> 
        public string Plz
        {
            get { return Ditem.Plz; }
            set { Ditem.Plz = SetPropValue("Plz", Ditem.Plz, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Ort for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [ORT] nvarchar(200) NULL, 
        /// </value> 
        public string Ort
        {
            get { return Ditem.Ort; }
            set { Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Staat for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [STAAT] nvarchar(200) NULL, 
        /// </value> 
        public string Staat
        {
            get { return Ditem.Staat; }
            set { Ditem.Staat = SetPropValue("Staat", Ditem.Staat, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Vertrag for this ESepamandat. 
        /// </summary> 
		/// <value> 
        /// [VERTRAG] varbinary(max) NULL, 
        /// </value> 
        public byte[] Vertrag
        {
            get { return Ditem.Vertrag; }
            // Loaded through GetBlob. A NULL column leaves this null rather than an empty array.
            set { Ditem.Vertrag = SetPropValue("Vertrag", Ditem.Vertrag, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Einzugid for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [EINZUGID] int NULL, 
        /// </value> 
        public int? Einzugid
        {
            get { return Ditem.Einzugid; }
            set { Ditem.Einzugid = SetPropValue("Einzugid", Ditem.Einzugid, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Lastchangeid for this ESepamandat. 
        /// </summary> 
        /// <value> 
        /// [LASTCHANGEID] int NULL, 
        /// </value> 
        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true); }
        }
        //----------------------------------------------------------------------------------------------------------------

        /// <summary> 
        /// Loads one field of the record and sets the class instance data pro defined property.
        /// </summary>
        /// <param name="reader"> IDataReader instance read with initial select statement.</param>
        /// <param name="propName"> Name of the property to set.</param>
        /// <param name="index"> Current index of the column to read from the reader.</param>
        /// <returns>
        /// Returns false if the field could not be processed.  
        /// True if the field was set successfuly.  
        /// </returns>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "DATUMUNTERSCHRIFT":
                    // The cast to DateTime? gives the conditional a common type. Without it, null
                    // and DateTime have none, and the line does not compile.
                    Ditem.Datumunterschrift = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "DATUMLASTUSED":
                    Ditem.Datumlastused = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "AKTIV":
                    // Only an exact "J" yields true. A NULL in this NOT NULL column would also
                    // load as false.
                    Ditem.Aktiv = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "CHANGED":
                    // The column name CHANGED differs from the property name, so renaming either
                    // one means updating this case.
                    Ditem.Ischanged = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "IBAN":
                    Ditem.Iban = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "BIC":
                    Ditem.Bic = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "OLDIBAN":
                    Ditem.Oldiban = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "OLDBIC":
                    Ditem.Oldbic = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "CHANGED2":
                    // Same "J" rule as AKTIV and CHANGED.
                    Ditem.Changed2 = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "IBAN2":
                    Ditem.Iban2 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "BIC2":
                    Ditem.Bic2 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "NAME":
                    Ditem.Name = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ADRESSE":
                    Ditem.Adresse = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "PLZ":
                    Ditem.Plz = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ORT":
                    Ditem.Ort = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "STAAT":
                    Ditem.Staat = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "VERTRAG":
                    // NULL stays null here rather than becoming an empty array.
                    Ditem.Vertrag = (reader.IsDBNull(index)) ? null : reader.GetBlob(index);
                    return true;
                case "EINZUGID":
                    // The (int?) cast gives the conditional its type, the same way DateTime? does
                    // above.
                    Ditem.Einzugid = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }

        //----------------------------------------------------------------------------------------------------------------

        /// <summary> 
        /// Checks the column values against the limitations set in the database schema. 
        /// </summary>
        /// <param name="value"> Value to be checked.</param>
        /// <param name="paramName"> Name of the column the value is checked against.</param>
        /// <returns>
        /// Returns true if the value is within the columns limitations or the type was not checked.  
        /// False if the value is not within the columns limitations.
        /// </returns>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // A null value passes for every column before the name is looked at, so a missing
                // date is never rejected here.
                if (value == null) return true;

                // Upper-casing makes the name match case-insensitive. A null paramName throws here
                // and ends in the catch, which returns false.
                switch (paramName.ToUpper())
                {
                    case "DATUMUNTERSCHRIFT":
                        // Convert.ToDateTime takes a DateTime as it is and parses a string with
                        // the current culture. Anything it cannot convert throws and lands in the
                        // catch.
                        DateTime data_time = (DateTime)Convert.ToDateTime(value); // Bei Konvertierungsfehler -> Exception
                        // Only the year is compared, and there is no upper limit. For example,
                        // 1940-01-01 passes and 1939-12-31 fails.
                        if (data_time.Year >= 1940) return true; // Dummy - Realisation
                        break;
                    case "DATUMLASTUSED":
                        // data_time was declared in the previous case. The whole switch is one
                        // scope, so it is reused here and must be assigned before use.
                        data_time = (DateTime)Convert.ToDateTime(value); // Bei Konvertierungsfehler -> Exception
                        if (data_time.Year >= 1940) return true; // Dummy - Realisation
                        break;
                    default:
                        // Columns without their own rule are judged by the base class.
                        return base.InternalCheckValue(value, paramName);
                }
                // Reached only when a date lies before 1940.
                return false;
            }
            catch (Exception) // Konvertierung gescheitert
            {
                // Conversion failures, and any other exception in the block, count as out of
                // range.
                return false;
            }
        }

    }
  //--------------------------------------------------------------------------------------------------------------------
}
