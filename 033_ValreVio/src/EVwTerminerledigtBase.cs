/*
 * Pairs a plain data item, DiVwTerminerledigt, with a record wrapper, EVwTerminerledigt, which
 * creates one item on first use and keeps all column values in it. Getters read the item directly.
 * Each setter passes the column name, the current value and the new value to SetPropValue and
 * stores whatever it returns. LoadProperty fills the item from an IDataReader by matching column
 * names, and it writes the fields directly rather than through the setters. InternalCheckValue
 * range-checks three columns and passes every other name to the base class.
 */
#region System-Imports

using System;

#endregion

#region Datenbank-Imports

using MeldaVex.DBConnection;

#endregion

#pragma warning disable CS1591
// ReSharper disable CheckNamespace

namespace ValreVio
{
    /// <summary>
    /// The Id is inherited from DiId. Every column here is nullable except Hk, and three columns
    /// hold raw byte arrays.
    /// </summary>
    public class DiVwTerminerledigt : DiId
    {
[DbProperty] public  DateTime? Datum {get; set; }
[DbProperty] public  string Objekt {get; set; }
/// <summary>
/// Hk is the only non-nullable column. LoadProperty fills it from a text column rather than a bool.
/// </summary>
[DbProperty(DataBaseTypes.Oracle)] public  bool Hk {get; set; }
[DbProperty] public  string Mitarbeiter {get; set; }
[DbProperty] public  short? Termintyp {get; set; }
[DbProperty] public  string Bezeichnung {get; set; }
[DbProperty] public  string Text {get; set; }
[DbProperty] public  short? Zeit {get; set; }
[DbProperty] public  string Referenz {get; set; }
[DbProperty] public  int? Referenzid {get; set; }
[DbProperty] public  int? Pdfid {get; set; }
[DbProperty] public  short? Archivid {get; set; }
[DbProperty] public  short? Vonzeit {get; set; }
[DbProperty] public  short? Biszeit {get; set; }
[DbProperty] public  short? Reminder {get; set; }
[DbProperty] public  int? Parteiid {get; set; }
[DbProperty] public  short? Monat {get; set; }
[DbProperty] public  short? Jahr {get; set; }
[DbProperty] public  int? Rechid {get; set; }
[DbProperty] public  int? Terminid {get; set; }
[DbProperty] public  int? Erledigtid {get; set; }
[DbProperty] public  int? Aufgabenid {get; set; }
[DbProperty] public  string Durchgefuehrt {get; set; }
[DbProperty] public  DateTime? Datumdurchfuehrung {get; set; }
[DbProperty] public  string Durchgefuehrtvon {get; set; }
[DbProperty] public  short? Beginzeit {get; set; }
[DbProperty] public  short? Endzeit {get; set; }
[DbProperty] public  short? Arbeitszeit {get; set; }
[DbProperty] public  string Bemerkung {get; set; }
[DbProperty] public  byte[] Unterschrift {get; set; }
[DbProperty] public  byte[] Unterschrift2 {get; set; }
[DbProperty] public  byte[] Unterschrift3 {get; set; }
[DbProperty] public  string Utext {get; set; }
[DbProperty] public  string Ztext {get; set; }
[DbProperty] public  int? Statusid {get; set; }	
    }
	
	/// <summary>
	/// Record wrapper around one DiVwTerminerledigt. Everything the base class reads or writes
	/// through the overrides below ends up in that single item.
	/// </summary>
	public class EVwTerminerledigt : RecordId
    {
		#region Defintions

        /// <summary>
        /// Stays null until Ditem is first read, and is reused for the rest of the record's life.
        /// </summary>
        private DiVwTerminerledigt ditem;
        /// <summary>
        /// CreateDataItem returns a DiVwTerminerledigt, so the cast succeeds. The item is built
        /// once, on first access, even when that first access happens inside the constructor.
        /// </summary>
        public DiVwTerminerledigt Ditem => ditem ?? (ditem = CreateDataItem() as DiVwTerminerledigt);

        protected override DiBase CreateDataItem() => new DiVwTerminerledigt();
		
		/// <summary>
		/// Returns the item as T, or null when T is not a type the item can be cast to.
		/// </summary>
		public override T GetData<T>() => Ditem as T;
		
		/// <summary>
		/// The record id lives on the data item, so the id getter and setter both go through Ditem.
		/// </summary>
		protected override int? IdGetter() => Ditem.Id;
        protected override void IdSetter(int? value) => Ditem.Id = value;

