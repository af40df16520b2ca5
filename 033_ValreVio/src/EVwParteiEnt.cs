/*
 * Maps one row of the party view onto an entity. DiVwPartei holds the raw column values, and
 * EVwPartei wraps one instance of it, exposing each column as a property and filling it from a
 * data reader. The entity creates its data item lazily through CreateDataItem and keeps it in a
 * single field, so the getters, setters, id accessors and LoadProperty all read and write the same
 * object. LoadProperty is called once per column with the column's name and index; names it knows
 * go into the data item, and all others are handed to the base class. The other partial part
 * builds display strings such as Name and Adresse from these fields.
 */
namespace ValreVio
{
	using System;
	using System.Data;

	using MeldaVex.DBConnection;

	#region ScriptDataItem

	public partial class DiVwPartei : DiId
	{
		/// <summary>
		/// Plain storage for the view's columns, each marked with DbProperty; the entity below
		/// keeps one instance and routes all its properties through it. The nullable numeric types
		/// keep a database NULL distinct from zero.
		/// </summary>
		[DbProperty]
		public string			Objekt { get; set; }
		[DbProperty]
		public System.Nullable<int>	Parteiid { get; set; }
		[DbProperty]
		public string			Stiege { get; set; }
		[DbProperty]
		public string			Geschoss { get; set; }
		[DbProperty]
		public string			Wgsnr { get; set; }
		[DbProperty]
		public System.Nullable<short>	Lfdnr { get; set; }
		/// <summary>
		/// Stored as a character column rather than a boolean. LoadProperty turns it into true only
		/// for the exact value "J", so NULL or any other text reads as false.
		/// </summary>
		[DbProperty(DataBaseTypes.Char)]
		public bool			Kehrkarte { get; set; }
		[DbProperty]
		public string			Objekttyp { get; set; }
		[DbProperty]
		public string			Freitext { get; set; }
		/// <summary>
		/// Uses the same character-column encoding as Kehrkarte.
		/// </summary>
		[DbProperty(DataBaseTypes.Char)]
		public bool			Parteinameaufrechnung { get; set; }
		[DbProperty]
		public System.Nullable<int>	Gwz1 { get; set; }
		[DbProperty]
		public System.Nullable<int>	Gwz2 { get; set; }
		[DbProperty]
		public System.Nullable<int>	Gwz3 { get; set; }
		/// <summary>
		/// When this is not null, the display Name in the other partial part uses only its trimmed
		/// value and ignores Titel, Vorname and Name1. An empty string here therefore yields an
		/// empty Name rather than the composed one.
		/// </summary>
		[DbProperty]
		public string			Titelname { get; set; }
		[DbProperty]
		public string			Name1 { get; set; }
		[DbProperty]
		public string			Name2 { get; set; }
		[DbProperty]
		public string			Name3 { get; set; }
		[DbProperty]
		public string			Vorname { get; set; }
		[DbProperty]
		public string			Titel { get; set; }
		[DbProperty]
		public string			Anrede { get; set; }
		[DbProperty]
		public System.Nullable<int>	Adresseid { get; set; }
		[DbProperty]
		public string			Tel1 { get; set; }
		[DbProperty]
		public string			Tel2 { get; set; }
		[DbProperty]
		public string			Tel3 { get; set; }
		[DbProperty]
		public string			Email { get; set; }
		[DbProperty]
		public string			Email2 { get; set; }
		[DbProperty]
		public string			Fax { get; set; }
		[DbProperty]
		public string			Www { get; set; }
		[DbProperty]
		public System.Nullable<short>	Smsindex { get; set; }
		[DbProperty]
		public System.Nullable<short>	Emailpermission { get; set; }
		[DbProperty]
		public string			Strasse { get; set; }
		[DbProperty]
		public string			Gebiet { get; set; }
		[DbProperty]
		public System.Nullable<int>	Strassenkennziffer { get; set; }
		/// <summary>
		/// When Anschrift is null, Adresse is built as Strasse + " " + Hnr + Hnrtxt and then
		/// trimmed. For example, "Hauptgasse", 12 and "a" give "Hauptgasse 12a"; a null Hnr or
		/// Hnrtxt adds nothing.
		/// </summary>
		[DbProperty]
		public System.Nullable<short>	Hnr { get; set; }
		[DbProperty]
		public string			Hnrtxt { get; set; }
		[DbProperty]
		public string			Hausnr { get; set; }
		/// <summary>
		/// Any non-null value here, even an empty string, is returned by Adresse in place of the
		/// composed street address.
		/// </summary>
		[DbProperty]
		public string			Anschrift { get; set; }
		[DbProperty]
		public System.Nullable<int>	Ortid { get; set; }
		[DbProperty]
		public string			Plz { get; set; }
		[DbProperty]
		public string			Ort { get; set; }
		[DbProperty]
		public string			Staat { get; set; }
		[DbProperty]
		public string			Bezirk { get; set; }
		[DbProperty]
		public System.Nullable<int>	Gemeindenr { get; set; }
		[DbProperty]
		public string			Vorwahl { get; set; }
		[DbProperty]
		public System.Nullable<int>	Ortkennziffer { get; set; }


	}
	#endregion // ScriptDataItem

