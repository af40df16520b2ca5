/*
 * Maps twenty-three database columns onto a DiObjektabrechnung item that is created on first
 * access. LoadProperty fills the item by column name, and the public properties read it directly
 * and write through SetPropValue. Titelname and Hausnr are computed from the stored values and
 * have no column of their own. The Hausnr setter splits its text and writes Hnr and Hnrtxt through
 * their own setters. Any name that matches none of the cases goes to the base loader.
 */
using System;
using System.Data;
using System.Linq;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Each DbProperty-marked property pairs with one case in LoadProperty. Titelname and Hausnr
    /// are absent here, so they are never held on the item.
    /// </summary>
    public class DiObjektabrechnung : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public int? Rechnung { get; set; }

        /// <summary>
        /// Betrag and Ust are single-precision floats read with GetFloat, so they carry float
        /// rounding. For example, 0.1 is held as the nearest float, not exactly.
        /// </summary>
        [DbProperty]
        public float? Betrag { get; set; }

        [DbProperty]
        public float? Ust { get; set; }

        [DbProperty]
        public string Arbeitsgruppe { get; set; }

        [DbProperty]
        public string Anrede { get; set; }

        [DbProperty]
        public string Titel { get; set; }

        [DbProperty]
        public string Vorname { get; set; }

        [DbProperty]
        public string Name1 { get; set; }

        [DbProperty]
        public string Name2 { get; set; }

        [DbProperty]
        public string Name3 { get; set; }

        [DbProperty]
        public string Strasse { get; set; }

        /// <summary>
        /// This is the numeric part of the house number as a nullable short. The text part that
        /// Hausnr appends to it sits separately in Hnrtxt.
        /// </summary>
        [DbProperty]
        public short? Hnr { get; set; }

        [DbProperty]
        public string Hnrtxt { get; set; }

        [DbProperty]
        public string Plz { get; set; }

        [DbProperty]
        public string Ort { get; set; }

        [DbProperty]
        public string Staat { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }

        [DbProperty]
        public DateTime? Bestelldatum { get; set; }

        [DbProperty]
        public string Bestellung1 { get; set; }

        [DbProperty]
        public string Bestellung2 { get; set; }

        [DbProperty]
        public string Bestellung3 { get; set; }

        [DbProperty]
        public string Bestellung4 { get; set; }
    }

    public class EObjektabrechnung : RecordId
    {
        private DiObjektabrechnung ditem;

        /// <summary>
        /// Created through CreateDataItem on the first read and cached in ditem. Every property
        /// below then works on that one instance.
        /// </summary>
        public DiObjektabrechnung Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiObjektabrechnung); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiObjektabrechnung();
        }

        /// <summary>
        /// The as cast yields null, not an exception, when T is neither DiObjektabrechnung nor one
        /// of its base types.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The id goes straight to and from the item, without SetPropValue.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        public string Objekt
        {
            get { return Ditem.Objekt; }
            // The item stores the return value of SetPropValue, given the name, the old value and
            // the new value. Every stored property in this class follows this pattern.
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        public int? Rechnung
        {
            get { return Ditem.Rechnung; }
            set { Ditem.Rechnung = SetPropValue("Rechnung", Ditem.Rechnung, value); }
        }


        public float? Betrag
        {
            get { return Ditem.Betrag; }
            set { Ditem.Betrag = SetPropValue("Betrag", Ditem.Betrag, value); }
        }


        public float? Ust
        {
            get { return Ditem.Ust; }
            set { Ditem.Ust = SetPropValue("Ust", Ditem.Ust, value); }
        }


        public string Arbeitsgruppe
        {
            get { return Ditem.Arbeitsgruppe; }
            set { Ditem.Arbeitsgruppe = SetPropValue("Arbeitsgruppe", Ditem.Arbeitsgruppe, value); }
        }


        public string Anrede
        {
            get { return Ditem.Anrede; }
            set { Ditem.Anrede = SetPropValue("Anrede", Ditem.Anrede, value); }
        }


        public string Titel
        {
            get { return Ditem.Titel; }
            set { Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value); }
        }


        public string Vorname
        {
            get { return Ditem.Vorname; }
            set { Ditem.Vorname = SetPropValue("Vorname", Ditem.Vorname, value); }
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


        public string Strasse
        {
            get { return Ditem.Strasse; }
            set { Ditem.Strasse = SetPropValue("Strasse", Ditem.Strasse, value); }
        }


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

        /// <summary>Title, first name and name in one line.</summary>
        public string Titelname => string.Join(" ", new[] { Titel, Vorname, Name1 }.Where(t => !string.IsNullOrEmpty(t)));

        /// <summary>House number and its text: 12 and "a" give "12a"; setting splits it again.</summary>
        public string Hausnr
        {
            // Interpolation prints a null Hnr or Hnrtxt as nothing. Hnr 12 with Hnrtxt null gives
            // "12", and both null give an empty string. The text is rebuilt on every read.
            get { return $"{Hnr}{Hnrtxt}"; }
            set
            {
                // n is taken as the split point: the first n characters form the numeric part and
                // the rest form the text part. value must not be null, since Substring is called
                // on it.
                int n = value.GetFirstNotNumber();
                // With "12a" and n = 2, Hnr becomes 12. With "a" and n = 0, Hnr becomes null
                // instead of short.Parse running on an empty string. A numeric part above 32767,
                // such as "40000", makes short.Parse throw OverflowException before either
                // property is assigned.
                Hnr = n == 0 ? (short?)null : short.Parse(value.Substring(0, n));
                // The remainder can be empty. For "12" with n = 2, Hnrtxt becomes "" rather than
                // null, and reading Hausnr back still gives "12". Hnr is set before Hnrtxt, and
                // each passes through its own setter and SetPropValue.
                Hnrtxt = value.Substring(n);
            }
        }


        /// <summary>
        /// Plz is held as a string, so any leading zeros survive.
        /// </summary>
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


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        public DateTime? Bestelldatum
        {
            get { return Ditem.Bestelldatum; }
            set { Ditem.Bestelldatum = SetPropValue("Bestelldatum", Ditem.Bestelldatum, value); }
        }


        public string Bestellung1
        {
            get { return Ditem.Bestellung1; }
            set { Ditem.Bestellung1 = SetPropValue("Bestellung1", Ditem.Bestellung1, value); }
        }


        public string Bestellung2
        {
            get { return Ditem.Bestellung2; }
            set { Ditem.Bestellung2 = SetPropValue("Bestellung2", Ditem.Bestellung2, value); }
        }


        public string Bestellung3
        {
            get { return Ditem.Bestellung3; }
            set { Ditem.Bestellung3 = SetPropValue("Bestellung3", Ditem.Bestellung3, value); }
        }


        public string Bestellung4
        {
            get { return Ditem.Bestellung4; }
            set { Ditem.Bestellung4 = SetPropValue("Bestellung4", Ditem.Bestellung4, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The match is exact and case-sensitive on the CheckPrefix result. The twenty-three
            // cases correspond one to one with the DbProperty fields of DiObjektabrechnung.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RECHNUNG":
                    Ditem.Rechnung = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BETRAG":
                    // A database null stays null. Otherwise GetFloat reads the value, which
                    // expects the column to be readable as a single-precision float.
                    Ditem.Betrag = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "UST":
                    Ditem.Ust = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "ARBEITSGRUPPE":
                    Ditem.Arbeitsgruppe = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANREDE":
                    Ditem.Anrede = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TITEL":
                    Ditem.Titel = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VORNAME":
                    Ditem.Vorname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NAME1":
                    Ditem.Name1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NAME2":
                    Ditem.Name2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NAME3":
                    Ditem.Name3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "STRASSE":
                    Ditem.Strasse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HNR":
                    // HNR and HNRTXT are loaded separately as they stand. Hausnr is never read
                    // from the row; it is rebuilt from these two on each access.
                    Ditem.Hnr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "HNRTXT":
                    Ditem.Hnrtxt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PLZ":
                    Ditem.Plz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ORT":
                    Ditem.Ort = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "STAAT":
                    Ditem.Staat = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BESTELLDATUM":
                    Ditem.Bestelldatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "BESTELLUNG1":
                    Ditem.Bestellung1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BESTELLUNG2":
                    Ditem.Bestellung2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BESTELLUNG3":
                    Ditem.Bestellung3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BESTELLUNG4":
                    Ditem.Bestellung4 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    // Any other name is passed to base.LoadProperty and its result returned. The
                    // return true below is reached only by the matched cases.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