		#endregion
		
        #region Konstruktoren, Dtor

		/// <summary>
		/// Sets start values straight on the item, bypassing SetPropValue. Jahr and Terminid
		/// therefore begin at 0 rather than null, and Hk begins at false.
		/// </summary>
		public  EVwTerminerledigt() : base()
        {
			// This first read of Ditem is what creates the data item.
			Ditem.Datum = null;
			Ditem.Objekt = null;
			Ditem.Hk = false;
			Ditem.Jahr = 0;
			Ditem.Terminid = 0;
			Ditem.Datumdurchfuehrung = null;
        }
		
		#endregion
		
		#region Datenbankspalten

/// <summary>
/// Each column property follows the same pattern: the getter returns the item's value, and the
/// setter stores the result of SetPropValue(name, old, new). Whatever that call returns becomes the
/// stored value.
/// </summary>
public  DateTime? Datum
        {
            get => Ditem.Datum;
		    set => Ditem.Datum = SetPropValue(nameof(Datum), Ditem.Datum, value);
	    }

public  string Objekt
        {
            get => Ditem.Objekt;
		    set => Ditem.Objekt = SetPropValue(nameof(Objekt), Ditem.Objekt, value);
	    }

public  bool Hk
        {
            get => Ditem.Hk;
		    set => Ditem.Hk = SetPropValue(nameof(Hk), Ditem.Hk, value);
	    }

public  string Mitarbeiter
        {
            get => Ditem.Mitarbeiter;
		    set => Ditem.Mitarbeiter = SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value);
	    }

public  short? Termintyp
        {
            get => Ditem.Termintyp;
		    set => Ditem.Termintyp = SetPropValue(nameof(Termintyp), Ditem.Termintyp, value);
	    }

public  string Bezeichnung
        {
            get => Ditem.Bezeichnung;
		    set => Ditem.Bezeichnung = SetPropValue(nameof(Bezeichnung), Ditem.Bezeichnung, value);
	    }

public  string Text
        {
            get => Ditem.Text;
		    set => Ditem.Text = SetPropValue(nameof(Text), Ditem.Text, value);
	    }

public  short? Zeit
        {
            get => Ditem.Zeit;
		    set => Ditem.Zeit = SetPropValue(nameof(Zeit), Ditem.Zeit, value);
	    }

public  string Referenz
        {
            get => Ditem.Referenz;
		    set => Ditem.Referenz = SetPropValue(nameof(Referenz), Ditem.Referenz, value);
	    }

public  int? Referenzid
        {
            get => Ditem.Referenzid;
		    set => Ditem.Referenzid = SetPropValue(nameof(Referenzid), Ditem.Referenzid, value);
	    }

public  int? Pdfid
        {
            get => Ditem.Pdfid;
		    set => Ditem.Pdfid = SetPropValue(nameof(Pdfid), Ditem.Pdfid, value);
	    }

public  short? Archivid
        {
            get => Ditem.Archivid;
		    set => Ditem.Archivid = SetPropValue(nameof(Archivid), Ditem.Archivid, value);
	    }

public  short? Vonzeit
        {
            get => Ditem.Vonzeit;
		    set => Ditem.Vonzeit = SetPropValue(nameof(Vonzeit), Ditem.Vonzeit, value);
	    }

public  short? Biszeit
        {
            get => Ditem.Biszeit;
		    set => Ditem.Biszeit = SetPropValue(nameof(Biszeit), Ditem.Biszeit, value);
	    }

public  short? Reminder
        {
            get => Ditem.Reminder;
		    set => Ditem.Reminder = SetPropValue(nameof(Reminder), Ditem.Reminder, value);
	    }

public  int? Parteiid
        {
            get => Ditem.Parteiid;
		    set => Ditem.Parteiid = SetPropValue(nameof(Parteiid), Ditem.Parteiid, value);
	    }

public  short? Monat
        {
            get => Ditem.Monat;
		    set => Ditem.Monat = SetPropValue(nameof(Monat), Ditem.Monat, value);
	    }

public  short? Jahr
        {
            get => Ditem.Jahr;
		    set => Ditem.Jahr = SetPropValue(nameof(Jahr), Ditem.Jahr, value);
	    }

public  int? Rechid
        {
            get => Ditem.Rechid;
		    set => Ditem.Rechid = SetPropValue(nameof(Rechid), Ditem.Rechid, value);
	    }

public  int? Terminid
        {
            get => Ditem.Terminid;
		    set => Ditem.Terminid = SetPropValue(nameof(Terminid), Ditem.Terminid, value);
	    }

public  int? Erledigtid
        {
            get => Ditem.Erledigtid;
		    set => Ditem.Erledigtid = SetPropValue(nameof(Erledigtid), Ditem.Erledigtid, value);
	    }

public  int? Aufgabenid
        {
            get => Ditem.Aufgabenid;
		    set => Ditem.Aufgabenid = SetPropValue(nameof(Aufgabenid), Ditem.Aufgabenid, value);
	    }

public  string Durchgefuehrt
        {
            get => Ditem.Durchgefuehrt;
		    set => Ditem.Durchgefuehrt = SetPropValue(nameof(Durchgefuehrt), Ditem.Durchgefuehrt, value);
	    }

public  DateTime? Datumdurchfuehrung
        {
            get => Ditem.Datumdurchfuehrung;
		    set => Ditem.Datumdurchfuehrung = SetPropValue(nameof(Datumdurchfuehrung), Ditem.Datumdurchfuehrung, value);
	    }

public  string Durchgefuehrtvon
        {
            get => Ditem.Durchgefuehrtvon;
		    set => Ditem.Durchgefuehrtvon = SetPropValue(nameof(Durchgefuehrtvon), Ditem.Durchgefuehrtvon, value);
	    }

public  short? Beginzeit
        {
            get => Ditem.Beginzeit;
		    set => Ditem.Beginzeit = SetPropValue(nameof(Beginzeit), Ditem.Beginzeit, value);
	    }

public  short? Endzeit
        {
            get => Ditem.Endzeit;
		    set => Ditem.Endzeit = SetPropValue(nameof(Endzeit), Ditem.Endzeit, value);
	    }

public  short? Arbeitszeit
        {
            get => Ditem.Arbeitszeit;
		    set => Ditem.Arbeitszeit = SetPropValue(nameof(Arbeitszeit), Ditem.Arbeitszeit, value);
	    }

public  string Bemerkung
        {
            get => Ditem.Bemerkung;
		    set => Ditem.Bemerkung = SetPropValue(nameof(Bemerkung), Ditem.Bemerkung, value);
	    }

/// <summary>
/// The three signature columns use the same get/set pattern as the scalar columns, only with byte[]
/// as the type.
/// </summary>
public  byte[] Unterschrift
        {
            get => Ditem.Unterschrift;
		    set => Ditem.Unterschrift = SetPropValue(nameof(Unterschrift), Ditem.Unterschrift, value);
	    }

public  byte[] Unterschrift2
        {
            get => Ditem.Unterschrift2;
		    set => Ditem.Unterschrift2 = SetPropValue(nameof(Unterschrift2), Ditem.Unterschrift2, value);
	    }

public  byte[] Unterschrift3
        {
            get => Ditem.Unterschrift3;
		    set => Ditem.Unterschrift3 = SetPropValue(nameof(Unterschrift3), Ditem.Unterschrift3, value);
	    }

public  string Utext
        {
            get => Ditem.Utext;
		    set => Ditem.Utext = SetPropValue(nameof(Utext), Ditem.Utext, value);
	    }

public  string Ztext
        {
            get => Ditem.Ztext;
		    set => Ditem.Ztext = SetPropValue(nameof(Ztext), Ditem.Ztext, value);
	    }

public  int? Statusid
        {
            get => Ditem.Statusid;
		    set => Ditem.Statusid = SetPropValue(nameof(Statusid), Ditem.Statusid, value);
	    }
        #endregion
		#region Ladeoperationen
	
