/*
 * Holds one database record as typed properties, all stored in a single DiVwFeuer data item that
 * is created the first time it is needed. The overridden members are the hooks through which the
 * RecordId base reaches this record. CreateDataItem supplies the item, IdGetter and IdSetter map
 * the record Id onto it, LoadProperty copies one reader column at a time into it, and
 * InternalCheckValue judges whether a candidate value is acceptable for a given column name.
 * Public setters write through SetPropValue and store its result. LoadProperty and the constructor
 * write the item's fields directly, so they skip that call.
 */
using MeldaVex.DBConnection;
using System;
using System.Data;

namespace ValreVio
{
	/// <summary>
	/// A record type whose whole state lives in Ditem; the class keeps no other instance fields.
	/// Most public properties are a getter and a SetPropValue-based setter over one Ditem member,
	/// each named like its member. The only logic beyond that is the column-name dispatch in
	/// LoadProperty and the value rules in InternalCheckValue.
	/// </summary>
	public class EVwFeuer : RecordId
	{
		/// <summary>
		/// Backing field for Ditem. It stays null until the first access, and the getter fills it
		/// then. It has no initializer, so it is still null if anything reaches Ditem during the
		/// base constructor; the lazy getter covers that case by creating the item on demand.
		/// </summary>
		private DiVwFeuer ditem;
		/// <summary>
		/// Every property, the Id hooks and LoadProperty go through this accessor rather than the
		/// field. This guarantees an item exists before any member is read or written, including
		/// calls made before this class's own constructor body runs.
		/// </summary>
		public DiVwFeuer Ditem
		{
			get
			{
				// CreateDataItem is virtual and its result is cast with as. A subclass override
				// that returns a DiBase which is not a DiVwFeuer leaves the field null, so the
				// getter returns null and the first member access on it throws. Overrides must
				// therefore return a DiVwFeuer or a subtype.
				if(ditem == null)
				ditem = CreateDataItem() as DiVwFeuer;
				return ditem;
			}
		}

		/// <summary>
		/// Factory used by the Ditem getter on first access. It returns a fresh DiVwFeuer so that
		/// every EVwFeuer instance owns its own item and no two records share stored values.
		/// </summary>
		protected override DiBase CreateDataItem()
		{
			return new DiVwFeuer();
		}

		/// <summary>
		/// Hands the data item out as the requested type using as. When T is DiVwFeuer, DiBase or
		/// another type the item converts to, the caller gets the same instance this record reads
		/// and writes, not a snapshot; for an unrelated T the result is null rather than an
		/// exception.
		/// </summary>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// Reads the record Id from the data item, so the Id and every other column live in one
		/// place. A new record whose item Id was never set reports whatever the fresh DiVwFeuer
		/// holds for Id.
		/// </summary>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}

		/// <summary>
		/// Stores the Id straight on the data item without going through SetPropValue, unlike the
		/// public property setters. Passing null clears the Id on the item.
		/// </summary>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}
				
		/// <summary>
		/// Sets initial values for a new record directly on Ditem, bypassing SetPropValue, so these
		/// assignments do not pass through the setter path. The first Ditem access here creates the
		/// item if the base constructor did not already do so.
		/// </summary>
		public EVwFeuer() : base()
		{
			// Objekt and Bezeichnung are explicitly set to null, so a new record starts with both
			// strings empty of any value rather than relying on the item's own initial state.
			Ditem.Objekt = null;
			Ditem.Bezeichnung = null;
			// The three bool columns Eigenpruefung, Vbfixverlegt and Altanlage start as false.
			// This matches what LoadProperty produces for a NULL or non-"J" database value, so a
			// new record and a loaded record with no flag look alike.
			Ditem.Eigenpruefung = false;
			Ditem.Vbfixverlegt = false;
			Ditem.Altanlage = false;
			// Brennstoffid starts at 0, not null, even though the property is int?. LoadProperty
			// sets it to null when the column is NULL, so a new record and a loaded record without
			// this value differ: 0 versus null.
			Ditem.Brennstoffid = 0;
		}
		
		//*** Properties ***
		
		public string Objekt {
			get{ return Ditem.Objekt; }
			// The value stored is SetPropValue's return value, not value itself, so what the
			// getter later yields depends on that base method. Renaming the string literal without
			// renaming the matching case labels would change which value rule, if any, applies to
			// this property.
			set{ Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }
		}
		
		public string Bezeichnung {
			get{ return Ditem.Bezeichnung; }
			set{ Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true); }
		}
		
		public string Anlagenstatus {
			get{ return Ditem.Anlagenstatus; }
			set{ Ditem.Anlagenstatus = SetPropValue("Anlagenstatus", Ditem.Anlagenstatus, value, true); }
		}
		
		public string Hdbbetrieb {
			get{ return Ditem.Hdbbetrieb; }
			set{ Ditem.Hdbbetrieb = SetPropValue("Hdbbetrieb", Ditem.Hdbbetrieb, value, true); }
		}
		
		public string Anlnr {
			get{ return Ditem.Anlnr; }
			set{ Ditem.Anlnr = SetPropValue("Anlnr", Ditem.Anlnr, value, true); }
		}
		
		/// <summary>
		/// Nullable int column. LoadProperty fills it with GetInt32 or null, and the setter accepts
		/// null, which InternalCheckValue treats as valid for any column.
		/// </summary>
		public int? Installationsfirma {
			get{ return Ditem.Installationsfirma; }
			set{ Ditem.Installationsfirma = SetPropValue("Installationsfirma", Ditem.Installationsfirma, value, true); }
		}
		
		/// <summary>
		/// Nullable int read with GetInt32 in LoadProperty; NULL in the database becomes null here.
		/// </summary>
		public int? Aenderungid {
			get{ return Ditem.Aenderungid; }
			set{ Ditem.Aenderungid = SetPropValue("Aenderungid", Ditem.Aenderungid, value, true); }
		}
		
		public string Typbezeichnung {
			get{ return Ditem.Typbezeichnung; }
			set{ Ditem.Typbezeichnung = SetPropValue("Typbezeichnung", Ditem.Typbezeichnung, value, true); }
		}
		
		public string Bez1 {
			get{ return Ditem.Bez1; }
			set{ Ditem.Bez1 = SetPropValue("Bez1", Ditem.Bez1, value, true); }
		}
		
		public string Bez2 {
			get{ return Ditem.Bez2; }
			set{ Ditem.Bez2 = SetPropValue("Bez2", Ditem.Bez2, value, true); }
		}
		
		public string Bez3 {
			get{ return Ditem.Bez3; }
			set{ Ditem.Bez3 = SetPropValue("Bez3", Ditem.Bez3, value, true); }
		}
		
		public string Rauchfang {
			get{ return Ditem.Rauchfang; }
			set{ Ditem.Rauchfang = SetPropValue("Rauchfang", Ditem.Rauchfang, value, true); }
		}
		