	#region ScriptEntity



	public partial class EVwPartei : RecordId, IRecAnschrift
	{
		/// <summary>
		/// This is the backing field for the data item; it stays null until Ditem is first read.
		/// </summary>
		private DiVwPartei ditem = null;
		public DiVwPartei Ditem
		{
			// Creates the data item on first access through the overridable CreateDataItem and
			// caches it, so all later calls share one instance.
			get { return ditem ?? (ditem = (CreateDataItem() as DiVwPartei)); }
		}

		/// <summary>
		/// Supplies the concrete data item type. Ditem casts the result with as, so a different
		/// type returned here would leave Ditem null.
		/// </summary>
		protected override DiBase CreateDataItem()
		{
			return new DiVwPartei();
		}

		/// <summary>
		/// Returns the data item when T is DiVwPartei or one of its base types, and null otherwise.
		/// </summary>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// The record id lives in the data item's Id, so the base class reads and writes it through
		/// this override and IdSetter.
		/// </summary>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}

		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		/// <summary>
		/// Reading Ditem here creates the data item at construction time. The id columns Parteiid,
		/// Adresseid and Ortid start at 0 rather than null, the two flags start at false, and the
		/// listed text columns start at null. These assignments go straight to the data item, not
		/// through the property setters and SetPropValue.
		/// </summary>
		public EVwPartei()
		{
			Ditem.Objekt = null;
			Ditem.Parteiid = 0;
			Ditem.Wgsnr = null;
			Ditem.Kehrkarte = false;
			Ditem.Parteinameaufrechnung = false;
			Ditem.Name1 = null;
			Ditem.Adresseid = 0;
			Ditem.Strasse = null;
			Ditem.Ortid = 0;
			Ditem.Plz = null;
			Ditem.Ort = null;
			Ditem.Staat = null;
		}
		public string Objekt
		{
			get { return Ditem.Objekt; }
			// Each setter stores whatever SetPropValue returns for the property's name, current
			// value and new value, rather than storing the new value directly.
			set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
		}
		/// <summary>
		/// Because the constructor sets this to 0, an entity that was never loaded shows 0 here,
		/// not null; the same holds for Adresseid and Ortid.
		/// </summary>
		public int? Parteiid
		{
			get { return Ditem.Parteiid; }
			set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
		}
		public string Stiege
		{
			get { return Ditem.Stiege; }
			set { Ditem.Stiege = SetPropValue("Stiege", Ditem.Stiege, value); }
		}
		public string Geschoss
		{
			get { return Ditem.Geschoss; }
			set { Ditem.Geschoss = SetPropValue("Geschoss", Ditem.Geschoss, value); }
		}
		public string Wgsnr
		{
			get { return Ditem.Wgsnr; }
			set { Ditem.Wgsnr = SetPropValue("Wgsnr", Ditem.Wgsnr, value); }
		}
		/// <summary>
		/// This is a short in the data item, and LoadProperty reads it with GetInt16 to match.
		/// </summary>
		public short? Lfdnr
		{
			get { return Ditem.Lfdnr; }
			set { Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value); }
		}
		public bool Kehrkarte
		{
			get { return Ditem.Kehrkarte; }
			set { Ditem.Kehrkarte = SetPropValue("Kehrkarte", Ditem.Kehrkarte, value); }
		}
		public string Objekttyp
		{
			get { return Ditem.Objekttyp; }
			set { Ditem.Objekttyp = SetPropValue("Objekttyp", Ditem.Objekttyp, value); }
		}
		public string Freitext
		{
			get { return Ditem.Freitext; }
			set { Ditem.Freitext = SetPropValue("Freitext", Ditem.Freitext, value); }
		}
		public bool Parteinameaufrechnung
		{
			get { return Ditem.Parteinameaufrechnung; }
			set { Ditem.Parteinameaufrechnung = SetPropValue("Parteinameaufrechnung", Ditem.Parteinameaufrechnung, value); }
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
		/// The value is kept untrimmed; only the derived Name trims it.
		/// </summary>
		public string Titelname
		{
			get { return Ditem.Titelname; }
			set { Ditem.Titelname = SetPropValue("Titelname", Ditem.Titelname, value); }
		}
		public string Name1
		{
			get { return Ditem.Name1; }
			set { Ditem.Name1 = SetPropValue("Name1", Ditem.Name1, value); }
		}
		public string Name2
		{
			get { return Ditem.Name2; }
			set { Ditem.Name2 = SetPropValue("Name2", Ditem.Name2, value); }
		}
		public string Name3
		{
			get { return Ditem.Name3; }
			set { Ditem.Name3 = SetPropValue("Name3", Ditem.Name3, value); }
		}
		public string Vorname
		{
			get { return Ditem.Vorname; }
			set { Ditem.Vorname = SetPropValue("Vorname", Ditem.Vorname, value); }
		}
		public string Titel
		{
			get { return Ditem.Titel; }
			set { Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value); }
		}
		public string Anrede
		{
			get { return Ditem.Anrede; }
			set { Ditem.Anrede = SetPropValue("Anrede", Ditem.Anrede, value); }
		}
		public int? Adresseid
		{
			get { return Ditem.Adresseid; }
			set { Ditem.Adresseid = SetPropValue("Adresseid", Ditem.Adresseid, value); }
		}
		public string Tel1
		{
			get { return Ditem.Tel1; }
			set { Ditem.Tel1 = SetPropValue("Tel1", Ditem.Tel1, value); }
		}
		public string Tel2
		{
			get { return Ditem.Tel2; }
			set { Ditem.Tel2 = SetPropValue("Tel2", Ditem.Tel2, value); }
		}
		public string Tel3
		{
			get { return Ditem.Tel3; }
			set { Ditem.Tel3 = SetPropValue("Tel3", Ditem.Tel3, value); }
		}
		public string Email
		{
			get { return Ditem.Email; }
			set { Ditem.Email = SetPropValue("Email", Ditem.Email, value); }
		}
		public string Email2
		{
			get { return Ditem.Email2; }
			set { Ditem.Email2 = SetPropValue("Email2", Ditem.Email2, value); }
		}
		public string Fax
		{
			get { return Ditem.Fax; }
			set { Ditem.Fax = SetPropValue("Fax", Ditem.Fax, value); }
		}
		public string Www
		{
			get { return Ditem.Www; }
			set { Ditem.Www = SetPropValue("Www", Ditem.Www, value); }
		}
		public short? Smsindex
		{
			get { return Ditem.Smsindex; }
			set { Ditem.Smsindex = SetPropValue("Smsindex", Ditem.Smsindex, value); }
		}
		public short? Emailpermission
		{
			get { return Ditem.Emailpermission; }
			set { Ditem.Emailpermission = SetPropValue("Emailpermission", Ditem.Emailpermission, value); }
		}
		public string Strasse
		{
			get { return Ditem.Strasse; }
			set { Ditem.Strasse = SetPropValue("Strasse", Ditem.Strasse, value); }
		}
		public string Gebiet
		{
			get { return Ditem.Gebiet; }
			set { Ditem.Gebiet = SetPropValue("Gebiet", Ditem.Gebiet, value); }
		}
		public int? Strassenkennziffer
		{
			get { return Ditem.Strassenkennziffer; }
			set { Ditem.Strassenkennziffer = SetPropValue("Strassenkennziffer", Ditem.Strassenkennziffer, value); }
		}
		/// <summary>
		/// This is held as a short, so it is read with GetInt16, unlike the other numeric keys,
		/// which use GetInt32.
		/// </summary>
		public short? Hnr
		{
			get { return Ditem.Hnr; }
			set { Ditem.Hnr = SetPropValue("Hnr", Ditem.Hnr, value); }
		}
		public string Hnrtxt
		{
			get { return Ditem.Hnrtxt; }
			set { Ditem.Hnrtxt = SetPropValue("Hnrtxt", Ditem.Hnrtxt, value); }
		}
		public string Hausnr
		{
			get { return Ditem.Hausnr; }
			set { Ditem.Hausnr = SetPropValue("Hausnr", Ditem.Hausnr, value); }
		}
		public string Anschrift
		{
			get { return Ditem.Anschrift; }
			set { Ditem.Anschrift = SetPropValue("Anschrift", Ditem.Anschrift, value); }
		}
		public int? Ortid
		{
			get { return Ditem.Ortid; }
			set { Ditem.Ortid = SetPropValue("Ortid", Ditem.Ortid, value); }
		}
		public string Plz
		{
			get { return Ditem.Plz; }
			set { Ditem.Plz = SetPropValue("Plz", Ditem.Plz, value); }
		}
		public string Ort
		{
			get { return Ditem.Ort; }
			set { Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value); }
		}
		public string Staat
		{
			get { return Ditem.Staat; }
			set { Ditem.Staat = SetPropValue("Staat", Ditem.Staat, value); }
		}
		public string Bezirk
		{
			get { return Ditem.Bezirk; }
			set { Ditem.Bezirk = SetPropValue("Bezirk", Ditem.Bezirk, value); }
		}
		public int? Gemeindenr
		{
			get { return Ditem.Gemeindenr; }
			set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value); }
		}
		public string Vorwahl
		{
			get { return Ditem.Vorwahl; }
			set { Ditem.Vorwahl = SetPropValue("Vorwahl", Ditem.Vorwahl, value); }
		}
		public int? Ortkennziffer
		{
			get { return Ditem.Ortkennziffer; }
			set { Ditem.Ortkennziffer = SetPropValue("Ortkennziffer", Ditem.Ortkennziffer, value); }
		}
	

		/// <summary>
		/// Called for one column at a time. CheckPrefix turns the column name into the key that is
		/// matched against the uppercase cases below. A matched column is copied into the data
		/// item, bypassing SetPropValue, and the method returns true.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch(CheckPrefix(propName))
			{
				case "OBJEKT":
					// Each text column becomes null on a database NULL and otherwise takes the
					// string as read.
					this.Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "PARTEIID":
					// The (int?) cast gives both branches of the conditional one nullable type, so
					// NULL becomes null rather than 0.
					this.Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "STIEGE":
					this.Ditem.Stiege = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "GESCHOSS":
					this.Ditem.Geschoss = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "WGSNR":
					this.Ditem.Wgsnr = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "LFDNR":
					// Small integer columns are read with GetInt16 to match the short? property;
					// NULL becomes null.
					this.Ditem.Lfdnr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					break;
				case "KEHRKARTE":
					// For the flag columns, a NULL gives false without reading the value.
					// Otherwise only the exact string "J" is true, so "N", "j" or "J " with a
					// trailing space all give false.
					this.Ditem.Kehrkarte = !reader.IsDBNull(index) && reader.GetString(index)=="J";
					break;
				case "OBJEKTTYP":
					this.Ditem.Objekttyp = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "FREITEXT":
					this.Ditem.Freitext = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "PARTEINAMEAUFRECHNUNG":
					// Follows the same "J"-only rule as Kehrkarte.
					this.Ditem.Parteinameaufrechnung = !reader.IsDBNull(index) && reader.GetString(index)=="J";
					break;
				case "GWZ1":
					this.Ditem.Gwz1 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "GWZ2":
					this.Ditem.Gwz2 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "GWZ3":
					this.Ditem.Gwz3 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "TITELNAME":
					this.Ditem.Titelname = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "NAME1":
					this.Ditem.Name1 = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "NAME2":
					this.Ditem.Name2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "NAME3":
					this.Ditem.Name3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "VORNAME":
					this.Ditem.Vorname = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "TITEL":
					this.Ditem.Titel = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "ANREDE":
					this.Ditem.Anrede = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "ADRESSEID":
					this.Ditem.Adresseid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "TEL1":
					this.Ditem.Tel1 = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "TEL2":
					this.Ditem.Tel2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "TEL3":
					this.Ditem.Tel3 = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "EMAIL":
					this.Ditem.Email = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "EMAIL2":
					this.Ditem.Email2 = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "FAX":
					this.Ditem.Fax = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "WWW":
					this.Ditem.Www = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "SMSINDEX":
					this.Ditem.Smsindex = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					break;
				case "EMAILPERMISSION":
					this.Ditem.Emailpermission = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					break;
				case "STRASSE":
					this.Ditem.Strasse = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "GEBIET":
					this.Ditem.Gebiet = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "STRASSENKENNZIFFER":
					this.Ditem.Strassenkennziffer = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "HNR":
					this.Ditem.Hnr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					break;
				case "HNRTXT":
					this.Ditem.Hnrtxt = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "HAUSNR":
					this.Ditem.Hausnr = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "ANSCHRIFT":
					// The column is loaded as-is; because Adresse prefers it whenever it is not
					// null, an empty string here hides Strasse and Hnr.
					this.Ditem.Anschrift = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "ORTID":
					this.Ditem.Ortid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "PLZ":
					this.Ditem.Plz = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "ORT":
					this.Ditem.Ort = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "STAAT":
					this.Ditem.Staat = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "BEZIRK":
					this.Ditem.Bezirk = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "GEMEINDENR":
					this.Ditem.Gemeindenr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "VORWAHL":
					this.Ditem.Vorwahl = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "ORTKENNZIFFER":
					this.Ditem.Ortkennziffer = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;

				// Any name not listed here, after CheckPrefix, falls through to the base class.
				// Its return value tells the caller whether the column was consumed.
				default:
					return base.LoadProperty(reader, propName, index);
			}
			// This is reached only after a matched case has stored its column.
			return true;
		}
	}
	#endregion // ScriptEntity
}