        /// <summary>
        /// Returns true when the column was handled here. The column name first goes through
        /// CheckPrefix, and the result is compared against upper-case names. Values are written
        /// straight into Ditem, not through the property setters.
        /// </summary>
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
	        {
				
		        case "DATUM":
					// A database null becomes null; any other value is read with the getter that
					// matches the property type.
					Ditem.Datum = reader.IsDBNull(index) ? default(DateTime?) : reader.GetDateTime(index);
					return true;
					
		        case "OBJEKT":
					Ditem.Objekt = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "HK":
					// Gives true only for the exact string "J". Null, "N", lower-case "j" and any
					// other text all give false.
					Ditem.Hk = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
					
		        case "MITARBEITER":
					Ditem.Mitarbeiter = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "TERMINTYP":
					// Short columns are read with GetInt16 and int columns with GetInt32, so each
					// value matches the nullable type of its property.
					Ditem.Termintyp = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "BEZEICHNUNG":
					Ditem.Bezeichnung = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "TEXT":
					Ditem.Text = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "ZEIT":
					Ditem.Zeit = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "REFERENZ":
					Ditem.Referenz = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "REFERENZID":
					Ditem.Referenzid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					
		        case "PDFID":
					Ditem.Pdfid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					
		        case "ARCHIVID":
					Ditem.Archivid = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "VONZEIT":
					Ditem.Vonzeit = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "BISZEIT":
					Ditem.Biszeit = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "REMINDER":
					Ditem.Reminder = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "PARTEIID":
					Ditem.Parteiid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					
		        case "MONAT":
					Ditem.Monat = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "JAHR":
					Ditem.Jahr = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "RECHID":
					Ditem.Rechid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					
		        case "TERMINID":
					Ditem.Terminid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					
		        case "ERLEDIGTID":
					Ditem.Erledigtid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					
		        case "AUFGABENID":
					Ditem.Aufgabenid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					
		        case "DURCHGEFUEHRT":
					Ditem.Durchgefuehrt = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "DATUMDURCHFUEHRUNG":
					Ditem.Datumdurchfuehrung = reader.IsDBNull(index) ? default(DateTime?) : reader.GetDateTime(index);
					return true;
					
		        case "DURCHGEFUEHRTVON":
					Ditem.Durchgefuehrtvon = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "BEGINZEIT":
					Ditem.Beginzeit = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "ENDZEIT":
					Ditem.Endzeit = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "ARBEITSZEIT":
					Ditem.Arbeitszeit = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
					return true;
					
		        case "BEMERKUNG":
					Ditem.Bemerkung = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "UNTERSCHRIFT":
					// GetBlob is not a member of IDataReader, so this call resolves to an
					// extension method brought in by the usings.
					Ditem.Unterschrift = reader.IsDBNull(index) ? default(byte[]) : reader.GetBlob(index);
					return true;
					
		        case "UNTERSCHRIFT2":
					Ditem.Unterschrift2 = reader.IsDBNull(index) ? default(byte[]) : reader.GetBlob(index);
					return true;
					
		        case "UNTERSCHRIFT3":
					Ditem.Unterschrift3 = reader.IsDBNull(index) ? default(byte[]) : reader.GetBlob(index);
					return true;
					
		        case "UTEXT":
					Ditem.Utext = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "ZTEXT":
					Ditem.Ztext = reader.IsDBNull(index) ? default(string) : reader.GetString(index);
					return true;
					
		        case "STATUSID":
					Ditem.Statusid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
					return true;
					

				// Names that are not listed here, such as the id, are left to the base class. Its
				// return value tells the caller whether that column was taken.
				default:
					return base.LoadProperty(reader, propName, index);
	        }
        }

        #endregion
        #region Interne Verfahrnen zum Laden der Daten

        /// <summary>
        /// A null value is always accepted. The name is upper-cased first, so "Jahr" and "JAHR" are
        /// checked the same way. Any conversion error is turned into false by the catch block.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
            
                switch(paramName.ToUpper())
                {
            		// Accepts dates from the year 1940 onward. A date of 1939-12-31 falls to the
            		// break and then to the final return false.
            		case "DATUM" :
						var v1 = Convert.ToDateTime(value);
						if (v1.Year >= 1940) return true;
						break;
					
		            // Accepts 1800 to 2200 inclusive, so 2200 passes and 2201 fails. A value like
		            // 70000 overflows Convert.ToInt16, which throws, and the catch block returns
		            // false.
		            case "JAHR" :
						var v2 = Convert.ToInt16(value);
						if (v2 < 1800 || v2 > 2200) return false;
						return true;
					
		            // Applies the same 1940 lower bound as DATUM, written as an early rejection
		            // instead.
		            case "DATUMDURCHFUEHRUNG" :
						var v3 = Convert.ToDateTime(value);
						if (v3.Year < 1940) return false;
						return true;
					

                    // Every other column name is checked by the base class.
                    default :
                        return base.InternalCheckValue(value, paramName);
                }
			    // Reached only through the break in the DATUM case, that is, a date before 1940.
			    return false;
            }
            catch (Exception)
            {
                // Catches failed conversions, such as a string that cannot be parsed as a date or
                // a number outside the short range.
                return false;
            }
        }

		#endregion
    }
}
