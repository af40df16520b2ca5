using System;
using System.Data;
using MeldaVex.DBConnection;
namespace ValreVio
{
  #region "Auto Generated Class EPlanleistung"
	/// <summary>
	/// Entity for a Planleistung record. All values live in the lazily created DiPlanleistung, and
	/// setters pass the property name and the old value to SetPropValue. LoadProperty maps reader
	/// columns by name, and InternalCheckValue holds the value rules for Jahresmodus, Jahrnext,
	/// Extra, Letztekehrung and Verbergen.
	/// </summary>
	public class EPlanleistung:RecordId
	{
		/// <summary>
		/// Backing field for Ditem. It stays null until Ditem is first read.
		/// </summary>
		DiPlanleistung ditem;
		/// <summary>
		/// Property um die Daten direkt zu überschreiben
		/// </summary>

		public new DiPlanleistung Ditem
		{
			// Created on first access through the virtual CreateDataItem. The 'as' cast gives null
			// if that method ever returns another type, and every property below would then throw.
			get { return ditem??(ditem =  CreateDataItem() as DiPlanleistung); }
		}


		/// <summary>
		/// Redefinition der virtualen Funktion, welche die entsprechende Datenklasse erzeugt
		/// </summary>
		/// <returns></returns>
		protected  override DiBase CreateDataItem()
		{
			return	new DiPlanleistung();
		}

		/// <summary>
		/// Generische Defintion der Methode zum Abfragen des Datas-items
		/// </summary>
		/// <typeparam name="T">Die Klasse welche das Datenelement zurückgeben soll</typeparam>
		/// <returns>Das Datenelement </returns>
		public override T GetData<T>()
		{
			// Returns null when T is not DiPlanleistung or a base of it.
			return Ditem as T;
		}

		/// <summary>
		/// Virtuelle Funktion welche den Wert für die Identity zurückgibt
		/// </summary>
		/// <returns>Das Id aus der DB</returns>
		protected override int? IdGetter()
		{
			// Reading the id creates the data item if it does not exist yet.
			return Ditem.Id;
		}

		/// <summary>
		/// Virtuelle Funktion um den Wert für die Identity wieder zu setzen
		/// </summary>
		/// <param name="value">The value.</param>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		#region Propertys for the Elements
		#region Constructor
		public EPlanleistung() : base()
		{
			// These defaults are written straight into Ditem and never go through SetPropValue, so
			// whatever SetPropValue does with a name and an old value is not applied to them.
			Ditem.Objekt = null;
			Ditem.Kunde = null;
			Ditem.Aktiviert = false;
			// Jahresmodus starts at 0, the lower end of the 0 to 30 range checked in
			// InternalCheckValue.
			Ditem.Jahresmodus = (short?)0;
			Ditem.Jahrnext = (short?)0;
			Ditem.Kehrungplan = null;
			Ditem.Lfdnr = (short?)0;
			// Both prices start at 0 rather than null. Pauschale, Zuschlag and Gebzuschlag are not
			// set here.
			Ditem.Stk = 0.0f;
			Ditem.Gm = 0.0f;
			Ditem.Geloescht = false;
		}

