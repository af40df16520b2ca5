/*
 * Holds one row of object-year data as a record: every column value lives in a single
 * DiVwObjektjahr that is created on first use and kept in the ditem field. The typed properties
 * read straight from that item and write through SetPropValue, passing the property name, the
 * current value and the new value, and store whatever it returns. LoadProperty fills the item from
 * an IDataReader one column at a time, matching the name CheckPrefix returns against upper-case
 * column names and handing any other name to the base class. InternalCheckValue range-checks the
 * date, month, Modus and Jahr values, and any conversion error becomes a rejection.
 */
#pragma warning disable 1591

namespace ValreVio
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using MeldaVex.DBConnection;

	/// <summary>
	/// Record for one object-year row built on RecordId. All state lives in the DiVwObjektjahr
	/// behind Ditem, so the properties, the Id overrides, GetData and LoadProperty all read and
	/// write the same instance. Anything that replaces or shares that item changes what all of them
	/// see.
	/// </summary>
	public class EVwObjektjahr : RecordId
	{
		// --- aktueller Datensatz ---
		private DiVwObjektjahr ditem;
		/// <summary>
		/// Gives access to the current data item. Callers and the code below go through this
		/// property, not the ditem field, so the item always exists before it is used, even when
		/// the first access happens inside the constructor.
		/// </summary>
		public DiVwObjektjahr Ditem
		{
			// Lazy creation: the first read calls CreateDataItem and caches the result in ditem,
			// and later reads return the same instance. If CreateDataItem ever returned a DiBase
			// that is not a DiVwObjektjahr, the as cast would give null, ditem would stay null and
			// every later read would call CreateDataItem again.
			get { return ditem ?? (ditem = CreateDataItem() as DiVwObjektjahr); }
		}


		/// <summary>
		/// Factory used only by the Ditem getter. It returns a fresh, empty DiVwObjektjahr, and the
		/// Ditem getter then caches it.
		/// </summary>
		protected override DiBase CreateDataItem()
		{
			return new DiVwObjektjahr();
		}

		/// <summary>
		/// Hands the data item out typed as T. Because of the as cast, a T that DiVwObjektjahr
		/// cannot be converted to gives null instead of an exception, so callers must check the
		/// result.
		/// </summary>
		public override T GetData<T>()
		{
			// The caller gets the same instance that Ditem holds, not a copy, so changes made
			// through the returned item show up in every property of this record.
			return Ditem as T;
		}

		/// <summary>
		/// Gives the base class the row id, which is kept in Ditem.Id next to the other columns. A
		/// record that has not been loaded or assigned an id returns null here.
		/// </summary>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}

		/// <summary>
		/// Stores the id the base class assigns straight into Ditem.Id. SetPropValue is not
		/// involved, so this write goes through none of the handling the property setters use.
		/// </summary>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		
		// *** Konstruktor ***
		public EVwObjektjahr()
		{
			// Defaults for a new record, written directly into Ditem and not through the property
			// setters, so none of them passes SetPropValue or InternalCheckValue. Columns not
			// listed here, such as Kennung, Kehrbuch or the date fields other than Bearbeitung,
			// keep whatever a new DiVwObjektjahr holds.
			Ditem.Objekt = null;
			Ditem.Kunde = null;
			// Numeric defaults are zero and not null. A row saved without changes therefore
			// carries 0 for Oj_id, Bewohner, Preisklasse, Firma and Modus. Modus 0 lies inside the
			// 0 to 12 range that InternalCheckValue accepts.
			Ditem.Oj_id = 0;
			Ditem.Bewohner = 0;
			Ditem.Preisklasse = 0;
			Ditem.Bearbeitung = null;
			// Every boolean column starts as false. This matches what LoadProperty produces for a
			// NULL or non-"J" column, so a fresh record and a loaded record with empty flags look
			// the same.
			Ditem.Aliquot = false;
			Ditem.Firma = 0;
			Ditem.Modus = 0;
			Ditem.Abrechnen = false;
			Ditem.Kehrkarte = false;
			Ditem.Jahresabschluss = false;
			Ditem.Quittierung = false;
			Ditem.Drucktermine = false;
			Ditem.Druckkehrtermine = false;
			Ditem.Ktmail = false;
			Ditem.Aktiviert = false;
			// Jahr starts at 0, below the 1800 to 2200 range that InternalCheckValue allows for
			// JAHR. The value gets in only because this line writes to Ditem directly.
			Ditem.Jahr = 0;
			Ditem.Sammelnr = null;
			Ditem.Peradresse = false;
			Ditem.Kehrkunde = false;
			Ditem.Vonmonat = 0;
			Ditem.Abrmonat = 0;
			Ditem.Abrmonatmax = 0;
			Ditem.Objgebmonat = 0;
			Ditem.Kehrplanankunde = false;
			// Insketchchim is the last flag defaulted here. The Z, B, Frei, Sort and Tour groups
			// get no default in this constructor.
			Ditem.Insketchchim = false;
		}


	// ***********  Eigenschaften ***********

		public string Objekt
		{
			// Every getter returns the stored item value unchanged. Any default or check applies
			// only on the way in, through the constructor, the setters or LoadProperty.
			get { return Ditem.Objekt; }
			// Setter pattern repeated for every property: the name string, the current item value
			// and the new value go to SetPropValue, and its return value is stored back into the
			// item. The name literal must be kept in step with the property when one is renamed.
			// If these names reach InternalCheckValue, its ToUpper lets the mixed-case spelling
			// match the upper-case cases there.
			set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
		}

		public string Kunde
		{
			get { return Ditem.Kunde; }
			set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
		}

		/// <summary>
		/// Kennung has no default in the constructor, so on a new record it is whatever
		/// DiVwObjektjahr starts with until it is set or loaded.
		/// </summary>
		public string Kennung
		{
			get { return Ditem.Kennung; }
			set { Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value); }
		}

		/// <summary>
		/// Oj_id is a nullable int, read with GetInt32. The constructor sets it to 0 and not to
		/// null.
		/// </summary>
		public int? Oj_id
		{
			get { return Ditem.Oj_id; }
			set { Ditem.Oj_id = SetPropValue("Oj_id", Ditem.Oj_id, value); }
		}

		public int? Bewohner
		{
			get { return Ditem.Bewohner; }
			set { Ditem.Bewohner = SetPropValue("Bewohner", Ditem.Bewohner, value); }
		}

		/// <summary>
		/// short? properties such as Preisklasse are read with GetInt16 in LoadProperty. If the
		/// property type changes, the reader call in the matching case has to change with it.
		/// </summary>
		public short? Preisklasse
		{
			get { return Ditem.Preisklasse; }
			set { Ditem.Preisklasse = SetPropValue("Preisklasse", Ditem.Preisklasse, value); }
		}

		/// <summary>
		/// Bearbeitung is one of the date columns that InternalCheckValue checks for a year of 1940
		/// or later. The constructor leaves it null, which that check always accepts.
		/// </summary>
		public DateTime? Bearbeitung
		{
			get { return Ditem.Bearbeitung; }
			set { Ditem.Bearbeitung = SetPropValue("Bearbeitung", Ditem.Bearbeitung, value); }
		}

		/// <summary>
		/// Boolean columns can't hold a third state. LoadProperty maps a NULL column to false, so a
		/// stored NULL and a stored non-"J" value both read back as false.
		/// </summary>
		public bool Aliquot
		{
			get { return Ditem.Aliquot; }
			set { Ditem.Aliquot = SetPropValue("Aliquot", Ditem.Aliquot, value); }
		}

		public short? Firma
		{
			get { return Ditem.Firma; }
			set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value); }
		}

		/// <summary>
		/// Modus is checked to lie between 0 and 12 inclusive. For example, 12 passes and 13 fails.
		/// </summary>
		public short? Modus
		{
			get { return Ditem.Modus; }
			set { Ditem.Modus = SetPropValue("Modus", Ditem.Modus, value); }
		}

		public string Kehrbuch
		{
			get { return Ditem.Kehrbuch; }
			set { Ditem.Kehrbuch = SetPropValue("Kehrbuch", Ditem.Kehrbuch, value); }
		}

		public string Mitarbeiter
		{
			get { return Ditem.Mitarbeiter; }
			set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
		}

		public string Mitarbeiter2
		{
			get { return Ditem.Mitarbeiter2; }
			set { Ditem.Mitarbeiter2 = SetPropValue("Mitarbeiter2", Ditem.Mitarbeiter2, value); }
		}

		public string Mitarbeiter3
		{
			get { return Ditem.Mitarbeiter3; }
			set { Ditem.Mitarbeiter3 = SetPropValue("Mitarbeiter3", Ditem.Mitarbeiter3, value); }
		}

		/// <summary>
		/// Wegzeit is a float? and is read with GetFloat. Pauschalbetrag below is a double? and
		/// uses GetDouble, so the two number types are not interchangeable in the loader.
		/// </summary>
		public float? Wegzeit
		{
			get { return Ditem.Wegzeit; }
			set { Ditem.Wegzeit = SetPropValue("Wegzeit", Ditem.Wegzeit, value); }
		}

		public double? Pauschalbetrag
		{
			get { return Ditem.Pauschalbetrag; }
			set { Ditem.Pauschalbetrag = SetPropValue("Pauschalbetrag", Ditem.Pauschalbetrag, value); }
		}

		/// <summary>
		/// Abrechnen follows the same "J" rule as every other flag in LoadProperty.
		/// </summary>
		public bool Abrechnen
		{
			get { return Ditem.Abrechnen; }
			set { Ditem.Abrechnen = SetPropValue("Abrechnen", Ditem.Abrechnen, value); }
		}

		public string Suchcode
		{
			get { return Ditem.Suchcode; }
			set { Ditem.Suchcode = SetPropValue("Suchcode", Ditem.Suchcode, value); }
		}

		public string Freitext
		{
			get { return Ditem.Freitext; }
			set { Ditem.Freitext = SetPropValue("Freitext", Ditem.Freitext, value); }
		}

		public string Jahrestext
		{
			get { return Ditem.Jahrestext; }
			set { Ditem.Jahrestext = SetPropValue("Jahrestext", Ditem.Jahrestext, value); }
		}

		public int? Baujahr
		{
			get { return Ditem.Baujahr; }
			set { Ditem.Baujahr = SetPropValue("Baujahr", Ditem.Baujahr, value); }
		}

		public short? Geohoehe
		{
			get { return Ditem.Geohoehe; }
			set { Ditem.Geohoehe = SetPropValue("Geohoehe", Ditem.Geohoehe, value); }
		}

		public string Objekttyp
		{
			get { return Ditem.Objekttyp; }
			set { Ditem.Objekttyp = SetPropValue("Objekttyp", Ditem.Objekttyp, value); }
		}

		public int? Besitzer
		{
			get { return Ditem.Besitzer; }
			set { Ditem.Besitzer = SetPropValue("Besitzer", Ditem.Besitzer, value); }
		}

		public float? Objgeb
		{
			get { return Ditem.Objgeb; }
			set { Ditem.Objgeb = SetPropValue("Objgeb", Ditem.Objgeb, value); }
		}

		public bool Kehrkarte
		{
			get { return Ditem.Kehrkarte; }
			set { Ditem.Kehrkarte = SetPropValue("Kehrkarte", Ditem.Kehrkarte, value); }
		}

		public string Text
		{
			get { return Ditem.Text; }
			set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
		}

		/// <summary>
		/// Aufnahme, Feuerbeschau, Messung, the seven Letztertermin fields and Lastchanged share
		/// the year 1940 lower bound in InternalCheckValue. None of them has an upper bound.
		/// </summary>
		public DateTime? Aufnahme
		{
			get { return Ditem.Aufnahme; }
			set { Ditem.Aufnahme = SetPropValue("Aufnahme", Ditem.Aufnahme, value); }
		}

		public bool Jahresabschluss
		{
			get { return Ditem.Jahresabschluss; }
			set { Ditem.Jahresabschluss = SetPropValue("Jahresabschluss", Ditem.Jahresabschluss, value); }
		}

		public int? Route
		{
			get { return Ditem.Route; }
			set { Ditem.Route = SetPropValue("Route", Ditem.Route, value); }
		}

		public int? Route2
		{
			get { return Ditem.Route2; }
			set { Ditem.Route2 = SetPropValue("Route2", Ditem.Route2, value); }
		}

		public int? Route3
		{
			get { return Ditem.Route3; }
			set { Ditem.Route3 = SetPropValue("Route3", Ditem.Route3, value); }
		}

		public bool Quittierung
		{
			get { return Ditem.Quittierung; }
			set { Ditem.Quittierung = SetPropValue("Quittierung", Ditem.Quittierung, value); }
		}

		public int? Gemeindenr
		{
			get { return Ditem.Gemeindenr; }
			set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value); }
		}

		public bool Drucktermine
		{
			get { return Ditem.Drucktermine; }
			set { Ditem.Drucktermine = SetPropValue("Drucktermine", Ditem.Drucktermine, value); }
		}

		public DateTime? Feuerbeschau
		{
			get { return Ditem.Feuerbeschau; }
			set { Ditem.Feuerbeschau = SetPropValue("Feuerbeschau", Ditem.Feuerbeschau, value); }
		}

		/// <summary>
		/// Messung is a nullable DateTime. A null value passes InternalCheckValue before any year
		/// is looked at.
		/// </summary>
		public DateTime? Messung
		{
			get { return Ditem.Messung; }
			set { Ditem.Messung = SetPropValue("Messung", Ditem.Messung, value); }
		}

		public string Vereinbarung
		{
			get { return Ditem.Vereinbarung; }
			set { Ditem.Vereinbarung = SetPropValue("Vereinbarung", Ditem.Vereinbarung, value); }
		}

		public bool Druckkehrtermine
		{
			get { return Ditem.Druckkehrtermine; }
			set { Ditem.Druckkehrtermine = SetPropValue("Druckkehrtermine", Ditem.Druckkehrtermine, value); }
		}

		public bool Ktmail
		{
			get { return Ditem.Ktmail; }
			set { Ditem.Ktmail = SetPropValue("Ktmail", Ditem.Ktmail, value); }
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

		public string Stringfeld
		{
			get { return Ditem.Stringfeld; }
			set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); }
		}

		public short? Hk
		{
			get { return Ditem.Hk; }
			set { Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value); }
		}

		public bool Aktiviert
		{
			get { return Ditem.Aktiviert; }
			set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value); }
		}

		/// <summary>
		/// Jahr is a short? checked to lie between 1800 and 2200 inclusive. For example, 2024
		/// passes, while 1799 and 2201 fail.
		/// </summary>
		public short? Jahr
		{
			get { return Ditem.Jahr; }
			set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
		}

		public string Sammelnr
		{
			get { return Ditem.Sammelnr; }
			set { Ditem.Sammelnr = SetPropValue("Sammelnr", Ditem.Sammelnr, value); }
		}

		public string Objektart
		{
			get { return Ditem.Objektart; }
			set { Ditem.Objektart = SetPropValue("Objektart", Ditem.Objektart, value); }
		}

		public bool Peradresse
		{
			get { return Ditem.Peradresse; }
			set { Ditem.Peradresse = SetPropValue("Peradresse", Ditem.Peradresse, value); }
		}

		public string Internebezeichnung
		{
			get { return Ditem.Internebezeichnung; }
			set { Ditem.Internebezeichnung = SetPropValue("Internebezeichnung", Ditem.Internebezeichnung, value); }
		}

		public bool Kehrkunde
		{
			get { return Ditem.Kehrkunde; }
			set { Ditem.Kehrkunde = SetPropValue("Kehrkunde", Ditem.Kehrkunde, value); }
		}

		public short? Vonzeit
		{
			get { return Ditem.Vonzeit; }
			set { Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value); }
		}

		public short? Biszeit
		{
			get { return Ditem.Biszeit; }
			set { Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value); }
		}

		public short? Fbjahr
		{
			get { return Ditem.Fbjahr; }
			set { Ditem.Fbjahr = SetPropValue("Fbjahr", Ditem.Fbjahr, value); }
		}

		public string Fbart
		{
			get { return Ditem.Fbart; }
			set { Ditem.Fbart = SetPropValue("Fbart", Ditem.Fbart, value); }
		}

		public int? Kennfarbe
		{
			get { return Ditem.Kennfarbe; }
			set { Ditem.Kennfarbe = SetPropValue("Kennfarbe", Ditem.Kennfarbe, value); }
		}

		public string Arbeitsstatus
		{
			get { return Ditem.Arbeitsstatus; }
			set { Ditem.Arbeitsstatus = SetPropValue("Arbeitsstatus", Ditem.Arbeitsstatus, value); }
		}

		public string Terminstatus
		{
			get { return Ditem.Terminstatus; }
			set { Ditem.Terminstatus = SetPropValue("Terminstatus", Ditem.Terminstatus, value); }
		}

		public short? Terminfixierung
		{
			get { return Ditem.Terminfixierung; }
			set { Ditem.Terminfixierung = SetPropValue("Terminfixierung", Ditem.Terminfixierung, value); }
		}

		public short? Kontrollekehrung
		{
			get { return Ditem.Kontrollekehrung; }
			set { Ditem.Kontrollekehrung = SetPropValue("Kontrollekehrung", Ditem.Kontrollekehrung, value); }
		}

		public string Selektion
		{
			get { return Ditem.Selektion; }
			set { Ditem.Selektion = SetPropValue("Selektion", Ditem.Selektion, value); }
		}

		/// <summary>
		/// The seven Letztertermin properties are identical apart from their column name. Each is a
		/// nullable date with the same 1940 check.
		/// </summary>
		public DateTime? Letztertermin1
		{
			get { return Ditem.Letztertermin1; }
			set { Ditem.Letztertermin1 = SetPropValue("Letztertermin1", Ditem.Letztertermin1, value); }
		}

		public DateTime? Letztertermin2
		{
			get { return Ditem.Letztertermin2; }
			set { Ditem.Letztertermin2 = SetPropValue("Letztertermin2", Ditem.Letztertermin2, value); }
		}

		public DateTime? Letztertermin3
		{
			get { return Ditem.Letztertermin3; }
			set { Ditem.Letztertermin3 = SetPropValue("Letztertermin3", Ditem.Letztertermin3, value); }
		}

		public DateTime? Letztertermin4
		{
			get { return Ditem.Letztertermin4; }
			set { Ditem.Letztertermin4 = SetPropValue("Letztertermin4", Ditem.Letztertermin4, value); }
		}

		public DateTime? Letztertermin5
		{
			get { return Ditem.Letztertermin5; }
			set { Ditem.Letztertermin5 = SetPropValue("Letztertermin5", Ditem.Letztertermin5, value); }
		}

		public DateTime? Letztertermin6
		{
			get { return Ditem.Letztertermin6; }
			set { Ditem.Letztertermin6 = SetPropValue("Letztertermin6", Ditem.Letztertermin6, value); }
		}

		public DateTime? Letztertermin7
		{
			get { return Ditem.Letztertermin7; }
			set { Ditem.Letztertermin7 = SetPropValue("Letztertermin7", Ditem.Letztertermin7, value); }
		}

		/// <summary>
		/// Lastchanged is stored like any other column. Nothing here sets it automatically when
		/// other properties change.
		/// </summary>
		public DateTime? Lastchanged
		{
			get { return Ditem.Lastchanged; }
			set { Ditem.Lastchanged = SetPropValue("Lastchanged", Ditem.Lastchanged, value); }
		}

		/// <summary>
		/// Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat all accept 0 to 12 inclusive, so 0 is
		/// allowed alongside the twelve months. The constructor defaults all four to 0.
		/// </summary>
		public short? Vonmonat
		{
			get { return Ditem.Vonmonat; }
			set { Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value); }
		}

		public short? Abrmonat
		{
			get { return Ditem.Abrmonat; }
			set { Ditem.Abrmonat = SetPropValue("Abrmonat", Ditem.Abrmonat, value); }
		}

		public short? Abrmonatmax
		{
			get { return Ditem.Abrmonatmax; }
			set { Ditem.Abrmonatmax = SetPropValue("Abrmonatmax", Ditem.Abrmonatmax, value); }
		}

		public short? Objgebmonat
		{
			get { return Ditem.Objgebmonat; }
			set { Ditem.Objgebmonat = SetPropValue("Objgebmonat", Ditem.Objgebmonat, value); }
		}

		/// <summary>
		/// B01 to B15 are fifteen nullable string columns with no check in InternalCheckValue, so
		/// any string reaches the base class check unchanged.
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
		/// Z01 to Z15 are fifteen float? columns read with GetFloat. None of them has a range check
		/// here.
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

		/// <summary>
		/// Frei1 to Frei15 are fifteen string columns with no default and no check of their own.
		/// </summary>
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

		public string Subdir
		{
			get { return Ditem.Subdir; }
			set { Ditem.Subdir = SetPropValue("Subdir", Ditem.Subdir, value); }
		}

		public string Subdircreated
		{
			get { return Ditem.Subdircreated; }
			set { Ditem.Subdircreated = SetPropValue("Subdircreated", Ditem.Subdircreated, value); }
		}

		/// <summary>
		/// Kehrplanankunde is one of the flags read as true only for the exact value "J".
		/// </summary>
		public bool Kehrplanankunde
		{
			get { return Ditem.Kehrplanankunde; }
			set { Ditem.Kehrplanankunde = SetPropValue("Kehrplanankunde", Ditem.Kehrplanankunde, value); }
		}

		public string Terminanmerkung
		{
			get { return Ditem.Terminanmerkung; }
			set { Ditem.Terminanmerkung = SetPropValue("Terminanmerkung", Ditem.Terminanmerkung, value); }
		}

		public string Kehrplantext
		{
			get { return Ditem.Kehrplantext; }
			set { Ditem.Kehrplantext = SetPropValue("Kehrplantext", Ditem.Kehrplantext, value); }
		}

		public short? Wunschtag
		{
			get { return Ditem.Wunschtag; }
			set { Ditem.Wunschtag = SetPropValue("Wunschtag", Ditem.Wunschtag, value); }
		}

		public string Mitarbeiternotiz
		{
			get { return Ditem.Mitarbeiternotiz; }
			set { Ditem.Mitarbeiternotiz = SetPropValue("Mitarbeiternotiz", Ditem.Mitarbeiternotiz, value); }
		}

		/// <summary>
		/// Tour1 to Tour6 are short? columns read with GetInt16.
		/// </summary>
		public short? Tour1
		{
			get { return Ditem.Tour1; }
			set { Ditem.Tour1 = SetPropValue("Tour1", Ditem.Tour1, value); }
		}

		public short? Tour2
		{
			get { return Ditem.Tour2; }
			set { Ditem.Tour2 = SetPropValue("Tour2", Ditem.Tour2, value); }
		}

		public short? Tour3
		{
			get { return Ditem.Tour3; }
			set { Ditem.Tour3 = SetPropValue("Tour3", Ditem.Tour3, value); }
		}

		public short? Tour4
		{
			get { return Ditem.Tour4; }
			set { Ditem.Tour4 = SetPropValue("Tour4", Ditem.Tour4, value); }
		}

		public short? Tour5
		{
			get { return Ditem.Tour5; }
			set { Ditem.Tour5 = SetPropValue("Tour5", Ditem.Tour5, value); }
		}

		public short? Tour6
		{
			get { return Ditem.Tour6; }
			set { Ditem.Tour6 = SetPropValue("Tour6", Ditem.Tour6, value); }
		}

		public string Kehrgang
		{
			get { return Ditem.Kehrgang; }
			set { Ditem.Kehrgang = SetPropValue("Kehrgang", Ditem.Kehrgang, value); }
		}

		public string Tourfolge
		{
			get { return Ditem.Tourfolge; }
			set { Ditem.Tourfolge = SetPropValue("Tourfolge", Ditem.Tourfolge, value); }
		}

		/// <summary>
		/// Sort1 to Sort6 are double? columns read with GetDouble.
		/// </summary>
		public double? Sort1
		{
			get { return Ditem.Sort1; }
			set { Ditem.Sort1 = SetPropValue("Sort1", Ditem.Sort1, value); }
		}

		public double? Sort2
		{
			get { return Ditem.Sort2; }
			set { Ditem.Sort2 = SetPropValue("Sort2", Ditem.Sort2, value); }
		}

		public double? Sort3
		{
			get { return Ditem.Sort3; }
			set { Ditem.Sort3 = SetPropValue("Sort3", Ditem.Sort3, value); }
		}

		public double? Sort4
		{
			get { return Ditem.Sort4; }
			set { Ditem.Sort4 = SetPropValue("Sort4", Ditem.Sort4, value); }
		}

		public double? Sort5
		{
			get { return Ditem.Sort5; }
			set { Ditem.Sort5 = SetPropValue("Sort5", Ditem.Sort5, value); }
		}

		public double? Sort6
		{
			get { return Ditem.Sort6; }
			set { Ditem.Sort6 = SetPropValue("Sort6", Ditem.Sort6, value); }
		}

		/// <summary>
		/// Insketchchim is the last property. Its column is the last case in LoadProperty before
		/// the fall-through to the base class.
		/// </summary>
		public bool Insketchchim
		{
			get { return Ditem.Insketchchim; }
			set { Ditem.Insketchchim = SetPropValue("Insketchchim", Ditem.Insketchchim, value); }
		}

		// ***********  Datensatz lesen  ***********

		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			// Called with one reader column at a time. CheckPrefix turns propName into the key
			// matched below, and the cases only work if that key comes back in upper case exactly
			// as written. Every matched case writes Ditem directly and returns true, so loading
			// bypasses SetPropValue and InternalCheckValue. A stored BEARBEITUNG in 1900 is loaded
			// as is, even though the check would reject it.
			switch (CheckPrefix(propName))
			{
				case "OBJEKT":
					// String pattern: IsDBNull is tested first so that a NULL column becomes null
					// and not an exception from GetString.
					Ditem.Objekt = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "KUNDE":
					Ditem.Kunde = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "KENNUNG":
					Ditem.Kennung = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "OJ_ID":
					// Int pattern: a non-NULL column is read with GetInt32, and NULL becomes an
					// empty int?. For example, a column holding 42 gives Oj_id = 42.
					Ditem.Oj_id = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "BEWOHNER":
					Ditem.Bewohner = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "PREISKLASSE":
					// Short pattern: GetInt16 must match the column's stored type, just as the
					// property type is short?.
					Ditem.Preisklasse = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "BEARBEITUNG":
					// Date pattern: a NULL column becomes a DateTime? without a value, so the
					// property getter returns null.
					Ditem.Bearbeitung = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "ALIQUOT":
					// Flag pattern: true only when the column is not NULL and its string equals
					// "J" exactly. "J" gives true, while "N", "j", "J " with a trailing space and
					// NULL all give false. Because of the && short-circuit, GetString is never
					// called on a NULL column.
					Ditem.Aliquot = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "FIRMA":
					Ditem.Firma = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "MODUS":
					Ditem.Modus = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "KEHRBUCH":
					Ditem.Kehrbuch = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "MITARBEITER":
					Ditem.Mitarbeiter = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "MITARBEITER2":
					Ditem.Mitarbeiter2 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "MITARBEITER3":
					Ditem.Mitarbeiter3 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "WEGZEIT":
					// Float pattern: GetFloat reads the column as a single-precision value for a
					// float? property.
					Ditem.Wegzeit = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "PAUSCHALBETRAG":
					// Double pattern: GetDouble is used for double? properties such as
					// Pauschalbetrag and Sort1 to Sort6.
					Ditem.Pauschalbetrag = reader.IsDBNull(index) == false ? reader.GetDouble(index) : (double?)null;
					return true;
				case "ABRECHNEN":
					Ditem.Abrechnen = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "SUCHCODE":
					Ditem.Suchcode = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREITEXT":
					Ditem.Freitext = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "JAHRESTEXT":
					Ditem.Jahrestext = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "BAUJAHR":
					Ditem.Baujahr = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "GEOHOEHE":
					Ditem.Geohoehe = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "OBJEKTTYP":
					Ditem.Objekttyp = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "BESITZER":
					Ditem.Besitzer = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "OBJGEB":
					Ditem.Objgeb = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "KEHRKARTE":
					Ditem.Kehrkarte = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "TEXT":
					Ditem.Text = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "AUFNAHME":
					Ditem.Aufnahme = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "JAHRESABSCHLUSS":
					// Jahresabschluss follows the same "J" flag rule.
					Ditem.Jahresabschluss = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "ROUTE":
					Ditem.Route = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "ROUTE2":
					Ditem.Route2 = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "ROUTE3":
					Ditem.Route3 = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "QUITTIERUNG":
					Ditem.Quittierung = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "GEMEINDENR":
					Ditem.Gemeindenr = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "DRUCKTERMINE":
					Ditem.Drucktermine = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "FEUERBESCHAU":
					Ditem.Feuerbeschau = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "MESSUNG":
					Ditem.Messung = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "VEREINBARUNG":
					Ditem.Vereinbarung = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "DRUCKKEHRTERMINE":
					Ditem.Druckkehrtermine = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "KTMAIL":
					Ditem.Ktmail = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "GWZ1":
					Ditem.Gwz1 = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "GWZ2":
					Ditem.Gwz2 = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "GWZ3":
					Ditem.Gwz3 = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "STRINGFELD":
					Ditem.Stringfeld = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "HK":
					Ditem.Hk = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "AKTIVIERT":
					Ditem.Aktiviert = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "JAHR":
					// Jahr is loaded with GetInt16 without the 1800 to 2200 check, so stored
					// values outside that range come through.
					Ditem.Jahr = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "SAMMELNR":
					Ditem.Sammelnr = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "OBJEKTART":
					Ditem.Objektart = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "PERADRESSE":
					Ditem.Peradresse = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "INTERNEBEZEICHNUNG":
					Ditem.Internebezeichnung = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "KEHRKUNDE":
					Ditem.Kehrkunde = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "VONZEIT":
					Ditem.Vonzeit = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "BISZEIT":
					Ditem.Biszeit = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "FBJAHR":
					Ditem.Fbjahr = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "FBART":
					Ditem.Fbart = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "KENNFARBE":
					Ditem.Kennfarbe = reader.IsDBNull(index) == false ? reader.GetInt32(index) : (int?)null;
					return true;
				case "ARBEITSSTATUS":
					Ditem.Arbeitsstatus = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "TERMINSTATUS":
					Ditem.Terminstatus = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "TERMINFIXIERUNG":
					Ditem.Terminfixierung = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "KONTROLLEKEHRUNG":
					Ditem.Kontrollekehrung = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "SELEKTION":
					Ditem.Selektion = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "LETZTERTERMIN1":
					Ditem.Letztertermin1 = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "LETZTERTERMIN2":
					Ditem.Letztertermin2 = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "LETZTERTERMIN3":
					Ditem.Letztertermin3 = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "LETZTERTERMIN4":
					Ditem.Letztertermin4 = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "LETZTERTERMIN5":
					Ditem.Letztertermin5 = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "LETZTERTERMIN6":
					Ditem.Letztertermin6 = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "LETZTERTERMIN7":
					Ditem.Letztertermin7 = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "LASTCHANGED":
					// Lastchanged is loaded like the other date columns, with no year check on
					// load.
					Ditem.Lastchanged = reader.IsDBNull(index) == false ? reader.GetDateTime(index) : (DateTime?)null;
					return true;
				case "VONMONAT":
					Ditem.Vonmonat = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "ABRMONAT":
					Ditem.Abrmonat = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "ABRMONATMAX":
					Ditem.Abrmonatmax = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "OBJGEBMONAT":
					Ditem.Objgebmonat = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "B01":
					Ditem.B01 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B02":
					Ditem.B02 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B03":
					Ditem.B03 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B04":
					Ditem.B04 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B05":
					Ditem.B05 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B06":
					Ditem.B06 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B07":
					Ditem.B07 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B08":
					Ditem.B08 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B09":
					Ditem.B09 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B10":
					Ditem.B10 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B11":
					Ditem.B11 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B12":
					Ditem.B12 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B13":
					Ditem.B13 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B14":
					Ditem.B14 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "B15":
					Ditem.B15 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "Z01":
					Ditem.Z01 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z02":
					Ditem.Z02 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z03":
					Ditem.Z03 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z04":
					Ditem.Z04 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z05":
					Ditem.Z05 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z06":
					Ditem.Z06 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z07":
					Ditem.Z07 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z08":
					Ditem.Z08 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z09":
					Ditem.Z09 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z10":
					Ditem.Z10 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z11":
					Ditem.Z11 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z12":
					Ditem.Z12 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z13":
					Ditem.Z13 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z14":
					Ditem.Z14 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "Z15":
					Ditem.Z15 = reader.IsDBNull(index) == false ? reader.GetFloat(index) : (float?)null;
					return true;
				case "FREI1":
					Ditem.Frei1 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI2":
					Ditem.Frei2 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI3":
					Ditem.Frei3 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI4":
					Ditem.Frei4 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI5":
					Ditem.Frei5 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI6":
					Ditem.Frei6 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI7":
					Ditem.Frei7 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI8":
					Ditem.Frei8 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI9":
					Ditem.Frei9 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI10":
					Ditem.Frei10 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI11":
					Ditem.Frei11 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI12":
					Ditem.Frei12 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI13":
					Ditem.Frei13 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI14":
					Ditem.Frei14 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "FREI15":
					Ditem.Frei15 = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "SUBDIR":
					Ditem.Subdir = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "SUBDIRCREATED":
					Ditem.Subdircreated = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "KEHRPLANANKUNDE":
					Ditem.Kehrplanankunde = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				case "TERMINANMERKUNG":
					Ditem.Terminanmerkung = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "KEHRPLANTEXT":
					Ditem.Kehrplantext = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "WUNSCHTAG":
					Ditem.Wunschtag = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "MITARBEITERNOTIZ":
					Ditem.Mitarbeiternotiz = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "TOUR1":
					Ditem.Tour1 = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "TOUR2":
					Ditem.Tour2 = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "TOUR3":
					Ditem.Tour3 = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "TOUR4":
					Ditem.Tour4 = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "TOUR5":
					Ditem.Tour5 = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "TOUR6":
					Ditem.Tour6 = reader.IsDBNull(index) == false ? reader.GetInt16(index) : (short?)null;
					return true;
				case "KEHRGANG":
					Ditem.Kehrgang = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "TOURFOLGE":
					Ditem.Tourfolge = reader.IsDBNull(index) == false ? reader.GetString(index) : (string)null;
					return true;
				case "SORT1":
					Ditem.Sort1 = reader.IsDBNull(index) == false ? reader.GetDouble(index) : (double?)null;
					return true;
				case "SORT2":
					Ditem.Sort2 = reader.IsDBNull(index) == false ? reader.GetDouble(index) : (double?)null;
					return true;
				case "SORT3":
					Ditem.Sort3 = reader.IsDBNull(index) == false ? reader.GetDouble(index) : (double?)null;
					return true;
				case "SORT4":
					Ditem.Sort4 = reader.IsDBNull(index) == false ? reader.GetDouble(index) : (double?)null;
					return true;
				case "SORT5":
					Ditem.Sort5 = reader.IsDBNull(index) == false ? reader.GetDouble(index) : (double?)null;
					return true;
				case "SORT6":
					Ditem.Sort6 = reader.IsDBNull(index) == false ? reader.GetDouble(index) : (double?)null;
					return true;
				case "INSKETCHCHIM":
					// Last flag column, using the same "J" rule as the others.
					Ditem.Insketchchim = reader.IsDBNull(index) == false && reader.GetString(index) == "J";
					return true;
				default:
					// Any name not matched above, including Id if the reader delivers it, goes to
					// the base class. Its boolean result reports whether that column was taken.
					return base.LoadProperty(reader, propName, index);
			}
		}


		// ***********  Interne Methoden ***********

		protected override bool InternalCheckValue(object value, string paramName)
		{
			// The whole check runs inside try so that a failed conversion or a failure in the base
			// check gives false instead of an exception.
			try
			{
				// A null value is accepted for every parameter before paramName is examined, so a
				// null paramName causes no failure in that case.
				if (value == null) return true;
				// Upper-casing paramName makes "Jahr", "jahr" and "JAHR" all reach the same case.
				// A null paramName with a non-null value throws here, and the catch turns that
				// into false.
				switch (paramName.ToUpper())
				{
					case "BEARBEITUNG":
						// Date rule: the value is converted with Convert.ToDateTime and must fall
						// in year 1940 or later. For example, 1939-12-31 fails and 1940-01-01
						// passes. A string that can't be parsed as a date throws and ends up as
						// false.
						return Convert.ToDateTime(value).Year >= 1940;
					case "MODUS":
						// Convert.ToInt16 runs before the range test. The text "7" gives 7 and
						// passes, 40000 overflows a short and throws, and the catch returns false.
						int intmodus = Convert.ToInt16(value);
						return (intmodus >= 0) && (intmodus <= 12);
					case "AUFNAHME":
						return Convert.ToDateTime(value).Year >= 1940;
					case "FEUERBESCHAU":
						return Convert.ToDateTime(value).Year >= 1940;
					case "MESSUNG":
						return Convert.ToDateTime(value).Year >= 1940;
					case "JAHR":
						// Jahr bounds: 1800 to 2200 inclusive. A fractional value is rounded by
						// Convert.ToInt16 first, so 2000.4 is checked as 2000.
						int intjahr = Convert.ToInt16(value);
						return (intjahr >= 1800) && (intjahr <= 2200);
					case "LETZTERTERMIN1":
						return Convert.ToDateTime(value).Year >= 1940;
					case "LETZTERTERMIN2":
						return Convert.ToDateTime(value).Year >= 1940;
					case "LETZTERTERMIN3":
						return Convert.ToDateTime(value).Year >= 1940;
					case "LETZTERTERMIN4":
						return Convert.ToDateTime(value).Year >= 1940;
					case "LETZTERTERMIN5":
						return Convert.ToDateTime(value).Year >= 1940;
					case "LETZTERTERMIN6":
						return Convert.ToDateTime(value).Year >= 1940;
					case "LETZTERTERMIN7":
						return Convert.ToDateTime(value).Year >= 1940;
					case "LASTCHANGED":
						return Convert.ToDateTime(value).Year >= 1940;
					case "VONMONAT":
						// Month rule, shared with Abrmonat, Abrmonatmax and Objgebmonat: 0 to 12
						// inclusive. For example, 0 and 12 pass, while -1 and 13 fail.
						int intvonmonat = Convert.ToInt16(value);
						return (intvonmonat >= 0) && (intvonmonat <= 12);
					case "ABRMONAT":
						int intabrmonat = Convert.ToInt16(value);
						return (intabrmonat >= 0) && (intabrmonat <= 12);
					case "ABRMONATMAX":
						int intabrmonatmax = Convert.ToInt16(value);
						return (intabrmonatmax >= 0) && (intabrmonatmax <= 12);
					case "OBJGEBMONAT":
						int intobjgebmonat = Convert.ToInt16(value);
						return (intobjgebmonat >= 0) && (intobjgebmonat <= 12);
					default:
						// Parameters without a rule here go to the base check. Because that call
						// sits inside the try, an exception thrown there also becomes false.
						return base.InternalCheckValue(value, paramName);
				}
			}
			catch (Exception)
			{
				// Every exception is turned into a plain false, so callers can't tell a rejected
				// range from a failed conversion.
				return false;
			}
		}

	}
}
