/*
 * Wraps one DiJahresobjekte data item as a RecordId entity, and each data property reads from that
 * item and writes to it through SetPropValue, keyed by the property's own name. The item is
 * created lazily on the first access to Ditem, so the constructor, the Id overrides and the
 * properties all work on the same instance. LoadProperty fills the item from one IDataReader row,
 * one column per call. It writes the item's fields directly instead of going through SetPropValue,
 * and it passes any name it does not know to the base class. InternalCheckValue holds the range
 * rules for the date, month, year and Modus values and hands every other name to the base check.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Entity-Datei EJahresobjekte<br/>
    /// </summary>
    /// <remarks>
    /// Pfad:Objekte/Jahres/Jahresobjekte
    /// </remarks>
    public partial class EJahresobjekte : RecordId
    {
        //global
        private DiJahresobjekte ditem;

        // Wichtig: 1.Schreibe als 1. das Entity, 2.Schreib DataItem, 3. Initilize
        public DiJahresobjekte Ditem
        {
            // The item is created on demand, so no setup order is needed: the first read from any
            // member, including this class's own constructor, builds it, and every later read
            // returns that same object.
            get
            {
                // CreateDataItem is virtual, so the instance comes from the override below. If an
                // override ever returned some other DiBase type, the 'as' cast would give null and
                // the next access would try to create it again.
                if (ditem == null)
                    ditem = CreateDataItem() as DiJahresobjekte;
                // Callers get the live item, not a copy. Writing its members directly skips
                // SetPropValue, which is what the constructor and LoadProperty do on purpose.
                return ditem;
            }
        }

        /// <summary>
        /// Factory that only the Ditem getter uses. Each call builds a new DiJahresobjekte, so
        /// calling it anywhere else would neither replace nor change the cached item.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiJahresobjekte();
        }

        /// <summary>
        /// Hands the underlying item to generic callers. The 'as' gives null instead of throwing
        /// when the item is not a T. Because of that 'as', T must be a reference type.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        /// <summary>
        /// The record id exists only inside the data item, so an id read through RecordId and one
        /// read from Ditem.Id are the same value.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// The id is written straight into the item without SetPropValue, unlike the data
        /// properties below, so changing it passes through none of this class's per-property
        /// handling.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        /// <summary>
        /// Gives the data item its starting values before anything is loaded. Item members that are
        /// not assigned here keep whatever a newly created DiJahresobjekte gives them.
        /// </summary>
        public EJahresobjekte()
        {
           //@@Initialize
            Ditem.Nummer = null;
            // These assignments go to the item directly, so SetPropValue is not called for the
            // starting values. A later comparison against them therefore starts from these
            // defaults, not from null.
            Ditem.Objekt = null;
            Ditem.Kunde = null;
            // Oj_id, Aid and Bewohner are nullable but start at 0 rather than null. A NULL column
            // in LoadProperty later makes them null, so code that reads them must handle both 0
            // and null.
            Ditem.Oj_id = 0;
            Ditem.Aid = 0;
            Ditem.Bewohner = 0;
            // Preisklasse, Firma and Modus also start at 0. For Modus, 0 is the lowest value
            // InternalCheckValue accepts, so the default already passes that check.
            Ditem.Preisklasse = 0;
            Ditem.Bearbeitung = null;
            // Every bool property of the entity is set to false in this constructor. Since these
            // are plain bool, false is the only unset state, and LoadProperty also turns a NULL
            // column into false.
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
            // Jahr starts at 0, which is below the 1800 to 2200 range InternalCheckValue accepts
            // for JAHR. The default therefore does not itself pass that check until a real year is
            // set.
            Ditem.Jahr = 0;
            Ditem.Sammelnr = null;
            Ditem.Peradresse = false;
            Ditem.Kehrkunde = false;
            // Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat all start at 0, the lower end of the
            // 0 to 12 range InternalCheckValue allows for them.
            Ditem.Vonmonat = 0;
            Ditem.Abrmonat = 0;
            Ditem.Abrmonatmax = 0;
            Ditem.Objgebmonat = 0;
            Ditem.Name1 = null;
            // Adresseid and Ortid start at 0, while address texts such as Strasse, Plz, Ort and
            // Staat start at null, so an empty address has numeric zeros beside null strings.
            Ditem.Adresseid = 0;
            Ditem.Strasse = null;
            Ditem.Ortid = 0;
            Ditem.Plz = null;
            Ditem.Ort = null;
            Ditem.Staat = null;
            Ditem.Fbintervall = 0;
            // Kehrplanankunde and Insketchchim close the list of flags. Fbintervall above is the
            // only Fb value given a start here; Fbjahr and Fbart keep the item's own default.
            Ditem.Kehrplanankunde = false;
            Ditem.Insketchchim = false;
        }

		//@@Properties
		public string Nummer
		{ get { return Ditem.Nummer; } 
			// Each setter stores whatever SetPropValue returns for the name, the current value and
			// the new value. The case labels in LoadProperty and InternalCheckValue are these
			// names in upper case, so renaming a property needs matching label changes there.
			set { Ditem.Nummer = this.SetPropValue(nameof(Nummer), Ditem.Nummer, value); }
		}

		/// <summary>
		/// Objekt, like every string property of this entity, gets null from a NULL column in
		/// LoadProperty and is read with GetString otherwise, so the column must come back as text.
		/// </summary>
		public string Objekt
		{ get { return Ditem.Objekt; } 
			set { Ditem.Objekt = this.SetPropValue(nameof(Objekt), Ditem.Objekt, value); }
		}

		public string Kunde
		{ get { return Ditem.Kunde; } 
			set { Ditem.Kunde = this.SetPropValue(nameof(Kunde), Ditem.Kunde, value); }
		}

		/// <summary>
		/// Oj_id is loaded with GetInt32, so its column must reach the reader as a 32-bit integer.
		/// A NULL column stores null here, not the 0 set by the constructor.
		/// </summary>
		public int? Oj_id
		{ get { return Ditem.Oj_id; } 
			set { Ditem.Oj_id = this.SetPropValue(nameof(Oj_id), Ditem.Oj_id, value); }
		}

		public int? Aid
		{ get { return Ditem.Aid; } 
			set { Ditem.Aid = this.SetPropValue(nameof(Aid), Ditem.Aid, value); }
		}

		public int? Bewohner
		{ get { return Ditem.Bewohner; } 
			set { Ditem.Bewohner = this.SetPropValue(nameof(Bewohner), Ditem.Bewohner, value); }
		}

		/// <summary>
		/// Preisklasse is one of the short properties loaded with GetInt16. It has no range rule in
		/// this class, so its check goes to the base.
		/// </summary>
		public short? Preisklasse
		{ get { return Ditem.Preisklasse; } 
			set { Ditem.Preisklasse = this.SetPropValue(nameof(Preisklasse), Ditem.Preisklasse, value); }
		}

		/// <summary>
		/// Bearbeitung is one of the dates InternalCheckValue rejects before the year 1940. For
		/// example, a value in 1939 fails and the first day of 1940 passes. The rule applies to the
		/// check only; LoadProperty stores any year it reads.
		/// </summary>
		public DateTime? Bearbeitung
		{ get { return Ditem.Bearbeitung; } 
			set { Ditem.Bearbeitung = this.SetPropValue(nameof(Bearbeitung), Ditem.Bearbeitung, value); }
		}

		/// <summary>
		/// Aliquot is a bool here but is loaded from a text column. Only the exact string J gives
		/// true, and any other text or NULL gives false.
		/// </summary>
		public bool Aliquot
		{ get { return Ditem.Aliquot; } 
			set { Ditem.Aliquot = this.SetPropValue(nameof(Aliquot), Ditem.Aliquot, value); }
		}

		/// <summary>
		/// Firma is a nullable short with no range rule in this class. Like Preisklasse, it starts
		/// at 0 and becomes null only through a NULL column or an explicit null.
		/// </summary>
		public short? Firma
		{ get { return Ditem.Firma; } 
			set { Ditem.Firma = this.SetPropValue(nameof(Firma), Ditem.Firma, value); }
		}

		/// <summary>
		/// Modus passes InternalCheckValue only from 0 to 12 inclusive, after Convert.ToInt16. For
		/// example, 12 passes and 13 fails.
		/// </summary>
		public short? Modus
		{ get { return Ditem.Modus; } 
			set { Ditem.Modus = this.SetPropValue(nameof(Modus), Ditem.Modus, value); }
		}

		/// <summary>
		/// Kehrbuch and the three Mitarbeiter values that follow are plain text, get no start value
		/// in the constructor, and have no rule in this class.
		/// </summary>
		public string Kehrbuch
		{ get { return Ditem.Kehrbuch; } 
			set { Ditem.Kehrbuch = this.SetPropValue(nameof(Kehrbuch), Ditem.Kehrbuch, value); }
		}

		public string Mitarbeiter
		{ get { return Ditem.Mitarbeiter; } 
			set { Ditem.Mitarbeiter = this.SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value); }
		}

		public string Mitarbeiter2
		{ get { return Ditem.Mitarbeiter2; } 
			set { Ditem.Mitarbeiter2 = this.SetPropValue(nameof(Mitarbeiter2), Ditem.Mitarbeiter2, value); }
		}

		public string Mitarbeiter3
		{ get { return Ditem.Mitarbeiter3; } 
			set { Ditem.Mitarbeiter3 = this.SetPropValue(nameof(Mitarbeiter3), Ditem.Mitarbeiter3, value); }
		}

		/// <summary>
		/// Wegzeit is a float loaded with GetFloat, while Pauschalbetrag next to it is a double
		/// loaded with GetDouble. Each column has to match its own getter.
		/// </summary>
		public float? Wegzeit
		{ get { return Ditem.Wegzeit; } 
			set { Ditem.Wegzeit = this.SetPropValue(nameof(Wegzeit), Ditem.Wegzeit, value); }
		}

		public double? Pauschalbetrag
		{ get { return Ditem.Pauschalbetrag; } 
			set { Ditem.Pauschalbetrag = this.SetPropValue(nameof(Pauschalbetrag), Ditem.Pauschalbetrag, value); }
		}

		/// <summary>
		/// Abrechnen follows the same J-only text mapping as Aliquot when loaded, and it starts at
		/// false.
		/// </summary>
		public bool Abrechnen
		{ get { return Ditem.Abrechnen; } 
			set { Ditem.Abrechnen = this.SetPropValue(nameof(Abrechnen), Ditem.Abrechnen, value); }
		}

		public string Suchcode
		{ get { return Ditem.Suchcode; } 
			set { Ditem.Suchcode = this.SetPropValue(nameof(Suchcode), Ditem.Suchcode, value); }
		}

		public string Freitext
		{ get { return Ditem.Freitext; } 
			set { Ditem.Freitext = this.SetPropValue(nameof(Freitext), Ditem.Freitext, value); }
		}

		public string Jahrestext
		{ get { return Ditem.Jahrestext; } 
			set { Ditem.Jahrestext = this.SetPropValue(nameof(Jahrestext), Ditem.Jahrestext, value); }
		}

		/// <summary>
		/// Baujahr has no year range in this class, unlike Jahr. InternalCheckValue passes BAUJAHR
		/// to the base check.
		/// </summary>
		public int? Baujahr
		{ get { return Ditem.Baujahr; } 
			set { Ditem.Baujahr = this.SetPropValue(nameof(Baujahr), Ditem.Baujahr, value); }
		}

		/// <summary>
		/// Geohoehe is a short, so values outside the 16-bit range cannot be stored. LoadProperty
		/// reads it with GetInt16.
		/// </summary>
		public short? Geohoehe
		{ get { return Ditem.Geohoehe; } 
			set { Ditem.Geohoehe = this.SetPropValue(nameof(Geohoehe), Ditem.Geohoehe, value); }
		}

		public string Objekttyp
		{ get { return Ditem.Objekttyp; } 
			set { Ditem.Objekttyp = this.SetPropValue(nameof(Objekttyp), Ditem.Objekttyp, value); }
		}

		public int? Besitzer
		{ get { return Ditem.Besitzer; } 
			set { Ditem.Besitzer = this.SetPropValue(nameof(Besitzer), Ditem.Besitzer, value); }
		}

		/// <summary>
		/// Objgeb is a float, while Objgebmonat further down is a short month limited to 0 to 12.
		/// The two are checked independently.
		/// </summary>
		public float? Objgeb
		{ get { return Ditem.Objgeb; } 
			set { Ditem.Objgeb = this.SetPropValue(nameof(Objgeb), Ditem.Objgeb, value); }
		}

		public bool Kehrkarte
		{ get { return Ditem.Kehrkarte; } 
			set { Ditem.Kehrkarte = this.SetPropValue(nameof(Kehrkarte), Ditem.Kehrkarte, value); }
		}

		public string Text
		{ get { return Ditem.Text; } 
			set { Ditem.Text = this.SetPropValue(nameof(Text), Ditem.Text, value); }
		}

		/// <summary>
		/// Aufnahme has the same 1940 lower bound as Bearbeitung. No upper bound is checked, so any
		/// later date passes.
		/// </summary>
		public DateTime? Aufnahme
		{ get { return Ditem.Aufnahme; } 
			set { Ditem.Aufnahme = this.SetPropValue(nameof(Aufnahme), Ditem.Aufnahme, value); }
		}

		public bool Jahresabschluss
		{ get { return Ditem.Jahresabschluss; } 
			set { Ditem.Jahresabschluss = this.SetPropValue(nameof(Jahresabschluss), Ditem.Jahresabschluss, value); }
		}

		/// <summary>
		/// Route, Route2 and Route3 are independent nullable ints. Nothing here ties one to another
		/// or checks a range.
		/// </summary>
		public int? Route
		{ get { return Ditem.Route; } 
			set { Ditem.Route = this.SetPropValue(nameof(Route), Ditem.Route, value); }
		}

		public int? Route2
		{ get { return Ditem.Route2; } 
			set { Ditem.Route2 = this.SetPropValue(nameof(Route2), Ditem.Route2, value); }
		}

		public int? Route3
		{ get { return Ditem.Route3; } 
			set { Ditem.Route3 = this.SetPropValue(nameof(Route3), Ditem.Route3, value); }
		}

		public bool Quittierung
		{ get { return Ditem.Quittierung; } 
			set { Ditem.Quittierung = this.SetPropValue(nameof(Quittierung), Ditem.Quittierung, value); }
		}

		/// <summary>
		/// Gemeindenr and the later Ortgemeindenr are separate int columns. Neither is derived from
		/// the other in this class.
		/// </summary>
		public int? Gemeindenr
		{ get { return Ditem.Gemeindenr; } 
			set { Ditem.Gemeindenr = this.SetPropValue(nameof(Gemeindenr), Ditem.Gemeindenr, value); }
		}

		public bool Drucktermine
		{ get { return Ditem.Drucktermine; } 
			set { Ditem.Drucktermine = this.SetPropValue(nameof(Drucktermine), Ditem.Drucktermine, value); }
		}

		/// <summary>
		/// Feuerbeschau and Messung both fall under the 1940 lower bound in InternalCheckValue,
		/// checked by year only.
		/// </summary>
		public DateTime? Feuerbeschau
		{ get { return Ditem.Feuerbeschau; } 
			set { Ditem.Feuerbeschau = this.SetPropValue(nameof(Feuerbeschau), Ditem.Feuerbeschau, value); }
		}

		public DateTime? Messung
		{ get { return Ditem.Messung; } 
			set { Ditem.Messung = this.SetPropValue(nameof(Messung), Ditem.Messung, value); }
		}

		public string Vereinbarung
		{ get { return Ditem.Vereinbarung; } 
			set { Ditem.Vereinbarung = this.SetPropValue(nameof(Vereinbarung), Ditem.Vereinbarung, value); }
		}

		public bool Druckkehrtermine
		{ get { return Ditem.Druckkehrtermine; } 
			set { Ditem.Druckkehrtermine = this.SetPropValue(nameof(Druckkehrtermine), Ditem.Druckkehrtermine, value); }
		}

		/// <summary>
		/// Ktmail, like the other flags, maps to the J text convention only when loaded. What
		/// SetPropValue does with a bool is decided outside this class.
		/// </summary>
		public bool Ktmail
		{ get { return Ditem.Ktmail; } 
			set { Ditem.Ktmail = this.SetPropValue(nameof(Ktmail), Ditem.Ktmail, value); }
		}

		public short? Hk
		{ get { return Ditem.Hk; } 
			set { Ditem.Hk = this.SetPropValue(nameof(Hk), Ditem.Hk, value); }
		}

		/// <summary>
		/// Aktiviert starts at false and becomes true from a loaded row only when the column holds
		/// exactly J.
		/// </summary>
		public bool Aktiviert
		{ get { return Ditem.Aktiviert; } 
			set { Ditem.Aktiviert = this.SetPropValue(nameof(Aktiviert), Ditem.Aktiviert, value); }
		}

		/// <summary>
		/// Jahr passes InternalCheckValue only from 1800 to 2200 inclusive. A number above 32767
		/// cannot become a short, so the conversion throws and the check returns false.
		/// </summary>
		public short? Jahr
		{ get { return Ditem.Jahr; } 
			set { Ditem.Jahr = this.SetPropValue(nameof(Jahr), Ditem.Jahr, value); }
		}

		public string Sammelnr
		{ get { return Ditem.Sammelnr; } 
			set { Ditem.Sammelnr = this.SetPropValue(nameof(Sammelnr), Ditem.Sammelnr, value); }
		}

		public string Objektart
		{ get { return Ditem.Objektart; } 
			set { Ditem.Objektart = this.SetPropValue(nameof(Objektart), Ditem.Objektart, value); }
		}

		public string Internebezeichnung
		{ get { return Ditem.Internebezeichnung; } 
			set { Ditem.Internebezeichnung = this.SetPropValue(nameof(Internebezeichnung), Ditem.Internebezeichnung, value); }
		}

		public bool Peradresse
		{ get { return Ditem.Peradresse; } 
			set { Ditem.Peradresse = this.SetPropValue(nameof(Peradresse), Ditem.Peradresse, value); }
		}

		public bool Kehrkunde
		{ get { return Ditem.Kehrkunde; } 
			set { Ditem.Kehrkunde = this.SetPropValue(nameof(Kehrkunde), Ditem.Kehrkunde, value); }
		}

		/// <summary>
		/// Vonzeit and Biszeit are shorts with no range or order rule here, unlike the month
		/// fields. Their checks go to the base.
		/// </summary>
		public short? Vonzeit
		{ get { return Ditem.Vonzeit; } 
			set { Ditem.Vonzeit = this.SetPropValue(nameof(Vonzeit), Ditem.Vonzeit, value); }
		}

		public short? Biszeit
		{ get { return Ditem.Biszeit; } 
			set { Ditem.Biszeit = this.SetPropValue(nameof(Biszeit), Ditem.Biszeit, value); }
		}

		/// <summary>
		/// Gwz1 to Gwz3 are independent nullable ints loaded with GetInt32, with no rule in this
		/// class.
		/// </summary>
		public int? Gwz1
		{ get { return Ditem.Gwz1; } 
			set { Ditem.Gwz1 = this.SetPropValue(nameof(Gwz1), Ditem.Gwz1, value); }
		}

		public int? Gwz2
		{ get { return Ditem.Gwz2; } 
			set { Ditem.Gwz2 = this.SetPropValue(nameof(Gwz2), Ditem.Gwz2, value); }
		}

		public int? Gwz3
		{ get { return Ditem.Gwz3; } 
			set { Ditem.Gwz3 = this.SetPropValue(nameof(Gwz3), Ditem.Gwz3, value); }
		}

		public string Stringfeld
		{ get { return Ditem.Stringfeld; } 
			set { Ditem.Stringfeld = this.SetPropValue(nameof(Stringfeld), Ditem.Stringfeld, value); }
		}

		public string Kehrbuchtext
		{ get { return Ditem.Kehrbuchtext; } 
			set { Ditem.Kehrbuchtext = this.SetPropValue(nameof(Kehrbuchtext), Ditem.Kehrbuchtext, value); }
		}

		/// <summary>
		/// Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat share the 0 to 12 rule. 0 is accepted
		/// along with 1 to 12.
		/// </summary>
		public short? Vonmonat
		{ get { return Ditem.Vonmonat; } 
			set { Ditem.Vonmonat = this.SetPropValue(nameof(Vonmonat), Ditem.Vonmonat, value); }
		}

		public short? Abrmonat
		{ get { return Ditem.Abrmonat; } 
			set { Ditem.Abrmonat = this.SetPropValue(nameof(Abrmonat), Ditem.Abrmonat, value); }
		}

		/// <summary>
		/// Abrmonatmax is checked on its own. Nothing in this class makes sure Abrmonat is not
		/// greater than it.
		/// </summary>
		public short? Abrmonatmax
		{ get { return Ditem.Abrmonatmax; } 
			set { Ditem.Abrmonatmax = this.SetPropValue(nameof(Abrmonatmax), Ditem.Abrmonatmax, value); }
		}

		/// <summary>
		/// Objgebmonat has the same 0 to 12 range as the other month fields. LoadProperty reads it
		/// without applying that range.
		/// </summary>
		public short? Objgebmonat
		{ get { return Ditem.Objgebmonat; } 
			set { Ditem.Objgebmonat = this.SetPropValue(nameof(Objgebmonat), Ditem.Objgebmonat, value); }
		}

		public string Titelname
		{ get { return Ditem.Titelname; } 
			set { Ditem.Titelname = this.SetPropValue(nameof(Titelname), Ditem.Titelname, value); }
		}

		public string Name1
		{ get { return Ditem.Name1; } 
			set { Ditem.Name1 = this.SetPropValue(nameof(Name1), Ditem.Name1, value); }
		}

		public string Name2
		{ get { return Ditem.Name2; } 
			set { Ditem.Name2 = this.SetPropValue(nameof(Name2), Ditem.Name2, value); }
		}

		public string Name3
		{ get { return Ditem.Name3; } 
			set { Ditem.Name3 = this.SetPropValue(nameof(Name3), Ditem.Name3, value); }
		}

		public string Vorname
		{ get { return Ditem.Vorname; } 
			set { Ditem.Vorname = this.SetPropValue(nameof(Vorname), Ditem.Vorname, value); }
		}

		public string Titel
		{ get { return Ditem.Titel; } 
			set { Ditem.Titel = this.SetPropValue(nameof(Titel), Ditem.Titel, value); }
		}

		public string Anrede
		{ get { return Ditem.Anrede; } 
			set { Ditem.Anrede = this.SetPropValue(nameof(Anrede), Ditem.Anrede, value); }
		}

		/// <summary>
		/// Adresseid starts at 0 in the constructor, and a NULL column in a loaded row turns it
		/// into null.
		/// </summary>
		public int? Adresseid
		{ get { return Ditem.Adresseid; } 
			set { Ditem.Adresseid = this.SetPropValue(nameof(Adresseid), Ditem.Adresseid, value); }
		}

		public string Vorwahl
		{ get { return Ditem.Vorwahl; } 
			set { Ditem.Vorwahl = this.SetPropValue(nameof(Vorwahl), Ditem.Vorwahl, value); }
		}

		public string Tel1
		{ get { return Ditem.Tel1; } 
			set { Ditem.Tel1 = this.SetPropValue(nameof(Tel1), Ditem.Tel1, value); }
		}

		public string Tel2
		{ get { return Ditem.Tel2; } 
			set { Ditem.Tel2 = this.SetPropValue(nameof(Tel2), Ditem.Tel2, value); }
		}

		public string Tel3
		{ get { return Ditem.Tel3; } 
			set { Ditem.Tel3 = this.SetPropValue(nameof(Tel3), Ditem.Tel3, value); }
		}

		public string Www
		{ get { return Ditem.Www; } 
			set { Ditem.Www = this.SetPropValue(nameof(Www), Ditem.Www, value); }
		}

		public short? Smsindex
		{ get { return Ditem.Smsindex; } 
			set { Ditem.Smsindex = this.SetPropValue(nameof(Smsindex), Ditem.Smsindex, value); }
		}

		public string Email
		{ get { return Ditem.Email; } 
			set { Ditem.Email = this.SetPropValue(nameof(Email), Ditem.Email, value); }
		}

		public string Email2
		{ get { return Ditem.Email2; } 
			set { Ditem.Email2 = this.SetPropValue(nameof(Email2), Ditem.Email2, value); }
		}

		public short? Emailpermission
		{ get { return Ditem.Emailpermission; } 
			set { Ditem.Emailpermission = this.SetPropValue(nameof(Emailpermission), Ditem.Emailpermission, value); }
		}

		/// <summary>
		/// Blz is numeric and loaded with GetInt32, while Ktonr and Iban are text. Mixing up their
		/// column types would break the load.
		/// </summary>
		public int? Blz
		{ get { return Ditem.Blz; } 
			set { Ditem.Blz = this.SetPropValue(nameof(Blz), Ditem.Blz, value); }
		}

		public string Ktonr
		{ get { return Ditem.Ktonr; } 
			set { Ditem.Ktonr = this.SetPropValue(nameof(Ktonr), Ditem.Ktonr, value); }
		}

		public string Iban
		{ get { return Ditem.Iban; } 
			set { Ditem.Iban = this.SetPropValue(nameof(Iban), Ditem.Iban, value); }
		}

		public string Fax
		{ get { return Ditem.Fax; } 
			set { Ditem.Fax = this.SetPropValue(nameof(Fax), Ditem.Fax, value); }
		}

		public string Strasse
		{ get { return Ditem.Strasse; } 
			set { Ditem.Strasse = this.SetPropValue(nameof(Strasse), Ditem.Strasse, value); }
		}

		/// <summary>
		/// Hnr is a short number and Hnrtxt a separate text. Neither is built from the other in
		/// this class.
		/// </summary>
		public short? Hnr
		{ get { return Ditem.Hnr; } 
			set { Ditem.Hnr = this.SetPropValue(nameof(Hnr), Ditem.Hnr, value); }
		}

		public string Hnrtxt
		{ get { return Ditem.Hnrtxt; } 
			set { Ditem.Hnrtxt = this.SetPropValue(nameof(Hnrtxt), Ditem.Hnrtxt, value); }
		}

		public string Adresse
		{ get { return Ditem.Adresse; } 
			set { Ditem.Adresse = this.SetPropValue(nameof(Adresse), Ditem.Adresse, value); }
		}

		/// <summary>
		/// Gebiet and the location values Ortid, Plz, Ort and Staat are independent fields. Nothing
		/// in this class keeps them consistent with each other.
		/// </summary>
		public string Gebiet
		{ get { return Ditem.Gebiet; } 
			set { Ditem.Gebiet = this.SetPropValue(nameof(Gebiet), Ditem.Gebiet, value); }
		}

		public int? Ortid
		{ get { return Ditem.Ortid; } 
			set { Ditem.Ortid = this.SetPropValue(nameof(Ortid), Ditem.Ortid, value); }
		}

		public string Plz
		{ get { return Ditem.Plz; } 
			set { Ditem.Plz = this.SetPropValue(nameof(Plz), Ditem.Plz, value); }
		}

		public string Ort
		{ get { return Ditem.Ort; } 
			set { Ditem.Ort = this.SetPropValue(nameof(Ort), Ditem.Ort, value); }
		}

		public string Staat
		{ get { return Ditem.Staat; } 
			set { Ditem.Staat = this.SetPropValue(nameof(Staat), Ditem.Staat, value); }
		}

		public int? Ortgemeindenr
		{ get { return Ditem.Ortgemeindenr; } 
			set { Ditem.Ortgemeindenr = this.SetPropValue(nameof(Ortgemeindenr), Ditem.Ortgemeindenr, value); }
		}

		public string Bezirk
		{ get { return Ditem.Bezirk; } 
			set { Ditem.Bezirk = this.SetPropValue(nameof(Bezirk), Ditem.Bezirk, value); }
		}

		/// <summary>
		/// Fbjahr is a short year with no range check, unlike Jahr, so its check goes to the base.
		/// </summary>
		public short? Fbjahr
		{ get { return Ditem.Fbjahr; } 
			set { Ditem.Fbjahr = this.SetPropValue(nameof(Fbjahr), Ditem.Fbjahr, value); }
		}

		public string Fbart
		{ get { return Ditem.Fbart; } 
			set { Ditem.Fbart = this.SetPropValue(nameof(Fbart), Ditem.Fbart, value); }
		}

		/// <summary>
		/// Fbintervall starts at 0 in the constructor and has no range rule here.
		/// </summary>
		public short? Fbintervall
		{ get { return Ditem.Fbintervall; } 
			set { Ditem.Fbintervall = this.SetPropValue(nameof(Fbintervall), Ditem.Fbintervall, value); }
		}

		public int? Kennfarbe
		{ get { return Ditem.Kennfarbe; } 
			set { Ditem.Kennfarbe = this.SetPropValue(nameof(Kennfarbe), Ditem.Kennfarbe, value); }
		}

		/// <summary>
		/// Letztekehrung is checked against the 1940 lower bound, like the other dates listed in
		/// InternalCheckValue.
		/// </summary>
		public DateTime? Letztekehrung
		{ get { return Ditem.Letztekehrung; } 
			set { Ditem.Letztekehrung = this.SetPropValue(nameof(Letztekehrung), Ditem.Letztekehrung, value); }
		}

		public string Arbeitsstatus
		{ get { return Ditem.Arbeitsstatus; } 
			set { Ditem.Arbeitsstatus = this.SetPropValue(nameof(Arbeitsstatus), Ditem.Arbeitsstatus, value); }
		}

		public string Terminstatus
		{ get { return Ditem.Terminstatus; } 
			set { Ditem.Terminstatus = this.SetPropValue(nameof(Terminstatus), Ditem.Terminstatus, value); }
		}

		/// <summary>
		/// Terminfixierung and Kontrollekehrung are shorts with no rule in this class. Their checks
		/// go to the base.
		/// </summary>
		public short? Terminfixierung
		{ get { return Ditem.Terminfixierung; } 
			set { Ditem.Terminfixierung = this.SetPropValue(nameof(Terminfixierung), Ditem.Terminfixierung, value); }
		}

		public short? Kontrollekehrung
		{ get { return Ditem.Kontrollekehrung; } 
			set { Ditem.Kontrollekehrung = this.SetPropValue(nameof(Kontrollekehrung), Ditem.Kontrollekehrung, value); }
		}

		public string Selektion
		{ get { return Ditem.Selektion; } 
			set { Ditem.Selektion = this.SetPropValue(nameof(Selektion), Ditem.Selektion, value); }
		}

		/// <summary>
		/// The seven Letztertermin dates are separate fields, each with the same 1940 lower bound.
		/// Nothing here orders them or shifts one into the next.
		/// </summary>
		public DateTime? Letztertermin1
		{ get { return Ditem.Letztertermin1; } 
			set { Ditem.Letztertermin1 = this.SetPropValue(nameof(Letztertermin1), Ditem.Letztertermin1, value); }
		}

		public DateTime? Letztertermin2
		{ get { return Ditem.Letztertermin2; } 
			set { Ditem.Letztertermin2 = this.SetPropValue(nameof(Letztertermin2), Ditem.Letztertermin2, value); }
		}

		public DateTime? Letztertermin3
		{ get { return Ditem.Letztertermin3; } 
			set { Ditem.Letztertermin3 = this.SetPropValue(nameof(Letztertermin3), Ditem.Letztertermin3, value); }
		}

		public DateTime? Letztertermin4
		{ get { return Ditem.Letztertermin4; } 
			set { Ditem.Letztertermin4 = this.SetPropValue(nameof(Letztertermin4), Ditem.Letztertermin4, value); }
		}

		public DateTime? Letztertermin5
		{ get { return Ditem.Letztertermin5; } 
			set { Ditem.Letztertermin5 = this.SetPropValue(nameof(Letztertermin5), Ditem.Letztertermin5, value); }
		}

		public DateTime? Letztertermin6
		{ get { return Ditem.Letztertermin6; } 
			set { Ditem.Letztertermin6 = this.SetPropValue(nameof(Letztertermin6), Ditem.Letztertermin6, value); }
		}

		public DateTime? Letztertermin7
		{ get { return Ditem.Letztertermin7; } 
			set { Ditem.Letztertermin7 = this.SetPropValue(nameof(Letztertermin7), Ditem.Letztertermin7, value); }
		}

		/// <summary>
		/// Lastchanged is set only through this property or by a load. Nothing in this class
		/// updates it when another property changes. It shares the 1940 rule.
		/// </summary>
		public DateTime? Lastchanged
		{ get { return Ditem.Lastchanged; } 
			set { Ditem.Lastchanged = this.SetPropValue(nameof(Lastchanged), Ditem.Lastchanged, value); }
		}

		public int? Statusid
		{ get { return Ditem.Statusid; } 
			set { Ditem.Statusid = this.SetPropValue(nameof(Statusid), Ditem.Statusid, value); }
		}

		/// <summary>
		/// Frei1 to Frei15 are string slots loaded like the other text columns: NULL gives null.
		/// </summary>
		public string Frei1
		{ get { return Ditem.Frei1; } 
			set { Ditem.Frei1 = this.SetPropValue(nameof(Frei1), Ditem.Frei1, value); }
		}

		public string Frei2
		{ get { return Ditem.Frei2; } 
			set { Ditem.Frei2 = this.SetPropValue(nameof(Frei2), Ditem.Frei2, value); }
		}

		public string Frei3
		{ get { return Ditem.Frei3; } 
			set { Ditem.Frei3 = this.SetPropValue(nameof(Frei3), Ditem.Frei3, value); }
		}

		public string Frei4
		{ get { return Ditem.Frei4; } 
			set { Ditem.Frei4 = this.SetPropValue(nameof(Frei4), Ditem.Frei4, value); }
		}

		public string Frei5
		{ get { return Ditem.Frei5; } 
			set { Ditem.Frei5 = this.SetPropValue(nameof(Frei5), Ditem.Frei5, value); }
		}

		public string Frei6
		{ get { return Ditem.Frei6; } 
			set { Ditem.Frei6 = this.SetPropValue(nameof(Frei6), Ditem.Frei6, value); }
		}

		public string Frei7
		{ get { return Ditem.Frei7; } 
			set { Ditem.Frei7 = this.SetPropValue(nameof(Frei7), Ditem.Frei7, value); }
		}

		public string Frei8
		{ get { return Ditem.Frei8; } 
			set { Ditem.Frei8 = this.SetPropValue(nameof(Frei8), Ditem.Frei8, value); }
		}

		public string Frei9
		{ get { return Ditem.Frei9; } 
			set { Ditem.Frei9 = this.SetPropValue(nameof(Frei9), Ditem.Frei9, value); }
		}

		public string Frei10
		{ get { return Ditem.Frei10; } 
			set { Ditem.Frei10 = this.SetPropValue(nameof(Frei10), Ditem.Frei10, value); }
		}

		public string Frei11
		{ get { return Ditem.Frei11; } 
			set { Ditem.Frei11 = this.SetPropValue(nameof(Frei11), Ditem.Frei11, value); }
		}

		public string Frei12
		{ get { return Ditem.Frei12; } 
			set { Ditem.Frei12 = this.SetPropValue(nameof(Frei12), Ditem.Frei12, value); }
		}

		public string Frei13
		{ get { return Ditem.Frei13; } 
			set { Ditem.Frei13 = this.SetPropValue(nameof(Frei13), Ditem.Frei13, value); }
		}

		public string Frei14
		{ get { return Ditem.Frei14; } 
			set { Ditem.Frei14 = this.SetPropValue(nameof(Frei14), Ditem.Frei14, value); }
		}

		public string Frei15
		{ get { return Ditem.Frei15; } 
			set { Ditem.Frei15 = this.SetPropValue(nameof(Frei15), Ditem.Frei15, value); }
		}

		/// <summary>
		/// Z01 to Z15 are floats loaded with GetFloat, and their columns must be single-precision
		/// as the reader returns them.
		/// </summary>
		public float? Z01
		{ get { return Ditem.Z01; } 
			set { Ditem.Z01 = this.SetPropValue(nameof(Z01), Ditem.Z01, value); }
		}

		public float? Z02
		{ get { return Ditem.Z02; } 
			set { Ditem.Z02 = this.SetPropValue(nameof(Z02), Ditem.Z02, value); }
		}

		public float? Z03
		{ get { return Ditem.Z03; } 
			set { Ditem.Z03 = this.SetPropValue(nameof(Z03), Ditem.Z03, value); }
		}

		public float? Z04
		{ get { return Ditem.Z04; } 
			set { Ditem.Z04 = this.SetPropValue(nameof(Z04), Ditem.Z04, value); }
		}

		public float? Z05
		{ get { return Ditem.Z05; } 
			set { Ditem.Z05 = this.SetPropValue(nameof(Z05), Ditem.Z05, value); }
		}

		public float? Z06
		{ get { return Ditem.Z06; } 
			set { Ditem.Z06 = this.SetPropValue(nameof(Z06), Ditem.Z06, value); }
		}

		public float? Z07
		{ get { return Ditem.Z07; } 
			set { Ditem.Z07 = this.SetPropValue(nameof(Z07), Ditem.Z07, value); }
		}

		public float? Z08
		{ get { return Ditem.Z08; } 
			set { Ditem.Z08 = this.SetPropValue(nameof(Z08), Ditem.Z08, value); }
		}

		public float? Z09
		{ get { return Ditem.Z09; } 
			set { Ditem.Z09 = this.SetPropValue(nameof(Z09), Ditem.Z09, value); }
		}

		public float? Z10
		{ get { return Ditem.Z10; } 
			set { Ditem.Z10 = this.SetPropValue(nameof(Z10), Ditem.Z10, value); }
		}

		public float? Z11
		{ get { return Ditem.Z11; } 
			set { Ditem.Z11 = this.SetPropValue(nameof(Z11), Ditem.Z11, value); }
		}

		public float? Z12
		{ get { return Ditem.Z12; } 
			set { Ditem.Z12 = this.SetPropValue(nameof(Z12), Ditem.Z12, value); }
		}

		public float? Z13
		{ get { return Ditem.Z13; } 
			set { Ditem.Z13 = this.SetPropValue(nameof(Z13), Ditem.Z13, value); }
		}

		public float? Z14
		{ get { return Ditem.Z14; } 
			set { Ditem.Z14 = this.SetPropValue(nameof(Z14), Ditem.Z14, value); }
		}

		public float? Z15
		{ get { return Ditem.Z15; } 
			set { Ditem.Z15 = this.SetPropValue(nameof(Z15), Ditem.Z15, value); }
		}

		/// <summary>
		/// B01 to B15 are string slots, matching the Frei values in how they load and check.
		/// </summary>
		public string B01
		{ get { return Ditem.B01; } 
			set { Ditem.B01 = this.SetPropValue(nameof(B01), Ditem.B01, value); }
		}

		public string B02
		{ get { return Ditem.B02; } 
			set { Ditem.B02 = this.SetPropValue(nameof(B02), Ditem.B02, value); }
		}

		public string B03
		{ get { return Ditem.B03; } 
			set { Ditem.B03 = this.SetPropValue(nameof(B03), Ditem.B03, value); }
		}

		public string B04
		{ get { return Ditem.B04; } 
			set { Ditem.B04 = this.SetPropValue(nameof(B04), Ditem.B04, value); }
		}

		public string B05
		{ get { return Ditem.B05; } 
			set { Ditem.B05 = this.SetPropValue(nameof(B05), Ditem.B05, value); }
		}

		public string B06
		{ get { return Ditem.B06; } 
			set { Ditem.B06 = this.SetPropValue(nameof(B06), Ditem.B06, value); }
		}

		public string B07
		{ get { return Ditem.B07; } 
			set { Ditem.B07 = this.SetPropValue(nameof(B07), Ditem.B07, value); }
		}

		public string B08
		{ get { return Ditem.B08; } 
			set { Ditem.B08 = this.SetPropValue(nameof(B08), Ditem.B08, value); }
		}

		public string B09
		{ get { return Ditem.B09; } 
			set { Ditem.B09 = this.SetPropValue(nameof(B09), Ditem.B09, value); }
		}

		public string B10
		{ get { return Ditem.B10; } 
			set { Ditem.B10 = this.SetPropValue(nameof(B10), Ditem.B10, value); }
		}

		public string B11
		{ get { return Ditem.B11; } 
			set { Ditem.B11 = this.SetPropValue(nameof(B11), Ditem.B11, value); }
		}

		public string B12
		{ get { return Ditem.B12; } 
			set { Ditem.B12 = this.SetPropValue(nameof(B12), Ditem.B12, value); }
		}

		public string B13
		{ get { return Ditem.B13; } 
			set { Ditem.B13 = this.SetPropValue(nameof(B13), Ditem.B13, value); }
		}

		public string B14
		{ get { return Ditem.B14; } 
			set { Ditem.B14 = this.SetPropValue(nameof(B14), Ditem.B14, value); }
		}

		public string B15
		{ get { return Ditem.B15; } 
			set { Ditem.B15 = this.SetPropValue(nameof(B15), Ditem.B15, value); }
		}

		/// <summary>
		/// Bestelldatum is the last date under the 1940 lower bound. Bestellung1 to Bestellung4
		/// after it are plain text.
		/// </summary>
		public DateTime? Bestelldatum
		{ get { return Ditem.Bestelldatum; } 
			set { Ditem.Bestelldatum = this.SetPropValue(nameof(Bestelldatum), Ditem.Bestelldatum, value); }
		}

		public string Bestellung1
		{ get { return Ditem.Bestellung1; } 
			set { Ditem.Bestellung1 = this.SetPropValue(nameof(Bestellung1), Ditem.Bestellung1, value); }
		}

		public string Bestellung2
		{ get { return Ditem.Bestellung2; } 
			set { Ditem.Bestellung2 = this.SetPropValue(nameof(Bestellung2), Ditem.Bestellung2, value); }
		}

		public string Bestellung3
		{ get { return Ditem.Bestellung3; } 
			set { Ditem.Bestellung3 = this.SetPropValue(nameof(Bestellung3), Ditem.Bestellung3, value); }
		}

		public string Bestellung4
		{ get { return Ditem.Bestellung4; } 
			set { Ditem.Bestellung4 = this.SetPropValue(nameof(Bestellung4), Ditem.Bestellung4, value); }
		}

		/// <summary>
		/// Betrag0 to Betrag5 are doubles loaded with GetDouble, while the matching Anz0 to Anz5
		/// are floats loaded with GetFloat.
		/// </summary>
		public double? Betrag0
		{ get { return Ditem.Betrag0; } 
			set { Ditem.Betrag0 = this.SetPropValue(nameof(Betrag0), Ditem.Betrag0, value); }
		}

		public double? Betrag1
		{ get { return Ditem.Betrag1; } 
			set { Ditem.Betrag1 = this.SetPropValue(nameof(Betrag1), Ditem.Betrag1, value); }
		}

		public double? Betrag2
		{ get { return Ditem.Betrag2; } 
			set { Ditem.Betrag2 = this.SetPropValue(nameof(Betrag2), Ditem.Betrag2, value); }
		}

		public double? Betrag3
		{ get { return Ditem.Betrag3; } 
			set { Ditem.Betrag3 = this.SetPropValue(nameof(Betrag3), Ditem.Betrag3, value); }
		}

		public double? Betrag4
		{ get { return Ditem.Betrag4; } 
			set { Ditem.Betrag4 = this.SetPropValue(nameof(Betrag4), Ditem.Betrag4, value); }
		}

		public double? Betrag5
		{ get { return Ditem.Betrag5; } 
			set { Ditem.Betrag5 = this.SetPropValue(nameof(Betrag5), Ditem.Betrag5, value); }
		}

		public float? Anz0
		{ get { return Ditem.Anz0; } 
			set { Ditem.Anz0 = this.SetPropValue(nameof(Anz0), Ditem.Anz0, value); }
		}

		public float? Anz1
		{ get { return Ditem.Anz1; } 
			set { Ditem.Anz1 = this.SetPropValue(nameof(Anz1), Ditem.Anz1, value); }
		}

		public float? Anz2
		{ get { return Ditem.Anz2; } 
			set { Ditem.Anz2 = this.SetPropValue(nameof(Anz2), Ditem.Anz2, value); }
		}

		public float? Anz3
		{ get { return Ditem.Anz3; } 
			set { Ditem.Anz3 = this.SetPropValue(nameof(Anz3), Ditem.Anz3, value); }
		}

		public float? Anz4
		{ get { return Ditem.Anz4; } 
			set { Ditem.Anz4 = this.SetPropValue(nameof(Anz4), Ditem.Anz4, value); }
		}

		public float? Anz5
		{ get { return Ditem.Anz5; } 
			set { Ditem.Anz5 = this.SetPropValue(nameof(Anz5), Ditem.Anz5, value); }
		}

		public string Subdir
		{ get { return Ditem.Subdir; } 
			set { Ditem.Subdir = this.SetPropValue(nameof(Subdir), Ditem.Subdir, value); }
		}

		public string Subdircreated
		{ get { return Ditem.Subdircreated; } 
			set { Ditem.Subdircreated = this.SetPropValue(nameof(Subdircreated), Ditem.Subdircreated, value); }
		}

		public bool Kehrplanankunde
		{ get { return Ditem.Kehrplanankunde; } 
			set { Ditem.Kehrplanankunde = this.SetPropValue(nameof(Kehrplanankunde), Ditem.Kehrplanankunde, value); }
		}

		public string Terminanmerkung
		{ get { return Ditem.Terminanmerkung; } 
			set { Ditem.Terminanmerkung = this.SetPropValue(nameof(Terminanmerkung), Ditem.Terminanmerkung, value); }
		}

		public string Kehrplantext
		{ get { return Ditem.Kehrplantext; } 
			set { Ditem.Kehrplantext = this.SetPropValue(nameof(Kehrplantext), Ditem.Kehrplantext, value); }
		}

		/// <summary>
		/// Wunschtag is a short with no range rule in this class.
		/// </summary>
		public short? Wunschtag
		{ get { return Ditem.Wunschtag; } 
			set { Ditem.Wunschtag = this.SetPropValue(nameof(Wunschtag), Ditem.Wunschtag, value); }
		}

		public string Mitarbeiternotiz
		{ get { return Ditem.Mitarbeiternotiz; } 
			set { Ditem.Mitarbeiternotiz = this.SetPropValue(nameof(Mitarbeiternotiz), Ditem.Mitarbeiternotiz, value); }
		}

		/// <summary>
		/// Tour1 to Tour6 are shorts, while Tourfolge is text. They are stored separately, and
		/// nothing here builds one from the others.
		/// </summary>
		public short? Tour1
		{ get { return Ditem.Tour1; } 
			set { Ditem.Tour1 = this.SetPropValue(nameof(Tour1), Ditem.Tour1, value); }
		}

		public short? Tour2
		{ get { return Ditem.Tour2; } 
			set { Ditem.Tour2 = this.SetPropValue(nameof(Tour2), Ditem.Tour2, value); }
		}

		public short? Tour3
		{ get { return Ditem.Tour3; } 
			set { Ditem.Tour3 = this.SetPropValue(nameof(Tour3), Ditem.Tour3, value); }
		}

		public short? Tour4
		{ get { return Ditem.Tour4; } 
			set { Ditem.Tour4 = this.SetPropValue(nameof(Tour4), Ditem.Tour4, value); }
		}

		public short? Tour5
		{ get { return Ditem.Tour5; } 
			set { Ditem.Tour5 = this.SetPropValue(nameof(Tour5), Ditem.Tour5, value); }
		}

		public short? Tour6
		{ get { return Ditem.Tour6; } 
			set { Ditem.Tour6 = this.SetPropValue(nameof(Tour6), Ditem.Tour6, value); }
		}

		public string Kehrgang
		{ get { return Ditem.Kehrgang; } 
			set { Ditem.Kehrgang = this.SetPropValue(nameof(Kehrgang), Ditem.Kehrgang, value); }
		}

		public string Tourfolge
		{ get { return Ditem.Tourfolge; } 
			set { Ditem.Tourfolge = this.SetPropValue(nameof(Tourfolge), Ditem.Tourfolge, value); }
		}

		/// <summary>
		/// Sort1 to Sort6 are doubles loaded with GetDouble and have no rule in this class.
		/// </summary>
		public double? Sort1
		{ get { return Ditem.Sort1; } 
			set { Ditem.Sort1 = this.SetPropValue(nameof(Sort1), Ditem.Sort1, value); }
		}

		public double? Sort2
		{ get { return Ditem.Sort2; } 
			set { Ditem.Sort2 = this.SetPropValue(nameof(Sort2), Ditem.Sort2, value); }
		}

		public double? Sort3
		{ get { return Ditem.Sort3; } 
			set { Ditem.Sort3 = this.SetPropValue(nameof(Sort3), Ditem.Sort3, value); }
		}

		public double? Sort4
		{ get { return Ditem.Sort4; } 
			set { Ditem.Sort4 = this.SetPropValue(nameof(Sort4), Ditem.Sort4, value); }
		}

		public double? Sort5
		{ get { return Ditem.Sort5; } 
			set { Ditem.Sort5 = this.SetPropValue(nameof(Sort5), Ditem.Sort5, value); }
		}

		public double? Sort6
		{ get { return Ditem.Sort6; } 
			set { Ditem.Sort6 = this.SetPropValue(nameof(Sort6), Ditem.Sort6, value); }
		}

		/// <summary>
		/// Insketchchim is the last flag. Like the others, it starts at false and loads as true
		/// only from the exact text J.
		/// </summary>
		public bool Insketchchim
		{ get { return Ditem.Insketchchim; } 
			set { Ditem.Insketchchim = this.SetPropValue(nameof(Insketchchim), Ditem.Insketchchim, value); }
		}



       /// <summary>
		/// Daten laden
		/// </summary>
		/// <param name="reader">IDataReader</param>
		/// <param name="propName">Property-Name</param>
		/// <param name="index">Spaltenindex</param>
		/// <returns>true - ok</returns>
		public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
			// Typed null locals let each conditional below have a nullable result type. IsDBNull ?
			// intvalue : GetInt32 yields int?, where a bare null in that branch would only compile
			// with target typing.
			int? intvalue = null;
            short? shortvalue = null;
            DateTime? datetimevalue = null;
            float? floatvalue = null;
            double? doublevalue = null;
            
            // The result of CheckPrefix(propName) is matched against these upper-case labels. A
            // name with no label reaches the default case and the base class.
            switch (CheckPrefix(propName))
			{
				
				case "NUMMER":
					// Each case writes the item field directly rather than the public property, so
					// SetPropValue is skipped while loading. It then returns true to mark the
					// column as handled.
					Ditem.Nummer = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "OBJEKT":
					Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "KUNDE":
					Ditem.Kunde = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "OJ_ID":
					// A NULL OJ_ID stores null and replaces the 0 the constructor set, so a loaded
					// row can leave this value null even though new entities start at 0.
					Ditem.Oj_id = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "AID":
					Ditem.Aid = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "BEWOHNER":
					Ditem.Bewohner = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "PREISKLASSE":
					// Short columns go through GetInt16, so the provider has to deliver the value
					// as a 16-bit integer for this read to succeed.
					Ditem.Preisklasse = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "BEARBEITUNG":
					// Dates load without the 1940 rule from InternalCheckValue. A NULL gives null,
					// and an earlier year is stored as read.
					Ditem.Bearbeitung = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "ALIQUOT":
					// The flag is true only for the exact, case-sensitive string J. N, a lowercase
					// j, an empty string or NULL all give false. GetString needs the column to be
					// text.
					Ditem.Aliquot = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "FIRMA":
					Ditem.Firma = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "MODUS":
					Ditem.Modus = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "KEHRBUCH":
					Ditem.Kehrbuch = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "MITARBEITER":
					Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "MITARBEITER2":
					Ditem.Mitarbeiter2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "MITARBEITER3":
					Ditem.Mitarbeiter3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "WEGZEIT":
					// Float columns go through GetFloat. A NULL gives the typed null floatvalue,
					// so the field is cleared rather than left at its old value.
					Ditem.Wegzeit = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "PAUSCHALBETRAG":
					// Double columns go through GetDouble. Pauschalbetrag and the Betrag and Sort
					// values use this path.
					Ditem.Pauschalbetrag = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "ABRECHNEN":
					Ditem.Abrechnen = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "SUCHCODE":
					Ditem.Suchcode = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "FREITEXT":
					Ditem.Freitext = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "JAHRESTEXT":
					Ditem.Jahrestext = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "BAUJAHR":
					// Baujahr is read as a 32-bit integer, while Jahr further down is read as a
					// 16-bit one, so their columns differ in width.
					Ditem.Baujahr = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "GEOHOEHE":
					Ditem.Geohoehe = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "OBJEKTTYP":
					Ditem.Objekttyp = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "BESITZER":
					Ditem.Besitzer = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "OBJGEB":
					// Objgeb is read as a float, and Objgebmonat later in the switch is read as a
					// short.
					Ditem.Objgeb = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "KEHRKARTE":
					Ditem.Kehrkarte = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "TEXT":
					Ditem.Text = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "AUFNAHME":
					Ditem.Aufnahme = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "JAHRESABSCHLUSS":
					Ditem.Jahresabschluss = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "ROUTE":
					Ditem.Route = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "ROUTE2":
					Ditem.Route2 = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "ROUTE3":
					Ditem.Route3 = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "QUITTIERUNG":
					Ditem.Quittierung = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "GEMEINDENR":
					Ditem.Gemeindenr = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "DRUCKTERMINE":
					Ditem.Drucktermine = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "FEUERBESCHAU":
					Ditem.Feuerbeschau = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "MESSUNG":
					Ditem.Messung = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "VEREINBARUNG":
					Ditem.Vereinbarung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "DRUCKKEHRTERMINE":
					Ditem.Druckkehrtermine = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "KTMAIL":
					Ditem.Ktmail = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "HK":
					Ditem.Hk = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "AKTIVIERT":
					Ditem.Aktiviert = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "JAHR":
					// JAHR is read as a 16-bit integer with no range check, so a stored year
					// outside 1800 to 2200 still loads.
					Ditem.Jahr = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "SAMMELNR":
					Ditem.Sammelnr = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "OBJEKTART":
					Ditem.Objektart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "INTERNEBEZEICHNUNG":
					Ditem.Internebezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "PERADRESSE":
					Ditem.Peradresse = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "KEHRKUNDE":
					Ditem.Kehrkunde = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "VONZEIT":
					// Vonzeit and Biszeit are read as shorts, and neither is compared with the
					// other while loading.
					Ditem.Vonzeit = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "BISZEIT":
					Ditem.Biszeit = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "GWZ1":
					Ditem.Gwz1 = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "GWZ2":
					Ditem.Gwz2 = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "GWZ3":
					Ditem.Gwz3 = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "STRINGFELD":
					Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "KEHRBUCHTEXT":
					Ditem.Kehrbuchtext = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "VONMONAT":
					// The month columns also load without their 0 to 12 check, so a stored 13
					// arrives unchanged.
					Ditem.Vonmonat = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "ABRMONAT":
					Ditem.Abrmonat = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "ABRMONATMAX":
					Ditem.Abrmonatmax = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "OBJGEBMONAT":
					Ditem.Objgebmonat = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "TITELNAME":
					Ditem.Titelname = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "NAME1":
					Ditem.Name1 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "NAME2":
					Ditem.Name2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "NAME3":
					Ditem.Name3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "VORNAME":
					Ditem.Vorname = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TITEL":
					Ditem.Titel = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "ANREDE":
					Ditem.Anrede = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "ADRESSEID":
					// A NULL ADRESSEID replaces the constructor's 0 with null.
					Ditem.Adresseid = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "VORWAHL":
					Ditem.Vorwahl = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TEL1":
					Ditem.Tel1 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TEL2":
					Ditem.Tel2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TEL3":
					Ditem.Tel3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "WWW":
					Ditem.Www = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "SMSINDEX":
					Ditem.Smsindex = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "EMAIL":
					Ditem.Email = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "EMAIL2":
					Ditem.Email2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "EMAILPERMISSION":
					Ditem.Emailpermission = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "BLZ":
					// BLZ is read with GetInt32, so it needs an integer column, while KTONR and
					// IBAN need text.
					Ditem.Blz = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "KTONR":
					Ditem.Ktonr = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "IBAN":
					Ditem.Iban = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "FAX":
					Ditem.Fax = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "STRASSE":
					Ditem.Strasse = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "HNR":
					Ditem.Hnr = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "HNRTXT":
					Ditem.Hnrtxt = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "ADRESSE":
					Ditem.Adresse = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "GEBIET":
					Ditem.Gebiet = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "ORTID":
					Ditem.Ortid = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "PLZ":
					Ditem.Plz = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "ORT":
					Ditem.Ort = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "STAAT":
					Ditem.Staat = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "ORTGEMEINDENR":
					Ditem.Ortgemeindenr = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "BEZIRK":
					Ditem.Bezirk = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "FBJAHR":
					// FBJAHR is read as a short and, unlike JAHR, has no check in this class.
					Ditem.Fbjahr = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "FBART":
					Ditem.Fbart = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "FBINTERVALL":
					// FBINTERVALL is read as a short, and a NULL overwrites the constructor's 0
					// with null.
					Ditem.Fbintervall = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "KENNFARBE":
					Ditem.Kennfarbe = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
					return true;
				
				case "LETZTEKEHRUNG":
					// LETZTEKEHRUNG is stored as read, even before the year 1940.
					Ditem.Letztekehrung = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "ARBEITSSTATUS":
					Ditem.Arbeitsstatus = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TERMINSTATUS":
					Ditem.Terminstatus = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TERMINFIXIERUNG":
					Ditem.Terminfixierung = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "KONTROLLEKEHRUNG":
					Ditem.Kontrollekehrung = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "SELEKTION":
					Ditem.Selektion = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "LETZTERTERMIN1":
					Ditem.Letztertermin1 = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "LETZTERTERMIN2":
					Ditem.Letztertermin2 = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "LETZTERTERMIN3":
					Ditem.Letztertermin3 = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "LETZTERTERMIN4":
					Ditem.Letztertermin4 = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "LETZTERTERMIN5":
					Ditem.Letztertermin5 = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "LETZTERTERMIN6":
					Ditem.Letztertermin6 = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "LETZTERTERMIN7":
					Ditem.Letztertermin7 = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "LASTCHANGED":
					// LASTCHANGED loads like any other date. Nothing here sets it to the current
					// time.
					Ditem.Lastchanged = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "STATUSID":
					Ditem.Statusid = reader.IsDBNull(index) ? intvalue : reader.GetInt32(index);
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
				
				case "Z01":
					// The Z columns are single-precision values read with GetFloat.
					Ditem.Z01 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z02":
					Ditem.Z02 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z03":
					Ditem.Z03 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z04":
					Ditem.Z04 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z05":
					Ditem.Z05 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z06":
					Ditem.Z06 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z07":
					Ditem.Z07 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z08":
					Ditem.Z08 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z09":
					Ditem.Z09 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z10":
					Ditem.Z10 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z11":
					Ditem.Z11 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z12":
					Ditem.Z12 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z13":
					Ditem.Z13 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z14":
					Ditem.Z14 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "Z15":
					Ditem.Z15 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "B01":
					// The B columns are text read with GetString, and NULL gives null.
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
				
				case "BESTELLDATUM":
					Ditem.Bestelldatum = reader.IsDBNull(index) ? datetimevalue : reader.GetDateTime(index);
					return true;
				
				case "BESTELLUNG1":
					Ditem.Bestellung1 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "BESTELLUNG2":
					Ditem.Bestellung2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "BESTELLUNG3":
					Ditem.Bestellung3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "BESTELLUNG4":
					Ditem.Bestellung4 = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "BETRAG0":
					// The Betrag columns are doubles read with GetDouble.
					Ditem.Betrag0 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "BETRAG1":
					Ditem.Betrag1 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "BETRAG2":
					Ditem.Betrag2 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "BETRAG3":
					Ditem.Betrag3 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "BETRAG4":
					Ditem.Betrag4 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "BETRAG5":
					Ditem.Betrag5 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "ANZ0":
					// The Anz columns are floats read with GetFloat, unlike the Betrag columns.
					Ditem.Anz0 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "ANZ1":
					Ditem.Anz1 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "ANZ2":
					Ditem.Anz2 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "ANZ3":
					Ditem.Anz3 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "ANZ4":
					Ditem.Anz4 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "ANZ5":
					Ditem.Anz5 = reader.IsDBNull(index) ? floatvalue : reader.GetFloat(index);
					return true;
				
				case "SUBDIR":
					Ditem.Subdir = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "SUBDIRCREATED":
					Ditem.Subdircreated = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "KEHRPLANANKUNDE":
					Ditem.Kehrplanankunde = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
				case "TERMINANMERKUNG":
					Ditem.Terminanmerkung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "KEHRPLANTEXT":
					Ditem.Kehrplantext = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "WUNSCHTAG":
					// WUNSCHTAG is read as a short with no range applied.
					Ditem.Wunschtag = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "MITARBEITERNOTIZ":
					Ditem.Mitarbeiternotiz = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TOUR1":
					Ditem.Tour1 = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "TOUR2":
					Ditem.Tour2 = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "TOUR3":
					Ditem.Tour3 = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "TOUR4":
					Ditem.Tour4 = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "TOUR5":
					Ditem.Tour5 = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "TOUR6":
					Ditem.Tour6 = reader.IsDBNull(index) ? shortvalue : reader.GetInt16(index);
					return true;
				
				case "KEHRGANG":
					Ditem.Kehrgang = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "TOURFOLGE":
					Ditem.Tourfolge = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				
				case "SORT1":
					// The Sort columns are doubles read with GetDouble.
					Ditem.Sort1 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "SORT2":
					Ditem.Sort2 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "SORT3":
					Ditem.Sort3 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "SORT4":
					Ditem.Sort4 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "SORT5":
					Ditem.Sort5 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "SORT6":
					Ditem.Sort6 = reader.IsDBNull(index) ? doublevalue : reader.GetDouble(index);
					return true;
				
				case "INSKETCHCHIM":
					// INSKETCHCHIM is the last flag mapped. Only the exact text J gives true.
					Ditem.Insketchchim = reader.IsDBNull(index) ? false : (reader.GetString(index) == "J") ? true : false;
					return true;
				
                default:
                    // Names this method has no label for go to RecordId's LoadProperty, and its
                    // result becomes this method's result.
                    return base.LoadProperty(reader, propName, index);
			}
        }

        /// <summary>
        /// Decides whether a value is acceptable for the named property. Null passes, the listed
        /// names get a range rule, and all other names go to the base check. Any exception thrown
        /// during conversion or inside the base check becomes false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null passes before any conversion, so clearing a date or month is not rejected
                // here. Otherwise Convert.ToDateTime would turn null into DateTime.MinValue, whose
                // year 1 fails the 1940 rule.
                if (value == null)
                    return true;
                // Matching uses ToUpper, so Jahr, jahr and JAHR all reach the same case. A null
                // paramName throws at this call and ends as false through the catch.
                switch (paramName.ToUpper())
                {
					case "BEARBEITUNG":
						// Convert.ToDateTime accepts a DateTime or a string the current culture
						// can parse. A value of another type, such as an int, throws, and the
						// catch returns false.
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "MODUS":
						// Convert.ToInt16 rounds halves to the even neighbour and throws beyond
						// the short range. So 12.5 becomes 12 and passes, 12.6 becomes 13 and
						// fails, and 40000 throws and yields false.
						if (System.Convert.ToInt16(value) >= 0 && System.Convert.ToInt16(value) <= 12)
							return true;
						return false;
					
					case "AUFNAHME":
						// Only the lower bound on the year is checked, so a date far in the future
						// passes.
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "FEUERBESCHAU":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "MESSUNG":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "JAHR":
						// Both 1800 and 2200 pass, while 1799 and 2201 fail. A numeric string is
						// parsed by Convert before the comparison.
						if (System.Convert.ToInt16(value) >= 1800 && System.Convert.ToInt16(value) <= 2200)
							return true;
						return false;
					
					case "VONMONAT":
						// The month range is inclusive at both ends, so 0 and 12 pass and 13 or a
						// negative number fails.
						if (System.Convert.ToInt16(value) >= 0 && System.Convert.ToInt16(value) <= 12)
							return true;
						return false;
					
					case "ABRMONAT":
						if (System.Convert.ToInt16(value) >= 0 && System.Convert.ToInt16(value) <= 12)
							return true;
						return false;
					
					case "ABRMONATMAX":
						// ABRMONATMAX is checked on its own, with no comparison to ABRMONAT.
						if (System.Convert.ToInt16(value) >= 0 && System.Convert.ToInt16(value) <= 12)
							return true;
						return false;
					
					case "OBJGEBMONAT":
						// OBJGEBMONAT uses the same 0 to 12 range as the other month names.
						if (System.Convert.ToInt16(value) >= 0 && System.Convert.ToInt16(value) <= 12)
							return true;
						return false;
					
					case "LETZTEKEHRUNG":
						// LETZTEKEHRUNG is compared by year only. Month and day have no effect on
						// the 1940 bound.
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LETZTERTERMIN1":
						// Each LETZTERTERMIN name is checked alone against 1940. Their relative
						// order is not checked.
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LETZTERTERMIN2":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LETZTERTERMIN3":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LETZTERTERMIN4":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LETZTERTERMIN5":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LETZTERTERMIN6":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LETZTERTERMIN7":
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "LASTCHANGED":
						// LASTCHANGED gets the same 1940 lower bound and no upper bound.
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
					case "BESTELLDATUM":
						// BESTELLDATUM is the last date rule. Other names, including FBJAHR and
						// BAUJAHR, go to the default.
						return (System.Convert.ToDateTime(value).Year >= 1940) ? true : false;
					
                    default:
                        // Names without a rule here go to RecordId's check. Because the call sits
                        // inside the try, an exception from it also ends as false.
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {

                // Conversion errors, overflow and any exception from the base check all end here,
                // so callers get false instead of the exception and cannot tell the cause.
                return false;
            }
           
        }



    }

}
