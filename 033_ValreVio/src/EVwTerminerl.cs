/*
 * Wraps one DiVwTerminerl row in a RecordId-derived entity. The Ditem property creates the data
 * item on first access, and every other member reads or writes through it. Public property setters
 * route each change through the inherited SetPropValue with the property's name. LoadProperty
 * fills Ditem straight from an IDataReader column by column, and the constructor seeds a few
 * fields directly, both without calling SetPropValue. Columns the switch does not recognise are
 * passed to the base class, and InternalCheckValue adds range checks for the two date columns and
 * Jahr while deferring all other names to the base check.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
	/// <summary>
	/// The overrides below tie the inherited RecordId members to a single DiVwTerminerl instance,
	/// so CreateDataItem, GetData and the Id accessors must all keep using the same cached item.
	/// </summary>
	public class EVwTerminerl : RecordId
	{
		/// <summary>
		/// Backing field for Ditem. It stays null until first read, and only the Ditem getter
		/// assigns it.
		/// </summary>
		private DiVwTerminerl ditem;
		public DiVwTerminerl Ditem
		{
			get {
                // Creates the item on first access and caches it. The as cast yields null if
                // CreateDataItem returned another DiBase type, and every member that dereferences
                // Ditem would then throw NullReferenceException.
                return ditem ?? (ditem = CreateDataItem() as DiVwTerminerl);
            }
		}

		/// <summary>
		/// Returns a new instance on each call, so it is Ditem's caching that keeps one item per
		/// entity.
		/// </summary>
		protected override DiBase CreateDataItem()
		{
			return new DiVwTerminerl ();
		}
		/// <summary>
		/// Hands out the cached item itself, not a copy. Asking for a T the item cannot be cast to
		/// returns null rather than throwing.
		/// </summary>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// Id is stored on the data item, so calling this also triggers the lazy creation in Ditem.
		/// </summary>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}
		/// <summary>
		/// Writes straight to Ditem.Id without going through SetPropValue, unlike the entity
		/// property setters.
		/// </summary>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		#region Constructors

		/// <summary>
		/// Seeds defaults by writing Ditem directly, so no SetPropValue call is made for them.
		/// Properties not listed keep their CLR defaults; for example, Farbe stays null while
		/// Terminid starts at 0 and Hk at false.
		/// </summary>
		public EVwTerminerl()
		{
			Ditem.Datum = null;
			Ditem.Objekt = null;
			Ditem.Hk = false;
			Ditem.Jahr = 0;
			Ditem.Erledigtid = 0;
			Ditem.Datumdurchfuehrung = null;
			Ditem.Terminid = 0;
			Ditem.Kategorie = null;
			Ditem.Sortnr = 0;
			Ditem.Defaultperiode = 0;

		}

		#endregion Constructors

		#region EntityProperties

		/// <summary>
		/// Every entity property follows this pattern. The getter returns the Ditem value, and the
		/// setter passes the property name as a string literal, the current value, the new value
		/// and true to SetPropValue, then stores whatever it returns. The literal matches the
		/// property name in each case, so a rename has to update both.
		/// </summary>
		public DateTime? Datum
		{
			get
			{
				return Ditem.Datum;
			}
			set
			{
				Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true);
			}
		}

		public String Objekt
		{
			get
			{
				return Ditem.Objekt;
			}
			set
			{
				Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
			}
		}

		/// <summary>
		/// Non-nullable, so unlike the other properties it never holds null; a DB null is loaded as
		/// false.
		/// </summary>
		public Boolean Hk
		{
			get
			{
				return Ditem.Hk;
			}
			set
			{
				Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value, true);
			}
		}

		public String Mitarbeiter
		{
			get
			{
				return Ditem.Mitarbeiter;
			}
			set
			{
				Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
			}
		}

		public Int16? Termintyp
		{
			get
			{
				return Ditem.Termintyp;
			}
			set
			{
				Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value, true);
			}
		}

		public String Bezeichnung
		{
			get
			{
				return Ditem.Bezeichnung;
			}
			set
			{
				Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
			}
		}

		public String Text
		{
			get
			{
				return Ditem.Text;
			}
			set
			{
				Ditem.Text = SetPropValue("Text", Ditem.Text, value, true);
			}
		}

		public Int16? Zeit
		{
			get
			{
				return Ditem.Zeit;
			}
			set
			{
				Ditem.Zeit = SetPropValue("Zeit", Ditem.Zeit, value, true);
			}
		}

		public Int16? Reminder
		{
			get
			{
				return Ditem.Reminder;
			}
			set
			{
				Ditem.Reminder = SetPropValue("Reminder", Ditem.Reminder, value, true);
			}
		}

		public String Referenz
		{
			get
			{
				return Ditem.Referenz;
			}
			set
			{
				Ditem.Referenz = SetPropValue("Referenz", Ditem.Referenz, value, true);
			}
		}

		public Int32? Referenzid
		{
			get
			{
				return Ditem.Referenzid;
			}
			set
			{
				Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value, true);
			}
		}

		public Int32? Pdfid
		{
			get
			{
				return Ditem.Pdfid;
			}
			set
			{
				Ditem.Pdfid = SetPropValue("Pdfid", Ditem.Pdfid, value, true);
			}
		}

		public Int16? Archivid
		{
			get
			{
				return Ditem.Archivid;
			}
			set
			{
				Ditem.Archivid = SetPropValue("Archivid", Ditem.Archivid, value, true);
			}
		}

		public String Stringfeld
		{
			get
			{
				return Ditem.Stringfeld;
			}
			set
			{
				Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true);
			}
		}

		public Int16? Vonzeit
		{
			get
			{
				return Ditem.Vonzeit;
			}
			set
			{
				Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value, true);
			}
		}

		public Int16? Biszeit
		{
			get
			{
				return Ditem.Biszeit;
			}
			set
			{
				Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value, true);
			}
		}

		public Int32? Parteiid
		{
			get
			{
				return Ditem.Parteiid;
			}
			set
			{
				Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
			}
		}

		public Int16? Monat
		{
			get
			{
				return Ditem.Monat;
			}
			set
			{
				Ditem.Monat = SetPropValue("Monat", Ditem.Monat, value, true);
			}
		}

		/// <summary>
		/// Range-checked in InternalCheckValue under the name JAHR, 1800 through 2200 inclusive.
		/// </summary>
		public Int16? Jahr
		{
			get
			{
				return Ditem.Jahr;
			}
			set
			{
				Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
			}
		}

		public Int32? Rechid
		{
			get
			{
				return Ditem.Rechid;
			}
			set
			{
				Ditem.Rechid = SetPropValue("Rechid", Ditem.Rechid, value, true);
			}
		}

		public String Rechstat
		{
			get
			{
				return Ditem.Rechstat;
			}
			set
			{
				Ditem.Rechstat = SetPropValue("Rechstat", Ditem.Rechstat, value, true);
			}
		}

		public Int32? Erledigtid
		{
			get
			{
				return Ditem.Erledigtid;
			}
			set
			{
				Ditem.Erledigtid = SetPropValue("Erledigtid", Ditem.Erledigtid, value, true);
			}
		}

		public String Durchgefuehrt
		{
			get
			{
				return Ditem.Durchgefuehrt;
			}
			set
			{
				Ditem.Durchgefuehrt = SetPropValue("Durchgefuehrt", Ditem.Durchgefuehrt, value, true);
			}
		}

		public DateTime? Datumdurchfuehrung
		{
			get
			{
				return Ditem.Datumdurchfuehrung;
			}
			set
			{
				Ditem.Datumdurchfuehrung = SetPropValue("Datumdurchfuehrung", Ditem.Datumdurchfuehrung, value, true);
			}
		}

		public String Durchgefuehrtvon
		{
			get
			{
				return Ditem.Durchgefuehrtvon;
			}
			set
			{
				Ditem.Durchgefuehrtvon = SetPropValue("Durchgefuehrtvon", Ditem.Durchgefuehrtvon, value, true);
			}
		}

		public Int16? Arbeitszeit
		{
			get
			{
				return Ditem.Arbeitszeit;
			}
			set
			{
				Ditem.Arbeitszeit = SetPropValue("Arbeitszeit", Ditem.Arbeitszeit, value, true);
			}
		}

		public Int32? Statusid
		{
			get
			{
				return Ditem.Statusid;
			}
			set
			{
				Ditem.Statusid = SetPropValue("Statusid", Ditem.Statusid, value, true);
			}
		}

		public Int16? Beginzeit
		{
			get
			{
				return Ditem.Beginzeit;
			}
			set
			{
				Ditem.Beginzeit = SetPropValue("Beginzeit", Ditem.Beginzeit, value, true);
			}
		}

		public Int16? Endzeit
		{
			get
			{
				return Ditem.Endzeit;
			}
			set
			{
				Ditem.Endzeit = SetPropValue("Endzeit", Ditem.Endzeit, value, true);
			}
		}

		public String Bemerkung
		{
			get
			{
				return Ditem.Bemerkung;
			}
			set
			{
				Ditem.Bemerkung = SetPropValue("Bemerkung", Ditem.Bemerkung, value, true);
			}
		}

		/// <summary>
		/// Byte arrays are held by reference: the getter returns the array stored in Ditem, so a
		/// caller changing its contents changes the item without passing through this setter.
		/// Unterschrift2 and Unterschrift3 work the same way.
		/// </summary>
		public Byte[] Unterschrift
		{
			get
			{
				return Ditem.Unterschrift;
			}
			set
			{
				Ditem.Unterschrift = SetPropValue("Unterschrift", Ditem.Unterschrift, value, true);
			}
		}

		public Byte[] Unterschrift2
		{
			get
			{
				return Ditem.Unterschrift2;
			}
			set
			{
				Ditem.Unterschrift2 = SetPropValue("Unterschrift2", Ditem.Unterschrift2, value, true);
			}
		}

		public Byte[] Unterschrift3
		{
			get
			{
				return Ditem.Unterschrift3;
			}
			set
			{
				Ditem.Unterschrift3 = SetPropValue("Unterschrift3", Ditem.Unterschrift3, value, true);
			}
		}

		public String Utext
		{
			get
			{
				return Ditem.Utext;
			}
			set
			{
				Ditem.Utext = SetPropValue("Utext", Ditem.Utext, value, true);
			}
		}

		public String Ztext
		{
			get
			{
				return Ditem.Ztext;
			}
			set
			{
				Ditem.Ztext = SetPropValue("Ztext", Ditem.Ztext, value, true);
			}
		}

		public Int32? Erledigtreferenzid
		{
			get
			{
				return Ditem.Erledigtreferenzid;
			}
			set
			{
				Ditem.Erledigtreferenzid = SetPropValue("Erledigtreferenzid", Ditem.Erledigtreferenzid, value, true);
			}
		}

		public Int32? Terminid
		{
			get
			{
				return Ditem.Terminid;
			}
			set
			{
				Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value, true);
			}
		}

		public Int32? Aufgabenid
		{
			get
			{
				return Ditem.Aufgabenid;
			}
			set
			{
				Ditem.Aufgabenid = SetPropValue("Aufgabenid", Ditem.Aufgabenid, value, true);
			}
		}

		public String Kategorie
		{
			get
			{
				return Ditem.Kategorie;
			}
			set
			{
				Ditem.Kategorie = SetPropValue("Kategorie", Ditem.Kategorie, value, true);
			}
		}

		public Int32? Farbe
		{
			get
			{
				return Ditem.Farbe;
			}
			set
			{
				Ditem.Farbe = SetPropValue("Farbe", Ditem.Farbe, value, true);
			}
		}

		public Int32? Farbeerledigt
		{
			get
			{
				return Ditem.Farbeerledigt;
			}
			set
			{
				Ditem.Farbeerledigt = SetPropValue("Farbeerledigt", Ditem.Farbeerledigt, value, true);
			}
		}

		public Int32? Musterrechnungid
		{
			get
			{
				return Ditem.Musterrechnungid;
			}
			set
			{
				Ditem.Musterrechnungid = SetPropValue("Musterrechnungid", Ditem.Musterrechnungid, value, true);
			}
		}

		public String Tarif
		{
			get
			{
				return Ditem.Tarif;
			}
			set
			{
				Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value, true);
			}
		}

		public Int16? Sortnr
		{
			get
			{
				return Ditem.Sortnr;
			}
			set
			{
				Ditem.Sortnr = SetPropValue("Sortnr", Ditem.Sortnr, value, true);
			}
		}

		public Int16? Defaultperiode
		{
			get
			{
				return Ditem.Defaultperiode;
			}
			set
			{
				Ditem.Defaultperiode = SetPropValue("Defaultperiode", Ditem.Defaultperiode, value, true);
			}
		}

		public String Defaulttext
		{
			get
			{
				return Ditem.Defaulttext;
			}
			set
			{
				Ditem.Defaulttext = SetPropValue("Defaulttext", Ditem.Defaulttext, value, true);
			}
		}

		public Int16? Options
		{
			get
			{
				return Ditem.Options;
			}
			set
			{
				Ditem.Options = SetPropValue("Options", Ditem.Options, value, true);
			}
		}

		/// <summary>
		/// Adding a column repeats the three steps seen for each existing one: a DiVwTerminerl
		/// property, an entity property here, and a case in LoadProperty.
		/// </summary>
		public String Formular
		{
			get
			{
				return Ditem.Formular;
			}
			set
			{
				Ditem.Formular = SetPropValue("Formular", Ditem.Formular, value, true);
			}
		}

		#endregion EntityProperties

		/// <summary>
		/// Called with one column at a time. CheckPrefix(propName) is switched against upper-case
		/// column names; a match stores the value at index into Ditem and returns true, and
		/// anything else is delegated to base.LoadProperty. Values written here bypass
		/// SetPropValue. Each reader getter must fit the column's type, since a typed getter on a
		/// column of another type can throw from the reader.
		/// </summary>
		public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
		{
		    switch (CheckPrefix(propName))
			{
				case "DATUM":
					// Pattern for nullable columns: IsDBNull is checked first because the typed
					// getters cannot return null, and the cast to the nullable type lets both
					// branches of the conditional share one type.
					Ditem.Datum = reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index); 
					return true;
				case "OBJEKT":
					Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "HK":
					// A DB null and any text other than exactly "J" both give false. "J" gives
					// true, while "j" or "N" give false.
					Ditem.Hk = !reader.IsDBNull(index) && reader.GetString(index) == "J"; 
					return true;
				case "MITARBEITER":
					Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "TERMINTYP":
					// Int16 columns use GetInt16 and Int32 columns GetInt32, so the property type
					// in DiVwTerminerl has to match the getter used here.
					Ditem.Termintyp = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "BEZEICHNUNG":
					Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "TEXT":
					Ditem.Text = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "ZEIT":
					Ditem.Zeit = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "REMINDER":
					Ditem.Reminder = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "REFERENZ":
					Ditem.Referenz = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "REFERENZID":
					Ditem.Referenzid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "PDFID":
					Ditem.Pdfid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "ARCHIVID":
					Ditem.Archivid = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "STRINGFELD":
					Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "VONZEIT":
					Ditem.Vonzeit = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "BISZEIT":
					Ditem.Biszeit = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "PARTEIID":
					Ditem.Parteiid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "MONAT":
					Ditem.Monat = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "JAHR":
					Ditem.Jahr = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "RECHID":
					Ditem.Rechid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "RECHSTAT":
					Ditem.Rechstat = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "ERLEDIGTID":
					Ditem.Erledigtid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "DURCHGEFUEHRT":
					Ditem.Durchgefuehrt = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "DATUMDURCHFUEHRUNG":
					Ditem.Datumdurchfuehrung = reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index); 
					return true;
				case "DURCHGEFUEHRTVON":
					Ditem.Durchgefuehrtvon = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "ARBEITSZEIT":
					Ditem.Arbeitszeit = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "STATUSID":
					Ditem.Statusid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "BEGINZEIT":
					Ditem.Beginzeit = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "ENDZEIT":
					Ditem.Endzeit = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "BEMERKUNG":
					Ditem.Bemerkung = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "UNTERSCHRIFT":
					// Blob columns are read whole into a byte array, and a DB null leaves the
					// property null rather than an empty array.
					Ditem.Unterschrift = reader.IsDBNull(index) ? null : reader.GetBlob(index); 
					return true;
				case "UNTERSCHRIFT2":
					Ditem.Unterschrift2 = reader.IsDBNull(index) ? null : reader.GetBlob(index); 
					return true;
				case "UNTERSCHRIFT3":
					Ditem.Unterschrift3 = reader.IsDBNull(index) ? null : reader.GetBlob(index); 
					return true;
				case "UTEXT":
					Ditem.Utext = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "ZTEXT":
					Ditem.Ztext = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "ERLEDIGTREFERENZID":
					Ditem.Erledigtreferenzid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "TERMINID":
					Ditem.Terminid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "AUFGABENID":
					Ditem.Aufgabenid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "KATEGORIE":
					Ditem.Kategorie = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "FARBE":
					Ditem.Farbe = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "FARBEERLEDIGT":
					Ditem.Farbeerledigt = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "MUSTERRECHNUNGID":
					Ditem.Musterrechnungid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); 
					return true;
				case "TARIF":
					Ditem.Tarif = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "SORTNR":
					Ditem.Sortnr = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "DEFAULTPERIODE":
					Ditem.Defaultperiode = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "DEFAULTTEXT":
					Ditem.Defaulttext = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
				case "OPTIONS":
					Ditem.Options = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); 
					return true;
				case "FORMULAR":
					Ditem.Formular = reader.IsDBNull(index) ? null : reader.GetString(index); 
					return true;
                // Unknown names fall through to the base class, which decides the return value.
                default:
				    return base.LoadProperty(reader, propName, index);
			}
		}

		/// <summary>
		/// Returns whether value is acceptable under paramName. Null always passes, only the three
		/// names below get their own checks, and any exception during conversion becomes false
		/// instead of escaping.
		/// </summary>
		protected override bool InternalCheckValue(object value, string paramName)
		{
		    try
			{
				if (value == null)
				{
					// Checked before the switch so null never reaches Convert, which would map it
					// to DateTime.MinValue or 0 and fail the ranges.
					return true;
				}
				// ToUpper makes the match case-insensitive, so "Jahr" and "JAHR" both reach the
				// JAHR case. A null paramName throws here and ends up as false through the catch.
				switch (paramName.ToUpper())
				{
					case "DATUM":
						// Convert.ToDateTime accepts a DateTime or a parseable string, with
						// strings parsed using the current culture. A date in 1939 gives Year 1939
						// and fails, while one in 1940 passes.
						return Convert.ToDateTime(value).Year >= 1940;
					case "JAHR":
						// Convert.ToInt16 throws OverflowException for 40000 and FormatException
						// for non-numeric text, and both are caught below as false. 2024 passes,
						// while 1799 and 2201 fail.
						short shortVal = Convert.ToInt16(value);
						return shortVal >= 1800 && shortVal <= 2200;
					case "DATUMDURCHFUEHRUNG":
						// Same 1940 lower bound as DATUM; neither date has an upper bound.
						return Convert.ToDateTime(value).Year >= 1940;
					default:
						return base.InternalCheckValue(value, paramName);
				}
			}
			catch (Exception)
			{
				return false;//Insensitiv gegenüber Parameterfehlern
			}
		}
	}
}
