/*
 * Maps one database row onto a record object whose fields all live in a lazily created DiVwObjekt
 * data item. Each public property reads that item's field directly, and each setter sends the new
 * value through the inherited SetPropValue and stores whatever it returns. LoadProperty fills the
 * item one column at a time from an IDataReader: it picks the field from the key CheckPrefix makes
 * of the column name and hands any name it does not know to the base class. InternalCheckValue
 * keeps the value rules: a 1940 year floor for every date field, and ranges for MODUS and JAHR.
 * The constructor writes defaults for 25 fields straight onto the item.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Keeps no row values of its own. The identifier, property values and loaded columns are all
    /// held in Ditem, so a caller of GetData&lt;DiVwObjekt&gt; gets the same object that these
    /// properties write and LoadProperty fills.
    /// </summary>
    public class EVwObjekt : RecordId  
    {
        #region properties

        /// <summary>
        /// Backing field for Ditem. It stays null until the first access and from then on holds the
        /// single instance that CreateDataItem returned.
        /// </summary>
        private DiVwObjekt ditem;
        public DiVwObjekt Ditem
        {
            // The ??= style assignment creates the item only on first use. If CreateDataItem
            // returned something that is not a DiVwObjekt, the as cast would give null and nothing
            // would be cached. The constructor's first write to Ditem.Nummer would then throw a
            // NullReferenceException.
            get { return ditem ?? (ditem = CreateDataItem() as DiVwObjekt); }
        }
        
        /// <summary>
        /// Supplies the concrete data item. Ditem casts this result to DiVwObjekt, so the type made
        /// here and the cast there must agree.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiVwObjekt();
        }

        /// <summary>
        /// Hands out the data item itself, not a copy, when T is DiVwObjekt or a type it derives
        /// from or implements. For any unrelated T the as cast yields null instead of throwing.
        /// </summary>
        public override  T GetData<T>()
        {
            return Ditem as T;
        }



        /// <summary>
        /// The identifier is read from Ditem.Id, so the id and the row fields sit in one object.
        /// Reading the id also creates the data item if no property has touched it yet.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Writes the id straight into Ditem.Id without going through SetPropValue, unlike the
        /// public property setters below. A null value is stored as it comes.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

     		
		/// <summary>
		/// Seeds 25 fields directly on Ditem, so SetPropValue is never called for these defaults.
		/// Nummer, Objekt, Kunde, Sammelnr and the date Bearbeitung become null, the seven numeric
		/// fields become 0, and all thirteen bool flags become false. Fields not named here, such
		/// as Kehrbuch, Wegzeit and the B, Z, Frei, Tour and Sort groups, keep whatever DiVwObjekt
		/// gives them.
		/// </summary>
		public EVwObjekt()
		{ 
			Ditem.Nummer=null;
			Ditem.Objekt=null;
			// Bewohner and the other nullable numbers set below get 0, not null. A new object
			// therefore reports a value of 0, not an absent value, until something else is
			// assigned or loaded.
			Ditem.Bewohner=0;
			Ditem.Kunde=null;
			Ditem.Preisklasse=0;
			Ditem.Bearbeitung=null;
			Ditem.Aliquot=false;
			Ditem.Firma=0;
			// Modus starts at 0, which is the lower bound of the 0 to 12 range that
			// InternalCheckValue accepts under MODUS.
			Ditem.Modus=0;
			Ditem.Abrechnen=false;
			Ditem.Kehrkarte=false;
			Ditem.Jahresabschluss=false;
			Ditem.Quittierung=false;
			Ditem.Drucktermine=false;
			Ditem.Druckkehrtermine=false;
			Ditem.Aktiviert=false;
			// Jahr starts at 0, which is outside the 1800 to 2200 range InternalCheckValue applies
			// under JAHR. This line writes Ditem directly, so that check plays no part in the
			// default.
			Ditem.Jahr=0;
			Ditem.Sammelnr=null;
			Ditem.Kehrkunde=false;
			Ditem.Peradresse=false;
			Ditem.Ktmail=false;
			Ditem.Fbintervall=0;
			Ditem.Oj_id=0;
			Ditem.Kehrplanankunde=false;
			Ditem.Insketchchim=false;
		}
		/// <summary>
		/// Every property below follows one pattern. The getter returns the Ditem field. The setter
		/// passes four things to SetPropValue: the property name from nameof, the current Ditem
		/// value, the new value and true. It then assigns the call's return value back to the
		/// field. LoadProperty matches upper-case column labels that are separate from these names,
		/// so renaming a property also needs its case label checked.
		/// </summary>
		public   string Nummer
		{
			get { return Ditem.Nummer; }
			set { Ditem.Nummer = SetPropValue(nameof(Nummer), Ditem.Nummer, value, true); }
		}
		public   string Objekt
		{
			get { return Ditem.Objekt; }
			set { Ditem.Objekt = SetPropValue(nameof(Objekt), Ditem.Objekt, value, true); }
		}
		/// <summary>
		/// Loaded with GetInt32 when the column is not DB null, and set to null when it is. A
		/// loaded object can therefore hold null here even though the constructor's default is 0.
		/// </summary>
		public   int? Bewohner
		{
			get { return Ditem.Bewohner; }
			set { Ditem.Bewohner = SetPropValue(nameof(Bewohner), Ditem.Bewohner, value, true); }
		}
		public   string Kunde
		{
			get { return Ditem.Kunde; }
			set { Ditem.Kunde = SetPropValue(nameof(Kunde), Ditem.Kunde, value, true); }
		}
		/// <summary>
		/// Short fields such as this one are read with GetInt16, so the column must come back from
		/// the provider as a 16-bit integer.
		/// </summary>
		public   short? Preisklasse
		{
			get { return Ditem.Preisklasse; }
			set { Ditem.Preisklasse = SetPropValue(nameof(Preisklasse), Ditem.Preisklasse, value, true); }
		}
		/// <summary>
		/// InternalCheckValue rejects any non-null value whose year is before 1940 for this name;
		/// null always passes.
		/// </summary>
		public   DateTime? Bearbeitung
		{
			get { return Ditem.Bearbeitung; }
			set { Ditem.Bearbeitung = SetPropValue(nameof(Bearbeitung), Ditem.Bearbeitung, value, true); }
		}
		/// <summary>
		/// Flags like this one are stored as text. LoadProperty sets true only for the exact string
		/// "J" and false for anything else, including DB null. After loading, a null column and a
		/// non-J value can't be told apart.
		/// </summary>
		public   bool Aliquot
		{
			get { return Ditem.Aliquot; }
			set { Ditem.Aliquot = SetPropValue(nameof(Aliquot), Ditem.Aliquot, value, true); }
		}
		public   short? Firma
		{
			get { return Ditem.Firma; }
			set { Ditem.Firma = SetPropValue(nameof(Firma), Ditem.Firma, value, true); }
		}
		/// <summary>
		/// InternalCheckValue accepts only 0 through 12 for MODUS. A value that cannot be converted
		/// to Int16 fails that check as well.
		/// </summary>
		public   short? Modus
		{
			get { return Ditem.Modus; }
			set { Ditem.Modus = SetPropValue(nameof(Modus), Ditem.Modus, value, true); }
		}
		public   string Kehrbuch
		{
			get { return Ditem.Kehrbuch; }
			set { Ditem.Kehrbuch = SetPropValue(nameof(Kehrbuch), Ditem.Kehrbuch, value, true); }
		}
		/// <summary>
		/// Single-precision value, loaded with GetFloat. A DB null loads as null.
		/// </summary>
		public   float? Wegzeit
		{
			get { return Ditem.Wegzeit; }
			set { Ditem.Wegzeit = SetPropValue(nameof(Wegzeit), Ditem.Wegzeit, value, true); }
		}
		/// <summary>
		/// Double-precision value, loaded with GetDouble. Sort1 to Sort6 are handled the same way.
		/// </summary>
		public   double? Pauschalbetrag
		{
			get { return Ditem.Pauschalbetrag; }
			set { Ditem.Pauschalbetrag = SetPropValue(nameof(Pauschalbetrag), Ditem.Pauschalbetrag, value, true); }
		}
		public   bool Abrechnen
		{
			get { return Ditem.Abrechnen; }
			set { Ditem.Abrechnen = SetPropValue(nameof(Abrechnen), Ditem.Abrechnen, value, true); }
		}
		public   string Suchcode
		{
			get { return Ditem.Suchcode; }
			set { Ditem.Suchcode = SetPropValue(nameof(Suchcode), Ditem.Suchcode, value, true); }
		}
		public   string Freitext
		{
			get { return Ditem.Freitext; }
			set { Ditem.Freitext = SetPropValue(nameof(Freitext), Ditem.Freitext, value, true); }
		}
		public   int? Baujahr
		{
			get { return Ditem.Baujahr; }
			set { Ditem.Baujahr = SetPropValue(nameof(Baujahr), Ditem.Baujahr, value, true); }
		}
		public   short? Geohoehe
		{
			get { return Ditem.Geohoehe; }
			set { Ditem.Geohoehe = SetPropValue(nameof(Geohoehe), Ditem.Geohoehe, value, true); }
		}
		public   string Objekttyp
		{
			get { return Ditem.Objekttyp; }
			set { Ditem.Objekttyp = SetPropValue(nameof(Objekttyp), Ditem.Objekttyp, value, true); }
		}
		public   int? Besitzer
		{
			get { return Ditem.Besitzer; }
			set { Ditem.Besitzer = SetPropValue(nameof(Besitzer), Ditem.Besitzer, value, true); }
		}
		public   float? Objgeb
		{
			get { return Ditem.Objgeb; }
			set { Ditem.Objgeb = SetPropValue(nameof(Objgeb), Ditem.Objgeb, value, true); }
		}
		public   bool Kehrkarte
		{
			get { return Ditem.Kehrkarte; }
			set { Ditem.Kehrkarte = SetPropValue(nameof(Kehrkarte), Ditem.Kehrkarte, value, true); }
		}
		/// <summary>
		/// A property named Text that maps to the TEXT column like any other string field. Nothing
		/// in this file treats it specially.
		/// </summary>
		public   string Text
		{
			get { return Ditem.Text; }
			set { Ditem.Text = SetPropValue(nameof(Text), Ditem.Text, value, true); }
		}
		public   DateTime? Aufnahme
		{
			get { return Ditem.Aufnahme; }
			set { Ditem.Aufnahme = SetPropValue(nameof(Aufnahme), Ditem.Aufnahme, value, true); }
		}
		/// <summary>
		/// A flag with the same "J"-only loading rule as Aliquot, and false after construction.
		/// </summary>
		public   bool Jahresabschluss
		{
			get { return Ditem.Jahresabschluss; }
			set { Ditem.Jahresabschluss = SetPropValue(nameof(Jahresabschluss), Ditem.Jahresabschluss, value, true); }
		}
		public   bool Quittierung
		{
			get { return Ditem.Quittierung; }
			set { Ditem.Quittierung = SetPropValue(nameof(Quittierung), Ditem.Quittierung, value, true); }
		}
		public   int? Gemeindenr
		{
			get { return Ditem.Gemeindenr; }
			set { Ditem.Gemeindenr = SetPropValue(nameof(Gemeindenr), Ditem.Gemeindenr, value, true); }
		}
		public   bool Drucktermine
		{
			get { return Ditem.Drucktermine; }
			set { Ditem.Drucktermine = SetPropValue(nameof(Drucktermine), Ditem.Drucktermine, value, true); }
		}
		/// <summary>
		/// Feuerbeschau, Messung and every other DateTime? property in this class share the same
		/// 1940 year floor in InternalCheckValue.
		/// </summary>
		public   DateTime? Feuerbeschau
		{
			get { return Ditem.Feuerbeschau; }
			set { Ditem.Feuerbeschau = SetPropValue(nameof(Feuerbeschau), Ditem.Feuerbeschau, value, true); }
		}
		public   DateTime? Messung
		{
			get { return Ditem.Messung; }
			set { Ditem.Messung = SetPropValue(nameof(Messung), Ditem.Messung, value, true); }
		}
		public   string Vereinbarung
		{
			get { return Ditem.Vereinbarung; }
			set { Ditem.Vereinbarung = SetPropValue(nameof(Vereinbarung), Ditem.Vereinbarung, value, true); }
		}
		public   bool Druckkehrtermine
		{
			get { return Ditem.Druckkehrtermine; }
			set { Ditem.Druckkehrtermine = SetPropValue(nameof(Druckkehrtermine), Ditem.Druckkehrtermine, value, true); }
		}
		public   short? Hk
		{
			get { return Ditem.Hk; }
			set { Ditem.Hk = SetPropValue(nameof(Hk), Ditem.Hk, value, true); }
		}
		public   bool Aktiviert
		{
			get { return Ditem.Aktiviert; }
			set { Ditem.Aktiviert = SetPropValue(nameof(Aktiviert), Ditem.Aktiviert, value, true); }
		}
		/// <summary>
		/// InternalCheckValue accepts 1800 through 2200 inclusive under JAHR. For example, 2024
		/// passes and 1799 fails.
		/// </summary>
		public   short? Jahr
		{
			get { return Ditem.Jahr; }
			set { Ditem.Jahr = SetPropValue(nameof(Jahr), Ditem.Jahr, value, true); }
		}
		public   string Sammelnr
		{
			get { return Ditem.Sammelnr; }
			set { Ditem.Sammelnr = SetPropValue(nameof(Sammelnr), Ditem.Sammelnr, value, true); }
		}
		public   bool Kehrkunde
		{
			get { return Ditem.Kehrkunde; }
			set { Ditem.Kehrkunde = SetPropValue(nameof(Kehrkunde), Ditem.Kehrkunde, value, true); }
		}
		/// <summary>
		/// Vonzeit and Biszeit are separate short fields, each loaded with GetInt16. No check here
		/// ties one to the other.
		/// </summary>
		public   short? Vonzeit
		{
			get { return Ditem.Vonzeit; }
			set { Ditem.Vonzeit = SetPropValue(nameof(Vonzeit), Ditem.Vonzeit, value, true); }
		}
		public   short? Biszeit
		{
			get { return Ditem.Biszeit; }
			set { Ditem.Biszeit = SetPropValue(nameof(Biszeit), Ditem.Biszeit, value, true); }
		}
		public   string Outlookid
		{
			get { return Ditem.Outlookid; }
			set { Ditem.Outlookid = SetPropValue(nameof(Outlookid), Ditem.Outlookid, value, true); }
		}
		public   string Objektart
		{
			get { return Ditem.Objektart; }
			set { Ditem.Objektart = SetPropValue(nameof(Objektart), Ditem.Objektart, value, true); }
		}
		public   bool Peradresse
		{
			get { return Ditem.Peradresse; }
			set { Ditem.Peradresse = SetPropValue(nameof(Peradresse), Ditem.Peradresse, value, true); }
		}
		public   string Internebezeichnung
		{
			get { return Ditem.Internebezeichnung; }
			set { Ditem.Internebezeichnung = SetPropValue(nameof(Internebezeichnung), Ditem.Internebezeichnung, value, true); }
		}
		public   bool Ktmail
		{
			get { return Ditem.Ktmail; }
			set { Ditem.Ktmail = SetPropValue(nameof(Ktmail), Ditem.Ktmail, value, true); }
		}
		/// <summary>
		/// Loaded with GetInt32 like the other int? fields. This class sets it only through the
		/// setter or LoadProperty.
		/// </summary>
		public   int? Lastchangeid
		{
			get { return Ditem.Lastchangeid; }
			set { Ditem.Lastchangeid = SetPropValue(nameof(Lastchangeid), Ditem.Lastchangeid, value, true); }
		}
		public   string Stringfeld
		{
			get { return Ditem.Stringfeld; }
			set { Ditem.Stringfeld = SetPropValue(nameof(Stringfeld), Ditem.Stringfeld, value, true); }
		}
		public   DateTime? Letztekehrung
		{
			get { return Ditem.Letztekehrung; }
			set { Ditem.Letztekehrung = SetPropValue(nameof(Letztekehrung), Ditem.Letztekehrung, value, true); }
		}
		public   int? Statusid
		{
			get { return Ditem.Statusid; }
			set { Ditem.Statusid = SetPropValue(nameof(Statusid), Ditem.Statusid, value, true); }
		}
		/// <summary>
		/// Route, Route2 and Route3 are three independent int? fields loaded from the ROUTE, ROUTE2
		/// and ROUTE3 columns. None is derived from another.
		/// </summary>
		public   int? Route
		{
			get { return Ditem.Route; }
			set { Ditem.Route = SetPropValue(nameof(Route), Ditem.Route, value, true); }
		}
		public   int? Route2
		{
			get { return Ditem.Route2; }
			set { Ditem.Route2 = SetPropValue(nameof(Route2), Ditem.Route2, value, true); }
		}
		public   int? Route3
		{
			get { return Ditem.Route3; }
			set { Ditem.Route3 = SetPropValue(nameof(Route3), Ditem.Route3, value, true); }
		}
		public   string Mitarbeiter
		{
			get { return Ditem.Mitarbeiter; }
			set { Ditem.Mitarbeiter = SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value, true); }
		}
		public   string Mitarbeiter2
		{
			get { return Ditem.Mitarbeiter2; }
			set { Ditem.Mitarbeiter2 = SetPropValue(nameof(Mitarbeiter2), Ditem.Mitarbeiter2, value, true); }
		}
		public   string Mitarbeiter3
		{
			get { return Ditem.Mitarbeiter3; }
			set { Ditem.Mitarbeiter3 = SetPropValue(nameof(Mitarbeiter3), Ditem.Mitarbeiter3, value, true); }
		}
		public   int? Kennfarbe
		{
			get { return Ditem.Kennfarbe; }
			set { Ditem.Kennfarbe = SetPropValue(nameof(Kennfarbe), Ditem.Kennfarbe, value, true); }
		}
		/// <summary>
		/// Fbjahr gets no year range in InternalCheckValue, unlike Jahr, so any value is handed to
		/// the base check.
		/// </summary>
		public   short? Fbjahr
		{
			get { return Ditem.Fbjahr; }
			set { Ditem.Fbjahr = SetPropValue(nameof(Fbjahr), Ditem.Fbjahr, value, true); }
		}
		public   string Fbart
		{
			get { return Ditem.Fbart; }
			set { Ditem.Fbart = SetPropValue(nameof(Fbart), Ditem.Fbart, value, true); }
		}
		/// <summary>
		/// Fbintervall is one of the seven numeric fields the constructor sets to 0.
		/// </summary>
		public   short? Fbintervall
		{
			get { return Ditem.Fbintervall; }
			set { Ditem.Fbintervall = SetPropValue(nameof(Fbintervall), Ditem.Fbintervall, value, true); }
		}
		public   int? Gwz1
		{
			get { return Ditem.Gwz1; }
			set { Ditem.Gwz1 = SetPropValue(nameof(Gwz1), Ditem.Gwz1, value, true); }
		}
		public   int? Gwz2
		{
			get { return Ditem.Gwz2; }
			set { Ditem.Gwz2 = SetPropValue(nameof(Gwz2), Ditem.Gwz2, value, true); }
		}
		public   int? Gwz3
		{
			get { return Ditem.Gwz3; }
			set { Ditem.Gwz3 = SetPropValue(nameof(Gwz3), Ditem.Gwz3, value, true); }
		}
		public   string Kehrbuchtext
		{
			get { return Ditem.Kehrbuchtext; }
			set { Ditem.Kehrbuchtext = SetPropValue(nameof(Kehrbuchtext), Ditem.Kehrbuchtext, value, true); }
		}
		public   string Arbeitsstatus
		{
			get { return Ditem.Arbeitsstatus; }
			set { Ditem.Arbeitsstatus = SetPropValue(nameof(Arbeitsstatus), Ditem.Arbeitsstatus, value, true); }
		}
		public   string Terminstatus
		{
			get { return Ditem.Terminstatus; }
			set { Ditem.Terminstatus = SetPropValue(nameof(Terminstatus), Ditem.Terminstatus, value, true); }
		}
		public   short? Terminfixierung
		{
			get { return Ditem.Terminfixierung; }
			set { Ditem.Terminfixierung = SetPropValue(nameof(Terminfixierung), Ditem.Terminfixierung, value, true); }
		}
		public   short? Kontrollekehrung
		{
			get { return Ditem.Kontrollekehrung; }
			set { Ditem.Kontrollekehrung = SetPropValue(nameof(Kontrollekehrung), Ditem.Kontrollekehrung, value, true); }
		}
		public   string Selektion
		{
			get { return Ditem.Selektion; }
			set { Ditem.Selektion = SetPropValue(nameof(Selektion), Ditem.Selektion, value, true); }
		}
		/// <summary>
		/// Each of the seven Letztertermin fields has its own case in LoadProperty and in
		/// InternalCheckValue. Adding another such field means adding entries in both switches as
		/// well as a property here.
		/// </summary>
		public   DateTime? Letztertermin1
		{
			get { return Ditem.Letztertermin1; }
			set { Ditem.Letztertermin1 = SetPropValue(nameof(Letztertermin1), Ditem.Letztertermin1, value, true); }
		}
		public   DateTime? Letztertermin2
		{
			get { return Ditem.Letztertermin2; }
			set { Ditem.Letztertermin2 = SetPropValue(nameof(Letztertermin2), Ditem.Letztertermin2, value, true); }
		}
		public   DateTime? Letztertermin3
		{
			get { return Ditem.Letztertermin3; }
			set { Ditem.Letztertermin3 = SetPropValue(nameof(Letztertermin3), Ditem.Letztertermin3, value, true); }
		}
		public   DateTime? Letztertermin4
		{
			get { return Ditem.Letztertermin4; }
			set { Ditem.Letztertermin4 = SetPropValue(nameof(Letztertermin4), Ditem.Letztertermin4, value, true); }
		}
		public   DateTime? Letztertermin5
		{
			get { return Ditem.Letztertermin5; }
			set { Ditem.Letztertermin5 = SetPropValue(nameof(Letztertermin5), Ditem.Letztertermin5, value, true); }
		}
		public   DateTime? Letztertermin6
		{
			get { return Ditem.Letztertermin6; }
			set { Ditem.Letztertermin6 = SetPropValue(nameof(Letztertermin6), Ditem.Letztertermin6, value, true); }
		}
		public   DateTime? Letztertermin7
		{
			get { return Ditem.Letztertermin7; }
			set { Ditem.Letztertermin7 = SetPropValue(nameof(Letztertermin7), Ditem.Letztertermin7, value, true); }
		}
		/// <summary>
		/// The column label in LoadProperty is OJ_ID with the underscore, matching this property's
		/// name.
		/// </summary>
		public   int? Oj_id
		{
			get { return Ditem.Oj_id; }
			set { Ditem.Oj_id = SetPropValue(nameof(Oj_id), Ditem.Oj_id, value, true); }
		}
		/// <summary>
		/// B01 to B15 are fifteen plain string fields loaded from the columns of the same names.
		/// InternalCheckValue has no rule for them, so their checks fall through to the base class.
		/// </summary>
		public   string B01
		{
			get { return Ditem.B01; }
			set { Ditem.B01 = SetPropValue(nameof(B01), Ditem.B01, value, true); }
		}
		public   string B02
		{
			get { return Ditem.B02; }
			set { Ditem.B02 = SetPropValue(nameof(B02), Ditem.B02, value, true); }
		}
		public   string B03
		{
			get { return Ditem.B03; }
			set { Ditem.B03 = SetPropValue(nameof(B03), Ditem.B03, value, true); }
		}
		public   string B04
		{
			get { return Ditem.B04; }
			set { Ditem.B04 = SetPropValue(nameof(B04), Ditem.B04, value, true); }
		}
		public   string B05
		{
			get { return Ditem.B05; }
			set { Ditem.B05 = SetPropValue(nameof(B05), Ditem.B05, value, true); }
		}
		public   string B06
		{
			get { return Ditem.B06; }
			set { Ditem.B06 = SetPropValue(nameof(B06), Ditem.B06, value, true); }
		}
		public   string B07
		{
			get { return Ditem.B07; }
			set { Ditem.B07 = SetPropValue(nameof(B07), Ditem.B07, value, true); }
		}
		public   string B08
		{
			get { return Ditem.B08; }
			set { Ditem.B08 = SetPropValue(nameof(B08), Ditem.B08, value, true); }
		}
		public   string B09
		{
			get { return Ditem.B09; }
			set { Ditem.B09 = SetPropValue(nameof(B09), Ditem.B09, value, true); }
		}
		public   string B10
		{
			get { return Ditem.B10; }
			set { Ditem.B10 = SetPropValue(nameof(B10), Ditem.B10, value, true); }
		}
		public   string B11
		{
			get { return Ditem.B11; }
			set { Ditem.B11 = SetPropValue(nameof(B11), Ditem.B11, value, true); }
		}
		public   string B12
		{
			get { return Ditem.B12; }
			set { Ditem.B12 = SetPropValue(nameof(B12), Ditem.B12, value, true); }
		}
		public   string B13
		{
			get { return Ditem.B13; }
			set { Ditem.B13 = SetPropValue(nameof(B13), Ditem.B13, value, true); }
		}
		public   string B14
		{
			get { return Ditem.B14; }
			set { Ditem.B14 = SetPropValue(nameof(B14), Ditem.B14, value, true); }
		}
		public   string B15
		{
			get { return Ditem.B15; }
			set { Ditem.B15 = SetPropValue(nameof(B15), Ditem.B15, value, true); }
		}
		/// <summary>
		/// Z01 to Z15 are fifteen float? fields loaded with GetFloat. A DB null gives null, and
		/// their checks fall through to the base class.
		/// </summary>
		public   float? Z01
		{
			get { return Ditem.Z01; }
			set { Ditem.Z01 = SetPropValue(nameof(Z01), Ditem.Z01, value, true); }
		}
		public   float? Z02
		{
			get { return Ditem.Z02; }
			set { Ditem.Z02 = SetPropValue(nameof(Z02), Ditem.Z02, value, true); }
		}
		public   float? Z03
		{
			get { return Ditem.Z03; }
			set { Ditem.Z03 = SetPropValue(nameof(Z03), Ditem.Z03, value, true); }
		}
		public   float? Z04
		{
			get { return Ditem.Z04; }
			set { Ditem.Z04 = SetPropValue(nameof(Z04), Ditem.Z04, value, true); }
		}
		public   float? Z05
		{
			get { return Ditem.Z05; }
			set { Ditem.Z05 = SetPropValue(nameof(Z05), Ditem.Z05, value, true); }
		}
		public   float? Z06
		{
			get { return Ditem.Z06; }
			set { Ditem.Z06 = SetPropValue(nameof(Z06), Ditem.Z06, value, true); }
		}
		public   float? Z07
		{
			get { return Ditem.Z07; }
			set { Ditem.Z07 = SetPropValue(nameof(Z07), Ditem.Z07, value, true); }
		}
		public   float? Z08
		{
			get { return Ditem.Z08; }
			set { Ditem.Z08 = SetPropValue(nameof(Z08), Ditem.Z08, value, true); }
		}
		public   float? Z09
		{
			get { return Ditem.Z09; }
			set { Ditem.Z09 = SetPropValue(nameof(Z09), Ditem.Z09, value, true); }
		}
		public   float? Z10
		{
			get { return Ditem.Z10; }
			set { Ditem.Z10 = SetPropValue(nameof(Z10), Ditem.Z10, value, true); }
		}
		public   float? Z11
		{
			get { return Ditem.Z11; }
			set { Ditem.Z11 = SetPropValue(nameof(Z11), Ditem.Z11, value, true); }
		}
		public   float? Z12
		{
			get { return Ditem.Z12; }
			set { Ditem.Z12 = SetPropValue(nameof(Z12), Ditem.Z12, value, true); }
		}
		public   float? Z13
		{
			get { return Ditem.Z13; }
			set { Ditem.Z13 = SetPropValue(nameof(Z13), Ditem.Z13, value, true); }
		}
		public   float? Z14
		{
			get { return Ditem.Z14; }
			set { Ditem.Z14 = SetPropValue(nameof(Z14), Ditem.Z14, value, true); }
		}
		public   float? Z15
		{
			get { return Ditem.Z15; }
			set { Ditem.Z15 = SetPropValue(nameof(Z15), Ditem.Z15, value, true); }
		}
		/// <summary>
		/// Frei1 to Frei15 are fifteen string fields with no rule of their own; they load and
		/// validate like B01 to B15.
		/// </summary>
		public   string Frei1
		{
			get { return Ditem.Frei1; }
			set { Ditem.Frei1 = SetPropValue(nameof(Frei1), Ditem.Frei1, value, true); }
		}
		public   string Frei2
		{
			get { return Ditem.Frei2; }
			set { Ditem.Frei2 = SetPropValue(nameof(Frei2), Ditem.Frei2, value, true); }
		}
		public   string Frei3
		{
			get { return Ditem.Frei3; }
			set { Ditem.Frei3 = SetPropValue(nameof(Frei3), Ditem.Frei3, value, true); }
		}
		public   string Frei4
		{
			get { return Ditem.Frei4; }
			set { Ditem.Frei4 = SetPropValue(nameof(Frei4), Ditem.Frei4, value, true); }
		}
		public   string Frei5
		{
			get { return Ditem.Frei5; }
			set { Ditem.Frei5 = SetPropValue(nameof(Frei5), Ditem.Frei5, value, true); }
		}
		public   string Frei6
		{
			get { return Ditem.Frei6; }
			set { Ditem.Frei6 = SetPropValue(nameof(Frei6), Ditem.Frei6, value, true); }
		}
		public   string Frei7
		{
			get { return Ditem.Frei7; }
			set { Ditem.Frei7 = SetPropValue(nameof(Frei7), Ditem.Frei7, value, true); }
		}
		public   string Frei8
		{
			get { return Ditem.Frei8; }
			set { Ditem.Frei8 = SetPropValue(nameof(Frei8), Ditem.Frei8, value, true); }
		}
		public   string Frei9
		{
			get { return Ditem.Frei9; }
			set { Ditem.Frei9 = SetPropValue(nameof(Frei9), Ditem.Frei9, value, true); }
		}
		public   string Frei10
		{
			get { return Ditem.Frei10; }
			set { Ditem.Frei10 = SetPropValue(nameof(Frei10), Ditem.Frei10, value, true); }
		}
		public   string Frei11
		{
			get { return Ditem.Frei11; }
			set { Ditem.Frei11 = SetPropValue(nameof(Frei11), Ditem.Frei11, value, true); }
		}
		public   string Frei12
		{
			get { return Ditem.Frei12; }
			set { Ditem.Frei12 = SetPropValue(nameof(Frei12), Ditem.Frei12, value, true); }
		}
		public   string Frei13
		{
			get { return Ditem.Frei13; }
			set { Ditem.Frei13 = SetPropValue(nameof(Frei13), Ditem.Frei13, value, true); }
		}
		public   string Frei14
		{
			get { return Ditem.Frei14; }
			set { Ditem.Frei14 = SetPropValue(nameof(Frei14), Ditem.Frei14, value, true); }
		}
		public   string Frei15
		{
			get { return Ditem.Frei15; }
			set { Ditem.Frei15 = SetPropValue(nameof(Frei15), Ditem.Frei15, value, true); }
		}
		public   string Subdir
		{
			get { return Ditem.Subdir; }
			set { Ditem.Subdir = SetPropValue(nameof(Subdir), Ditem.Subdir, value, true); }
		}
		/// <summary>
		/// Subdircreated is a string, not a flag, and is loaded with GetString. No "J" comparison
		/// applies to it.
		/// </summary>
		public   string Subdircreated
		{
			get { return Ditem.Subdircreated; }
			set { Ditem.Subdircreated = SetPropValue(nameof(Subdircreated), Ditem.Subdircreated, value, true); }
		}
		public   bool Kehrplanankunde
		{
			get { return Ditem.Kehrplanankunde; }
			set { Ditem.Kehrplanankunde = SetPropValue(nameof(Kehrplanankunde), Ditem.Kehrplanankunde, value, true); }
		}
		public   string Terminanmerkung
		{
			get { return Ditem.Terminanmerkung; }
			set { Ditem.Terminanmerkung = SetPropValue(nameof(Terminanmerkung), Ditem.Terminanmerkung, value, true); }
		}
		public   string Kehrplantext
		{
			get { return Ditem.Kehrplantext; }
			set { Ditem.Kehrplantext = SetPropValue(nameof(Kehrplantext), Ditem.Kehrplantext, value, true); }
		}
		/// <summary>
		/// A short loaded with GetInt16, with no range check in this class.
		/// </summary>
		public   short? Wunschtag
		{
			get { return Ditem.Wunschtag; }
			set { Ditem.Wunschtag = SetPropValue(nameof(Wunschtag), Ditem.Wunschtag, value, true); }
		}
		public   string Mitarbeiternotiz
		{
			get { return Ditem.Mitarbeiternotiz; }
			set { Ditem.Mitarbeiternotiz = SetPropValue(nameof(Mitarbeiternotiz), Ditem.Mitarbeiternotiz, value, true); }
		}
		/// <summary>
		/// Tour1 to Tour6 are six short fields loaded with GetInt16. A DB null becomes null, and
		/// they fall through to the base check.
		/// </summary>
		public   short? Tour1
		{
			get { return Ditem.Tour1; }
			set { Ditem.Tour1 = SetPropValue(nameof(Tour1), Ditem.Tour1, value, true); }
		}
		public   short? Tour2
		{
			get { return Ditem.Tour2; }
			set { Ditem.Tour2 = SetPropValue(nameof(Tour2), Ditem.Tour2, value, true); }
		}
		public   short? Tour3
		{
			get { return Ditem.Tour3; }
			set { Ditem.Tour3 = SetPropValue(nameof(Tour3), Ditem.Tour3, value, true); }
		}
		public   short? Tour4
		{
			get { return Ditem.Tour4; }
			set { Ditem.Tour4 = SetPropValue(nameof(Tour4), Ditem.Tour4, value, true); }
		}
		public   short? Tour5
		{
			get { return Ditem.Tour5; }
			set { Ditem.Tour5 = SetPropValue(nameof(Tour5), Ditem.Tour5, value, true); }
		}
		public   short? Tour6
		{
			get { return Ditem.Tour6; }
			set { Ditem.Tour6 = SetPropValue(nameof(Tour6), Ditem.Tour6, value, true); }
		}
		public   string Kehrgang
		{
			get { return Ditem.Kehrgang; }
			set { Ditem.Kehrgang = SetPropValue(nameof(Kehrgang), Ditem.Kehrgang, value, true); }
		}
		public   string Tourfolge
		{
			get { return Ditem.Tourfolge; }
			set { Ditem.Tourfolge = SetPropValue(nameof(Tourfolge), Ditem.Tourfolge, value, true); }
		}
		/// <summary>
		/// Sort1 to Sort6 are six double? fields loaded with GetDouble.
		/// </summary>
		public   double? Sort1
		{
			get { return Ditem.Sort1; }
			set { Ditem.Sort1 = SetPropValue(nameof(Sort1), Ditem.Sort1, value, true); }
		}
		public   double? Sort2
		{
			get { return Ditem.Sort2; }
			set { Ditem.Sort2 = SetPropValue(nameof(Sort2), Ditem.Sort2, value, true); }
		}
		public   double? Sort3
		{
			get { return Ditem.Sort3; }
			set { Ditem.Sort3 = SetPropValue(nameof(Sort3), Ditem.Sort3, value, true); }
		}
		public   double? Sort4
		{
			get { return Ditem.Sort4; }
			set { Ditem.Sort4 = SetPropValue(nameof(Sort4), Ditem.Sort4, value, true); }
		}
		public   double? Sort5
		{
			get { return Ditem.Sort5; }
			set { Ditem.Sort5 = SetPropValue(nameof(Sort5), Ditem.Sort5, value, true); }
		}
		public   double? Sort6
		{
			get { return Ditem.Sort6; }
			set { Ditem.Sort6 = SetPropValue(nameof(Sort6), Ditem.Sort6, value, true); }
		}
		/// <summary>
		/// The last of the thirteen flags. It follows the same "J" loading rule and starts as
		/// false.
		/// </summary>
		public   bool Insketchchim
		{
			get { return Ditem.Insketchchim; }
			set { Ditem.Insketchchim = SetPropValue(nameof(Insketchchim), Ditem.Insketchchim, value, true); }
		}

        #endregion properties

        //---------------------------------
        //            LoadProperty
        //---------------------------------

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Receives a column name and its ordinal in the reader. CheckPrefix turns the name
            // into the key compared against the upper-case labels below. A matching case writes
            // straight to Ditem, bypassing SetPropValue, and returns true. Any name without a
            // case, for example one for the identifier, goes to base.LoadProperty, which decides
            // the result. Nothing here catches exceptions, so a failing typed getter propagates to
            // the caller.
            switch (CheckPrefix(propName))
            {
                case "NUMMER":
					// String columns: IsDBNull is tested first and gives null. Otherwise the value
					// is read with GetString. The test must come first because typed getters don't
					// return null for a DB null.
					Ditem.Nummer = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "OBJEKT":
					Ditem.Objekt = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "BEWOHNER":
					// Int32 columns: a DB null gives null and anything else is read with GetInt32.
					// The value is read with no conversion step, so the column must already be a
					// 32-bit integer.
					Ditem.Bewohner = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "KUNDE":
					Ditem.Kunde = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "PREISKLASSE":
					// Int16 columns: the same null test, then GetInt16. The value is read with no
					// conversion step, so the column must already be a 16-bit integer.
					Ditem.Preisklasse = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "BEARBEITUNG":
					// Date columns: a DB null gives null, otherwise GetDateTime. The 1940 floor
					// from InternalCheckValue is not applied while loading.
					Ditem.Bearbeitung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "ALIQUOT":
					// Flag columns hold text, and only the exact, case-sensitive "J" loads as
					// true. For example, "j", "N", an empty string, "J " with a trailing space, or
					// a DB null all load as false. GetString is used, so the column must be a text
					// type.
					Ditem.Aliquot = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "FIRMA":
					Ditem.Firma = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "MODUS":
					Ditem.Modus = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "KEHRBUCH":
					Ditem.Kehrbuch = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "WEGZEIT":
					// Float columns are read with GetFloat after the null test.
					Ditem.Wegzeit = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "PAUSCHALBETRAG":
					// Double columns are read with GetDouble after the null test.
					Ditem.Pauschalbetrag = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
					return true;
				case "ABRECHNEN":
					Ditem.Abrechnen = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "SUCHCODE":
					Ditem.Suchcode = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREITEXT":
					Ditem.Freitext = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "BAUJAHR":
					Ditem.Baujahr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "GEOHOEHE":
					Ditem.Geohoehe = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "OBJEKTTYP":
					Ditem.Objekttyp = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "BESITZER":
					Ditem.Besitzer = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "OBJGEB":
					Ditem.Objgeb = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
					return true;
				case "KEHRKARTE":
					Ditem.Kehrkarte = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "TEXT":
					Ditem.Text = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "AUFNAHME":
					Ditem.Aufnahme = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "JAHRESABSCHLUSS":
					Ditem.Jahresabschluss = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "QUITTIERUNG":
					Ditem.Quittierung = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "GEMEINDENR":
					Ditem.Gemeindenr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "DRUCKTERMINE":
					Ditem.Drucktermine = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "FEUERBESCHAU":
					Ditem.Feuerbeschau = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "MESSUNG":
					Ditem.Messung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "VEREINBARUNG":
					Ditem.Vereinbarung = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "DRUCKKEHRTERMINE":
					Ditem.Druckkehrtermine = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "HK":
					Ditem.Hk = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "AKTIVIERT":
					Ditem.Aktiviert = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "JAHR":
					Ditem.Jahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "SAMMELNR":
					Ditem.Sammelnr = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "KEHRKUNDE":
					Ditem.Kehrkunde = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "VONZEIT":
					Ditem.Vonzeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "BISZEIT":
					Ditem.Biszeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "OUTLOOKID":
					Ditem.Outlookid = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "OBJEKTART":
					Ditem.Objektart = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "PERADRESSE":
					Ditem.Peradresse = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "INTERNEBEZEICHNUNG":
					Ditem.Internebezeichnung = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "KTMAIL":
					Ditem.Ktmail = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "LASTCHANGEID":
					Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "STRINGFELD":
					Ditem.Stringfeld = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "LETZTEKEHRUNG":
					Ditem.Letztekehrung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "STATUSID":
					Ditem.Statusid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "ROUTE":
					Ditem.Route = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "ROUTE2":
					Ditem.Route2 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "ROUTE3":
					Ditem.Route3 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "MITARBEITER":
					Ditem.Mitarbeiter = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "MITARBEITER2":
					Ditem.Mitarbeiter2 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "MITARBEITER3":
					Ditem.Mitarbeiter3 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "KENNFARBE":
					Ditem.Kennfarbe = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "FBJAHR":
					Ditem.Fbjahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "FBART":
					Ditem.Fbart = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FBINTERVALL":
					Ditem.Fbintervall = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "GWZ1":
					Ditem.Gwz1 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "GWZ2":
					Ditem.Gwz2 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "GWZ3":
					Ditem.Gwz3 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "KEHRBUCHTEXT":
					Ditem.Kehrbuchtext = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "ARBEITSSTATUS":
					Ditem.Arbeitsstatus = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "TERMINSTATUS":
					Ditem.Terminstatus = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "TERMINFIXIERUNG":
					Ditem.Terminfixierung = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "KONTROLLEKEHRUNG":
					Ditem.Kontrollekehrung = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "SELEKTION":
					Ditem.Selektion = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "LETZTERTERMIN1":
					Ditem.Letztertermin1 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "LETZTERTERMIN2":
					Ditem.Letztertermin2 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "LETZTERTERMIN3":
					Ditem.Letztertermin3 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "LETZTERTERMIN4":
					Ditem.Letztertermin4 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "LETZTERTERMIN5":
					Ditem.Letztertermin5 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "LETZTERTERMIN6":
					Ditem.Letztertermin6 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "LETZTERTERMIN7":
					Ditem.Letztertermin7 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				// The key from CheckPrefix must be exactly OJ_ID, underscore included, to reach
				// this case.
				case "OJ_ID":
					Ditem.Oj_id = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				// The B, Z and FREI cases below repeat the string and float patterns once per
				// numbered column. Each label matches one whole column name only.
				case "B01":
					Ditem.B01 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B02":
					Ditem.B02 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B03":
					Ditem.B03 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B04":
					Ditem.B04 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B05":
					Ditem.B05 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B06":
					Ditem.B06 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B07":
					Ditem.B07 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B08":
					Ditem.B08 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B09":
					Ditem.B09 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B10":
					Ditem.B10 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B11":
					Ditem.B11 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B12":
					Ditem.B12 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B13":
					Ditem.B13 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B14":
					Ditem.B14 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "B15":
					Ditem.B15 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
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
				case "FREI1":
					Ditem.Frei1 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI2":
					Ditem.Frei2 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI3":
					Ditem.Frei3 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI4":
					Ditem.Frei4 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI5":
					Ditem.Frei5 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI6":
					Ditem.Frei6 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI7":
					Ditem.Frei7 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI8":
					Ditem.Frei8 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI9":
					Ditem.Frei9 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI10":
					Ditem.Frei10 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI11":
					Ditem.Frei11 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI12":
					Ditem.Frei12 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI13":
					Ditem.Frei13 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI14":
					Ditem.Frei14 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "FREI15":
					Ditem.Frei15 = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "SUBDIR":
					Ditem.Subdir = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				// SUBDIRCREATED is read as text with GetString, not compared to "J".
				case "SUBDIRCREATED":
					Ditem.Subdircreated = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "KEHRPLANANKUNDE":
					Ditem.Kehrplanankunde = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "TERMINANMERKUNG":
					Ditem.Terminanmerkung = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "KEHRPLANTEXT":
					Ditem.Kehrplantext = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "WUNSCHTAG":
					Ditem.Wunschtag = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "MITARBEITERNOTIZ":
					Ditem.Mitarbeiternotiz = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "TOUR1":
					Ditem.Tour1 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "TOUR2":
					Ditem.Tour2 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "TOUR3":
					Ditem.Tour3 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "TOUR4":
					Ditem.Tour4 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "TOUR5":
					Ditem.Tour5 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "TOUR6":
					Ditem.Tour6 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "KEHRGANG":
					Ditem.Kehrgang = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "TOURFOLGE":
					Ditem.Tourfolge = reader.IsDBNull(index) ? (string)null : reader.GetString(index);
					return true;
				case "SORT1":
					Ditem.Sort1 = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
					return true;
				case "SORT2":
					Ditem.Sort2 = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
					return true;
				case "SORT3":
					Ditem.Sort3 = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
					return true;
				case "SORT4":
					Ditem.Sort4 = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
					return true;
				case "SORT5":
					Ditem.Sort5 = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
					return true;
				case "SORT6":
					Ditem.Sort6 = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
					return true;
				// The last flag case. It uses the same "J" comparison as the other twelve flag
				// columns.
				case "INSKETCHCHIM":
					Ditem.Insketchchim = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
                // Unmatched names are left to the base class. Its return value tells the caller
                // whether the column was consumed.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }


        //---------------------------------
        //           InternalCheckValue
        //---------------------------------
        protected override bool InternalCheckValue(object value, String paramName)
        {
            // Decides whether a value is acceptable for the named field. Every conversion and
            // comparison runs inside this try. An exception, such as a string that won't parse as
            // a date or a number beyond the Int16 range, therefore turns into false instead of
            // escaping.
            try
            {
                // Null is accepted for every field before the name is examined. The rules below
                // apply only to real values, and a null value passes even when paramName is null.
                if (value == null) return true;
                // Upper-casing makes the match case-insensitive, so "Jahr", "jahr" and "JAHR"
                // reach the same case. A null paramName with a non-null value throws here, and the
                // catch returns false.
                switch (paramName.ToUpper())
                {
					case "BEARBEITUNG":
						// Convert.ToDateTime takes a DateTime as is or parses a string using the
						// current culture. Only the year is compared, so 1940-01-01 passes and
						// 1939-12-31 fails, whatever the time of day.
						var br = Convert.ToDateTime(value);
						if (br.Year >= 1940) return true;
						else return false;
					case "MODUS":
						// Convert.ToInt16 accepts numbers and numeric strings. For example, "5"
						// passes, 12 passes, and both 13 and -1 fail. A value of 70000 throws an
						// OverflowException that the catch turns into false.
						var mo = Convert.ToInt16(value);
						if (mo>= 0 && mo <= 12) return true;
						else return false;
					case "AUFNAHME":
						// The same 1940 year floor as BEARBEITUNG, applied to AUFNAHME.
						var ah = Convert.ToDateTime(value);
						if (ah.Year >= 1940) return true;
						else return false;
					case "FEUERBESCHAU":
						var fe = Convert.ToDateTime(value);
						if (fe.Year >= 1940) return true;
						else return false;
					case "MESSUNG":
						var me = Convert.ToDateTime(value);
						if (me.Year >= 1940) return true;
						else return false;
					case "JAHR":
						// Range 1800 through 2200 inclusive. For example, 2200 passes and 2201
						// fails, and a non-numeric string fails through the catch.
						var ja = Convert.ToInt16(value);
						if (ja>= 1800 && ja <= 2200) return true;
						else return false;
					case "LETZTEKEHRUNG":
						// LETZTEKEHRUNG uses the same 1940 floor as the other date fields.
						var le = Convert.ToDateTime(value);
						if (le.Year >= 1940) return true;
						else return false;
					case "LETZTERTERMIN1":
						// The seven LETZTERTERMIN cases each repeat the 1940 check with their own
						// local variable. Each needs its own label because the switch compares
						// whole names.
						var b1 = Convert.ToDateTime(value);
						if (b1.Year >= 1940) return true;
						else return false;
					case "LETZTERTERMIN2":
						var b2 = Convert.ToDateTime(value);
						if (b2.Year >= 1940) return true;
						else return false;
					case "LETZTERTERMIN3":
						var b3 = Convert.ToDateTime(value);
						if (b3.Year >= 1940) return true;
						else return false;
					case "LETZTERTERMIN4":
						var b4 = Convert.ToDateTime(value);
						if (b4.Year >= 1940) return true;
						else return false;
					case "LETZTERTERMIN5":
						var b5 = Convert.ToDateTime(value);
						if (b5.Year >= 1940) return true;
						else return false;
					case "LETZTERTERMIN6":
						var b6 = Convert.ToDateTime(value);
						if (b6.Year >= 1940) return true;
						else return false;
					case "LETZTERTERMIN7":
						var b7 = Convert.ToDateTime(value);
						if (b7.Year >= 1940) return true;
						else return false;
                    // Names without a rule here, meaning every string, flag, float and double
                    // field and most integer fields, are judged by base.InternalCheckValue. An
                    // exception thrown there is also caught below and yields false.
                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                // Any failure inside the try is reported as an invalid value rather than passed
                // on, so callers see only true or false from this method.
                return false;
            }
        }
    }
}