		#endregion Constructor
		/// <summary>
		/// Objekt direkt
		/// </summary>
		public string Objekt
		{
			get { return Ditem.Objekt; }
			set { Ditem.Objekt=this.SetPropValue("Objekt",Ditem.Objekt, value); }
		}
		/// <summary>
		/// Rauchfang Feld aus 25BI
		/// </summary>
		public string Rauchfang
		{
			get { return Ditem.Rauchfang; }
			set { Ditem.Rauchfang=this.SetPropValue("Rauchfang",Ditem.Rauchfang, value); }
		}
		/// <summary>
		/// Feuerstätte Feld aus 25BI
		/// </summary>
		public string Feuerstaette
		{
			get { return Ditem.Feuerstaette; }
			set { Ditem.Feuerstaette=this.SetPropValue("Feuerstaette",Ditem.Feuerstaette, value); }
		}
		/// <summary>
		/// Tarifplan direkt
		/// </summary>
		public string Tarifplan
		{
			get { return Ditem.Tarifplan; }
			set { Ditem.Tarifplan=this.SetPropValue("Tarifplan",Ditem.Tarifplan, value); }
		}
		/// <summary>
		/// Kunde Direkt
		/// </summary>
		public string Kunde
		{
			get { return Ditem.Kunde; }
			set { Ditem.Kunde=this.SetPropValue("Kunde",Ditem.Kunde, value); }
		}
		/// <summary>
		/// Aktivierung der Leistung
		/// </summary>
		public bool Aktiviert
		{
			get { return Ditem.Aktiviert; }
			set { Ditem.Aktiviert=this.SetPropValue("Aktiviert",Ditem.Aktiviert, value); }
		}
		/// <summary>
		/// Jahresmodus der Ausstellung/Kehrung (Werte von 0 bis 30)
		/// </summary>
		public short? Jahresmodus
		{
			get { return Ditem.Jahresmodus; }
			set { Ditem.Jahresmodus=this.SetPropValue("Jahresmodus",Ditem.Jahresmodus, value); }
		}
		/// <summary>
		/// Ausstellungs-/Kehrungsjahr, in dem das nächste Mal ausgestellt/gekehrt werden muss
		/// </summary>
		public short? Jahrnext
		{
			get { return Ditem.Jahrnext; }
			set { Ditem.Jahrnext=this.SetPropValue("Jahrnext",Ditem.Jahrnext, value); }
		}
		/// <summary>
		/// Bezeichnung des Kehrungsplan
		/// </summary>
		public string Kehrungplan
		{
			get { return Ditem.Kehrungplan; }
			set { Ditem.Kehrungplan=this.SetPropValue("Kehrungplan",Ditem.Kehrungplan, value); }
		}
		/// <summary>
		/// Direkt aus dem Kundenobjekt
		/// Anhand des Objektes wird der eigentlich RechnungsEmpfänger gefunden und als Referenz gespeichert.
		/// </summary>
		public int? Parteiid
		{
			get { return Ditem.Parteiid; }
			set { Ditem.Parteiid=this.SetPropValue("Parteiid",Ditem.Parteiid, value); }
		}
		/// <summary>
		/// laufende Nummer für Protkollierung
		/// </summary>
		public short? Lfdnr
		{
			get { return Ditem.Lfdnr; }
			set { Ditem.Lfdnr=this.SetPropValue("Lfdnr",Ditem.Lfdnr, value); }
		}
		/// <summary>
		/// Erschwernis
		/// </summary>
		public string Erschwernis
		{
			get { return Ditem.Erschwernis; }
			set { Ditem.Erschwernis=this.SetPropValue("Erschwernis",Ditem.Erschwernis, value); }
		}
		/// <summary>
		/// Feld im Objekt: Brennstoff
		/// </summary>
		public string Brennstoff
		{
			get { return Ditem.Brennstoff; }
			set { Ditem.Brennstoff=this.SetPropValue("Brennstoff",Ditem.Brennstoff, value); }
		}
		/// <summary>
		/// Sonder Text beim Druck der Rechnung
		/// </summary>
		public string Text
		{
			get { return Ditem.Text; }
			set { Ditem.Text=this.SetPropValue("Text",Ditem.Text, value); }
		}
		/// <summary>
		/// Stückpreis
		/// </summary>
		public float? Stk
		{
			get { return Ditem.Stk; }
			set { Ditem.Stk=this.SetPropValue("Stk",Ditem.Stk, value); }
		}
		/// <summary>
		/// Meterpreis
		/// </summary>
		public float? Gm
		{
			get { return Ditem.Gm; }
			set { Ditem.Gm=this.SetPropValue("Gm",Ditem.Gm, value); }
		}
		/// <summary>
		/// Fahrtkostenpauschale
		/// </summary>
		public double? Pauschale
		{
			get { return Ditem.Pauschale; }
			set { Ditem.Pauschale=this.SetPropValue("Pauschale",Ditem.Pauschale, value); }
		}
		/// <summary>
		/// Zuschlag
		/// </summary>
		public float? Zuschlag
		{
			get { return Ditem.Zuschlag; }
			set { Ditem.Zuschlag=this.SetPropValue("Zuschlag",Ditem.Zuschlag, value); }
		}
		/// <summary>
		/// Zusatzgebühr (Erschwernis, usw.) Faktor zu den Gebührentabellen
		/// </summary>
		public float? Gebzuschlag
		{
			get { return Ditem.Gebzuschlag; }
			set { Ditem.Gebzuschlag=this.SetPropValue("Gebzuschlag",Ditem.Gebzuschlag, value); }
		}
		/// <summary>
		/// Object Bezeichnung:  Objekttyp, Art der Kehrung, Anliegerkennung im Text
		/// </summary>
		public string Bezeichnung
		{
			get { return Ditem.Bezeichnung; }
			set { Ditem.Bezeichnung=this.SetPropValue("Bezeichnung",Ditem.Bezeichnung, value); }
		}
		/// <summary>
		/// Sortierung für die Rechnung
		/// </summary>
		public string Sortfang
		{
			// This property has no setter, so Sortfang changes only when LoadProperty reads the
			// column.
			get { return Ditem.Sortfang; }
		}
		/// <summary>
		/// Sortierung für die Rechnung
		/// </summary>
		public string Sortfeuer
		{
			// Read-only like Sortfang, it is filled only by LoadProperty.
			get { return Ditem.Sortfeuer; }
		}
		/// <summary>
		/// Direkt aus dem Kundenobjekt
		/// geloeschtkennzeichen aus dem Objekt
		/// </summary>
		public bool Geloescht
		{
			get { return Ditem.Geloescht; }
			set { Ditem.Geloescht=this.SetPropValue("Geloescht",Ditem.Geloescht, value); }
		}
		/// <summary>
		/// Zusatz-Text in der Rechnung
		/// </summary>
		public string Rechnungstext
		{
			get { return Ditem.Rechnungstext; }
			set { Ditem.Rechnungstext=this.SetPropValue("Rechnungstext",Ditem.Rechnungstext, value); }
		}
		/// <summary>
		/// Kennzeichen Extra (J, N oder X)
		/// </summary>
		public string Extra
		{
			// InternalCheckValue accepts only "J", "N" or "X" here, case-sensitively. Null is also
			// accepted.
			get { return Ditem.Extra; }
			set { Ditem.Extra=this.SetPropValue("Extra",Ditem.Extra, value); }
		}
		/// <summary>
		/// Nach jedem Update wird die ID des Benutzers gespeichert
		/// </summary>
		public int? Lastchangeid
		{
			get { return Ditem.Lastchangeid; }
			set { Ditem.Lastchangeid=this.SetPropValue("Lastchangeid",Ditem.Lastchangeid, value); }
		}
		/// <summary>
		/// letztes Kehrdatum
		/// </summary>
		public DateTime? Letztekehrung
		{
			get { return Ditem.Letztekehrung; }
			set { Ditem.Letztekehrung=this.SetPropValue("Letztekehrung",Ditem.Letztekehrung, value); }
		}
		/// <summary>
		/// Kurztext, the Textfeld properties, Gruppe and Anmerkung have no rule of their own, so
		/// their checks go to the base class.
		/// </summary>
		public string Kurztext
		{
			get { return Ditem.Kurztext; }
			set { Ditem.Kurztext=this.SetPropValue("Kurztext",Ditem.Kurztext, value); }
		}
		public string Textfeld1
		{
			get { return Ditem.Textfeld1; }
			set { Ditem.Textfeld1=this.SetPropValue("Textfeld1",Ditem.Textfeld1, value); }
		}
		public string Textfeld2
		{
			get { return Ditem.Textfeld2; }
			set { Ditem.Textfeld2=this.SetPropValue("Textfeld2",Ditem.Textfeld2, value); }
		}
		public string Textfeld3
		{
			get { return Ditem.Textfeld3; }
			set { Ditem.Textfeld3=this.SetPropValue("Textfeld3",Ditem.Textfeld3, value); }
		}
		public string Gruppe
		{
			get { return Ditem.Gruppe; }
			set { Ditem.Gruppe=this.SetPropValue("Gruppe",Ditem.Gruppe, value); }
		}
		public string Anmerkung
		{
			get { return Ditem.Anmerkung; }
			set { Ditem.Anmerkung=this.SetPropValue("Anmerkung",Ditem.Anmerkung, value); }
		}
		/// <summary>
		/// Kennzeichen Verbergen (J, N oder X)
		/// </summary>
		public string Verbergen
		{
			// The same J/N/X rule as Extra applies, and null is accepted too.
			get { return Ditem.Verbergen; }
			set { Ditem.Verbergen=this.SetPropValue("Verbergen",Ditem.Verbergen, value); }
		}
		#endregion
		#region Virtual funktions to support loading,checking, etc. of properties
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			// The case labels are upper-case column names. CheckPrefix's result must match them
			// exactly, otherwise the column falls to the base class.
			switch (CheckPrefix(propName))
			{
				case "OBJEKT":
					Ditem.Objekt = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "RAUCHFANG":
					Ditem.Rauchfang = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "FEUERSTAETTE":
					Ditem.Feuerstaette = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "TARIFPLAN":
					Ditem.Tarifplan = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "KUNDE":
					Ditem.Kunde = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "AKTIVIERT":
					// Only the exact string "J" gives true. NULL, "N", "X" and lower-case "j" all
					// load as false, so a false value read back does not tell which of these was
					// stored.
					Ditem.Aktiviert = (!(reader.IsDBNull(index)) && reader.GetString(index)=="J");
					break;
				case "JAHRESMODUS":
					// A NULL column gives a null value here, unlike the constructor default of 0.
					Ditem.Jahresmodus = (reader.IsDBNull(index))?(short?)null:reader.GetInt16(index);
					break;
				case "JAHRNEXT":
					Ditem.Jahrnext = (reader.IsDBNull(index))?(short?)null:reader.GetInt16(index);
					break;
				case "KEHRUNGPLAN":
					Ditem.Kehrungplan = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "PARTEIID":
					Ditem.Parteiid = (reader.IsDBNull(index))?(int?)null:reader.GetInt32(index);
					break;
				case "LFDNR":
					Ditem.Lfdnr = (reader.IsDBNull(index))?(short?)null:reader.GetInt16(index);
					break;
				case "ERSCHWERNIS":
					Ditem.Erschwernis = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "BRENNSTOFF":
					Ditem.Brennstoff = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "TEXT":
					Ditem.Text = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "STK":
					// The reader method must match the property type. Stk, Gm, Zuschlag and
					// Gebzuschlag use GetFloat while Pauschale uses GetDouble, and changing a
					// property's type means changing the call here too.
					Ditem.Stk = (reader.IsDBNull(index))?(float?)null:reader.GetFloat(index);
					break;
				case "GM":
					Ditem.Gm = (reader.IsDBNull(index))?(float?)null:reader.GetFloat(index);
					break;
				case "PAUSCHALE":
					Ditem.Pauschale = (reader.IsDBNull(index))?(double?)null:reader.GetDouble(index);
					break;
				case "ZUSCHLAG":
					Ditem.Zuschlag = (reader.IsDBNull(index))?(float?)null:reader.GetFloat(index);
					break;
				case "GEBZUSCHLAG":
					Ditem.Gebzuschlag = (reader.IsDBNull(index))?(float?)null:reader.GetFloat(index);
					break;
				case "BEZEICHNUNG":
					Ditem.Bezeichnung = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "SORTFANG":
					Ditem.Sortfang = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "SORTFEUER":
					Ditem.Sortfeuer = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "GELOESCHT":
					// As with Aktiviert, only "J" marks the record as deleted, and NULL loads as
					// false.
					Ditem.Geloescht = (!(reader.IsDBNull(index)) && reader.GetString(index)=="J");
					break;
				case "RECHNUNGSTEXT":
					Ditem.Rechnungstext = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "EXTRA":
					Ditem.Extra = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "LASTCHANGEID":
					Ditem.Lastchangeid = (reader.IsDBNull(index))?(int?)null:reader.GetInt32(index);
					break;
				case "LETZTEKEHRUNG":
					// A NULL column stays null, and the 1940 rule in InternalCheckValue applies
					// only to non-null values.
					Ditem.Letztekehrung = (reader.IsDBNull(index))?(DateTime?)null:reader.GetDateTime(index);
					break;
				case "KURZTEXT":
					Ditem.Kurztext = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "TEXTFELD1":
					Ditem.Textfeld1 = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "TEXTFELD2":
					Ditem.Textfeld2 = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "TEXTFELD3":
					Ditem.Textfeld3 = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "GRUPPE":
					Ditem.Gruppe = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "ANMERKUNG":
					Ditem.Anmerkung = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "VERBERGEN":
					Ditem.Verbergen = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;

				default:
					// Names not listed here are handled by the base class, and its result decides
					// whether the column counted as loaded.
					return base.LoadProperty(reader, propName, index);
			}
			// All calling ends in here. mark that we correctly load the name
			return true;
		}
		protected override bool InternalCheckValue(object value, string paramName)
		{
			try
			{
				// Null always passes before any rule is looked at, so the ranges and J/N/X lists
				// below only constrain non-null values.
				if (value == null) return true;
				// A null paramName throws here and, through the catch, rejects any non-null value.
				switch (paramName.ToUpper())
				{
					// Define here the Constraints
					case "JAHRESMODUS":
						// Convert.ToInt16 throws for non-numeric text or values outside the short
						// range; the catch below turns that into false. For example, 30 passes,
						// while 31 and -1 fall through to the rejection.
						int Jahresmodus = Convert.ToInt16(value);
						if(Jahresmodus >= 0 && Jahresmodus <= 30) return true;
						break;
					case "JAHRNEXT":
						int Jahrnext = Convert.ToInt16(value);
						// The inclusive range is 1800 to 2200. For example, 2024 passes and 1799
						// is rejected.
						if(!(Jahrnext < 1800 || Jahrnext > 2200)) return true;
						break;
					case "EXTRA":
						// object.Equals compares strings by value and is case-sensitive, so "j" is
						// rejected. A char 'J' is also rejected because it is not a string.
						if(object.Equals(value, "J")) return true;
						if(object.Equals(value, "N")) return true;
						if(object.Equals(value, "X")) return true;
						break;
					case "LETZTEKEHRUNG":
						// Dates from 1 January 1940 onward pass, and any year before 1940 is
						// rejected. A value Convert.ToDateTime cannot convert throws and is
						// rejected by the catch.
						if(!(Convert.ToDateTime(value).Year <1940)) return true;
						break;
					case "VERBERGEN":
						if(object.Equals(value, "J")) return true;
						if(object.Equals(value, "N")) return true;
						if(object.Equals(value, "X")) return true;
						break;

					default:
						return base.InternalCheckValue(value, paramName);
				}
				// This is reached only when a listed rule did not return true, so a known name
				// with a bad value is rejected here.
				return false;
			}
			catch(Exception)
			{
				return false;
			}
		}
		#endregion

	}
  #endregion


  #region "Auto Generated Class DiPool"
	/// <summary>
	/// Enthält die Daten eines Pools
	/// </summary>
	public class DiPool : DiId
	{
		#region Getter Setter of the Properties

		#region Properties
		/// <summary>
		/// Bezeichnung des Pools
		/// </summary>
		[DbProperty]
		public  string Bezeichnung {get; set; }

		/// <summary>
		/// Datum des Pools
		/// </summary>
		[DbProperty]
		public  DateTime? Datum {get; set; }

		/// <summary>
		/// Sortierung der Pooldaten
		/// </summary>
		[DbProperty]
		public  string Orderstring {get; set; }

		/// <summary>
		/// Jahr des Pools
		/// </summary>
		[DbProperty]
		public  short? Jahr {get; set; }

		/// <summary>
		/// Anzeige als Mobile Objekt
		/// </summary>
		[DbProperty]
		public  string Mobile {get; set; }


		#region Constructor
		public DiPool() : base()
		{
		}
		#endregion Constructor
	#endregion Properties
	#endregion Getter Setter of the Properties
	}
  #endregion


  #region "Auto Generated Class EPool"
	/// <summary>
	/// Entity for a pool. The values live in DiPool, Datum must fall in 1940 or later, and Mobile
	/// must be "J", "N" or "X" when it is not null.
	/// </summary>
	public class EPool:RecordId
	{
		DiPool ditem;
		/// <summary>
		/// Property um die Daten direkt zu überschreiben
		/// </summary>

		public new DiPool Ditem
		{
			get { return ditem??(ditem =  CreateDataItem() as DiPool); }
		}


		/// <summary>
		/// Redefinition der virtualen Funktion, welche die entsprechende Datenklasse erzeugt
		/// </summary>
		/// <returns></returns>
		protected  override DiBase CreateDataItem()
		{
			return	new DiPool();
		}

		/// <summary>
		/// Generische Defintion der Methode zum Abfragen des Datas-items
		/// </summary>
		/// <typeparam name="T">Die Klasse welche das Datenelement zurückgeben soll</typeparam>
		/// <returns>Das Datenelement </returns>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// Virtuelle Funktion welche den Wert für die Identity zurückgibt
		/// </summary>
		/// <returns>Das Id aus der DB</returns>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}

		/// <summary>
		/// Virtuelle Funktion um den Wert für die Identity wieder zu setzen
		/// </summary>
		/// <param name="value">The value.</param>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		#region Propertys for the Elements
		#region Constructor
		/// <summary>
		/// Only Bezeichnung and Datum are set, directly on Ditem. Orderstring, Jahr and Mobile keep
		/// the data item's own defaults.
		/// </summary>
		public EPool() : base()
		{
			Ditem.Bezeichnung = null;
			Ditem.Datum = null;
		}

		#endregion Constructor
		/// <summary>
		/// Bezeichnung des Pools
		/// </summary>
		public string Bezeichnung
		{
			get { return Ditem.Bezeichnung; }
			set { Ditem.Bezeichnung=this.SetPropValue("Bezeichnung",Ditem.Bezeichnung, value); }
		}
		/// <summary>
		/// Datum des Pools
		/// </summary>
		public DateTime? Datum
		{
			get { return Ditem.Datum; }
			set { Ditem.Datum=this.SetPropValue("Datum",Ditem.Datum, value); }
		}
		/// <summary>
		/// Sortierung der Pooldaten
		/// </summary>
		public string Orderstring
		{
			get { return Ditem.Orderstring; }
			set { Ditem.Orderstring=this.SetPropValue("Orderstring",Ditem.Orderstring, value); }
		}
		/// <summary>
		/// Jahr des Pools
		/// </summary>
		public short? Jahr
		{
			get { return Ditem.Jahr; }
			set { Ditem.Jahr=this.SetPropValue("Jahr",Ditem.Jahr, value); }
		}
		/// <summary>
		/// Anzeige als Mobile Objekt
		/// </summary>
		public string Mobile
		{
			get { return Ditem.Mobile; }
			set { Ditem.Mobile=this.SetPropValue("Mobile",Ditem.Mobile, value); }
		}
		#endregion
		#region Virtual funktions to support loading,checking, etc. of properties
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch (CheckPrefix(propName))
			{
				case "BEZEICHNUNG":
					Ditem.Bezeichnung = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "DATUM":
					Ditem.Datum = (reader.IsDBNull(index))?(DateTime?)null:reader.GetDateTime(index);
					break;
				case "ORDERSTRING":
					Ditem.Orderstring = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "JAHR":
					Ditem.Jahr = (reader.IsDBNull(index))?(short?)null:reader.GetInt16(index);
					break;
				case "MOBILE":
					Ditem.Mobile = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;

				default:
					return base.LoadProperty(reader, propName, index);
			}
			// All calling ends in here. mark that we correctly load the name
			return true;
		}
		protected override bool InternalCheckValue(object value, string paramName)
		{
			try
			{
				if (value == null) return true;
				switch (paramName.ToUpper())
				{
					// Define here the Constraints
					case "DATUM":
						// Dates in 1940 and later pass. An unconvertible value throws and is
						// rejected by the catch.
						if(!(Convert.ToDateTime(value).Year <1940)) return true;
						break;
					case "MOBILE":
						// The comparison is case-sensitive and expects a string, so "j" and a char
						// 'J' are rejected.
						if(object.Equals(value, "J")) return true;
						if(object.Equals(value, "N")) return true;
						if(object.Equals(value, "X")) return true;
						break;

					default:
						return base.InternalCheckValue(value, paramName);
				}
				return false;
			}
			catch(Exception)
			{
				return false;
			}
		}
		#endregion

	}
  #endregion


  #region "Auto Generated Class DiPoolobjekt"
	/// <summary>
	/// Objekt Zuordnung für die Verwaltung der Poolobjekte
	/// </summary>
	public class DiPoolobjekt : DiId
	{
		#region Getter Setter of the Properties

		#region Properties
		/// <summary>
		/// ID des Pools
		/// </summary>
		[DbProperty]
		public  int? Poolid {get; set; }

		/// <summary>
		/// Aktuelles Objekt
		/// </summary>
		[DbProperty]
		public  string Objekt {get; set; }

		/// <summary>
		/// Sortreihenfolge für diesen Pool
		/// </summary>
		[DbProperty]
		public  short? Sortnr {get; set; }


		#region Constructor
		public DiPoolobjekt() : base()
		{
		}
		#endregion Constructor
	#endregion Properties
	#endregion Getter Setter of the Properties
	}
  #endregion


  #region "Auto Generated Class EPoolobjekt"
	/// <summary>
	/// Entity linking an Objekt to a pool by Poolid, with Sortnr as the order within that pool.
	/// There is no InternalCheckValue override, so every value check goes to the base class.
	/// </summary>
	public class EPoolobjekt:RecordId
	{
		DiPoolobjekt ditem;
		/// <summary>
		/// Property um die Daten direkt zu überschreiben
		/// </summary>

		public new DiPoolobjekt Ditem
		{
			get { return ditem??(ditem =  CreateDataItem() as DiPoolobjekt); }
		}


		/// <summary>
		/// Redefinition der virtualen Funktion, welche die entsprechende Datenklasse erzeugt
		/// </summary>
		/// <returns></returns>
		protected  override DiBase CreateDataItem()
		{
			return	new DiPoolobjekt();
		}

		/// <summary>
		/// Generische Defintion der Methode zum Abfragen des Datas-items
		/// </summary>
		/// <typeparam name="T">Die Klasse welche das Datenelement zurückgeben soll</typeparam>
		/// <returns>Das Datenelement </returns>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// Virtuelle Funktion welche den Wert für die Identity zurückgibt
		/// </summary>
		/// <returns>Das Id aus der DB</returns>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}

		/// <summary>
		/// Virtuelle Funktion um den Wert für die Identity wieder zu setzen
		/// </summary>
		/// <param name="value">The value.</param>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		#region Propertys for the Elements
		#region Constructor
		public EPoolobjekt() : base()
		{
			// Poolid starts at 0 rather than null, so a new record has a number before any pool is
			// assigned.
			Ditem.Poolid = 0;
			Ditem.Objekt = null;
		}

		#endregion Constructor
		/// <summary>
		/// ID des Pools
		/// </summary>
		public int? Poolid
		{
			get { return Ditem.Poolid; }
			set { Ditem.Poolid=this.SetPropValue("Poolid",Ditem.Poolid, value); }
		}
		/// <summary>
		/// Aktuelles Objekt
		/// </summary>
		public string Objekt
		{
			get { return Ditem.Objekt; }
			set { Ditem.Objekt=this.SetPropValue("Objekt",Ditem.Objekt, value); }
		}
		/// <summary>
		/// Sortreihenfolge für diesen Pool
		/// </summary>
		public short? Sortnr
		{
			get { return Ditem.Sortnr; }
			set { Ditem.Sortnr=this.SetPropValue("Sortnr",Ditem.Sortnr, value); }
		}
		#endregion
		#region Virtual funktions to support loading,checking, etc. of properties
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch (CheckPrefix(propName))
			{
				case "POOLID":
					// A NULL column sets Poolid to null, which differs from the constructor
					// default of 0.
					Ditem.Poolid = (reader.IsDBNull(index))?(int?)null:reader.GetInt32(index);
					break;
				case "OBJEKT":
					Ditem.Objekt = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "SORTNR":
					Ditem.Sortnr = (reader.IsDBNull(index))?(short?)null:reader.GetInt16(index);
					break;

				default:
					return base.LoadProperty(reader, propName, index);
			}
			// All calling ends in here. mark that we correctly load the name
			return true;
		}
		#endregion

	}
  #endregion


  #region "Auto Generated Class DiPreisklasse"
	/// <summary>
	/// Data holder for a Preisklasse: a name plus a minimum monthly and a minimum yearly amount.
	/// </summary>
	public class DiPreisklasse : DiId
	{
		#region Getter Setter of the Properties

		#region Properties
		/// <summary>
		/// Name der Preisklasse
		/// </summary>
		[DbProperty]
		public  string Name {get; set; }

		/// <summary>
		/// Mindest-Monatsbetrag
		/// </summary>
		[DbProperty]
		public  double? Mindestbetragmonat {get; set; }

		/// <summary>
		/// Mindest-Jahresbetrag
		/// </summary>
		[DbProperty]
		public  double? Mindestbetragjahr {get; set; }


		#region Constructor
		public DiPreisklasse() : base()
		{
		}
		#endregion Constructor
	#endregion Properties
	#endregion Getter Setter of the Properties
	}
  #endregion


  #region "Auto Generated Class EPreisklasse"
	/// <summary>
	/// Entity for a Preisklasse. There is no InternalCheckValue override, so the minimum amounts
	/// are checked only by the base class.
	/// </summary>
	public class EPreisklasse:RecordId
	{
		DiPreisklasse ditem;
		/// <summary>
		/// Property um die Daten direkt zu überschreiben
		/// </summary>

		public new DiPreisklasse Ditem
		{
			get { return ditem??(ditem =  CreateDataItem() as DiPreisklasse); }
		}


		/// <summary>
		/// Redefinition der virtualen Funktion, welche die entsprechende Datenklasse erzeugt
		/// </summary>
		/// <returns></returns>
		protected  override DiBase CreateDataItem()
		{
			return	new DiPreisklasse();
		}

		/// <summary>
		/// Generische Defintion der Methode zum Abfragen des Datas-items
		/// </summary>
		/// <typeparam name="T">Die Klasse welche das Datenelement zurückgeben soll</typeparam>
		/// <returns>Das Datenelement </returns>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// Virtuelle Funktion welche den Wert für die Identity zurückgibt
		/// </summary>
		/// <returns>Das Id aus der DB</returns>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}

		/// <summary>
		/// Virtuelle Funktion um den Wert für die Identity wieder zu setzen
		/// </summary>
		/// <param name="value">The value.</param>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		#region Propertys for the Elements
		#region Constructor
		public EPreisklasse() : base()
		{
			Ditem.Name = null;
			// Both minimum amounts start at 0.0 rather than null. A NULL column read later makes
			// them null.
			Ditem.Mindestbetragmonat = 0.0;
			Ditem.Mindestbetragjahr = 0.0;
		}

		#endregion Constructor
		/// <summary>
		/// Name der Preisklasse
		/// </summary>
		public string Name
		{
			get { return Ditem.Name; }
			set { Ditem.Name=this.SetPropValue("Name",Ditem.Name, value); }
		}
		/// <summary>
		/// Mindest-Monatsbetrag
		/// </summary>
		public double? Mindestbetragmonat
		{
			get { return Ditem.Mindestbetragmonat; }
			set { Ditem.Mindestbetragmonat=this.SetPropValue("Mindestbetragmonat",Ditem.Mindestbetragmonat, value); }
		}
		/// <summary>
		/// Mindest-Jahresbetrag
		/// </summary>
		public double? Mindestbetragjahr
		{
			get { return Ditem.Mindestbetragjahr; }
			set { Ditem.Mindestbetragjahr=this.SetPropValue("Mindestbetragjahr",Ditem.Mindestbetragjahr, value); }
		}
		#endregion
		#region Virtual funktions to support loading,checking, etc. of properties
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch (CheckPrefix(propName))
			{
				case "NAME":
					Ditem.Name = (reader.IsDBNull(index))?null:reader.GetString(index);
					break;
				case "MINDESTBETRAGMONAT":
					Ditem.Mindestbetragmonat = (reader.IsDBNull(index))?(double?)null:reader.GetDouble(index);
					break;
				case "MINDESTBETRAGJAHR":
					Ditem.Mindestbetragjahr = (reader.IsDBNull(index))?(double?)null:reader.GetDouble(index);
					break;

				default:
					return base.LoadProperty(reader, propName, index);
			}
			// All calling ends in here. mark that we correctly load the name
			return true;
		}
		#endregion

	}
  #endregion


  #region "Auto Generated Class DiRabattgruppe"
	/// <summary>
	/// Tabelle der verwendeten Kostengruppen
	/// </summary>
	public class DiRabattgruppe : DiId
	{
		#region Getter Setter of the Properties

		#region Properties
		/// <summary>
		/// Kurzbezeichnung der Kostengruppe
		/// </summary>
		[DbProperty]
		public  string Kurzbezeichnung {get; set; }

		/// <summary>
		/// Kostengruppenbezeichnung
		/// </summary>
		[DbProperty]
		public  string Bezeichnung {get; set; }

		/// <summary>
		/// ID des Lieferanten
		/// </summary>
		[DbProperty]
		public  int? Lieferid {get; set; }

		/// <summary>
		/// Kostengruppen-Rabatt in %
		/// </summary>
		[DbProperty]
		public  float? Rabatt {get; set; }

		/// <summary>
		/// Nach jedem Update wird die ID des Benutzers gespeichert
		/// </summary>
		[DbProperty]
		public  int? Lastchangeid {get; set; }


		#region Constructor
		public DiRabattgruppe() : base()
		{
		}
		#endregion Constructor
	#endregion Properties
	#endregion Getter Setter of the Properties
	}
  #endregion
}
