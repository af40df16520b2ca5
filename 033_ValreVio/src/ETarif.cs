using System.Data;
using System.Linq;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [ERec_Tarif]
     * 
     * Entity-Klasse für Tabelle TARIF
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'TARIF'.
     /// Diese Klasse kapselt alle Zugriffsmöglichkeiten auf die gleichnamige Tabelle.
	/// Es gibt für jede Spalte der Tabelle entsprechende Properties. 
	/// </summary>

	public abstract partial class ETarif : RecordId
    {
        //----------------------------------------------------------------------------------------------------------------

        private DiTarif ditem;
        public DiTarif Ditem
        {
            get
            {
                // An override of CreateDataItem in a derived class must return a DiTarif or a
                // subclass of it. Anything else makes the as-cast leave Ditem null.
                return this.ditem ?? (this.ditem = CreateDataItem() as DiTarif);
            }
        }
        protected override DiBase CreateDataItem()
        {
            // ETarif is abstract and sets no defaults here. A new data item therefore starts with
            // every bool false and every nullable null.
            return new DiTarif();
        }
        public override T GetData<T>()
        {
            // The as-cast gives null for a T that DiTarif does not fit.
            return Ditem as T;
        }
        protected override int? IdGetter()
        {
            // The id lives on the data item, so it goes along with whatever GetData returns.
            return Ditem.Id; 
        }
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value; 
        }

        // -------------------------------------------------------------------------------------------------------------

        // Properties zugreifen auf DiTarif - Werte

        /* Regeln für Properties:
         * - get-Zweig     : return ditem.<propname>
         * - set-Zweig     : ditem.<propname> = SetPropValue ("<propname>", data.<propname>, value, true);
         *                   return hat die gleiche Signatur wie Property
         */

        /// <summary> 
        /// Gets or sets the Tarifnr for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [TARIFNR] nvarchar(max) SPARSE  NULL, 
        /// </value> 
        public string Tarifnr
        {
            get { return Ditem.Tarifnr; }
            // Setters in this class call SetPropValue with three arguments, where the other
            // entities pass true as a fourth. The stored value is whatever it returns.
            set { Ditem.Tarifnr = SetPropValue("Tarifnr", Ditem.Tarifnr, value); }
        }
        /// <summary> 
        /// Gets or sets the Name2 for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [NAME2] nvarchar(200) NOT NULL, 
        /// </value> 
        public string Name2
        {
            get { return Ditem.Name2; }
            // NOT NULL column. The property itself takes any string, null included.
            set { Ditem.Name2 = SetPropValue("Name2", Ditem.Name2, value); }
        }
        /// <summary> 
        /// Gets or sets the Firma for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [FIRMA] smallint NULL, 
        /// </value> 
        public short? Firma
        {
            get { return Ditem.Firma; }
            // smallint column, so only values from -32768 to 32767 fit.
            set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value); }
        }
        /// <summary> 
        /// Gets or sets the Mitarbeiter for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [MITARBEITER] nvarchar(200)  NULL, 
        /// </value> 
        public string Mitarbeiter
        {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
        }
        /// <summary> 
        /// Gets or sets the Kehrbuchdruck for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [KEHRBUCHDRUCK] nchar(1) NOT NULL, 
        /// </value> 
        public bool Kehrbuchdruck
        {
            get { return Ditem.Kehrbuchdruck; }
            // Stored as a single nchar. LoadProperty turns "J" into true and everything else into
            // false.
            set { Ditem.Kehrbuchdruck = SetPropValue("Kehrbuchdruck", Ditem.Kehrbuchdruck, value); }
        }
        /// <summary> 
        /// Gets or sets the Kehrlistendruck for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [KEHRLISTENDRUCK] nchar(1) NOT NULL, 
        /// </value> 
        public bool Kehrlistendruck
        {
            get { return Ditem.Kehrlistendruck; }
            set { Ditem.Kehrlistendruck = SetPropValue("Kehrlistendruck", Ditem.Kehrlistendruck, value); }
        }
        /// <summary> 
        /// Gets or sets the Rechdruck for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [RECHDRUCK] nchar(1) NOT NULL, 
        /// </value> 
        public bool Rechdruck
        {
            get { return Ditem.Rechdruck; }
            set { Ditem.Rechdruck = SetPropValue("Rechdruck", Ditem.Rechdruck, value); }
        }
        /// <summary> 
        /// Gets or sets the Hauptzeit for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [HAUPTZEIT] real NULL, 
        /// </value> 
        public float? Hauptzeit
        {
            get { return Ditem.Hauptzeit; }
            // SQL real is four bytes and maps to float here, roughly seven significant digits.
            set { Ditem.Hauptzeit = SetPropValue("Hauptzeit", Ditem.Hauptzeit, value); }
        }
        /// <summary> 
        /// Gets or sets the Nebenzeit for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [NEBENZEIT] real NULL, 
        /// </value> 
        public float? Nebenzeit
        {
            get { return Ditem.Nebenzeit; }
            set { Ditem.Nebenzeit = SetPropValue("Nebenzeit", Ditem.Nebenzeit, value); }
        }
        /// <summary> 
        /// Gets or sets the Verwendemindest for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [VERWENDEMINDEST] nchar(1) NOT NULL, 
        /// </value> 
        public bool Verwendemindest
        {
            get { return Ditem.Verwendemindest; }
            set { Ditem.Verwendemindest = SetPropValue("Verwendemindest", Ditem.Verwendemindest, value); }
        }
        /// <summary> 
        /// Gets or sets the Jahresmodus for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [JAHRESMODUS] smallint NULL, 
        /// </value> 
        public short? Jahresmodus
        {
            get { return Ditem.Jahresmodus; }
            // A smallint column held as short?.
            set { Ditem.Jahresmodus = SetPropValue("Jahresmodus", Ditem.Jahresmodus, value); }
        }
        /// <summary> 
        /// Gets or sets the Kehrschema for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [KEHRSCHEMA] nvarchar(200)  NULL, 
        /// </value> 
        public string Kehrschema
        {
            get { return Ditem.Kehrschema; }
            set { Ditem.Kehrschema = SetPropValue("Kehrschema", Ditem.Kehrschema, value); }
        }
        /// <summary> 
        /// Gets or sets the Aliquot for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ALIQUOT] nchar(1) NOT NULL, 
        /// </value> 
        public bool Aliquot
        {
            get { return Ditem.Aliquot; }
            // Same single-character flag as Kehrbuchdruck, and false after a NULL.
            set { Ditem.Aliquot = SetPropValue("Aliquot", Ditem.Aliquot, value); }
        }
        /// <summary> 
        /// Gets or sets the Quittierung for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [QUITTIERUNG] nchar(1) NOT NULL, 
        /// </value> 
        public bool Quittierung
        {
            get { return Ditem.Quittierung; }
            set { Ditem.Quittierung = SetPropValue("Quittierung", Ditem.Quittierung, value); }
        }
        /// <summary> 
        /// Gets or sets the Vonrechts for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [VONRECHTS] nchar(1) NOT NULL, 
        /// </value> 
        public bool Vonrechts
        {
            get { return Ditem.Vonrechts; }
            set { Ditem.Vonrechts = SetPropValue("Vonrechts", Ditem.Vonrechts, value); }
        }
        /// <summary> 
        /// Gets or sets the Einheithl for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [EINHEITHL] nvarchar(200)  NULL, 
        /// </value> 
        public string Einheithl
        {
            get { return Ditem.Einheithl; }
            set { Ditem.Einheithl = SetPropValue("Einheithl", Ditem.Einheithl, value); }
        }
        /// <summary> 
        /// Gets or sets the Einheitnl for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [EINHEITNL] nvarchar(200)  NULL, 
        /// </value> 
        public string Einheitnl
        {
            get { return Ditem.Einheitnl; }
            set { Ditem.Einheitnl = SetPropValue("Einheitnl", Ditem.Einheitnl, value); }
        }
        /// <summary> 
        /// Gets or sets the Name for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [NAME] nvarchar(200) NOT NULL, 
        /// </value> 
        public string Name
        {
            get { return Ditem.Name; }
            // Like Name2, this is a NOT NULL column, yet the property takes null.
            set { Ditem.Name = SetPropValue("Name", Ditem.Name, value); }
        }
        /// <summary> 
        /// Gets or sets the Route for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [ROUTE] int NULL, 
        /// </value> 
        public int? Route
        {
            get { return Ditem.Route; }
            set { Ditem.Route = SetPropValue("Route", Ditem.Route, value); }
        }
        /// <summary> 
        /// Gets or sets the Terminevergeben for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [TERMINEVERGEBEN] nchar(1) NOT NULL, 
        /// </value> 
        public bool Terminevergeben
        {
            get { return Ditem.Terminevergeben; }
            set { Ditem.Terminevergeben = SetPropValue("Terminevergeben", Ditem.Terminevergeben, value); }
        }
        /// <summary> 
        /// Gets or sets the Namekehrbuch for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [NAMEKEHRBUCH] nvarchar(200)  NULL, 
        /// </value> 
        public string Namekehrbuch
        {
            get { return Ditem.Namekehrbuch; }
            set { Ditem.Namekehrbuch = SetPropValue("Namekehrbuch", Ditem.Namekehrbuch, value); }
        }
        /// <summary> 
        /// Gets or sets the Kategorie for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [KATEGORIE] nvarchar(200)  NULL, 
        /// </value> 
        public string Kategorie
        {
            get { return Ditem.Kategorie; }
            set { Ditem.Kategorie = SetPropValue("Kategorie", Ditem.Kategorie, value); }
        }
        /// <summary> 
        /// Gets or sets the Grundgeschosse for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [GRUNDGESCHOSSE] smallint NULL, 
        /// </value> 
        public short? Grundgeschosse
        {
            get { return Ditem.Grundgeschosse; }
            set { Ditem.Grundgeschosse = SetPropValue("Grundgeschosse", Ditem.Grundgeschosse, value); }
        }
        /// <summary> 
        /// Gets or sets the Namerech for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [NAMERECH] nvarchar(200)  NULL, 
        /// </value> 
        public string Namerech
        {
            get { return Ditem.Namerech; }
            set { Ditem.Namerech = SetPropValue("Namerech", Ditem.Namerech, value); }
        }
        /// <summary> 
        /// Gets the Sorttarif for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [SORTTARIF] nvarchar(200)  NULL, 
        /// </value> 
        public string Sorttarif
        {
            // There is no setter. The value comes only from LoadProperty, and DiTarif marks the
            // column ReadOnly.
            get { return Ditem.Sorttarif; }
        }
        /// <summary> 
        /// Gets or sets the Extra for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [EXTRA] nvarchar(200)  NULL, 
        /// </value> 
        public string Extra
        {
            get { return Ditem.Extra; }
            set { Ditem.Extra = SetPropValue("Extra", Ditem.Extra, value); }
        }
        /// <summary> 
        /// Gets or sets the Aktiviert for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [AKTIVIERT] nchar(1) NOT NULL, 
        /// </value> 
        public bool Aktiviert
        {
            get { return Ditem.Aktiviert; }
            set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value); }
        }
        /// <summary> 
        /// Gets or sets the Gruppentext for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [GRUPPENTEXT] nvarchar(200)  NULL, 
        /// </value> 
        public string Gruppentext
        {
            get { return Ditem.Gruppentext; }
            set { Ditem.Gruppentext = SetPropValue("Gruppentext", Ditem.Gruppentext, value); }
        }
        /// <summary> 
        /// Gets or sets the Filternr for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [FILTERNR] smallint NULL, 
        /// </value> 
        public short? Filternr
        {
            get { return Ditem.Filternr; }
            set { Ditem.Filternr = SetPropValue("Filternr", Ditem.Filternr, value); }
        }
        /// <summary> 
        /// Gets or sets the Tariftyp for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [TARIFTYP] smallint NULL, 
        /// </value> 
        public short? Tariftyp
        {
            get { return Ditem.Tariftyp; }
            set { Ditem.Tariftyp = SetPropValue("Tariftyp", Ditem.Tariftyp, value); }
        }
        /// <summary> 
        /// Gets or sets the Kontoname for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [KONTONAME] int NULL, 
        /// </value> 
        public int? Kontoname
        {
            get { return Ditem.Kontoname; }
            set { Ditem.Kontoname = SetPropValue("Kontoname", Ditem.Kontoname, value); }
        }
        /// <summary> 
        /// Gets or sets the Artikelmatchcode for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ARTIKELMATCHCODE] nvarchar(200)  NULL, 
        /// </value> 
        public string Artikelmatchcode
        {
            get { return Ditem.Artikelmatchcode; }
            set { Ditem.Artikelmatchcode = SetPropValue("Artikelmatchcode", Ditem.Artikelmatchcode, value); }
        }
        /// <summary> 
        /// Gets or sets the Lieferid for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [LIEFERID] int NULL, 
        /// </value> 
        public int? Lieferid
        {
            get { return Ditem.Lieferid; }
            set { Ditem.Lieferid = SetPropValue("Lieferid", Ditem.Lieferid, value); }
        }
        /// <summary> 
        /// Gets or sets the Ekpreis for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [EKPREIS] float NULL, 
        /// </value> 
        public double? Ekpreis
        {
            get { return Ditem.Ekpreis; }
            // SQL float is eight bytes and maps to double, unlike the real columns, which map to
            // float.
            set { Ditem.Ekpreis = SetPropValue("Ekpreis", Ditem.Ekpreis, value); }
        }
        /// <summary> 
        /// Gets or sets the Eknebenpreis for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [EKNEBENPREIS] float NULL, 
        /// </value> 
        public double? Eknebenpreis
        {
            get { return Ditem.Eknebenpreis; }
            // Same double mapping as Ekpreis.
            set { Ditem.Eknebenpreis = SetPropValue("Eknebenpreis", Ditem.Eknebenpreis, value); }
        }
        /// <summary> 
        /// Gets or sets the Bestellmenge for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [BESTELLMENGE] smallint NULL, 
        /// </value> 
        public short? Bestellmenge
        {
            get { return Ditem.Bestellmenge; }
            // A smallint quantity, so 32767 is the largest value that fits.
            set { Ditem.Bestellmenge = SetPropValue("Bestellmenge", Ditem.Bestellmenge, value); }
        }
        /// <summary> 
        /// Gets or sets the Lagermenge for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [LAGERMENGE] smallint NULL, 
        /// </value> 
        public short? Lagermenge
        {
            get { return Ditem.Lagermenge; }
            set { Ditem.Lagermenge = SetPropValue("Lagermenge", Ditem.Lagermenge, value); }
        }
        /// <summary> 
        /// Gets or sets the Lagerbar for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [LAGERBAR] nchar(1) NOT NULL, 
        /// </value> 
        public bool Lagerbar
        {
            get { return Ditem.Lagerbar; }
            set { Ditem.Lagerbar = SetPropValue("Lagerbar", Ditem.Lagerbar, value); }
        }
        /// <summary> 
        /// Gets or sets the Lagerort for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [LAGERORT] nvarchar(max)  NULL, 
        /// </value> 
        public string Lagerort
        {
            get { return Ditem.Lagerort; }
            set { Ditem.Lagerort = SetPropValue("Lagerort", Ditem.Lagerort, value); }
        }
        /// <summary> 
        /// Gets or sets the Zuschlag for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [ZUSCHLAG] real NULL, 
        /// </value> 
        public float? Zuschlag
        {
            get { return Ditem.Zuschlag; }
            // A real column held as float, like Hauptzeit.
            set { Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value); }
        }
        /// <summary> 
        /// Gets or sets the Statusid for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [STATUSID] int NULL, 
        /// </value> 
        public int? Statusid
        {
            get { return Ditem.Statusid; }
            set { Ditem.Statusid = SetPropValue("Statusid", Ditem.Statusid, value); }
        }
        /// <summary> 
        /// Gets or sets the Sonderzeit for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [SONDERZEIT] real NULL, 
        /// </value> 
        public float? Sonderzeit
        {
            get { return Ditem.Sonderzeit; }
            set { Ditem.Sonderzeit = SetPropValue("Sonderzeit", Ditem.Sonderzeit, value); }
        }
        /// <summary> 
        /// Gets or sets the Schmutzarbeit for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [SCHMUTZARBEIT] real NULL, 
        /// </value> 
        public float? Schmutzarbeit
        {
            get { return Ditem.Schmutzarbeit; }
            set { Ditem.Schmutzarbeit = SetPropValue("Schmutzarbeit", Ditem.Schmutzarbeit, value); }
        }
        /// <summary> 
        /// Gets or sets the Fuerleistung for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [FUERLEISTUNG] nchar(1) NOT NULL, 
        /// </value> 
        public bool Fuerleistung
        {
            get { return Ditem.Fuerleistung; }
            set { Ditem.Fuerleistung = SetPropValue("Fuerleistung", Ditem.Fuerleistung, value); }
        }
        /// <summary> 
        /// Gets or sets the Ean for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [EAN] nvarchar(max)  NULL, 
        /// </value> 
        public string Ean
        {
            get { return Ditem.Ean; }
            set { Ditem.Ean = SetPropValue("Ean", Ditem.Ean, value); }
        }
        /// <summary> 
        /// Gets or sets the Palmenge for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [PALMENGE] smallint NULL, 
        /// </value> 
        public short? Palmenge
        {
            get { return Ditem.Palmenge; }
            set { Ditem.Palmenge = SetPropValue("Palmenge", Ditem.Palmenge, value); }
        }
        /// <summary> 
        /// Gets or sets the Rabgruppe for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [RABGRUPPE] smallint NULL, 
        /// </value> 
        public short? Rabgruppe
        {
            get { return Ditem.Rabgruppe; }
            set { Ditem.Rabgruppe = SetPropValue("Rabgruppe", Ditem.Rabgruppe, value); }
        }
        /// <summary> 
        /// Gets or sets the Gewicht for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [GEWICHT] real NULL, 
        /// </value> 
        public float? Gewicht
        {
            get { return Ditem.Gewicht; }
            set { Ditem.Gewicht = SetPropValue("Gewicht", Ditem.Gewicht, value); }
        }
        /// <summary> 
        /// Gets or sets the Text for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [TEXT] nvarchar(max)  NULL, 
        /// </value> 
        public string Text
        {
            get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
        }
        /// <summary> 
        /// Gets or sets the Textintern for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [TEXTINTERN] nvarchar(max)  NULL, 
        /// </value> 
        public string Textintern
        {
            get { return Ditem.Textintern; }
            set { Ditem.Textintern = SetPropValue("Textintern", Ditem.Textintern, value); }
        }
        /// <summary> 
        /// Gets or sets the Orgtxt1 for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ORGTXT1] nvarchar(max)  NULL, 
        /// </value> 
        public string Orgtxt1
        {
            get { return Ditem.Orgtxt1; }
            set { Ditem.Orgtxt1 = SetPropValue("Orgtxt1", Ditem.Orgtxt1, value); }
        }
        /// <summary> 
        /// Gets or sets the Orgtxt2 for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ORGTXT2] nvarchar(max)  NULL, 
        /// </value> 
        public string Orgtxt2
        {
            get { return Ditem.Orgtxt2; }
            set { Ditem.Orgtxt2 = SetPropValue("Orgtxt2", Ditem.Orgtxt2, value); }
        }
        /// <summary> 
        /// Gets or sets the Orgtxt3 for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ORGTXT3] nvarchar(max)  NULL, 
        /// </value> 
        public string Orgtxt3
        {
            get { return Ditem.Orgtxt3; }
            set { Ditem.Orgtxt3 = SetPropValue("Orgtxt3", Ditem.Orgtxt3, value); }
        }
        /// <summary> 
        /// Gets or sets the Arttxt1 for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ARTTXT1] nvarchar(max)  NULL, 
        /// </value> 
        public string Arttxt1
        {
            get { return Ditem.Arttxt1; }
            set { Ditem.Arttxt1 = SetPropValue("Arttxt1", Ditem.Arttxt1, value); }
        }
        /// <summary> 
        /// Gets or sets the Arttxt2 for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ARTTXT2] nvarchar(max)  NULL, 
        /// </value> 
        public string Arttxt2
        {
            get { return Ditem.Arttxt2; }
            set { Ditem.Arttxt2 = SetPropValue("Arttxt2", Ditem.Arttxt2, value); }
        }
        /// <summary> 
        /// Gets or sets the Arttxt3 for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ARTTXT3] nvarchar(max)  NULL, 
        /// </value> 
        public string Arttxt3
        {
            get { return Ditem.Arttxt3; }
            set { Ditem.Arttxt3 = SetPropValue("Arttxt3", Ditem.Arttxt3, value); }
        }
        /// <summary> 
        /// Gets or sets the Lastchangeid for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [LASTCHANGEID] int NULL, 
        /// </value> 
        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }
        /// <summary> 
        /// Gets or sets the Brennstoff for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [BRENNSTOFF] nvarchar(max)  NULL, 
        /// </value> 
        public string Brennstoff
        {
            get { return Ditem.Brennstoff; }
            set { Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value); }
        }
        /// <summary> 
        /// Gets or sets the Fuermobile for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [FUERMOBILE] nchar(1) NOT NULL, 
        /// </value> 
        public bool Fuermobile
        {
            get { return Ditem.Fuermobile; }
            // A true flag only for "J", unlike Mobilepflicht, which keeps its raw character.
            set { Ditem.Fuermobile = SetPropValue("Fuermobile", Ditem.Fuermobile, value); }
        }
        /// <summary> 
        /// Gets or sets the Routenindex for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [ROUTENINDEX] nvarchar(200)  NULL, 
        /// </value> 
        public string Routenindex
        {
            get { return Ditem.Routenindex; }
            set { Ditem.Routenindex = SetPropValue("Routenindex", Ditem.Routenindex, value); }
        }
        /// <summary> 
        /// Gets or sets the Rabattid for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [RABATTID] int NULL, 
        /// </value> 
        public int? Rabattid
        {
            get { return Ditem.Rabattid; }
            set { Ditem.Rabattid = SetPropValue("Rabattid", Ditem.Rabattid, value); }
        }
        /// <summary> 
        /// Gets or sets the Mobilepflicht for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [MOBILEPFLICHT] nchar(1)  NULL, 
        /// </value> 
        public string Mobilepflicht
        {
            get { return Ditem.Mobilepflicht; }
            // Although the column is nchar(1), this stays a string with no "J" mapping. Null, "J"
            // and any other character all remain distinct.
            set { Ditem.Mobilepflicht = SetPropValue("Mobilepflicht", Ditem.Mobilepflicht, value); }
        }
        /// <summary> 
        /// Gets or sets the Verbundtarif for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [VERBUNDTARIF] nvarchar(200)  NULL, 
        /// </value> 
        public string Verbundtarif
        {
            get { return Ditem.Verbundtarif; }
            set { Ditem.Verbundtarif = SetPropValue("Verbundtarif", Ditem.Verbundtarif, value); }
        }
        /// <summary> 
        /// Gets or sets the Termintyp for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [TERMINTYP] smallint NULL, 
        /// </value> 
        public short? Termintyp
        {
            get { return Ditem.Termintyp; }
            set { Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value); }
        }
        /// <summary> 
        /// Gets or sets the Rechtexttyp for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [RECHTEXTTYP] smallint NULL, 
        /// </value> 
        public short? Rechtexttyp
        {
            get { return Ditem.Rechtexttyp; }
            set { Ditem.Rechtexttyp = SetPropValue("Rechtexttyp", Ditem.Rechtexttyp, value); }
        }
        /// <summary> 
        /// Gets or sets the Formular for this ETarif. 
        /// </summary> 
		/// <value> 
        /// [FORMULAR] nvarchar(200)  NULL, 
        /// </value> 
        public string Formular
        {
            get { return Ditem.Formular; }
            set { Ditem.Formular = SetPropValue("Formular", Ditem.Formular, value); }
        }
        /// <summary> 
        /// Gets or sets the Katart for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [KATART] smallint NULL, 
        /// </value> 
        public short? Katart
        {
            get { return Ditem.Katart; }
            set { Ditem.Katart = SetPropValue("Katart", Ditem.Katart, value); }
        }
        /// <summary> 
        /// Gets or sets the Sortierung for this ETarif. 
        /// </summary> 
        /// <value> 
        /// [SORTIERUNG] smallint NULL, 
        /// </value> 
        public short? Sortierung
        {
            get { return Ditem.Sortierung; }
            // A smallint column, held as short?.
            set { Ditem.Sortierung = SetPropValue("Sortierung", Ditem.Sortierung, value); }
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
            // Case labels are upper-case column names. Any other name goes to the base class.
            switch (CheckPrefix(propName))
            {
                case "TARIFNR":
                    // A sparse nvarchar(max) column. NULL loads as null.
                    Ditem.Tarifnr = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "NAME2":
                    Ditem.Name2 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "FIRMA":
                    // Each getter has to match its column type. That means GetInt16 for smallint,
                    // GetInt32 for int, GetFloat for real and GetDouble for float.
                    Ditem.Firma = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "KEHRBUCHDRUCK":
                    // Only an exact "J" is true. NULL, "N" or "j" give false.
                    Ditem.Kehrbuchdruck = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "KEHRLISTENDRUCK":
                    Ditem.Kehrlistendruck = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "RECHDRUCK":
                    Ditem.Rechdruck = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "HAUPTZEIT":
                    // real is read with GetFloat. Changing the column to float would need
                    // GetDouble here.
                    Ditem.Hauptzeit = (reader.IsDBNull(index)) ? null : (float?)reader.GetFloat(index);
                    return true;
                case "NEBENZEIT":
                    Ditem.Nebenzeit = (reader.IsDBNull(index)) ? null : (float?)reader.GetFloat(index);
                    return true;
                case "VERWENDEMINDEST":
                    Ditem.Verwendemindest = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "JAHRESMODUS":
                    Ditem.Jahresmodus = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "KEHRSCHEMA":
                    Ditem.Kehrschema = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ALIQUOT":
                    Ditem.Aliquot = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "QUITTIERUNG":
                    Ditem.Quittierung = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "VONRECHTS":
                    Ditem.Vonrechts = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "EINHEITHL":
                    Ditem.Einheithl = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "EINHEITNL":
                    Ditem.Einheitnl = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "NAME":
                    Ditem.Name = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ROUTE":
                    // An int column, read as a 32-bit value.
                    Ditem.Route = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "TERMINEVERGEBEN":
                    Ditem.Terminevergeben = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "NAMEKEHRBUCH":
                    Ditem.Namekehrbuch = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "KATEGORIE":
                    Ditem.Kategorie = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "GRUNDGESCHOSSE":
                    Ditem.Grundgeschosse = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "NAMERECH":
                    Ditem.Namerech = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "SORTTARIF":
                    // This is the only place Sorttarif gets a value, since the property has no
                    // setter.
                    Ditem.Sorttarif = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "EXTRA":
                    Ditem.Extra = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "AKTIVIERT":
                    Ditem.Aktiviert = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "GRUPPENTEXT":
                    Ditem.Gruppentext = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "FILTERNR":
                    Ditem.Filternr = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "TARIFTYP":
                    Ditem.Tariftyp = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "KONTONAME":
                    Ditem.Kontoname = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "ARTIKELMATCHCODE":
                    Ditem.Artikelmatchcode = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "LIEFERID":
                    Ditem.Lieferid = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "EKPREIS":
                    // SQL float is read with GetDouble and kept as double.
                    Ditem.Ekpreis = (reader.IsDBNull(index)) ? null : (double?)reader.GetDouble(index);
                    return true;
                case "EKNEBENPREIS":
                    Ditem.Eknebenpreis = (reader.IsDBNull(index)) ? null : (double?)reader.GetDouble(index);
                    return true;
                case "BESTELLMENGE":
                    Ditem.Bestellmenge = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "LAGERMENGE":
                    Ditem.Lagermenge = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "LAGERBAR":
                    Ditem.Lagerbar = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "LAGERORT":
                    Ditem.Lagerort = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ZUSCHLAG":
                    Ditem.Zuschlag = (reader.IsDBNull(index)) ? null : (float?)reader.GetFloat(index);
                    return true;
                case "STATUSID":
                    Ditem.Statusid = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "SONDERZEIT":
                    Ditem.Sonderzeit = (reader.IsDBNull(index)) ? null : (float?)reader.GetFloat(index);
                    return true;
                case "SCHMUTZARBEIT":
                    Ditem.Schmutzarbeit = (reader.IsDBNull(index)) ? null : (float?)reader.GetFloat(index);
                    return true;
                case "FUERLEISTUNG":
                    // Same "J" rule as the other nchar(1) flags.
                    Ditem.Fuerleistung = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "EAN":
                    Ditem.Ean = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "PALMENGE":
                    Ditem.Palmenge = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "RABGRUPPE":
                    Ditem.Rabgruppe = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "GEWICHT":
                    Ditem.Gewicht = (reader.IsDBNull(index)) ? null : (float?)reader.GetFloat(index);
                    return true;
                case "TEXT":
                    Ditem.Text = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "TEXTINTERN":
                    Ditem.Textintern = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ORGTXT1":
                    Ditem.Orgtxt1 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ORGTXT2":
                    Ditem.Orgtxt2 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ORGTXT3":
                    Ditem.Orgtxt3 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ARTTXT1":
                    Ditem.Arttxt1 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ARTTXT2":
                    Ditem.Arttxt2 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ARTTXT3":
                    Ditem.Arttxt3 = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "BRENNSTOFF":
                    Ditem.Brennstoff = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "FUERMOBILE":
                    Ditem.Fuermobile = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
                case "ROUTENINDEX":
                    Ditem.Routenindex = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "RABATTID":
                    Ditem.Rabattid = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "MOBILEPFLICHT":
                    // Kept as raw text. Unlike the other nchar(1) columns, it is not compared with
                    // "J".
                    Ditem.Mobilepflicht = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "VERBUNDTARIF":
                    Ditem.Verbundtarif = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "TERMINTYP":
                    Ditem.Termintyp = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "RECHTEXTTYP":
                    Ditem.Rechtexttyp = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "FORMULAR":
                    Ditem.Formular = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "KATART":
                    Ditem.Katart = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "SORTIERUNG":
                    Ditem.Sortierung = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
            }
            // Names not matched above are left to the base class, which decides the return value.
            return base.LoadProperty(reader, propName, index);
        }

  }
  //--------------------------------------------------------------------------------------------------------------------
}
