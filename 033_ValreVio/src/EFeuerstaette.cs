/*
 * Maps one database row onto a plain property bag and a record object that wraps it.
 * DiFeuerstaette holds the column values as strings and nullable CLR types, each marked with
 * DbProperty. EFeuerstaette owns one such instance, created lazily through CreateDataItem and
 * reached only through Ditem. Public setters pass the property name, the old value and the new
 * value through SetPropValue before storing. LoadProperty fills the same instance straight from an
 * IDataReader by matching the string CheckPrefix returns against upper-case labels, and hands any
 * unmatched name to the base class. The record's Id lives in the data item, so the record and its
 * data item share one Id.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Property bag for the column values, with no behaviour of its own beyond what DiId supplies;
    /// EFeuerstaette reads and writes its properties directly. Every property declared here carries
    /// DbProperty, and Altanlage is the only one whose attribute passes a DataBaseTypes value.
    /// Because the types are strings or nullable value types, a fresh instance starts with each
    /// declared property null, except Altanlage, which starts false. Declaring a property here does
    /// not make it load: LoadProperty in EFeuerstaette needs a matching case, or the column name
    /// goes to the base class instead.
    /// </summary>
    public class DiFeuerstaette : DiId
    {
        /// <summary>
        /// String properties stay null until they are set or loaded, and LoadProperty turns a
        /// database NULL into null rather than an empty string, so callers have to treat null and
        /// "" as two different states.
        /// </summary>
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// The int? properties, such as this one, Parteiid, Terminid and Eigentuemerid, hold only a
        /// bare number. LoadProperty reads them with GetInt32 and maps NULL to null, and nothing in
        /// this file uses the number to fetch or check another record.
        /// </summary>
        [DbProperty]
        public int? Installationsfirma { get; set; }

        [DbProperty]
        public string Typbezeichnung { get; set; }

        [DbProperty]
        public string Rauchfang { get; set; }

        [DbProperty]
        public int? Parteiid { get; set; }

        /// <summary>
        /// The short? properties are read with GetInt16, so a stored value has to fit the 16-bit
        /// range of -32768 to 32767. A value such as 40000 cannot be held in any of them.
        /// </summary>
        [DbProperty]
        public short? Betrieb { get; set; }

        [DbProperty]
        public string Notiz { get; set; }

        [DbProperty]
        public short? W_baujahr { get; set; }

        [DbProperty]
        public string Rueckbrandsich { get; set; }

        /// <summary>
        /// The float? properties are single precision and carry about seven significant digits. A
        /// value such as 12.345678 therefore comes back as roughly 12.34568. LoadProperty reads
        /// them with GetFloat.
        /// </summary>
        [DbProperty]
        public float? Wassergehalt { get; set; }

        [DbProperty]
        public float? Luftquerschnitt { get; set; }

        [DbProperty]
        public string Geraetetyp { get; set; }

        [DbProperty]
        public short? V_baujahr { get; set; }

        [DbProperty]
        public float? V_durchsatz { get; set; }

        [DbProperty]
        public string T_nummer { get; set; }

        [DbProperty]
        public short? T_baujahr { get; set; }

        [DbProperty]
        public short? T_gefaesse { get; set; }

        [DbProperty]
        public float? T_volumen { get; set; }

        [DbProperty]
        public string T_tempwaechter { get; set; }

        [DbProperty]
        public string T_tagesbehaelter { get; set; }

        [DbProperty]
        public float? Vb_innenlichte { get; set; }

        [DbProperty]
        public float? Vb_rohrgesamt { get; set; }

        [DbProperty]
        public float? Vb_anschlusshoehe { get; set; }

        [DbProperty]
        public string Vb_bogen { get; set; }

        [DbProperty]
        public string T_behaelterart { get; set; }

        [DbProperty]
        public string T_lagerung { get; set; }

        [DbProperty]
        public string Rauchgasueberw { get; set; }

        [DbProperty]
        public string W_lage { get; set; }

        [DbProperty]
        public string Beschickung { get; set; }

        [DbProperty]
        public string Luftzufuhr { get; set; }

        [DbProperty]
        public string Warmwasser { get; set; }

        [DbProperty]
        public string Heizung { get; set; }

        [DbProperty]
        public string Vb_waermedaemmung { get; set; }

        [DbProperty]
        public string Vb_pruefoeffnung { get; set; }

        [DbProperty]
        public string Vb_waermeerf { get; set; }

        [DbProperty]
        public string Vb_prueferf { get; set; }

        [DbProperty]
        public string Absperr { get; set; }

        [DbProperty]
        public string V_type { get; set; }

        [DbProperty]
        public string W_type { get; set; }

        [DbProperty]
        public string W_bauart { get; set; }

        /// <summary>
        /// Nennleistung_min and Nennleistung_max are independent properties. No code here keeps the
        /// minimum at or below the maximum, and either one may be null while the other is set.
        /// </summary>
        [DbProperty]
        public float? Nennleistung_min { get; set; }

        [DbProperty]
        public float? Nennleistung_max { get; set; }

        /// <summary>
        /// The Nennbelastung pair follows the same rule as the Nennleistung pair above: two
        /// unrelated float? values with no ordering check between them. A minimum of 30 and a
        /// maximum of 10 are both stored as given.
        /// </summary>
        [DbProperty]
        public float? Nennbelastung_min { get; set; }

        [DbProperty]
        public float? Nennbelastung_max { get; set; }

        [DbProperty]
        public string Dimensionierung { get; set; }

        [DbProperty]
        public string Aufstellung { get; set; }

        [DbProperty]
        public string Lastausgleich { get; set; }

        [DbProperty]
        public float? V_duesengroesse { get; set; }

        [DbProperty]
        public float? V_duesenwinkel { get; set; }

        [DbProperty]
        public string Waermedaemmung { get; set; }

        [DbProperty]
        public string Waermesaniert { get; set; }

        [DbProperty]
        public string Regelung_auto { get; set; }

        [DbProperty]
        public string Kondensatablauf { get; set; }

        [DbProperty]
        public string Regelung_man { get; set; }

        [DbProperty]
        public string Temperaturgefuehrt { get; set; }

        [DbProperty]
        public string Sommerwasser { get; set; }

        [DbProperty]
        public string Pruefbar { get; set; }

        [DbProperty]
        public string Pruefpflicht { get; set; }

        [DbProperty]
        public string Beschickungsart { get; set; }

        [DbProperty]
        public string Abzug { get; set; }

        [DbProperty]
        public string Luftverbund { get; set; }

        [DbProperty]
        public string Vb_einbauten { get; set; }

        /// <summary>
        /// Raumgroesse is stored as float? like the other measured values. For example, 24.75 is
        /// exact in binary and loads unchanged, while 24.7 comes back as the nearest float, about
        /// 24.700001.
        /// </summary>
        [DbProperty]
        public float? Raumgroesse { get; set; }

        /// <summary>
        /// Letztepruefung, Naechstepruefung and Pruefintervall sit side by side, but nothing in
        /// this file derives one from the others. Setting Letztepruefung leaves Naechstepruefung
        /// and Pruefintervall as they were.
        /// </summary>
        [DbProperty]
        public DateTime? Letztepruefung { get; set; }

        [DbProperty]
        public DateTime? Naechstepruefung { get; set; }

        [DbProperty]
        public string Brennstoff { get; set; }

        [DbProperty]
        public string Kesselart { get; set; }

        [DbProperty]
        public string Brennerart { get; set; }

        /// <summary>
        /// Frei1 to Frei9 here and Frei10 to Frei20 further down are plain string slots with no
        /// fixed meaning in this code. LoadProperty matches them by the labels FREI1 to FREI20, and
        /// a slot that has no label there would not load.
        /// </summary>
        [DbProperty]
        public string Frei1 { get; set; }

        [DbProperty]
        public string Frei2 { get; set; }

        [DbProperty]
        public string Frei3 { get; set; }

        [DbProperty]
        public string Frei4 { get; set; }

        [DbProperty]
        public string Frei5 { get; set; }

        [DbProperty]
        public string Frei6 { get; set; }

        [DbProperty]
        public string Frei7 { get; set; }

        [DbProperty]
        public string Frei8 { get; set; }

        [DbProperty]
        public string Frei9 { get; set; }

        [DbProperty]
        public string Anlagennummer { get; set; }

        [DbProperty]
        public short? Pruefintervall { get; set; }

        [DbProperty]
        public string Duesenfabr { get; set; }

        [DbProperty]
        public string Eigenpruefung { get; set; }

        [DbProperty]
        public float? Strahlung { get; set; }

        [DbProperty]
        public string V_duese { get; set; }

        [DbProperty]
        public float? Vb_abgasstutzen { get; set; }

        [DbProperty]
        public string Vb_bauart { get; set; }

        [DbProperty]
        public string Vb_type { get; set; }

        [DbProperty]
        public string Vb_baustoff { get; set; }

        [DbProperty]
        public DateTime? Basisdatum { get; set; }

        /// <summary>
        /// Koordinaten1 to Koordinaten3 are three separate short? values, each read on its own with
        /// GetInt16. They are not kept together as a set, so one can be null while the others hold
        /// numbers.
        /// </summary>
        [DbProperty]
        public short? Koordinaten1 { get; set; }

        [DbProperty]
        public short? Koordinaten2 { get; set; }

        [DbProperty]
        public short? Koordinaten3 { get; set; }

        [DbProperty]
        public string Messungperiodisch { get; set; }

        [DbProperty]
        public int? Terminid { get; set; }

        [DbProperty]
        public string Kesselhersteller { get; set; }

        [DbProperty]
        public string Brennerhersteller { get; set; }

        [DbProperty]
        public string Vbfixverlegt { get; set; }

        [DbProperty]
        public string Sortfeuer { get; set; }

        /// <summary>
        /// The only non-nullable bool in the class, and the only property whose attribute names a
        /// DataBaseTypes value. Its default is false. LoadProperty turns the stored text into the
        /// flag, and only the exact string J gives true, so a NULL column and a column holding N
        /// both load as false.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Altanlage { get; set; }

        /// <summary>
        /// Lastchangeid, Aenderungid and Oldid are ordinary int? values. No code in this file
        /// assigns them when another property changes, or copies Id into Oldid, so they change only
        /// when they are set or loaded.
        /// </summary>
        [DbProperty]
        public int? Lastchangeid { get; set; }

        [DbProperty]
        public string Stringfeld { get; set; }

        [DbProperty]
        public int? Oldid { get; set; }

        [DbProperty]
        public string Brennstoffart { get; set; }

        [DbProperty]
        public string Brennstofftyp { get; set; }

        [DbProperty]
        public string Brennertyp { get; set; }

        [DbProperty]
        public string Cezeichen { get; set; }

        [DbProperty]
        public string Herstellernr { get; set; }

        [DbProperty]
        public string Brennwert { get; set; }

        [DbProperty]
        public string Aggregatszustand { get; set; }

        [DbProperty]
        public string Pruefername { get; set; }

        [DbProperty]
        public string Fav { get; set; }

        /// <summary>
        /// B01 to B15 are fifteen string slots, and Z01 to Z15 below are fifteen float? slots.
        /// Nothing here links a B slot to the Z slot with the same number, so each pair can be
        /// filled or left null on its own.
        /// </summary>
        [DbProperty]
        public string B01 { get; set; }

        [DbProperty]
        public string B02 { get; set; }

        [DbProperty]
        public string B03 { get; set; }

        [DbProperty]
        public string B04 { get; set; }

        [DbProperty]
        public string B05 { get; set; }

        [DbProperty]
        public string B06 { get; set; }

        [DbProperty]
        public string B07 { get; set; }

        [DbProperty]
        public string B08 { get; set; }

        [DbProperty]
        public string B09 { get; set; }

        [DbProperty]
        public string B10 { get; set; }

        [DbProperty]
        public string B11 { get; set; }

        [DbProperty]
        public string B12 { get; set; }

        [DbProperty]
        public string B13 { get; set; }

        [DbProperty]
        public string B14 { get; set; }

        [DbProperty]
        public string B15 { get; set; }

        /// <summary>
        /// The Z slots are read with GetFloat and keep single precision, so a column value with
        /// more than about seven significant digits is rounded when it loads.
        /// </summary>
        [DbProperty]
        public float? Z01 { get; set; }

        [DbProperty]
        public float? Z02 { get; set; }

        [DbProperty]
        public float? Z03 { get; set; }

        [DbProperty]
        public float? Z04 { get; set; }

        [DbProperty]
        public float? Z05 { get; set; }

        [DbProperty]
        public float? Z06 { get; set; }

        [DbProperty]
        public float? Z07 { get; set; }

        [DbProperty]
        public float? Z08 { get; set; }

        [DbProperty]
        public float? Z09 { get; set; }

        [DbProperty]
        public float? Z10 { get; set; }

        [DbProperty]
        public float? Z11 { get; set; }

        [DbProperty]
        public float? Z12 { get; set; }

        [DbProperty]
        public float? Z13 { get; set; }

        [DbProperty]
        public float? Z14 { get; set; }

        [DbProperty]
        public float? Z15 { get; set; }

        [DbProperty]
        public string Frei10 { get; set; }

        [DbProperty]
        public string Frei11 { get; set; }

        [DbProperty]
        public string Frei12 { get; set; }

        [DbProperty]
        public string Frei13 { get; set; }

        [DbProperty]
        public string Frei14 { get; set; }

        [DbProperty]
        public string Frei15 { get; set; }

        [DbProperty]
        public string Frei16 { get; set; }

        [DbProperty]
        public string Frei17 { get; set; }

        [DbProperty]
        public string Frei18 { get; set; }

        [DbProperty]
        public string Frei19 { get; set; }

        [DbProperty]
        public string Frei20 { get; set; }

        /// <summary>
        /// Bez1 to Bez3 are three more independent string slots. Each has its own BEZ label in
        /// LoadProperty and its own literal name in its wrapper setter.
        /// </summary>
        [DbProperty]
        public string Bez1 { get; set; }

        [DbProperty]
        public string Bez2 { get; set; }

        [DbProperty]
        public string Bez3 { get; set; }

        [DbProperty]
        public int? Aenderungid { get; set; }

        /// <summary>
        /// Rrdurchmesser and Rrlaenge are two unrelated float? values. No code here computes one
        /// from the other or checks that either is positive.
        /// </summary>
        [DbProperty]
        public float? Rrdurchmesser { get; set; }

        [DbProperty]
        public float? Rrlaenge { get; set; }

        [DbProperty]
        public string Vbfeuchteempf { get; set; }

        [DbProperty]
        public string Vbdruckklasse { get; set; }

        [DbProperty]
        public string T_baustoff { get; set; }

        [DbProperty]
        public string Aw_bezeichnung { get; set; }

        [DbProperty]
        public string Aw_baustoff { get; set; }

        [DbProperty]
        public float? Aw_groesse { get; set; }

        [DbProperty]
        public string Lt_bezeichnung { get; set; }

        [DbProperty]
        public string Lt_baustoff { get; set; }

        [DbProperty]
        public string Fd_bezeichnung { get; set; }

        [DbProperty]
        public string Fd_fabrikat { get; set; }

        [DbProperty]
        public string Anlagenstatus { get; set; }

        [DbProperty]
        public string Anlnr { get; set; }

        /// <summary>
        /// Hdbdatum, Hdbstatus, Hdberrmess and Hdbbetrieb are four separate values. Nothing in this
        /// file stamps Hdbdatum when Hdbstatus or Hdberrmess changes.
        /// </summary>
        [DbProperty]
        public DateTime? Hdbdatum { get; set; }

        [DbProperty]
        public string Hdbstatus { get; set; }

        [DbProperty]
        public string Hdberrmess { get; set; }

        [DbProperty]
        public float? Vb_rohrlaengewaagrecht { get; set; }

        [DbProperty]
        public string Verbrennungsluft { get; set; }

        [DbProperty]
        public int? Kesaherstellerid { get; set; }

        [DbProperty]
        public int? Kesatypid { get; set; }

        /// <summary>
        /// Stockwerk (short?), Stockwerkid (int?) and Agwrstock (string) are unrelated as far as
        /// this code goes. Changing one leaves the other two as they were.
        /// </summary>
        [DbProperty]
        public short? Stockwerk { get; set; }

        [DbProperty]
        public string Hdbbetrieb { get; set; }

        /// <summary>
        /// Gwz1 to Gwz3 are int? values read with GetInt32, so each holds up to 2147483647 and
        /// stays null when its column is NULL.
        /// </summary>
        [DbProperty]
        public int? Gwz1 { get; set; }

        [DbProperty]
        public int? Gwz2 { get; set; }

        [DbProperty]
        public int? Gwz3 { get; set; }

        /// <summary>
        /// Objektkz is a short? and is not tied to the string property Objekt. The two are loaded
        /// from different columns and set through different wrappers.
        /// </summary>
        [DbProperty]
        public short? Objektkz { get; set; }

        [DbProperty]
        public int? Eigentuemerid { get; set; }

        /// <summary>
        /// The Agwr group is text apart from Agwrnutzflaeche, which is float?. Because values such
        /// as Agwrlfdnr or Agwrtop are strings, leading zeros like 007 are kept exactly as loaded.
        /// </summary>
        [DbProperty]
        public string Agwrlfdnr { get; set; }

        [DbProperty]
        public string Agwrtuer { get; set; }

        [DbProperty]
        public string Agwrtop { get; set; }

        [DbProperty]
        public string Agwrstock { get; set; }

        [DbProperty]
        public string Agwrlage { get; set; }

        [DbProperty]
        public string Agwrnutzungsart { get; set; }

        [DbProperty]
        public float? Agwrnutzflaeche { get; set; }

        [DbProperty]
        public int? Stockwerkid { get; set; }

        /// <summary>
        /// Guid and Vbguid are held as text, not as System.Guid, so no format check happens when
        /// they are set or loaded. Any string is accepted, including one that is not in GUID form,
        /// and comparing two of them is a plain string comparison.
        /// </summary>
        [DbProperty]
        public string Guid { get; set; }

        [DbProperty]
        public string Vbguid { get; set; }
    }

    /// <summary>
    /// Record wrapper that exposes the DiFeuerstaette values as properties on a RecordId. It
    /// supplies the data item through CreateDataItem, the Id through IdGetter and IdSetter, and
    /// column loading through LoadProperty. Public setters route each new value through
    /// SetPropValue before storing it. LoadProperty writes to the data item directly without that
    /// call, so loaded values and assigned values take different paths.
    /// </summary>
    public class EFeuerstaette : RecordId
    {
        /// <summary>
        /// Backing field for Ditem. It stays null until Ditem is first read, so a record whose
        /// properties are never touched never allocates its data item.
        /// </summary>
        private DiFeuerstaette ditem;

        /// <summary>
        /// Every wrapper property, GetData, IdGetter, IdSetter and LoadProperty go through this
        /// accessor rather than the field. Whichever of them runs first creates the data item, and
        /// all later calls share that same instance.
        /// </summary>
        public DiFeuerstaette Ditem
        {
            // The ?? returns the existing instance, or else assigns a new one from CreateDataItem
            // and returns it. The as cast gives null if an override of CreateDataItem returns a
            // DiBase that is not a DiFeuerstaette. In that case ditem stays null, and the next
            // access calls CreateDataItem again.
            get { return ditem ?? (ditem = CreateDataItem() as DiFeuerstaette); }
        }

        /// <summary>
        /// Factory that Ditem calls to get the data item. It returns a new DiFeuerstaette on every
        /// call, so the caching lives in Ditem, not here, and a direct call returns an instance the
        /// record does not hold.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiFeuerstaette();
        }

        /// <summary>
        /// Returns the data item cast to T with as. GetData&lt;DiFeuerstaette&gt;() and
        /// GetData&lt;DiId&gt;() both give the same instance, because DiFeuerstaette derives from
        /// DiId. An unrelated T gives null instead of throwing. The call also creates the data item
        /// if none exists yet.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The record's Id is read from the data item, so the record and its DiFeuerstaette share
        /// one value. DiFeuerstaette declares no Id of its own, so the property comes from DiId or
        /// one of its bases.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Writes the Id into the data item directly, without SetPropValue, so an Id assigned
        /// through here takes a different path from the other properties, which all use
        /// SetPropValue.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        /// <summary>
        /// Wrapper pattern for the properties below. The getter returns the data item's value
        /// unchanged. The setter passes the property name, the current value and the new value to
        /// SetPropValue, and stores whatever SetPropValue returns, not the assigned value itself.
        /// </summary>
        public string Objekt
        {
            get { return Ditem.Objekt; }
            // The name is passed as a string literal, not with nameof, so renaming the property
            // leaves the old text in this call unless it is edited as well. The current value is
            // read from the data item before the call, so SetPropValue sees the old and new values
            // together.
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }


        /// <summary>
        /// Numbers reach SetPropValue as int?, so assigning null here passes null and not zero. For
        /// example, clearing Installationsfirma sends the old number and null.
        /// </summary>
        public int? Installationsfirma
        {
            get { return Ditem.Installationsfirma; }
            set { Ditem.Installationsfirma = SetPropValue("Installationsfirma", Ditem.Installationsfirma, value); }
        }


        public string Typbezeichnung
        {
            get { return Ditem.Typbezeichnung; }
            set { Ditem.Typbezeichnung = SetPropValue("Typbezeichnung", Ditem.Typbezeichnung, value); }
        }


        public string Rauchfang
        {
            get { return Ditem.Rauchfang; }
            set { Ditem.Rauchfang = SetPropValue("Rauchfang", Ditem.Rauchfang, value); }
        }


        /// <summary>
        /// Parteiid is set as a bare number. The wrapper does not check that the number is positive
        /// or that any record carries it, so 0 or -1 is stored just like 42.
        /// </summary>
        public int? Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }


        public short? Betrieb
        {
            get { return Ditem.Betrieb; }
            set { Ditem.Betrieb = SetPropValue("Betrieb", Ditem.Betrieb, value); }
        }


        public string Notiz
        {
            get { return Ditem.Notiz; }
            set { Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value); }
        }


        public short? W_baujahr
        {
            get { return Ditem.W_baujahr; }
            set { Ditem.W_baujahr = SetPropValue("W_baujahr", Ditem.W_baujahr, value); }
        }


        public string Rueckbrandsich
        {
            get { return Ditem.Rueckbrandsich; }
            set { Ditem.Rueckbrandsich = SetPropValue("Rueckbrandsich", Ditem.Rueckbrandsich, value); }
        }


        public float? Wassergehalt
        {
            get { return Ditem.Wassergehalt; }
            set { Ditem.Wassergehalt = SetPropValue("Wassergehalt", Ditem.Wassergehalt, value); }
        }


        public float? Luftquerschnitt
        {
            get { return Ditem.Luftquerschnitt; }
            set { Ditem.Luftquerschnitt = SetPropValue("Luftquerschnitt", Ditem.Luftquerschnitt, value); }
        }


        public string Geraetetyp
        {
            get { return Ditem.Geraetetyp; }
            set { Ditem.Geraetetyp = SetPropValue("Geraetetyp", Ditem.Geraetetyp, value); }
        }


        public short? V_baujahr
        {
            get { return Ditem.V_baujahr; }
            set { Ditem.V_baujahr = SetPropValue("V_baujahr", Ditem.V_baujahr, value); }
        }


        public float? V_durchsatz
        {
            get { return Ditem.V_durchsatz; }
            set { Ditem.V_durchsatz = SetPropValue("V_durchsatz", Ditem.V_durchsatz, value); }
        }


        public string T_nummer
        {
            get { return Ditem.T_nummer; }
            set { Ditem.T_nummer = SetPropValue("T_nummer", Ditem.T_nummer, value); }
        }


        public short? T_baujahr
        {
            get { return Ditem.T_baujahr; }
            set { Ditem.T_baujahr = SetPropValue("T_baujahr", Ditem.T_baujahr, value); }
        }


        public short? T_gefaesse
        {
            get { return Ditem.T_gefaesse; }
            set { Ditem.T_gefaesse = SetPropValue("T_gefaesse", Ditem.T_gefaesse, value); }
        }


        public float? T_volumen
        {
            get { return Ditem.T_volumen; }
            set { Ditem.T_volumen = SetPropValue("T_volumen", Ditem.T_volumen, value); }
        }


        public string T_tempwaechter
        {
            get { return Ditem.T_tempwaechter; }
            set { Ditem.T_tempwaechter = SetPropValue("T_tempwaechter", Ditem.T_tempwaechter, value); }
        }


        public string T_tagesbehaelter
        {
            get { return Ditem.T_tagesbehaelter; }
            set { Ditem.T_tagesbehaelter = SetPropValue("T_tagesbehaelter", Ditem.T_tagesbehaelter, value); }
        }


        public float? Vb_innenlichte
        {
            get { return Ditem.Vb_innenlichte; }
            set { Ditem.Vb_innenlichte = SetPropValue("Vb_innenlichte", Ditem.Vb_innenlichte, value); }
        }


        public float? Vb_rohrgesamt
        {
            get { return Ditem.Vb_rohrgesamt; }
            set { Ditem.Vb_rohrgesamt = SetPropValue("Vb_rohrgesamt", Ditem.Vb_rohrgesamt, value); }
        }


        public float? Vb_anschlusshoehe
        {
            get { return Ditem.Vb_anschlusshoehe; }
            set { Ditem.Vb_anschlusshoehe = SetPropValue("Vb_anschlusshoehe", Ditem.Vb_anschlusshoehe, value); }
        }


        public string Vb_bogen
        {
            get { return Ditem.Vb_bogen; }
            set { Ditem.Vb_bogen = SetPropValue("Vb_bogen", Ditem.Vb_bogen, value); }
        }


        public string T_behaelterart
        {
            get { return Ditem.T_behaelterart; }
            set { Ditem.T_behaelterart = SetPropValue("T_behaelterart", Ditem.T_behaelterart, value); }
        }


        public string T_lagerung
        {
            get { return Ditem.T_lagerung; }
            set { Ditem.T_lagerung = SetPropValue("T_lagerung", Ditem.T_lagerung, value); }
        }


        public string Rauchgasueberw
        {
            get { return Ditem.Rauchgasueberw; }
            set { Ditem.Rauchgasueberw = SetPropValue("Rauchgasueberw", Ditem.Rauchgasueberw, value); }
        }


        public string W_lage
        {
            get { return Ditem.W_lage; }
            set { Ditem.W_lage = SetPropValue("W_lage", Ditem.W_lage, value); }
        }


        public string Beschickung
        {
            get { return Ditem.Beschickung; }
            set { Ditem.Beschickung = SetPropValue("Beschickung", Ditem.Beschickung, value); }
        }


        public string Luftzufuhr
        {
            get { return Ditem.Luftzufuhr; }
            set { Ditem.Luftzufuhr = SetPropValue("Luftzufuhr", Ditem.Luftzufuhr, value); }
        }


        public string Warmwasser
        {
            get { return Ditem.Warmwasser; }
            set { Ditem.Warmwasser = SetPropValue("Warmwasser", Ditem.Warmwasser, value); }
        }


        public string Heizung
        {
            get { return Ditem.Heizung; }
            set { Ditem.Heizung = SetPropValue("Heizung", Ditem.Heizung, value); }
        }


        public string Vb_waermedaemmung
        {
            get { return Ditem.Vb_waermedaemmung; }
            set { Ditem.Vb_waermedaemmung = SetPropValue("Vb_waermedaemmung", Ditem.Vb_waermedaemmung, value); }
        }


        public string Vb_pruefoeffnung
        {
            get { return Ditem.Vb_pruefoeffnung; }
            set { Ditem.Vb_pruefoeffnung = SetPropValue("Vb_pruefoeffnung", Ditem.Vb_pruefoeffnung, value); }
        }


        public string Vb_waermeerf
        {
            get { return Ditem.Vb_waermeerf; }
            set { Ditem.Vb_waermeerf = SetPropValue("Vb_waermeerf", Ditem.Vb_waermeerf, value); }
        }


        public string Vb_prueferf
        {
            get { return Ditem.Vb_prueferf; }
            set { Ditem.Vb_prueferf = SetPropValue("Vb_prueferf", Ditem.Vb_prueferf, value); }
        }


        public string Absperr
        {
            get { return Ditem.Absperr; }
            set { Ditem.Absperr = SetPropValue("Absperr", Ditem.Absperr, value); }
        }


        public string V_type
        {
            get { return Ditem.V_type; }
            set { Ditem.V_type = SetPropValue("V_type", Ditem.V_type, value); }
        }


        public string W_type
        {
            get { return Ditem.W_type; }
            set { Ditem.W_type = SetPropValue("W_type", Ditem.W_type, value); }
        }


        public string W_bauart
        {
            get { return Ditem.W_bauart; }
            set { Ditem.W_bauart = SetPropValue("W_bauart", Ditem.W_bauart, value); }
        }


        /// <summary>
        /// This wrapper accepts any float, including a negative value or one larger than
        /// Nennleistung_max. No range or ordering check is made before SetPropValue is called.
        /// </summary>
        public float? Nennleistung_min
        {
            get { return Ditem.Nennleistung_min; }
            set { Ditem.Nennleistung_min = SetPropValue("Nennleistung_min", Ditem.Nennleistung_min, value); }
        }


        public float? Nennleistung_max
        {
            get { return Ditem.Nennleistung_max; }
            set { Ditem.Nennleistung_max = SetPropValue("Nennleistung_max", Ditem.Nennleistung_max, value); }
        }


        public float? Nennbelastung_min
        {
            get { return Ditem.Nennbelastung_min; }
            set { Ditem.Nennbelastung_min = SetPropValue("Nennbelastung_min", Ditem.Nennbelastung_min, value); }
        }


        public float? Nennbelastung_max
        {
            get { return Ditem.Nennbelastung_max; }
            set { Ditem.Nennbelastung_max = SetPropValue("Nennbelastung_max", Ditem.Nennbelastung_max, value); }
        }


        public string Dimensionierung
        {
            get { return Ditem.Dimensionierung; }
            set { Ditem.Dimensionierung = SetPropValue("Dimensionierung", Ditem.Dimensionierung, value); }
        }


        public string Aufstellung
        {
            get { return Ditem.Aufstellung; }
            set { Ditem.Aufstellung = SetPropValue("Aufstellung", Ditem.Aufstellung, value); }
        }


        public string Lastausgleich
        {
            get { return Ditem.Lastausgleich; }
            set { Ditem.Lastausgleich = SetPropValue("Lastausgleich", Ditem.Lastausgleich, value); }
        }


        public float? V_duesengroesse
        {
            get { return Ditem.V_duesengroesse; }
            set { Ditem.V_duesengroesse = SetPropValue("V_duesengroesse", Ditem.V_duesengroesse, value); }
        }


        public float? V_duesenwinkel
        {
            get { return Ditem.V_duesenwinkel; }
            set { Ditem.V_duesenwinkel = SetPropValue("V_duesenwinkel", Ditem.V_duesenwinkel, value); }
        }


        public string Waermedaemmung
        {
            get { return Ditem.Waermedaemmung; }
            set { Ditem.Waermedaemmung = SetPropValue("Waermedaemmung", Ditem.Waermedaemmung, value); }
        }


        public string Waermesaniert
        {
            get { return Ditem.Waermesaniert; }
            set { Ditem.Waermesaniert = SetPropValue("Waermesaniert", Ditem.Waermesaniert, value); }
        }


        public string Regelung_auto
        {
            get { return Ditem.Regelung_auto; }
            set { Ditem.Regelung_auto = SetPropValue("Regelung_auto", Ditem.Regelung_auto, value); }
        }


        public string Kondensatablauf
        {
            get { return Ditem.Kondensatablauf; }
            set { Ditem.Kondensatablauf = SetPropValue("Kondensatablauf", Ditem.Kondensatablauf, value); }
        }


        public string Regelung_man
        {
            get { return Ditem.Regelung_man; }
            set { Ditem.Regelung_man = SetPropValue("Regelung_man", Ditem.Regelung_man, value); }
        }


        public string Temperaturgefuehrt
        {
            get { return Ditem.Temperaturgefuehrt; }
            set { Ditem.Temperaturgefuehrt = SetPropValue("Temperaturgefuehrt", Ditem.Temperaturgefuehrt, value); }
        }


        public string Sommerwasser
        {
            get { return Ditem.Sommerwasser; }
            set { Ditem.Sommerwasser = SetPropValue("Sommerwasser", Ditem.Sommerwasser, value); }
        }


        public string Pruefbar
        {
            get { return Ditem.Pruefbar; }
            set { Ditem.Pruefbar = SetPropValue("Pruefbar", Ditem.Pruefbar, value); }
        }


        public string Pruefpflicht
        {
            get { return Ditem.Pruefpflicht; }
            set { Ditem.Pruefpflicht = SetPropValue("Pruefpflicht", Ditem.Pruefpflicht, value); }
        }


        public string Beschickungsart
        {
            get { return Ditem.Beschickungsart; }
            set { Ditem.Beschickungsart = SetPropValue("Beschickungsart", Ditem.Beschickungsart, value); }
        }


        public string Abzug
        {
            get { return Ditem.Abzug; }
            set { Ditem.Abzug = SetPropValue("Abzug", Ditem.Abzug, value); }
        }


        public string Luftverbund
        {
            get { return Ditem.Luftverbund; }
            set { Ditem.Luftverbund = SetPropValue("Luftverbund", Ditem.Luftverbund, value); }
        }


        public string Vb_einbauten
        {
            get { return Ditem.Vb_einbauten; }
            set { Ditem.Vb_einbauten = SetPropValue("Vb_einbauten", Ditem.Vb_einbauten, value); }
        }


        /// <summary>
        /// Assigning a double here needs an explicit cast to float. The cast rounds to single
        /// precision, so (float)0.1 is stored as about 0.100000001.
        /// </summary>
        public float? Raumgroesse
        {
            get { return Ditem.Raumgroesse; }
            set { Ditem.Raumgroesse = SetPropValue("Raumgroesse", Ditem.Raumgroesse, value); }
        }


        /// <summary>
        /// The DateTime? is stored as given, including its time of day and its Kind. No value is
        /// derived for Naechstepruefung from it.
        /// </summary>
        public DateTime? Letztepruefung
        {
            get { return Ditem.Letztepruefung; }
            set { Ditem.Letztepruefung = SetPropValue("Letztepruefung", Ditem.Letztepruefung, value); }
        }


        public DateTime? Naechstepruefung
        {
            get { return Ditem.Naechstepruefung; }
            set { Ditem.Naechstepruefung = SetPropValue("Naechstepruefung", Ditem.Naechstepruefung, value); }
        }


        public string Brennstoff
        {
            get { return Ditem.Brennstoff; }
            set { Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value); }
        }


        public string Kesselart
        {
            get { return Ditem.Kesselart; }
            set { Ditem.Kesselart = SetPropValue("Kesselart", Ditem.Kesselart, value); }
        }


        public string Brennerart
        {
            get { return Ditem.Brennerart; }
            set { Ditem.Brennerart = SetPropValue("Brennerart", Ditem.Brennerart, value); }
        }


        public string Frei1
        {
            get { return Ditem.Frei1; }
            set { Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value); }
        }


        public string Frei2
        {
            get { return Ditem.Frei2; }
            set { Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value); }
        }


        public string Frei3
        {
            get { return Ditem.Frei3; }
            set { Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value); }
        }


        public string Frei4
        {
            get { return Ditem.Frei4; }
            set { Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value); }
        }


        public string Frei5
        {
            get { return Ditem.Frei5; }
            set { Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value); }
        }


        public string Frei6
        {
            get { return Ditem.Frei6; }
            set { Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value); }
        }


        public string Frei7
        {
            get { return Ditem.Frei7; }
            set { Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value); }
        }


        public string Frei8
        {
            get { return Ditem.Frei8; }
            set { Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value); }
        }


        public string Frei9
        {
            get { return Ditem.Frei9; }
            set { Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value); }
        }


        public string Anlagennummer
        {
            get { return Ditem.Anlagennummer; }
            set { Ditem.Anlagennummer = SetPropValue("Anlagennummer", Ditem.Anlagennummer, value); }
        }


        /// <summary>
        /// Pruefintervall is short?, so an int has to be cast first. In an unchecked context
        /// (short)40000 wraps to -25536, and that wrapped value is what SetPropValue receives.
        /// </summary>
        public short? Pruefintervall
        {
            get { return Ditem.Pruefintervall; }
            set { Ditem.Pruefintervall = SetPropValue("Pruefintervall", Ditem.Pruefintervall, value); }
        }


        public string Duesenfabr
        {
            get { return Ditem.Duesenfabr; }
            set { Ditem.Duesenfabr = SetPropValue("Duesenfabr", Ditem.Duesenfabr, value); }
        }


        public string Eigenpruefung
        {
            get { return Ditem.Eigenpruefung; }
            set { Ditem.Eigenpruefung = SetPropValue("Eigenpruefung", Ditem.Eigenpruefung, value); }
        }


        public float? Strahlung
        {
            get { return Ditem.Strahlung; }
            set { Ditem.Strahlung = SetPropValue("Strahlung", Ditem.Strahlung, value); }
        }


        public string V_duese
        {
            get { return Ditem.V_duese; }
            set { Ditem.V_duese = SetPropValue("V_duese", Ditem.V_duese, value); }
        }


        public float? Vb_abgasstutzen
        {
            get { return Ditem.Vb_abgasstutzen; }
            set { Ditem.Vb_abgasstutzen = SetPropValue("Vb_abgasstutzen", Ditem.Vb_abgasstutzen, value); }
        }


        public string Vb_bauart
        {
            get { return Ditem.Vb_bauart; }
            set { Ditem.Vb_bauart = SetPropValue("Vb_bauart", Ditem.Vb_bauart, value); }
        }


        public string Vb_type
        {
            get { return Ditem.Vb_type; }
            set { Ditem.Vb_type = SetPropValue("Vb_type", Ditem.Vb_type, value); }
        }


        public string Vb_baustoff
        {
            get { return Ditem.Vb_baustoff; }
            set { Ditem.Vb_baustoff = SetPropValue("Vb_baustoff", Ditem.Vb_baustoff, value); }
        }


        public DateTime? Basisdatum
        {
            get { return Ditem.Basisdatum; }
            set { Ditem.Basisdatum = SetPropValue("Basisdatum", Ditem.Basisdatum, value); }
        }


        /// <summary>
        /// Each coordinate setter works on its own. Assigning Koordinaten1 does not touch
        /// Koordinaten2 or Koordinaten3, and any of them can be cleared to null on its own.
        /// </summary>
        public short? Koordinaten1
        {
            get { return Ditem.Koordinaten1; }
            set { Ditem.Koordinaten1 = SetPropValue("Koordinaten1", Ditem.Koordinaten1, value); }
        }


        public short? Koordinaten2
        {
            get { return Ditem.Koordinaten2; }
            set { Ditem.Koordinaten2 = SetPropValue("Koordinaten2", Ditem.Koordinaten2, value); }
        }


        public short? Koordinaten3
        {
            get { return Ditem.Koordinaten3; }
            set { Ditem.Koordinaten3 = SetPropValue("Koordinaten3", Ditem.Koordinaten3, value); }
        }


        public string Messungperiodisch
        {
            get { return Ditem.Messungperiodisch; }
            set { Ditem.Messungperiodisch = SetPropValue("Messungperiodisch", Ditem.Messungperiodisch, value); }
        }


        /// <summary>
        /// Terminid is stored only as an int?. Nothing in this wrapper loads or checks anything by
        /// that number.
        /// </summary>
        public int? Terminid
        {
            get { return Ditem.Terminid; }
            set { Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value); }
        }


        public string Kesselhersteller
        {
            get { return Ditem.Kesselhersteller; }
            set { Ditem.Kesselhersteller = SetPropValue("Kesselhersteller", Ditem.Kesselhersteller, value); }
        }


        public string Brennerhersteller
        {
            get { return Ditem.Brennerhersteller; }
            set { Ditem.Brennerhersteller = SetPropValue("Brennerhersteller", Ditem.Brennerhersteller, value); }
        }


        public string Vbfixverlegt
        {
            get { return Ditem.Vbfixverlegt; }
            set { Ditem.Vbfixverlegt = SetPropValue("Vbfixverlegt", Ditem.Vbfixverlegt, value); }
        }


        public string Sortfeuer
        {
            get { return Ditem.Sortfeuer; }
            set { Ditem.Sortfeuer = SetPropValue("Sortfeuer", Ditem.Sortfeuer, value); }
        }


        /// <summary>
        /// The only wrapper here that is not nullable. Reading it on a fresh record returns false,
        /// and the property has no way to mark a value as unknown.
        /// </summary>
        public bool Altanlage
        {
            get { return Ditem.Altanlage; }
            // SetPropValue is called with string, int?, short?, float?, DateTime? and, here, bool
            // values. Each result is assigned back to a property of that same type.
            set { Ditem.Altanlage = SetPropValue("Altanlage", Ditem.Altanlage, value); }
        }


        /// <summary>
        /// A write to another property does not update Lastchangeid anywhere in this file; it
        /// changes only through this setter or through LoadProperty.
        /// </summary>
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


        /// <summary>
        /// Oldid is set like any other int? property. Nothing here copies the record Id into it or
        /// compares the two.
        /// </summary>
        public int? Oldid
        {
            get { return Ditem.Oldid; }
            set { Ditem.Oldid = SetPropValue("Oldid", Ditem.Oldid, value); }
        }


        public string Brennstoffart
        {
            get { return Ditem.Brennstoffart; }
            set { Ditem.Brennstoffart = SetPropValue("Brennstoffart", Ditem.Brennstoffart, value); }
        }


        public string Brennstofftyp
        {
            get { return Ditem.Brennstofftyp; }
            set { Ditem.Brennstofftyp = SetPropValue("Brennstofftyp", Ditem.Brennstofftyp, value); }
        }


        public string Brennertyp
        {
            get { return Ditem.Brennertyp; }
            set { Ditem.Brennertyp = SetPropValue("Brennertyp", Ditem.Brennertyp, value); }
        }


        public string Cezeichen
        {
            get { return Ditem.Cezeichen; }
            set { Ditem.Cezeichen = SetPropValue("Cezeichen", Ditem.Cezeichen, value); }
        }


        public string Herstellernr
        {
            get { return Ditem.Herstellernr; }
            set { Ditem.Herstellernr = SetPropValue("Herstellernr", Ditem.Herstellernr, value); }
        }


        public string Brennwert
        {
            get { return Ditem.Brennwert; }
            set { Ditem.Brennwert = SetPropValue("Brennwert", Ditem.Brennwert, value); }
        }


        public string Aggregatszustand
        {
            get { return Ditem.Aggregatszustand; }
            set { Ditem.Aggregatszustand = SetPropValue("Aggregatszustand", Ditem.Aggregatszustand, value); }
        }


        public string Pruefername
        {
            get { return Ditem.Pruefername; }
            set { Ditem.Pruefername = SetPropValue("Pruefername", Ditem.Pruefername, value); }
        }


        public string Fav
        {
            get { return Ditem.Fav; }
            set { Ditem.Fav = SetPropValue("Fav", Ditem.Fav, value); }
        }


        /// <summary>
        /// The B01 to B15 wrappers each pass their own literal name, from "B01" to "B15". When a
        /// slot is added or copied, the number in the literal has to match the property.
        /// </summary>
        public string B01
        {
            get { return Ditem.B01; }
            set { Ditem.B01 = SetPropValue("B01", Ditem.B01, value); }
        }


        public string B02
        {
            get { return Ditem.B02; }
            set { Ditem.B02 = SetPropValue("B02", Ditem.B02, value); }
        }


        public string B03
        {
            get { return Ditem.B03; }
            set { Ditem.B03 = SetPropValue("B03", Ditem.B03, value); }
        }


        public string B04
        {
            get { return Ditem.B04; }
            set { Ditem.B04 = SetPropValue("B04", Ditem.B04, value); }
        }


        public string B05
        {
            get { return Ditem.B05; }
            set { Ditem.B05 = SetPropValue("B05", Ditem.B05, value); }
        }


        public string B06
        {
            get { return Ditem.B06; }
            set { Ditem.B06 = SetPropValue("B06", Ditem.B06, value); }
        }


        public string B07
        {
            get { return Ditem.B07; }
            set { Ditem.B07 = SetPropValue("B07", Ditem.B07, value); }
        }


        public string B08
        {
            get { return Ditem.B08; }
            set { Ditem.B08 = SetPropValue("B08", Ditem.B08, value); }
        }


        public string B09
        {
            get { return Ditem.B09; }
            set { Ditem.B09 = SetPropValue("B09", Ditem.B09, value); }
        }


        public string B10
        {
            get { return Ditem.B10; }
            set { Ditem.B10 = SetPropValue("B10", Ditem.B10, value); }
        }


        public string B11
        {
            get { return Ditem.B11; }
            set { Ditem.B11 = SetPropValue("B11", Ditem.B11, value); }
        }


        public string B12
        {
            get { return Ditem.B12; }
            set { Ditem.B12 = SetPropValue("B12", Ditem.B12, value); }
        }


        public string B13
        {
            get { return Ditem.B13; }
            set { Ditem.B13 = SetPropValue("B13", Ditem.B13, value); }
        }


        public string B14
        {
            get { return Ditem.B14; }
            set { Ditem.B14 = SetPropValue("B14", Ditem.B14, value); }
        }


        public string B15
        {
            get { return Ditem.B15; }
            set { Ditem.B15 = SetPropValue("B15", Ditem.B15, value); }
        }


        /// <summary>
        /// Z values are float?, so a double has to be cast to float before it is assigned. The Z01
        /// to Z15 wrappers pass literal names "Z01" to "Z15" in the same way as the B slots.
        /// </summary>
        public float? Z01
        {
            get { return Ditem.Z01; }
            set { Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value); }
        }


        public float? Z02
        {
            get { return Ditem.Z02; }
            set { Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value); }
        }


        public float? Z03
        {
            get { return Ditem.Z03; }
            set { Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value); }
        }


        public float? Z04
        {
            get { return Ditem.Z04; }
            set { Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value); }
        }


        public float? Z05
        {
            get { return Ditem.Z05; }
            set { Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value); }
        }


        public float? Z06
        {
            get { return Ditem.Z06; }
            set { Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value); }
        }


        public float? Z07
        {
            get { return Ditem.Z07; }
            set { Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value); }
        }


        public float? Z08
        {
            get { return Ditem.Z08; }
            set { Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value); }
        }


        public float? Z09
        {
            get { return Ditem.Z09; }
            set { Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value); }
        }


        public float? Z10
        {
            get { return Ditem.Z10; }
            set { Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value); }
        }


        public float? Z11
        {
            get { return Ditem.Z11; }
            set { Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value); }
        }


        public float? Z12
        {
            get { return Ditem.Z12; }
            set { Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value); }
        }


        public float? Z13
        {
            get { return Ditem.Z13; }
            set { Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value); }
        }


        public float? Z14
        {
            get { return Ditem.Z14; }
            set { Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value); }
        }


        public float? Z15
        {
            get { return Ditem.Z15; }
            set { Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value); }
        }


        public string Frei10
        {
            get { return Ditem.Frei10; }
            set { Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value); }
        }


        public string Frei11
        {
            get { return Ditem.Frei11; }
            set { Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value); }
        }


        public string Frei12
        {
            get { return Ditem.Frei12; }
            set { Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value); }
        }


        public string Frei13
        {
            get { return Ditem.Frei13; }
            set { Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value); }
        }


        public string Frei14
        {
            get { return Ditem.Frei14; }
            set { Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value); }
        }


        public string Frei15
        {
            get { return Ditem.Frei15; }
            set { Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value); }
        }


        public string Frei16
        {
            get { return Ditem.Frei16; }
            set { Ditem.Frei16 = SetPropValue("Frei16", Ditem.Frei16, value); }
        }


        public string Frei17
        {
            get { return Ditem.Frei17; }
            set { Ditem.Frei17 = SetPropValue("Frei17", Ditem.Frei17, value); }
        }


        public string Frei18
        {
            get { return Ditem.Frei18; }
            set { Ditem.Frei18 = SetPropValue("Frei18", Ditem.Frei18, value); }
        }


        public string Frei19
        {
            get { return Ditem.Frei19; }
            set { Ditem.Frei19 = SetPropValue("Frei19", Ditem.Frei19, value); }
        }


        public string Frei20
        {
            get { return Ditem.Frei20; }
            set { Ditem.Frei20 = SetPropValue("Frei20", Ditem.Frei20, value); }
        }


        public string Bez1
        {
            get { return Ditem.Bez1; }
            set { Ditem.Bez1 = SetPropValue("Bez1", Ditem.Bez1, value); }
        }


        public string Bez2
        {
            get { return Ditem.Bez2; }
            set { Ditem.Bez2 = SetPropValue("Bez2", Ditem.Bez2, value); }
        }


        public string Bez3
        {
            get { return Ditem.Bez3; }
            set { Ditem.Bez3 = SetPropValue("Bez3", Ditem.Bez3, value); }
        }


        /// <summary>
        /// Aenderungid is kept separate from Lastchangeid. Setting one leaves the other unchanged.
        /// </summary>
        public int? Aenderungid
        {
            get { return Ditem.Aenderungid; }
            set { Ditem.Aenderungid = SetPropValue("Aenderungid", Ditem.Aenderungid, value); }
        }


        public float? Rrdurchmesser
        {
            get { return Ditem.Rrdurchmesser; }
            set { Ditem.Rrdurchmesser = SetPropValue("Rrdurchmesser", Ditem.Rrdurchmesser, value); }
        }


        public float? Rrlaenge
        {
            get { return Ditem.Rrlaenge; }
            set { Ditem.Rrlaenge = SetPropValue("Rrlaenge", Ditem.Rrlaenge, value); }
        }


        public string Vbfeuchteempf
        {
            get { return Ditem.Vbfeuchteempf; }
            set { Ditem.Vbfeuchteempf = SetPropValue("Vbfeuchteempf", Ditem.Vbfeuchteempf, value); }
        }


        public string Vbdruckklasse
        {
            get { return Ditem.Vbdruckklasse; }
            set { Ditem.Vbdruckklasse = SetPropValue("Vbdruckklasse", Ditem.Vbdruckklasse, value); }
        }


        public string T_baustoff
        {
            get { return Ditem.T_baustoff; }
            set { Ditem.T_baustoff = SetPropValue("T_baustoff", Ditem.T_baustoff, value); }
        }


        public string Aw_bezeichnung
        {
            get { return Ditem.Aw_bezeichnung; }
            set { Ditem.Aw_bezeichnung = SetPropValue("Aw_bezeichnung", Ditem.Aw_bezeichnung, value); }
        }


        public string Aw_baustoff
        {
            get { return Ditem.Aw_baustoff; }
            set { Ditem.Aw_baustoff = SetPropValue("Aw_baustoff", Ditem.Aw_baustoff, value); }
        }


        public float? Aw_groesse
        {
            get { return Ditem.Aw_groesse; }
            set { Ditem.Aw_groesse = SetPropValue("Aw_groesse", Ditem.Aw_groesse, value); }
        }


        public string Lt_bezeichnung
        {
            get { return Ditem.Lt_bezeichnung; }
            set { Ditem.Lt_bezeichnung = SetPropValue("Lt_bezeichnung", Ditem.Lt_bezeichnung, value); }
        }


        public string Lt_baustoff
        {
            get { return Ditem.Lt_baustoff; }
            set { Ditem.Lt_baustoff = SetPropValue("Lt_baustoff", Ditem.Lt_baustoff, value); }
        }


        public string Fd_bezeichnung
        {
            get { return Ditem.Fd_bezeichnung; }
            set { Ditem.Fd_bezeichnung = SetPropValue("Fd_bezeichnung", Ditem.Fd_bezeichnung, value); }
        }


        public string Fd_fabrikat
        {
            get { return Ditem.Fd_fabrikat; }
            set { Ditem.Fd_fabrikat = SetPropValue("Fd_fabrikat", Ditem.Fd_fabrikat, value); }
        }


        public string Anlagenstatus
        {
            get { return Ditem.Anlagenstatus; }
            set { Ditem.Anlagenstatus = SetPropValue("Anlagenstatus", Ditem.Anlagenstatus, value); }
        }


        public string Anlnr
        {
            get { return Ditem.Anlnr; }
            set { Ditem.Anlnr = SetPropValue("Anlnr", Ditem.Anlnr, value); }
        }


        /// <summary>
        /// Hdbdatum is stored as given. Setting Hdbstatus, Hdberrmess or Hdbbetrieb does not stamp
        /// a date here.
        /// </summary>
        public DateTime? Hdbdatum
        {
            get { return Ditem.Hdbdatum; }
            set { Ditem.Hdbdatum = SetPropValue("Hdbdatum", Ditem.Hdbdatum, value); }
        }


        public string Hdbstatus
        {
            get { return Ditem.Hdbstatus; }
            set { Ditem.Hdbstatus = SetPropValue("Hdbstatus", Ditem.Hdbstatus, value); }
        }


        public string Hdberrmess
        {
            get { return Ditem.Hdberrmess; }
            set { Ditem.Hdberrmess = SetPropValue("Hdberrmess", Ditem.Hdberrmess, value); }
        }


        public float? Vb_rohrlaengewaagrecht
        {
            get { return Ditem.Vb_rohrlaengewaagrecht; }
            set { Ditem.Vb_rohrlaengewaagrecht = SetPropValue("Vb_rohrlaengewaagrecht", Ditem.Vb_rohrlaengewaagrecht, value); }
        }


        public string Verbrennungsluft
        {
            get { return Ditem.Verbrennungsluft; }
            set { Ditem.Verbrennungsluft = SetPropValue("Verbrennungsluft", Ditem.Verbrennungsluft, value); }
        }


        public int? Kesaherstellerid
        {
            get { return Ditem.Kesaherstellerid; }
            set { Ditem.Kesaherstellerid = SetPropValue("Kesaherstellerid", Ditem.Kesaherstellerid, value); }
        }


        public int? Kesatypid
        {
            get { return Ditem.Kesatypid; }
            set { Ditem.Kesatypid = SetPropValue("Kesatypid", Ditem.Kesatypid, value); }
        }


        /// <summary>
        /// Stockwerk takes only 16-bit values. It is not synchronized with Stockwerkid or Agwrstock
        /// when any of them is set.
        /// </summary>
        public short? Stockwerk
        {
            get { return Ditem.Stockwerk; }
            set { Ditem.Stockwerk = SetPropValue("Stockwerk", Ditem.Stockwerk, value); }
        }


        public string Hdbbetrieb
        {
            get { return Ditem.Hdbbetrieb; }
            set { Ditem.Hdbbetrieb = SetPropValue("Hdbbetrieb", Ditem.Hdbbetrieb, value); }
        }


        public int? Gwz1
        {
            get { return Ditem.Gwz1; }
            set { Ditem.Gwz1 = SetPropValue("Gwz1", Ditem.Gwz1, value); }
        }


        public int? Gwz2
        {
            get { return Ditem.Gwz2; }
            set { Ditem.Gwz2 = SetPropValue("Gwz2", Ditem.Gwz2, value); }
        }


        public int? Gwz3
        {
            get { return Ditem.Gwz3; }
            set { Ditem.Gwz3 = SetPropValue("Gwz3", Ditem.Gwz3, value); }
        }


        /// <summary>
        /// Objektkz is a short? and has no link to the string Objekt. A value set here is not
        /// mirrored there.
        /// </summary>
        public short? Objektkz
        {
            get { return Ditem.Objektkz; }
            set { Ditem.Objektkz = SetPropValue("Objektkz", Ditem.Objektkz, value); }
        }


        /// <summary>
        /// Eigentuemerid holds a bare number, the same way as Parteiid. Neither is checked against
        /// the other, so the two may hold the same number or different ones.
        /// </summary>
        public int? Eigentuemerid
        {
            get { return Ditem.Eigentuemerid; }
            set { Ditem.Eigentuemerid = SetPropValue("Eigentuemerid", Ditem.Eigentuemerid, value); }
        }


        public string Agwrlfdnr
        {
            get { return Ditem.Agwrlfdnr; }
            set { Ditem.Agwrlfdnr = SetPropValue("Agwrlfdnr", Ditem.Agwrlfdnr, value); }
        }


        public string Agwrtuer
        {
            get { return Ditem.Agwrtuer; }
            set { Ditem.Agwrtuer = SetPropValue("Agwrtuer", Ditem.Agwrtuer, value); }
        }


        public string Agwrtop
        {
            get { return Ditem.Agwrtop; }
            set { Ditem.Agwrtop = SetPropValue("Agwrtop", Ditem.Agwrtop, value); }
        }


        public string Agwrstock
        {
            get { return Ditem.Agwrstock; }
            set { Ditem.Agwrstock = SetPropValue("Agwrstock", Ditem.Agwrstock, value); }
        }


        public string Agwrlage
        {
            get { return Ditem.Agwrlage; }
            set { Ditem.Agwrlage = SetPropValue("Agwrlage", Ditem.Agwrlage, value); }
        }


        public string Agwrnutzungsart
        {
            get { return Ditem.Agwrnutzungsart; }
            set { Ditem.Agwrnutzungsart = SetPropValue("Agwrnutzungsart", Ditem.Agwrnutzungsart, value); }
        }


        /// <summary>
        /// Agwrnutzflaeche is the one numeric value in the Agwr group. A cast such as (float)85.125
        /// is exact, but 85.13 rounds to the nearest float.
        /// </summary>
        public float? Agwrnutzflaeche
        {
            get { return Ditem.Agwrnutzflaeche; }
            set { Ditem.Agwrnutzflaeche = SetPropValue("Agwrnutzflaeche", Ditem.Agwrnutzflaeche, value); }
        }


        public int? Stockwerkid
        {
            get { return Ditem.Stockwerkid; }
            set { Ditem.Stockwerkid = SetPropValue("Stockwerkid", Ditem.Stockwerkid, value); }
        }


        /// <summary>
        /// Inside EFeuerstaette and DiFeuerstaette, the simple name Guid resolves to this string
        /// property, not to System.Guid. Code added to either class that needs the struct has to
        /// write System.Guid, for example System.Guid.NewGuid().ToString().
        /// </summary>
        public string Guid
        {
            get { return Ditem.Guid; }
            set { Ditem.Guid = SetPropValue("Guid", Ditem.Guid, value); }
        }


        /// <summary>
        /// Vbguid is text like Guid. Nothing in this file checks that it matches the Guid of this
        /// or any other record.
        /// </summary>
        public string Vbguid
        {
            get { return Ditem.Vbguid; }
            set { Ditem.Vbguid = SetPropValue("Vbguid", Ditem.Vbguid, value); }
        }


        /// <summary>
        /// Fills the data item from one column of the reader's current row: propName is the column
        /// name and index its ordinal. It returns true when a case here handled the column;
        /// otherwise it returns whatever the base LoadProperty returns. Values are written straight
        /// to Ditem without SetPropValue. Each case checks IsDBNull before calling the typed
        /// getter, because typed IDataReader getters are not meant to be called on NULL columns.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The switch compares the string CheckPrefix returns with upper-case labels using
            // ordinal, case-sensitive string equality. "Objekt" only matches if CheckPrefix
            // returns "OBJEKT". The order of the cases does not affect which one runs.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    // String columns: NULL becomes null, and any other value comes from GetString
                    // unchanged. Nothing is trimmed, so a padded value such as "abc  " keeps its
                    // trailing spaces.
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "INSTALLATIONSFIRMA":
                    // The (int?)null cast gives both branches of the conditional the type int?.
                    // Without it the expression would not compile, because the bare null and the
                    // int from GetInt32 have no common type.
                    Ditem.Installationsfirma = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "TYPBEZEICHNUNG":
                    Ditem.Typbezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RAUCHFANG":
                    Ditem.Rauchfang = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PARTEIID":
                    Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BETRIEB":
                    // GetInt16 reads the value as a 16-bit integer, matching the short? property.
                    // The provider has to supply a value that fits the range -32768 to 32767 here.
                    Ditem.Betrieb = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "NOTIZ":
                    Ditem.Notiz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "W_BAUJAHR":
                    Ditem.W_baujahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "RUECKBRANDSICH":
                    Ditem.Rueckbrandsich = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "WASSERGEHALT":
                    // The (float?)null cast plays the same role for floats. A stored 2.5 loads as
                    // 2.5f, and a NULL loads as null, not as 0.
                    Ditem.Wassergehalt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "LUFTQUERSCHNITT":
                    Ditem.Luftquerschnitt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "GERAETETYP":
                    Ditem.Geraetetyp = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "V_BAUJAHR":
                    Ditem.V_baujahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "V_DURCHSATZ":
                    Ditem.V_durchsatz = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "T_NUMMER":
                    Ditem.T_nummer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "T_BAUJAHR":
                    Ditem.T_baujahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "T_GEFAESSE":
                    Ditem.T_gefaesse = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "T_VOLUMEN":
                    Ditem.T_volumen = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "T_TEMPWAECHTER":
                    Ditem.T_tempwaechter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "T_TAGESBEHAELTER":
                    Ditem.T_tagesbehaelter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_INNENLICHTE":
                    Ditem.Vb_innenlichte = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "VB_ROHRGESAMT":
                    Ditem.Vb_rohrgesamt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "VB_ANSCHLUSSHOEHE":
                    Ditem.Vb_anschlusshoehe = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "VB_BOGEN":
                    Ditem.Vb_bogen = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "T_BEHAELTERART":
                    Ditem.T_behaelterart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "T_LAGERUNG":
                    Ditem.T_lagerung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RAUCHGASUEBERW":
                    Ditem.Rauchgasueberw = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "W_LAGE":
                    Ditem.W_lage = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BESCHICKUNG":
                    Ditem.Beschickung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LUFTZUFUHR":
                    Ditem.Luftzufuhr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "WARMWASSER":
                    Ditem.Warmwasser = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HEIZUNG":
                    Ditem.Heizung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_WAERMEDAEMMUNG":
                    Ditem.Vb_waermedaemmung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_PRUEFOEFFNUNG":
                    Ditem.Vb_pruefoeffnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_WAERMEERF":
                    Ditem.Vb_waermeerf = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_PRUEFERF":
                    Ditem.Vb_prueferf = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ABSPERR":
                    Ditem.Absperr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "V_TYPE":
                    Ditem.V_type = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "W_TYPE":
                    Ditem.W_type = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "W_BAUART":
                    Ditem.W_bauart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NENNLEISTUNG_MIN":
                    Ditem.Nennleistung_min = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "NENNLEISTUNG_MAX":
                    Ditem.Nennleistung_max = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "NENNBELASTUNG_MIN":
                    Ditem.Nennbelastung_min = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "NENNBELASTUNG_MAX":
                    Ditem.Nennbelastung_max = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "DIMENSIONIERUNG":
                    Ditem.Dimensionierung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AUFSTELLUNG":
                    Ditem.Aufstellung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LASTAUSGLEICH":
                    Ditem.Lastausgleich = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "V_DUESENGROESSE":
                    Ditem.V_duesengroesse = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "V_DUESENWINKEL":
                    Ditem.V_duesenwinkel = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "WAERMEDAEMMUNG":
                    Ditem.Waermedaemmung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "WAERMESANIERT":
                    Ditem.Waermesaniert = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "REGELUNG_AUTO":
                    Ditem.Regelung_auto = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KONDENSATABLAUF":
                    Ditem.Kondensatablauf = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "REGELUNG_MAN":
                    Ditem.Regelung_man = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEMPERATURGEFUEHRT":
                    Ditem.Temperaturgefuehrt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SOMMERWASSER":
                    Ditem.Sommerwasser = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PRUEFBAR":
                    Ditem.Pruefbar = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PRUEFPFLICHT":
                    Ditem.Pruefpflicht = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BESCHICKUNGSART":
                    Ditem.Beschickungsart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ABZUG":
                    Ditem.Abzug = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LUFTVERBUND":
                    Ditem.Luftverbund = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_EINBAUTEN":
                    Ditem.Vb_einbauten = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RAUMGROESSE":
                    Ditem.Raumgroesse = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "LETZTEPRUEFUNG":
                    // Dates come from GetDateTime. A NULL becomes null, so an unset Letztepruefung
                    // stays distinct from DateTime.MinValue.
                    Ditem.Letztepruefung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "NAECHSTEPRUEFUNG":
                    Ditem.Naechstepruefung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "BRENNSTOFF":
                    Ditem.Brennstoff = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KESSELART":
                    Ditem.Kesselart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BRENNERART":
                    Ditem.Brennerart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI1":
                    Ditem.Frei1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI2":
                    Ditem.Frei2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI3":
                    Ditem.Frei3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI4":
                    Ditem.Frei4 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI5":
                    Ditem.Frei5 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI6":
                    Ditem.Frei6 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI7":
                    Ditem.Frei7 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI8":
                    Ditem.Frei8 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI9":
                    Ditem.Frei9 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANLAGENNUMMER":
                    Ditem.Anlagennummer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PRUEFINTERVALL":
                    // Pruefintervall is read with GetInt16 into a short?, so a NULL interval stays
                    // null rather than turning into 0.
                    Ditem.Pruefintervall = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "DUESENFABR":
                    Ditem.Duesenfabr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EIGENPRUEFUNG":
                    Ditem.Eigenpruefung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "STRAHLUNG":
                    Ditem.Strahlung = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "V_DUESE":
                    Ditem.V_duese = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_ABGASSTUTZEN":
                    Ditem.Vb_abgasstutzen = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "VB_BAUART":
                    Ditem.Vb_bauart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_TYPE":
                    Ditem.Vb_type = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_BAUSTOFF":
                    Ditem.Vb_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BASISDATUM":
                    Ditem.Basisdatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "KOORDINATEN1":
                    // Each coordinate column is read by its own case. A row with only KOORDINATEN1
                    // filled leaves Koordinaten2 and Koordinaten3 null.
                    Ditem.Koordinaten1 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "KOORDINATEN2":
                    Ditem.Koordinaten2 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "KOORDINATEN3":
                    Ditem.Koordinaten3 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "MESSUNGPERIODISCH":
                    Ditem.Messungperiodisch = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TERMINID":
                    Ditem.Terminid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "KESSELHERSTELLER":
                    Ditem.Kesselhersteller = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BRENNERHERSTELLER":
                    Ditem.Brennerhersteller = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VBFIXVERLEGT":
                    Ditem.Vbfixverlegt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SORTFEUER":
                    Ditem.Sortfeuer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ALTANLAGE":
                    // A NULL column gives false without calling GetString, because && stops at the
                    // first false operand. Otherwise the text has to equal J exactly: "J" gives
                    // true, while "j", "N", "J " with a trailing space, and "" all give false.
                    Ditem.Altanlage = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "LASTCHANGEID":
                    // Unlike a public setter, this assignment does not go through SetPropValue, so
                    // loading Lastchangeid takes the same direct path as every other column here.
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "OLDID":
                    Ditem.Oldid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BRENNSTOFFART":
                    Ditem.Brennstoffart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BRENNSTOFFTYP":
                    Ditem.Brennstofftyp = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BRENNERTYP":
                    Ditem.Brennertyp = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "CEZEICHEN":
                    Ditem.Cezeichen = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HERSTELLERNR":
                    Ditem.Herstellernr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BRENNWERT":
                    Ditem.Brennwert = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AGGREGATSZUSTAND":
                    Ditem.Aggregatszustand = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PRUEFERNAME":
                    Ditem.Pruefername = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FAV":
                    Ditem.Fav = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B01":
                    Ditem.B01 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B02":
                    Ditem.B02 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B03":
                    Ditem.B03 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B04":
                    Ditem.B04 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B05":
                    Ditem.B05 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B06":
                    Ditem.B06 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B07":
                    Ditem.B07 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B08":
                    Ditem.B08 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B09":
                    Ditem.B09 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B10":
                    Ditem.B10 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B11":
                    Ditem.B11 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B12":
                    Ditem.B12 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B13":
                    Ditem.B13 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B14":
                    Ditem.B14 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B15":
                    Ditem.B15 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                // The Z columns are read with GetFloat. A stored 0 loads as 0f and a NULL as null,
                // so the two stay distinguishable.
                case "Z01":
                    Ditem.Z01 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z02":
                    Ditem.Z02 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z03":
                    Ditem.Z03 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z04":
                    Ditem.Z04 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z05":
                    Ditem.Z05 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z06":
                    Ditem.Z06 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z07":
                    Ditem.Z07 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z08":
                    Ditem.Z08 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z09":
                    Ditem.Z09 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z10":
                    Ditem.Z10 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z11":
                    Ditem.Z11 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z12":
                    Ditem.Z12 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z13":
                    Ditem.Z13 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z14":
                    Ditem.Z14 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z15":
                    Ditem.Z15 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "FREI10":
                    Ditem.Frei10 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI11":
                    Ditem.Frei11 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI12":
                    Ditem.Frei12 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI13":
                    Ditem.Frei13 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI14":
                    Ditem.Frei14 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI15":
                    Ditem.Frei15 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI16":
                    Ditem.Frei16 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI17":
                    Ditem.Frei17 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI18":
                    Ditem.Frei18 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI19":
                    Ditem.Frei19 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI20":
                    Ditem.Frei20 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZ1":
                    Ditem.Bez1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZ2":
                    Ditem.Bez2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZ3":
                    Ditem.Bez3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AENDERUNGID":
                    Ditem.Aenderungid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "RRDURCHMESSER":
                    Ditem.Rrdurchmesser = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "RRLAENGE":
                    Ditem.Rrlaenge = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "VBFEUCHTEEMPF":
                    Ditem.Vbfeuchteempf = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VBDRUCKKLASSE":
                    Ditem.Vbdruckklasse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "T_BAUSTOFF":
                    Ditem.T_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AW_BEZEICHNUNG":
                    Ditem.Aw_bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AW_BAUSTOFF":
                    Ditem.Aw_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AW_GROESSE":
                    Ditem.Aw_groesse = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "LT_BEZEICHNUNG":
                    Ditem.Lt_bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LT_BAUSTOFF":
                    Ditem.Lt_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FD_BEZEICHNUNG":
                    Ditem.Fd_bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FD_FABRIKAT":
                    Ditem.Fd_fabrikat = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANLAGENSTATUS":
                    Ditem.Anlagenstatus = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANLNR":
                    Ditem.Anlnr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HDBDATUM":
                    // Hdbdatum is read on its own. A row with HDBSTATUS set and HDBDATUM NULL
                    // leaves the date null.
                    Ditem.Hdbdatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "HDBSTATUS":
                    Ditem.Hdbstatus = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HDBERRMESS":
                    Ditem.Hdberrmess = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VB_ROHRLAENGEWAAGRECHT":
                    Ditem.Vb_rohrlaengewaagrecht = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "VERBRENNUNGSLUFT":
                    Ditem.Verbrennungsluft = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KESAHERSTELLERID":
                    Ditem.Kesaherstellerid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "KESATYPID":
                    Ditem.Kesatypid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STOCKWERK":
                    Ditem.Stockwerk = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "HDBBETRIEB":
                    Ditem.Hdbbetrieb = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "GWZ1":
                    Ditem.Gwz1 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "GWZ2":
                    Ditem.Gwz2 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "GWZ3":
                    Ditem.Gwz3 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "OBJEKTKZ":
                    // OBJEKTKZ and OBJEKT are separate labels, and each is read with its own
                    // getter: GetInt16 here, GetString for OBJEKT.
                    Ditem.Objektkz = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "EIGENTUEMERID":
                    Ditem.Eigentuemerid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AGWRLFDNR":
                    Ditem.Agwrlfdnr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AGWRTUER":
                    Ditem.Agwrtuer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AGWRTOP":
                    Ditem.Agwrtop = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AGWRSTOCK":
                    Ditem.Agwrstock = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AGWRLAGE":
                    Ditem.Agwrlage = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AGWRNUTZUNGSART":
                    Ditem.Agwrnutzungsart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AGWRNUTZFLAECHE":
                    // AGWRNUTZFLAECHE is the one Agwr column read with GetFloat. The other Agwr
                    // labels use GetString.
                    Ditem.Agwrnutzflaeche = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "STOCKWERKID":
                    Ditem.Stockwerkid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                // The GUID column is read as text and stored unchanged. No parsing or format check
                // happens here.
                case "GUID":
                    Ditem.Guid = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VBGUID":
                    Ditem.Vbguid = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                // Any name without a case above, for example a column named ID, goes to the base
                // class with the original propName rather than the CheckPrefix result. The base
                // call's return value becomes the result of this call.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only after a case above has stored its value, and it tells the caller that
            // this class handled the column.
            return true;
        }
    }
}