		/// <summary>
		/// Nullable int read with GetInt32; NULL in the database becomes null.
		/// </summary>
		public int? Parteiid {
			get{ return Ditem.Parteiid; }
			set{ Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true); }
		}
		
		/// <summary>
		/// Stored as short?, and LoadProperty reads it with GetInt16, so the database column must
		/// be readable as a 16-bit integer. Values outside -32768 to 32767 cannot be held here.
		/// </summary>
		public short? Betrieb {
			get{ return Ditem.Betrieb; }
			set{ Ditem.Betrieb = SetPropValue("Betrieb", Ditem.Betrieb, value, true); }
		}
		
		public string Notiz {
			get{ return Ditem.Notiz; }
			set{ Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value, true); }
		}
		
		/// <summary>
		/// One of the flag-style string columns checked in InternalCheckValue. Non-null values pass
		/// only when exactly "J", "N" or "X"; null is always accepted.
		/// </summary>
		public string Fav {
			get{ return Ditem.Fav; }
			set{ Ditem.Fav = SetPropValue("Fav", Ditem.Fav, value, true); }
		}
		
		/// <summary>
		/// Short-typed column read with GetInt16; NULL becomes null.
		/// </summary>
		public short? W_baujahr {
			get{ return Ditem.W_baujahr; }
			set{ Ditem.W_baujahr = SetPropValue("W_baujahr", Ditem.W_baujahr, value, true); }
		}
		
		public string Rueckbrandsich {
			get{ return Ditem.Rueckbrandsich; }
			set{ Ditem.Rueckbrandsich = SetPropValue("Rueckbrandsich", Ditem.Rueckbrandsich, value, true); }
		}
		
		/// <summary>
		/// Float column. LoadProperty reads it with GetFloat, so precision is that of a 32-bit
		/// float: about seven significant digits.
		/// </summary>
		public float? Wassergehalt {
			get{ return Ditem.Wassergehalt; }
			set{ Ditem.Wassergehalt = SetPropValue("Wassergehalt", Ditem.Wassergehalt, value, true); }
		}
		
		public float? Luftquerschnitt {
			get{ return Ditem.Luftquerschnitt; }
			set{ Ditem.Luftquerschnitt = SetPropValue("Luftquerschnitt", Ditem.Luftquerschnitt, value, true); }
		}
		
		public string Geraetetyp {
			get{ return Ditem.Geraetetyp; }
			set{ Ditem.Geraetetyp = SetPropValue("Geraetetyp", Ditem.Geraetetyp, value, true); }
		}
		
		/// <summary>
		/// Short-typed column loaded with GetInt16, with NULL mapped to null.
		/// </summary>
		public short? V_baujahr {
			get{ return Ditem.V_baujahr; }
			set{ Ditem.V_baujahr = SetPropValue("V_baujahr", Ditem.V_baujahr, value, true); }
		}
		
		/// <summary>
		/// Nullable float read with GetFloat; NULL becomes null.
		/// </summary>
		public float? V_durchsatz {
			get{ return Ditem.V_durchsatz; }
			set{ Ditem.V_durchsatz = SetPropValue("V_durchsatz", Ditem.V_durchsatz, value, true); }
		}
		
		public string T_nummer {
			get{ return Ditem.T_nummer; }
			set{ Ditem.T_nummer = SetPropValue("T_nummer", Ditem.T_nummer, value, true); }
		}
		
		public short? T_baujahr {
			get{ return Ditem.T_baujahr; }
			set{ Ditem.T_baujahr = SetPropValue("T_baujahr", Ditem.T_baujahr, value, true); }
		}
		
		public short? T_gefaesse {
			get{ return Ditem.T_gefaesse; }
			set{ Ditem.T_gefaesse = SetPropValue("T_gefaesse", Ditem.T_gefaesse, value, true); }
		}
		
		public float? T_volumen {
			get{ return Ditem.T_volumen; }
			set{ Ditem.T_volumen = SetPropValue("T_volumen", Ditem.T_volumen, value, true); }
		}
		
		/// <summary>
		/// Flag-style string that InternalCheckValue limits to "J", "N" or "X" when not null.
		/// </summary>
		public string T_tempwaechter {
			get{ return Ditem.T_tempwaechter; }
			set{ Ditem.T_tempwaechter = SetPropValue("T_tempwaechter", Ditem.T_tempwaechter, value, true); }
		}
		
		/// <summary>
		/// Flag-style string limited by InternalCheckValue to "J", "N" or "X"; null is allowed.
		/// </summary>
		public string T_tagesbehaelter {
			get{ return Ditem.T_tagesbehaelter; }
			set{ Ditem.T_tagesbehaelter = SetPropValue("T_tagesbehaelter", Ditem.T_tagesbehaelter, value, true); }
		}
		
		public float? Vb_innenlichte {
			get{ return Ditem.Vb_innenlichte; }
			set{ Ditem.Vb_innenlichte = SetPropValue("Vb_innenlichte", Ditem.Vb_innenlichte, value, true); }
		}
		
		public float? Vb_rohrgesamt {
			get{ return Ditem.Vb_rohrgesamt; }
			set{ Ditem.Vb_rohrgesamt = SetPropValue("Vb_rohrgesamt", Ditem.Vb_rohrgesamt, value, true); }
		}
		
		public float? Vb_rohrlaengewaagrecht {
			get{ return Ditem.Vb_rohrlaengewaagrecht; }
			set{ Ditem.Vb_rohrlaengewaagrecht = SetPropValue("Vb_rohrlaengewaagrecht", Ditem.Vb_rohrlaengewaagrecht, value, true); }
		}
		
		public string Vb_bogen {
			get{ return Ditem.Vb_bogen; }
			set{ Ditem.Vb_bogen = SetPropValue("Vb_bogen", Ditem.Vb_bogen, value, true); }
		}
		
		public string T_behaelterart {
			get{ return Ditem.T_behaelterart; }
			set{ Ditem.T_behaelterart = SetPropValue("T_behaelterart", Ditem.T_behaelterart, value, true); }
		}
		
		public string T_lagerung {
			get{ return Ditem.T_lagerung; }
			set{ Ditem.T_lagerung = SetPropValue("T_lagerung", Ditem.T_lagerung, value, true); }
		}
		
		public string Rauchgasueberw {
			get{ return Ditem.Rauchgasueberw; }
			set{ Ditem.Rauchgasueberw = SetPropValue("Rauchgasueberw", Ditem.Rauchgasueberw, value, true); }
		}
		
		public string W_lage {
			get{ return Ditem.W_lage; }
			set{ Ditem.W_lage = SetPropValue("W_lage", Ditem.W_lage, value, true); }
		}
		
		public string Beschickung {
			get{ return Ditem.Beschickung; }
			set{ Ditem.Beschickung = SetPropValue("Beschickung", Ditem.Beschickung, value, true); }
		}
		
		public string Luftzufuhr {
			get{ return Ditem.Luftzufuhr; }
			set{ Ditem.Luftzufuhr = SetPropValue("Luftzufuhr", Ditem.Luftzufuhr, value, true); }
		}
		
		/// <summary>
		/// Flag-style string limited by InternalCheckValue to "J", "N" or "X"; null is allowed.
		/// </summary>
		public string Warmwasser {
			get{ return Ditem.Warmwasser; }
			set{ Ditem.Warmwasser = SetPropValue("Warmwasser", Ditem.Warmwasser, value, true); }
		}
		
		/// <summary>
		/// Flag-style string limited by InternalCheckValue to "J", "N" or "X"; null is allowed.
		/// </summary>
		public string Heizung {
			get{ return Ditem.Heizung; }
			set{ Ditem.Heizung = SetPropValue("Heizung", Ditem.Heizung, value, true); }
		}
		
		/// <summary>
		/// Flag-style string limited by InternalCheckValue to "J", "N" or "X"; null is allowed.
		/// </summary>
		public string Vb_waermedaemmung {
			get{ return Ditem.Vb_waermedaemmung; }
			set{ Ditem.Vb_waermedaemmung = SetPropValue("Vb_waermedaemmung", Ditem.Vb_waermedaemmung, value, true); }
		}
		
		public string Vb_pruefoeffnung {
			get{ return Ditem.Vb_pruefoeffnung; }
			set{ Ditem.Vb_pruefoeffnung = SetPropValue("Vb_pruefoeffnung", Ditem.Vb_pruefoeffnung, value, true); }
		}
		
		public string Vb_waermeerf {
			get{ return Ditem.Vb_waermeerf; }
			set{ Ditem.Vb_waermeerf = SetPropValue("Vb_waermeerf", Ditem.Vb_waermeerf, value, true); }
		}
		
		public string Vb_prueferf {
			get{ return Ditem.Vb_prueferf; }
			set{ Ditem.Vb_prueferf = SetPropValue("Vb_prueferf", Ditem.Vb_prueferf, value, true); }
		}
		
		/// <summary>
		/// Flag-style string limited by InternalCheckValue to "J", "N" or "X"; null is allowed.
		/// </summary>
		public string Absperr {
			get{ return Ditem.Absperr; }
			set{ Ditem.Absperr = SetPropValue("Absperr", Ditem.Absperr, value, true); }
		}
		
		public string V_type {
			get{ return Ditem.V_type; }
			set{ Ditem.V_type = SetPropValue("V_type", Ditem.V_type, value, true); }
		}
		
		public string W_type {
			get{ return Ditem.W_type; }
			set{ Ditem.W_type = SetPropValue("W_type", Ditem.W_type, value, true); }
		}
		
		public string W_bauart {
			get{ return Ditem.W_bauart; }
			set{ Ditem.W_bauart = SetPropValue("W_bauart", Ditem.W_bauart, value, true); }
		}
		
		/// <summary>
		/// The min and max power and load pairs that follow are stored independently. Nothing in
		/// this class checks that a minimum is not greater than its maximum, and InternalCheckValue
		/// has no case for them, so any check comes from the base.
		/// </summary>
		public float? Nennleistung_min {
			get{ return Ditem.Nennleistung_min; }
			set{ Ditem.Nennleistung_min = SetPropValue("Nennleistung_min", Ditem.Nennleistung_min, value, true); }
		}
		
		public float? Nennleistung_max {
			get{ return Ditem.Nennleistung_max; }
			set{ Ditem.Nennleistung_max = SetPropValue("Nennleistung_max", Ditem.Nennleistung_max, value, true); }
		}
		
		public float? Nennbelastung_min {
			get{ return Ditem.Nennbelastung_min; }
			set{ Ditem.Nennbelastung_min = SetPropValue("Nennbelastung_min", Ditem.Nennbelastung_min, value, true); }
		}
		
		public float? Nennbelastung_max {
			get{ return Ditem.Nennbelastung_max; }
			set{ Ditem.Nennbelastung_max = SetPropValue("Nennbelastung_max", Ditem.Nennbelastung_max, value, true); }
		}
		
		public string Dimensionierung {
			get{ return Ditem.Dimensionierung; }
			set{ Ditem.Dimensionierung = SetPropValue("Dimensionierung", Ditem.Dimensionierung, value, true); }
		}
		
		public string Aufstellung {
			get{ return Ditem.Aufstellung; }
			set{ Ditem.Aufstellung = SetPropValue("Aufstellung", Ditem.Aufstellung, value, true); }
		}
		
		/// <summary>
		/// Flag-style string; InternalCheckValue accepts only "J", "N", "X" or null.
		/// </summary>
		public string Lastausgleich {
			get{ return Ditem.Lastausgleich; }
			set{ Ditem.Lastausgleich = SetPropValue("Lastausgleich", Ditem.Lastausgleich, value, true); }
		}
		
		public float? V_duesengroesse {
			get{ return Ditem.V_duesengroesse; }
			set{ Ditem.V_duesengroesse = SetPropValue("V_duesengroesse", Ditem.V_duesengroesse, value, true); }
		}
		
		public float? V_duesenwinkel {
			get{ return Ditem.V_duesenwinkel; }
			set{ Ditem.V_duesenwinkel = SetPropValue("V_duesenwinkel", Ditem.V_duesenwinkel, value, true); }
		}
		
		public string Waermedaemmung {
			get{ return Ditem.Waermedaemmung; }
			set{ Ditem.Waermedaemmung = SetPropValue("Waermedaemmung", Ditem.Waermedaemmung, value, true); }
		}
		
		public string Waermesaniert {
			get{ return Ditem.Waermesaniert; }
			set{ Ditem.Waermesaniert = SetPropValue("Waermesaniert", Ditem.Waermesaniert, value, true); }
		}
		
		public string Regelung_auto {
			get{ return Ditem.Regelung_auto; }
			set{ Ditem.Regelung_auto = SetPropValue("Regelung_auto", Ditem.Regelung_auto, value, true); }
		}
		
		/// <summary>
		/// Flag-style string; InternalCheckValue accepts only "J", "N", "X" or null.
		/// </summary>
		public string Kondensatablauf {
			get{ return Ditem.Kondensatablauf; }
			set{ Ditem.Kondensatablauf = SetPropValue("Kondensatablauf", Ditem.Kondensatablauf, value, true); }
		}
		
		/// <summary>
		/// Flag-style string; InternalCheckValue accepts only "J", "N", "X" or null. Regelung_auto
		/// just above has no such case here and falls through to the base check.
		/// </summary>
		public string Regelung_man {
			get{ return Ditem.Regelung_man; }
			set{ Ditem.Regelung_man = SetPropValue("Regelung_man", Ditem.Regelung_man, value, true); }
		}
		
		/// <summary>
		/// Flag-style string; InternalCheckValue accepts only "J", "N", "X" or null.
		/// </summary>
		public string Temperaturgefuehrt {
			get{ return Ditem.Temperaturgefuehrt; }
			set{ Ditem.Temperaturgefuehrt = SetPropValue("Temperaturgefuehrt", Ditem.Temperaturgefuehrt, value, true); }
		}
		
		/// <summary>
		/// Flag-style string; InternalCheckValue accepts only "J", "N", "X" or null.
		/// </summary>
		public string Sommerwasser {
			get{ return Ditem.Sommerwasser; }
			set{ Ditem.Sommerwasser = SetPropValue("Sommerwasser", Ditem.Sommerwasser, value, true); }
		}
		
		/// <summary>
		/// Flag-style string; InternalCheckValue accepts only "J", "N", "X" or null.
		/// </summary>
		public string Pruefbar {
			get{ return Ditem.Pruefbar; }
			set{ Ditem.Pruefbar = SetPropValue("Pruefbar", Ditem.Pruefbar, value, true); }
		}
		
		/// <summary>
		/// Flag-style string; InternalCheckValue accepts only "J", "N", "X" or null.
		/// </summary>
		public string Pruefpflicht {
			get{ return Ditem.Pruefpflicht; }
			set{ Ditem.Pruefpflicht = SetPropValue("Pruefpflicht", Ditem.Pruefpflicht, value, true); }
		}
		
		public string Beschickungsart {
			get{ return Ditem.Beschickungsart; }
			set{ Ditem.Beschickungsart = SetPropValue("Beschickungsart", Ditem.Beschickungsart, value, true); }
		}
		
		public string Abzug {
			get{ return Ditem.Abzug; }
			set{ Ditem.Abzug = SetPropValue("Abzug", Ditem.Abzug, value, true); }
		}
		
		public string Luftverbund {
			get{ return Ditem.Luftverbund; }
			set{ Ditem.Luftverbund = SetPropValue("Luftverbund", Ditem.Luftverbund, value, true); }
		}
		
		public string Vb_einbauten {
			get{ return Ditem.Vb_einbauten; }
			set{ Ditem.Vb_einbauten = SetPropValue("Vb_einbauten", Ditem.Vb_einbauten, value, true); }
		}
		
		public float? Vb_anschlusshoehe {
			get{ return Ditem.Vb_anschlusshoehe; }
			set{ Ditem.Vb_anschlusshoehe = SetPropValue("Vb_anschlusshoehe", Ditem.Vb_anschlusshoehe, value, true); }
		}
		
		public float? Raumgroesse {
			get{ return Ditem.Raumgroesse; }
			set{ Ditem.Raumgroesse = SetPropValue("Raumgroesse", Ditem.Raumgroesse, value, true); }
		}
		
		public string Brennstoff {
			get{ return Ditem.Brennstoff; }
			set{ Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value, true); }
		}
		
		public string Kesselart {
			get{ return Ditem.Kesselart; }
			set{ Ditem.Kesselart = SetPropValue("Kesselart", Ditem.Kesselart, value, true); }
		}
		
		public string Brennerart {
			get{ return Ditem.Brennerart; }
			set{ Ditem.Brennerart = SetPropValue("Brennerart", Ditem.Brennerart, value, true); }
		}
		
		/// <summary>
		/// Frei1 through Frei20 are twenty plain string columns with identical handling: loaded
		/// with GetString or null, and with no case in InternalCheckValue, so any check comes from
		/// the base.
		/// </summary>
		public string Frei1 {
			get{ return Ditem.Frei1; }
			set{ Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value, true); }
		}
		
		public string Frei2 {
			get{ return Ditem.Frei2; }
			set{ Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value, true); }
		}
		
		public string Frei3 {
			get{ return Ditem.Frei3; }
			set{ Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value, true); }
		}
		
		public string Frei4 {
			get{ return Ditem.Frei4; }
			set{ Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value, true); }
		}
		
		public string Frei5 {
			get{ return Ditem.Frei5; }
			set{ Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value, true); }
		}
		
		public string Frei6 {
			get{ return Ditem.Frei6; }
			set{ Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value, true); }
		}
		
		public string Frei7 {
			get{ return Ditem.Frei7; }
			set{ Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value, true); }
		}
		
		public string Frei8 {
			get{ return Ditem.Frei8; }
			set{ Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value, true); }
		}
		
		public string Frei9 {
			get{ return Ditem.Frei9; }
			set{ Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value, true); }
		}
		
		public string Frei10 {
			get{ return Ditem.Frei10; }
			set{ Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value, true); }
		}
		
		public string Frei11 {
			get{ return Ditem.Frei11; }
			set{ Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value, true); }
		}
		
		public string Frei12 {
			get{ return Ditem.Frei12; }
			set{ Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value, true); }
		}
		
		public string Frei13 {
			get{ return Ditem.Frei13; }
			set{ Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value, true); }
		}
		
		public string Frei14 {
			get{ return Ditem.Frei14; }
			set{ Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value, true); }
		}
		
		public string Frei15 {
			get{ return Ditem.Frei15; }
			set{ Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value, true); }
		}
		
		public string Frei16 {
			get{ return Ditem.Frei16; }
			set{ Ditem.Frei16 = SetPropValue("Frei16", Ditem.Frei16, value, true); }
		}
		
		public string Frei17 {
			get{ return Ditem.Frei17; }
			set{ Ditem.Frei17 = SetPropValue("Frei17", Ditem.Frei17, value, true); }
		}
		
		public string Frei18 {
			get{ return Ditem.Frei18; }
			set{ Ditem.Frei18 = SetPropValue("Frei18", Ditem.Frei18, value, true); }
		}
		
		public string Frei19 {
			get{ return Ditem.Frei19; }
			set{ Ditem.Frei19 = SetPropValue("Frei19", Ditem.Frei19, value, true); }
		}
		
		public string Frei20 {
			get{ return Ditem.Frei20; }
			set{ Ditem.Frei20 = SetPropValue("Frei20", Ditem.Frei20, value, true); }
		}
		
		/// <summary>
		/// Z01 through Z15 are fifteen nullable float columns with identical handling: each is
		/// loaded with GetFloat, with NULL mapped to null.
		/// </summary>
		public float? Z01 {
			get{ return Ditem.Z01; }
			set{ Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value, true); }
		}
		
		public float? Z02 {
			get{ return Ditem.Z02; }
			set{ Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value, true); }
		}
		
		public float? Z03 {
			get{ return Ditem.Z03; }
			set{ Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value, true); }
		}
		
		public float? Z04 {
			get{ return Ditem.Z04; }
			set{ Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value, true); }
		}
		
		public float? Z05 {
			get{ return Ditem.Z05; }
			set{ Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value, true); }
		}
		
		public float? Z06 {
			get{ return Ditem.Z06; }
			set{ Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value, true); }
		}
		
		public float? Z07 {
			get{ return Ditem.Z07; }
			set{ Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value, true); }
		}
		
		public float? Z08 {
			get{ return Ditem.Z08; }
			set{ Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value, true); }
		}
		
		public float? Z09 {
			get{ return Ditem.Z09; }
			set{ Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value, true); }
		}
		
		public float? Z10 {
			get{ return Ditem.Z10; }
			set{ Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value, true); }
		}
		
		public float? Z11 {
			get{ return Ditem.Z11; }
			set{ Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value, true); }
		}
		
		public float? Z12 {
			get{ return Ditem.Z12; }
			set{ Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value, true); }
		}
		
		public float? Z13 {
			get{ return Ditem.Z13; }
			set{ Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value, true); }
		}
		
		public float? Z14 {
			get{ return Ditem.Z14; }
			set{ Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value, true); }
		}
		
		public float? Z15 {
			get{ return Ditem.Z15; }
			set{ Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value, true); }
		}
		
		/// <summary>
		/// B01 through B15 are fifteen plain string columns, each loaded with GetString or null,
		/// with no rule of their own in InternalCheckValue.
		/// </summary>
		public string B01 {
			get{ return Ditem.B01; }
			set{ Ditem.B01 = SetPropValue("B01", Ditem.B01, value, true); }
		}
		
		public string B02 {
			get{ return Ditem.B02; }
			set{ Ditem.B02 = SetPropValue("B02", Ditem.B02, value, true); }
		}
		
		public string B03 {
			get{ return Ditem.B03; }
			set{ Ditem.B03 = SetPropValue("B03", Ditem.B03, value, true); }
		}
		
		public string B04 {
			get{ return Ditem.B04; }
			set{ Ditem.B04 = SetPropValue("B04", Ditem.B04, value, true); }
		}
		
		public string B05 {
			get{ return Ditem.B05; }
			set{ Ditem.B05 = SetPropValue("B05", Ditem.B05, value, true); }
		}
		
		public string B06 {
			get{ return Ditem.B06; }
			set{ Ditem.B06 = SetPropValue("B06", Ditem.B06, value, true); }
		}
		
		public string B07 {
			get{ return Ditem.B07; }
			set{ Ditem.B07 = SetPropValue("B07", Ditem.B07, value, true); }
		}
		
		public string B08 {
			get{ return Ditem.B08; }
			set{ Ditem.B08 = SetPropValue("B08", Ditem.B08, value, true); }
		}
		
		public string B09 {
			get{ return Ditem.B09; }
			set{ Ditem.B09 = SetPropValue("B09", Ditem.B09, value, true); }
		}
		
		public string B10 {
			get{ return Ditem.B10; }
			set{ Ditem.B10 = SetPropValue("B10", Ditem.B10, value, true); }
		}
		
		public string B11 {
			get{ return Ditem.B11; }
			set{ Ditem.B11 = SetPropValue("B11", Ditem.B11, value, true); }
		}
		
		public string B12 {
			get{ return Ditem.B12; }
			set{ Ditem.B12 = SetPropValue("B12", Ditem.B12, value, true); }
		}
		
		public string B13 {
			get{ return Ditem.B13; }
			set{ Ditem.B13 = SetPropValue("B13", Ditem.B13, value, true); }
		}
		
		public string B14 {
			get{ return Ditem.B14; }
			set{ Ditem.B14 = SetPropValue("B14", Ditem.B14, value, true); }
		}
		
		public string B15 {
			get{ return Ditem.B15; }
			set{ Ditem.B15 = SetPropValue("B15", Ditem.B15, value, true); }
		}
		
		public string Anlagennummer {
			get{ return Ditem.Anlagennummer; }
			set{ Ditem.Anlagennummer = SetPropValue("Anlagennummer", Ditem.Anlagennummer, value, true); }
		}
		
		public string Duesenfabr {
			get{ return Ditem.Duesenfabr; }
			set{ Ditem.Duesenfabr = SetPropValue("Duesenfabr", Ditem.Duesenfabr, value, true); }
		}
		
		/// <summary>
		/// Exposed as bool although the database value is a string. LoadProperty yields true only
		/// for exactly "J"; NULL, "N", "j" or any other text all read as false. The constructor
		/// starts it at false.
		/// </summary>
		public bool Eigenpruefung {
			get{ return Ditem.Eigenpruefung; }
			set{ Ditem.Eigenpruefung = SetPropValue("Eigenpruefung", Ditem.Eigenpruefung, value, true); }
		}
		
		public float? Strahlung {
			get{ return Ditem.Strahlung; }
			set{ Ditem.Strahlung = SetPropValue("Strahlung", Ditem.Strahlung, value, true); }
		}
		
		public string V_duese {
			get{ return Ditem.V_duese; }
			set{ Ditem.V_duese = SetPropValue("V_duese", Ditem.V_duese, value, true); }
		}
		
		/// <summary>
		/// Nullable float read with GetFloat; NULL becomes null.
		/// </summary>
		public float? Vb_abgasstutzen {
			get{ return Ditem.Vb_abgasstutzen; }
			set{ Ditem.Vb_abgasstutzen = SetPropValue("Vb_abgasstutzen", Ditem.Vb_abgasstutzen, value, true); }
		}
		
		public string Vb_bauart {
			get{ return Ditem.Vb_bauart; }
			set{ Ditem.Vb_bauart = SetPropValue("Vb_bauart", Ditem.Vb_bauart, value, true); }
		}
		
		public string Vb_type {
			get{ return Ditem.Vb_type; }
			set{ Ditem.Vb_type = SetPropValue("Vb_type", Ditem.Vb_type, value, true); }
		}
		
		public string Vb_baustoff {
			get{ return Ditem.Vb_baustoff; }
			set{ Ditem.Vb_baustoff = SetPropValue("Vb_baustoff", Ditem.Vb_baustoff, value, true); }
		}
		
		/// <summary>
		/// Koordinaten1 to Koordinaten3 are three independent short? values read with GetInt16. No
		/// relation between them is enforced here.
		/// </summary>
		public short? Koordinaten1 {
			get{ return Ditem.Koordinaten1; }
			set{ Ditem.Koordinaten1 = SetPropValue("Koordinaten1", Ditem.Koordinaten1, value, true); }
		}
		
		public short? Koordinaten2 {
			get{ return Ditem.Koordinaten2; }
			set{ Ditem.Koordinaten2 = SetPropValue("Koordinaten2", Ditem.Koordinaten2, value, true); }
		}
		
		public short? Koordinaten3 {
			get{ return Ditem.Koordinaten3; }
			set{ Ditem.Koordinaten3 = SetPropValue("Koordinaten3", Ditem.Koordinaten3, value, true); }
		}
		
		public string Kesselhersteller {
			get{ return Ditem.Kesselhersteller; }
			set{ Ditem.Kesselhersteller = SetPropValue("Kesselhersteller", Ditem.Kesselhersteller, value, true); }
		}
		
		public string Brennerhersteller {
			get{ return Ditem.Brennerhersteller; }
			set{ Ditem.Brennerhersteller = SetPropValue("Brennerhersteller", Ditem.Brennerhersteller, value, true); }
		}
		
		/// <summary>
		/// Bool backed by a "J" string in the database. Only exactly "J" loads as true; the
		/// constructor default is false.
		/// </summary>
		public bool Vbfixverlegt {
			get{ return Ditem.Vbfixverlegt; }
			set{ Ditem.Vbfixverlegt = SetPropValue("Vbfixverlegt", Ditem.Vbfixverlegt, value, true); }
		}
		
		/// <summary>
		/// Read-only. There is no setter, so the value comes only from LoadProperty reading the
		/// SORTFEUER column. On a new record it holds whatever the fresh item has.
		/// </summary>
		public string Sortfeuer {
			get{ return Ditem.Sortfeuer; }
		}
		
		/// <summary>
		/// Bool backed by a "J" string in the database, read the same way as Eigenpruefung. It
		/// defaults to false in the constructor.
		/// </summary>
		public bool Altanlage {
			get{ return Ditem.Altanlage; }
			set{ Ditem.Altanlage = SetPropValue("Altanlage", Ditem.Altanlage, value, true); }
		}
		
		public string Stringfeld {
			get{ return Ditem.Stringfeld; }
			set{ Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true); }
		}
		
		/// <summary>
		/// Nullable int read with GetInt32; NULL becomes null.
		/// </summary>
		public int? Oldid {
			get{ return Ditem.Oldid; }
			set{ Ditem.Oldid = SetPropValue("Oldid", Ditem.Oldid, value, true); }
		}
		
		/// <summary>
		/// Restricted in InternalCheckValue to "F", "Ö", "G", "?" or "-" when not null. The
		/// comparison is exact, so "f" or a two-character string is rejected.
		/// </summary>
		public string Brennstoffart {
			get{ return Ditem.Brennstoffart; }
			set{ Ditem.Brennstoffart = SetPropValue("Brennstoffart", Ditem.Brennstoffart, value, true); }
		}
		
		public string Brennstofftyp {
			get{ return Ditem.Brennstofftyp; }
			set{ Ditem.Brennstofftyp = SetPropValue("Brennstofftyp", Ditem.Brennstofftyp, value, true); }
		}
		
		/// <summary>
		/// Restricted in InternalCheckValue to exactly "G", "B" or "A" when not null.
		/// </summary>
		public string Brennertyp {
			get{ return Ditem.Brennertyp; }
			set{ Ditem.Brennertyp = SetPropValue("Brennertyp", Ditem.Brennertyp, value, true); }
		}
		
		public string Cezeichen {
			get{ return Ditem.Cezeichen; }
			set{ Ditem.Cezeichen = SetPropValue("Cezeichen", Ditem.Cezeichen, value, true); }
		}
		
		public string Herstellernr {
			get{ return Ditem.Herstellernr; }
			set{ Ditem.Herstellernr = SetPropValue("Herstellernr", Ditem.Herstellernr, value, true); }
		}
		
		/// <summary>
		/// Read-only. It is filled only by LoadProperty from AGGREGATSZUSTAND and cannot be changed
		/// through this class.
		/// </summary>
		public string Aggregatszustand {
			get{ return Ditem.Aggregatszustand; }
		}
		
		/// <summary>
		/// Read-only. It is filled only by LoadProperty from BRENNWERT.
		/// </summary>
		public string Brennwert {
			get{ return Ditem.Brennwert; }
		}
		
		/// <summary>
		/// Nullable date loaded with GetDateTime. InternalCheckValue accepts it only when the year
		/// is 1940 or later.
		/// </summary>
		public DateTime? Naechstepruefung {
			get{ return Ditem.Naechstepruefung; }
			set{ Ditem.Naechstepruefung = SetPropValue("Naechstepruefung", Ditem.Naechstepruefung, value, true); }
		}
		
		/// <summary>
		/// Nullable float read with GetFloat; NULL becomes null.
		/// </summary>
		public float? Rrdurchmesser {
			get{ return Ditem.Rrdurchmesser; }
			set{ Ditem.Rrdurchmesser = SetPropValue("Rrdurchmesser", Ditem.Rrdurchmesser, value, true); }
		}
		
		public float? Rrlaenge {
			get{ return Ditem.Rrlaenge; }
			set{ Ditem.Rrlaenge = SetPropValue("Rrlaenge", Ditem.Rrlaenge, value, true); }
		}
		
		public string Vbfeuchteempf {
			get{ return Ditem.Vbfeuchteempf; }
			set{ Ditem.Vbfeuchteempf = SetPropValue("Vbfeuchteempf", Ditem.Vbfeuchteempf, value, true); }
		}
		
		public string Vbdruckklasse {
			get{ return Ditem.Vbdruckklasse; }
			set{ Ditem.Vbdruckklasse = SetPropValue("Vbdruckklasse", Ditem.Vbdruckklasse, value, true); }
		}
		
		public string T_baustoff {
			get{ return Ditem.T_baustoff; }
			set{ Ditem.T_baustoff = SetPropValue("T_baustoff", Ditem.T_baustoff, value, true); }
		}
		
		public string Aw_bezeichnung {
			get{ return Ditem.Aw_bezeichnung; }
			set{ Ditem.Aw_bezeichnung = SetPropValue("Aw_bezeichnung", Ditem.Aw_bezeichnung, value, true); }
		}
		
		public string Aw_baustoff {
			get{ return Ditem.Aw_baustoff; }
			set{ Ditem.Aw_baustoff = SetPropValue("Aw_baustoff", Ditem.Aw_baustoff, value, true); }
		}
		
		public float? Aw_groesse {
			get{ return Ditem.Aw_groesse; }
			set{ Ditem.Aw_groesse = SetPropValue("Aw_groesse", Ditem.Aw_groesse, value, true); }
		}
		
		public string Lt_bezeichnung {
			get{ return Ditem.Lt_bezeichnung; }
			set{ Ditem.Lt_bezeichnung = SetPropValue("Lt_bezeichnung", Ditem.Lt_bezeichnung, value, true); }
		}
		
		public string Lt_baustoff {
			get{ return Ditem.Lt_baustoff; }
			set{ Ditem.Lt_baustoff = SetPropValue("Lt_baustoff", Ditem.Lt_baustoff, value, true); }
		}
		
		public string Fd_bezeichnung {
			get{ return Ditem.Fd_bezeichnung; }
			set{ Ditem.Fd_bezeichnung = SetPropValue("Fd_bezeichnung", Ditem.Fd_bezeichnung, value, true); }
		}
		
		public string Fd_fabrikat {
			get{ return Ditem.Fd_fabrikat; }
			set{ Ditem.Fd_fabrikat = SetPropValue("Fd_fabrikat", Ditem.Fd_fabrikat, value, true); }
		}
		
		/// <summary>
		/// Nullable date with the same 1940 lower bound in InternalCheckValue as Naechstepruefung.
		/// </summary>
		public DateTime? Hdbdatum {
			get{ return Ditem.Hdbdatum; }
			set{ Ditem.Hdbdatum = SetPropValue("Hdbdatum", Ditem.Hdbdatum, value, true); }
		}
		
		public string Hdbstatus {
			get{ return Ditem.Hdbstatus; }
			set{ Ditem.Hdbstatus = SetPropValue("Hdbstatus", Ditem.Hdbstatus, value, true); }
		}
		
		public string Hdberrmess {
			get{ return Ditem.Hdberrmess; }
			set{ Ditem.Hdberrmess = SetPropValue("Hdberrmess", Ditem.Hdberrmess, value, true); }
		}
		
		public string Brennstoffkennung {
			get{ return Ditem.Brennstoffkennung; }
			set{ Ditem.Brennstoffkennung = SetPropValue("Brennstoffkennung", Ditem.Brennstoffkennung, value, true); }
		}
		
		public string Brennstofftext {
			get{ return Ditem.Brennstofftext; }
			set{ Ditem.Brennstofftext = SetPropValue("Brennstofftext", Ditem.Brennstofftext, value, true); }
		}
		
		/// <summary>
		/// Short-typed count read with GetInt16; NULL becomes null.
		/// </summary>
		public short? Brennstoffanzahlkehrungen {
			get{ return Ditem.Brennstoffanzahlkehrungen; }
			set{ Ditem.Brennstoffanzahlkehrungen = SetPropValue("Brennstoffanzahlkehrungen", Ditem.Brennstoffanzahlkehrungen, value, true); }
		}
		
		/// <summary>
		/// The constructor sets this to 0, while a NULL column loads as null. Callers testing for
		/// no value must handle both 0 and null.
		/// </summary>
		public int? Brennstoffid {
			get{ return Ditem.Brennstoffid; }
			set{ Ditem.Brennstoffid = SetPropValue("Brennstoffid", Ditem.Brennstoffid, value, true); }
		}
		
		/// <summary>
		/// Shares the value set "F", "Ö", "G", "?" and "-" with Brennstoffart in
		/// InternalCheckValue. The two are checked separately, and nothing keeps them equal to each
		/// other.
		/// </summary>
		public string Brennstoffbrennstoffart {
			get{ return Ditem.Brennstoffbrennstoffart; }
			set{ Ditem.Brennstoffbrennstoffart = SetPropValue("Brennstoffbrennstoffart", Ditem.Brennstoffbrennstoffart, value, true); }
		}
		
		public string Brennstoffkoeffizienten {
			get{ return Ditem.Brennstoffkoeffizienten; }
			set{ Ditem.Brennstoffkoeffizienten = SetPropValue("Brennstoffkoeffizienten", Ditem.Brennstoffkoeffizienten, value, true); }
		}
		
		public short? Stockwerk {
			get{ return Ditem.Stockwerk; }
			set{ Ditem.Stockwerk = SetPropValue("Stockwerk", Ditem.Stockwerk, value, true); }
		}
		
		/// <summary>
		/// Nullable int read with GetInt32; NULL becomes null.
		/// </summary>
		public int? Stockwerkid {
			get{ return Ditem.Stockwerkid; }
			set{ Ditem.Stockwerkid = SetPropValue("Stockwerkid", Ditem.Stockwerkid, value, true); }
		}
		
		public int? Eigentuemerid {
			get{ return Ditem.Eigentuemerid; }
			set{ Ditem.Eigentuemerid = SetPropValue("Eigentuemerid", Ditem.Eigentuemerid, value, true); }
		}
		
		public string Verbrennungsluft {
			get{ return Ditem.Verbrennungsluft; }
			set{ Ditem.Verbrennungsluft = SetPropValue("Verbrennungsluft", Ditem.Verbrennungsluft, value, true); }
		}
		
		public int? Kesaherstellerid {
			get{ return Ditem.Kesaherstellerid; }
			set{ Ditem.Kesaherstellerid = SetPropValue("Kesaherstellerid", Ditem.Kesaherstellerid, value, true); }
		}
		
		public int? Kesatypid {
			get{ return Ditem.Kesatypid; }
			set{ Ditem.Kesatypid = SetPropValue("Kesatypid", Ditem.Kesatypid, value, true); }
		}
		
		/// <summary>
		/// Held as a plain string, not a System.Guid. LoadProperty reads it with GetString, so the
		/// column must be text, and no format check happens in this class.
		/// </summary>
		public string Guid {
			get{ return Ditem.Guid; }
			set{ Ditem.Guid = SetPropValue("Guid", Ditem.Guid, value, true); }
		}
		
		/// <summary>
		/// Plain string like Guid, loaded with GetString with no format check here.
		/// </summary>
		public string Vbguid {
			get{ return Ditem.Vbguid; }
			set{ Ditem.Vbguid = SetPropValue("Vbguid", Ditem.Vbguid, value, true); }
		}
		
		//***** load & check *****
						
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			// Copies one reader column into Ditem, chosen by the upper-case label CheckPrefix
			// returns for propName. It returns true when this class handled the column, and
			// otherwise defers to the base. Values go straight into Ditem rather than through
			// SetPropValue. Each getter used, whether GetString, GetInt32, GetInt16, GetFloat or
			// GetDateTime, must suit the column's actual type, because the reader decides what
			// happens on a mismatch. A NULL column is always tested first with IsDBNull so that no
			// typed getter ever reads it.
			switch(CheckPrefix(propName))
			{
				case "OBJEKT":
					// String pattern used by most cases: IsDBNull is checked first and yields
					// null. Otherwise GetString gives the text, so an empty string stays empty and
					// is not turned into null.
					Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BEZEICHNUNG":
					Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ANLAGENSTATUS":
					Ditem.Anlagenstatus = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "HDBBETRIEB":
					Ditem.Hdbbetrieb = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ANLNR":
					Ditem.Anlnr = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "INSTALLATIONSFIRMA":
					// Integer pattern: the (int?) cast on null is needed so that both branches of
					// the conditional have the type int?. GetInt32 reads the non-null value.
					Ditem.Installationsfirma = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "AENDERUNGID":
					Ditem.Aenderungid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "TYPBEZEICHNUNG":
					Ditem.Typbezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BEZ1":
					Ditem.Bez1 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BEZ2":
					Ditem.Bez2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BEZ3":
					Ditem.Bez3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "RAUCHFANG":
					Ditem.Rauchfang = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "PARTEIID":
					Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "BETRIEB":
					// Short pattern: the (short?) cast gives the conditional a common type.
					// GetInt16 requires the column to fit 16 bits.
					Ditem.Betrieb = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "NOTIZ":
					Ditem.Notiz = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FAV":
					Ditem.Fav = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "W_BAUJAHR":
					Ditem.W_baujahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "RUECKBRANDSICH":
					Ditem.Rueckbrandsich = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "WASSERGEHALT":
					// Float pattern: NULL becomes null, and other values are read with GetFloat as
					// a 32-bit float.
					Ditem.Wassergehalt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "LUFTQUERSCHNITT":
					Ditem.Luftquerschnitt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "GERAETETYP":
					Ditem.Geraetetyp = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "V_BAUJAHR":
					Ditem.V_baujahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "V_DURCHSATZ":
					Ditem.V_durchsatz = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "T_NUMMER":
					Ditem.T_nummer = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "T_BAUJAHR":
					Ditem.T_baujahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "T_GEFAESSE":
					Ditem.T_gefaesse = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "T_VOLUMEN":
					Ditem.T_volumen = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "T_TEMPWAECHTER":
					Ditem.T_tempwaechter = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "T_TAGESBEHAELTER":
					Ditem.T_tagesbehaelter = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_INNENLICHTE":
					Ditem.Vb_innenlichte = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "VB_ROHRGESAMT":
					Ditem.Vb_rohrgesamt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "VB_ROHRLAENGEWAAGRECHT":
					Ditem.Vb_rohrlaengewaagrecht = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "VB_BOGEN":
					Ditem.Vb_bogen = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "T_BEHAELTERART":
					Ditem.T_behaelterart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "T_LAGERUNG":
					Ditem.T_lagerung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "RAUCHGASUEBERW":
					Ditem.Rauchgasueberw = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "W_LAGE":
					Ditem.W_lage = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BESCHICKUNG":
					Ditem.Beschickung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "LUFTZUFUHR":
					Ditem.Luftzufuhr = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "WARMWASSER":
					Ditem.Warmwasser = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "HEIZUNG":
					Ditem.Heizung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_WAERMEDAEMMUNG":
					Ditem.Vb_waermedaemmung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_PRUEFOEFFNUNG":
					Ditem.Vb_pruefoeffnung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_WAERMEERF":
					Ditem.Vb_waermeerf = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_PRUEFERF":
					Ditem.Vb_prueferf = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ABSPERR":
					Ditem.Absperr = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "V_TYPE":
					Ditem.V_type = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "W_TYPE":
					Ditem.W_type = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "W_BAUART":
					Ditem.W_bauart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "NENNLEISTUNG_MIN":
					Ditem.Nennleistung_min = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "NENNLEISTUNG_MAX":
					Ditem.Nennleistung_max = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "NENNBELASTUNG_MIN":
					Ditem.Nennbelastung_min = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "NENNBELASTUNG_MAX":
					Ditem.Nennbelastung_max = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "DIMENSIONIERUNG":
					Ditem.Dimensionierung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "AUFSTELLUNG":
					Ditem.Aufstellung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "LASTAUSGLEICH":
					Ditem.Lastausgleich = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "V_DUESENGROESSE":
					Ditem.V_duesengroesse = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "V_DUESENWINKEL":
					Ditem.V_duesenwinkel = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "WAERMEDAEMMUNG":
					Ditem.Waermedaemmung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "WAERMESANIERT":
					Ditem.Waermesaniert = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "REGELUNG_AUTO":
					Ditem.Regelung_auto = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "KONDENSATABLAUF":
					Ditem.Kondensatablauf = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "REGELUNG_MAN":
					Ditem.Regelung_man = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "TEMPERATURGEFUEHRT":
					Ditem.Temperaturgefuehrt = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "SOMMERWASSER":
					Ditem.Sommerwasser = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "PRUEFBAR":
					Ditem.Pruefbar = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "PRUEFPFLICHT":
					Ditem.Pruefpflicht = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BESCHICKUNGSART":
					Ditem.Beschickungsart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ABZUG":
					Ditem.Abzug = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "LUFTVERBUND":
					Ditem.Luftverbund = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_EINBAUTEN":
					Ditem.Vb_einbauten = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_ANSCHLUSSHOEHE":
					Ditem.Vb_anschlusshoehe = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "RAUMGROESSE":
					Ditem.Raumgroesse = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "BRENNSTOFF":
					Ditem.Brennstoff = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "KESSELART":
					Ditem.Kesselart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNERART":
					Ditem.Brennerart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI1":
					Ditem.Frei1 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI2":
					Ditem.Frei2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI3":
					Ditem.Frei3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI4":
					Ditem.Frei4 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI5":
					Ditem.Frei5 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI6":
					Ditem.Frei6 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI7":
					Ditem.Frei7 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI8":
					Ditem.Frei8 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI9":
					Ditem.Frei9 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI10":
					Ditem.Frei10 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI11":
					Ditem.Frei11 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI12":
					Ditem.Frei12 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI13":
					Ditem.Frei13 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI14":
					Ditem.Frei14 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI15":
					Ditem.Frei15 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI16":
					Ditem.Frei16 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI17":
					Ditem.Frei17 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI18":
					Ditem.Frei18 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI19":
					Ditem.Frei19 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FREI20":
					Ditem.Frei20 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "Z01":
					Ditem.Z01 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z02":
					Ditem.Z02 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z03":
					Ditem.Z03 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z04":
					Ditem.Z04 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z05":
					Ditem.Z05 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z06":
					Ditem.Z06 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z07":
					Ditem.Z07 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z08":
					Ditem.Z08 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z09":
					Ditem.Z09 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z10":
					Ditem.Z10 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z11":
					Ditem.Z11 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z12":
					Ditem.Z12 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z13":
					Ditem.Z13 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z14":
					Ditem.Z14 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "Z15":
					Ditem.Z15 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "B01":
					Ditem.B01 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B02":
					Ditem.B02 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B03":
					Ditem.B03 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B04":
					Ditem.B04 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B05":
					Ditem.B05 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B06":
					Ditem.B06 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B07":
					Ditem.B07 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B08":
					Ditem.B08 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B09":
					Ditem.B09 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B10":
					Ditem.B10 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B11":
					Ditem.B11 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B12":
					Ditem.B12 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B13":
					Ditem.B13 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B14":
					Ditem.B14 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "B15":
					Ditem.B15 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ANLAGENNUMMER":
					Ditem.Anlagennummer = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "DUESENFABR":
					Ditem.Duesenfabr = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "EIGENPRUEFUNG":
					// Bool pattern: true only when the column is non-NULL and its text equals "J"
					// exactly, compared case-sensitively. For example "J" gives true, while "j",
					// "N", " J" and NULL all give false. The short-circuiting && means GetString
					// is never called on a NULL column.
					Ditem.Eigenpruefung = (!reader.IsDBNull(index) && reader.GetString(index) == "J");
					return true;
				case "STRAHLUNG":
					Ditem.Strahlung = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "V_DUESE":
					Ditem.V_duese = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_ABGASSTUTZEN":
					Ditem.Vb_abgasstutzen = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "VB_BAUART":
					Ditem.Vb_bauart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_TYPE":
					Ditem.Vb_type = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VB_BAUSTOFF":
					Ditem.Vb_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "KOORDINATEN1":
					Ditem.Koordinaten1 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "KOORDINATEN2":
					Ditem.Koordinaten2 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "KOORDINATEN3":
					Ditem.Koordinaten3 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "KESSELHERSTELLER":
					Ditem.Kesselhersteller = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNERHERSTELLER":
					Ditem.Brennerhersteller = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VBFIXVERLEGT":
					// Same "J" rule as EIGENPRUEFUNG: any other value, or NULL, leaves
					// Vbfixverlegt false.
					Ditem.Vbfixverlegt = (!reader.IsDBNull(index) && reader.GetString(index) == "J");
					return true;
				case "SORTFEUER":
					// This is the only way Sortfeuer receives a value, because its property has no
					// setter.
					Ditem.Sortfeuer = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ALTANLAGE":
					// Same "J" rule: Altanlage is true only for exactly "J".
					Ditem.Altanlage = (!reader.IsDBNull(index) && reader.GetString(index) == "J");
					return true;
				case "STRINGFELD":
					Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "OLDID":
					Ditem.Oldid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "BRENNSTOFFART":
					Ditem.Brennstoffart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNSTOFFTYP":
					Ditem.Brennstofftyp = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNERTYP":
					Ditem.Brennertyp = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "CEZEICHEN":
					Ditem.Cezeichen = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "HERSTELLERNR":
					Ditem.Herstellernr = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "AGGREGATSZUSTAND":
					// Sole writer of Aggregatszustand, whose public property is read-only.
					Ditem.Aggregatszustand = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNWERT":
					// Sole writer of Brennwert, whose public property is read-only.
					Ditem.Brennwert = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "NAECHSTEPRUEFUNG":
					// Date pattern: the (DateTime?) cast lets null and GetDateTime share one type.
					// The 1940 bound in InternalCheckValue is not applied on this path, so a
					// loaded date earlier than 1940 is kept as read.
					Ditem.Naechstepruefung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "RRDURCHMESSER":
					Ditem.Rrdurchmesser = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "RRLAENGE":
					Ditem.Rrlaenge = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "VBFEUCHTEEMPF":
					Ditem.Vbfeuchteempf = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VBDRUCKKLASSE":
					Ditem.Vbdruckklasse = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "T_BAUSTOFF":
					Ditem.T_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "AW_BEZEICHNUNG":
					Ditem.Aw_bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "AW_BAUSTOFF":
					Ditem.Aw_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "AW_GROESSE":
					Ditem.Aw_groesse = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "LT_BEZEICHNUNG":
					Ditem.Lt_bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "LT_BAUSTOFF":
					Ditem.Lt_baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FD_BEZEICHNUNG":
					Ditem.Fd_bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "FD_FABRIKAT":
					Ditem.Fd_fabrikat = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "HDBDATUM":
					Ditem.Hdbdatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "HDBSTATUS":
					Ditem.Hdbstatus = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "HDBERRMESS":
					Ditem.Hdberrmess = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNSTOFFKENNUNG":
					Ditem.Brennstoffkennung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNSTOFFTEXT":
					Ditem.Brennstofftext = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNSTOFFANZAHLKEHRUNGEN":
					Ditem.Brennstoffanzahlkehrungen = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "BRENNSTOFFID":
					// A NULL column sets null here, replacing the constructor's 0 default.
					Ditem.Brennstoffid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "BRENNSTOFFBRENNSTOFFART":
					Ditem.Brennstoffbrennstoffart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNSTOFFKOEFFIZIENTEN":
					Ditem.Brennstoffkoeffizienten = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "STOCKWERK":
					Ditem.Stockwerk = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "STOCKWERKID":
					Ditem.Stockwerkid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "EIGENTUEMERID":
					Ditem.Eigentuemerid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "VERBRENNUNGSLUFT":
					Ditem.Verbrennungsluft = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "KESAHERSTELLERID":
					Ditem.Kesaherstellerid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "KESATYPID":
					Ditem.Kesatypid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "GUID":
					Ditem.Guid = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VBGUID":
					Ditem.Vbguid = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				default:
					// Any label without a case above, including one whose spelling or case differs
					// from these upper-case labels, goes to the base. The result then depends on
					// whether the base recognises the name.
					return base.LoadProperty(reader, propName, index);
			}
		}

		/// <summary>
		/// Judges whether value is acceptable for the column paramName. It returns true or false,
		/// and it returns false whenever any step, including the base check, throws. Only the cases
		/// listed here are decided locally; every other name goes to the base.
		/// </summary>
		protected override bool InternalCheckValue(object value, string paramName)
		{
			// The try block turns every exception into a false result. That covers a null
			// paramName, a value Convert.ToDateTime cannot handle, and any exception from the base
			// check.
			try{
				// Null is accepted before the name is even looked at, so clearing any column to
				// null passes this check, the date and value-set rules included.
				if(value == null)return true;
				// Upper-casing makes the name match case-insensitive, so "Fav", "fav" and "FAV"
				// all reach the same case. A null paramName throws here, and the catch returns
				// false.
				switch(paramName.ToUpper())
				{
					case "FAV":
						// value.Equals("J") uses the runtime type's Equals. A string "J" matches,
						// but a char 'J' or any non-string object does not, so such values fall
						// through to false.
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						// Anything other than the three exact strings is rejected. For example
						// "j", "Ja" and "" all return false.
						return false;
					case "T_TEMPWAECHTER":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "T_TAGESBEHAELTER":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "WARMWASSER":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "HEIZUNG":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "VB_WAERMEDAEMMUNG":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "VB_PRUEFOEFFNUNG":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "VB_WAERMEERF":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "VB_PRUEFERF":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "ABSPERR":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "LASTAUSGLEICH":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "KONDENSATABLAUF":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "REGELUNG_MAN":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "TEMPERATURGEFUEHRT":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "SOMMERWASSER":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "PRUEFBAR":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					case "PRUEFPFLICHT":
						if(value.Equals("J"))return true;
						if(value.Equals("N"))return true;
						if(value.Equals("X"))return true;
						return false;
					// Fuel-type value set: exactly one of "F", "Ö", "G", "?" or "-" is accepted.
					// "O" without the umlaut is a different string and is rejected.
					case "BRENNSTOFFART":
						if(value.Equals("F"))return true;
						if(value.Equals("Ö"))return true;
						if(value.Equals("G"))return true;
						if(value.Equals("?"))return true;
						if(value.Equals("-"))return true;
						return false;
					// Burner-type value set: only "G", "B" or "A" pass, case-sensitively, so "g"
					// returns false.
					case "BRENNERTYP":
						if(value.Equals("G"))return true;
						if(value.Equals("B"))return true;
						if(value.Equals("A"))return true;
						return false;
					// Date rule: the value goes through Convert.ToDateTime, which accepts a
					// DateTime as is and parses a string using the current culture. A string it
					// cannot parse throws, and the catch returns false.
					case "NAECHSTEPRUEFUNG":
						DateTime naechstepruefung = Convert.ToDateTime(value);
						// Only the year is compared. For example 31 Dec 1939 has year 1939 and
						// fails, while 1 Jan 1940 has year 1940 and passes. A date with
						// DateTime.MinValue's year 1 also fails.
						if(naechstepruefung.Year >= 1940) return true;
						return false;
					// Same year-1940 lower bound as NAECHSTEPRUEFUNG, applied to Hdbdatum, with
					// the same conversion and failure handling.
					case "HDBDATUM":
						DateTime hdbdatum = Convert.ToDateTime(value);
						if(hdbdatum.Year >= 1940) return true;
						return false;
					// The same five-value set as BRENNSTOFFART, applied separately to this column.
					// Changing one list does not change the other.
					case "BRENNSTOFFBRENNSTOFFART":
						if(value.Equals("F"))return true;
						if(value.Equals("Ö"))return true;
						if(value.Equals("G"))return true;
						if(value.Equals("?"))return true;
						if(value.Equals("-"))return true;
						return false;
					default:
						// Names without a local case, including numeric, Frei, Z and B columns,
						// get whatever rule the base applies. An exception there is still caught
						// here and reported as false.
						return base.InternalCheckValue(value, paramName);
				}
			}
			catch(Exception)
			{
				// Every exception becomes a plain false, so callers cannot tell a rejected value
				// from a failed conversion or a missing paramName.
				return false;
			}
		}
	}
}
