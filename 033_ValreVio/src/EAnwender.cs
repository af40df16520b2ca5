/*
 * Maps one database row onto a serializable object. DiAnwender holds the column values: text,
 * 16-bit and 32-bit numbers, a date, and two "J" flags. EAnwender wraps it, creating it on first
 * use. Each property reads from the data item and writes through SetPropValue, while LoadProperty
 * fills the data item column by column from an IDataReader. EAnwender also offers static helpers
 * that turn an id range number into id bounds and an id back into its range number by integer
 * arithmetic on 100000000. The id itself is kept in the data item through IdGetter and IdSetter.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Marked [Serializable] so that an EAnwender, which is serializable too and keeps this object
    /// in its ditem field, can be serialized together with its data.
    /// </summary>
    [Serializable]
    public class DiAnwender : DiId
    {
        [DbProperty]
        public string Name { get; set; }

        /// <summary>
        /// Tagged DataBaseTypes.Bool because the column is read as text; LoadProperty sets true
        /// only for the exact value "J".
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Aktiv { get; set; }

        /// <summary>
        /// Read with GetDateTime; a NULL column keeps it null.
        /// </summary>
        [DbProperty]
        public DateTime? Lastsync { get; set; }

        /// <summary>
        /// Held as short? and read with GetInt16. A short converts implicitly to the int parameter
        /// of RangeFrom and RangeTo.
        /// </summary>
        [DbProperty]
        public short? Idrange { get; set; }

        [DbProperty]
        public int? Akt_b { get; set; }

        [DbProperty]
        public int? Akt_change { get; set; }

        [DbProperty]
        public int? Akt_e { get; set; }

        [DbProperty]
        public int? Akt_g { get; set; }

        [DbProperty]
        public int? Akt_k { get; set; }

        [DbProperty]
        public int? Akt_log { get; set; }

        [DbProperty]
        public int? Akt_rep { get; set; }

        [DbProperty]
        public int? Akt_sys { get; set; }

        [DbProperty]
        public int? Akt_u { get; set; }

        [DbProperty]
        public int? Akt_upd { get; set; }

        /// <summary>
        /// Kept as a string, so comparing it with the int-backed EAnwenderTypes values needs a
        /// conversion first.
        /// </summary>
        [DbProperty]
        public string Typ { get; set; }

        [DbProperty]
        public string Exchangepath { get; set; }

        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public string Dbversion { get; set; }

        [DbProperty]
        public string Deviceid { get; set; }

        [DbProperty]
        public int? Kassakonto { get; set; }

        [DbProperty]
        public int? Auftraglfdnr { get; set; }

        [DbProperty]
        public short? Nr { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Changed { get; set; }

        [DbProperty]
        public string Mitarbeiter { get; set; }

        [DbProperty]
        public int? Farbe { get; set; }

        [DbProperty]
        public string Options { get; set; }

        [DbProperty]
        public string Archivpfad { get; set; }

        [DbProperty]
        public string Info { get; set; }
    }

    /// <summary>
    /// Serializable together with its DiAnwender data item, which is held in the ditem field.
    /// </summary>
    [Serializable]
    public class EAnwender : RecordId
    {
        /// <summary>User types (ANWENDER.TYP) from which on a user is a mobile device.</summary>
        public enum EAnwenderTypes
        {
            AnwenderMobile = 5
        }

        /// <summary>The ids of a user's range r are r*100000000 up to (r+1)*100000000 (GetNextId).</summary>
        public static int RangeFrom(int idRange) => idRange * 100000000;

        /// <summary>
        /// Equals RangeFrom(idRange + 1); for idRange 3 this gives 400000000. Only up to idRange 20
        /// (2100000000) does the product stay within int.MaxValue 2147483647; from 21 on, (idRange
        /// + 1) * 100000000 exceeds it.
        /// </summary>
        public static int RangeTo(int idRange) => (idRange + 1) * 100000000;

        /// <summary>
        /// Lifted integer division: a null id gives null, 345678901 gives 3 and 99999999 gives 0.
        /// Division truncates toward zero, so -5 also gives 0.
        /// </summary>
        public static int? IdRangeFromId(int? id) => id / 100000000;

        /// <summary>
        /// Backing field for Ditem; null until Ditem is first read.
        /// </summary>
        private DiAnwender ditem;

        public DiAnwender Ditem
        {
            // CreateDataItem runs only on the first access; later reads return the same
            // DiAnwender.
            get { return ditem ?? (ditem = CreateDataItem() as DiAnwender); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiAnwender();
        }

        public override T GetData<T>()
        {
            // Null rather than an exception when the data item cannot be cast to T.
            return Ditem as T;
        }


        protected override int? IdGetter()
        {
            // The id has no field of its own here and lives in the data item.
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        public string Name
        {
            get { return Ditem.Name; }
            // Like every setter below, stores SetPropValue's result for the property name, the
            // current value and the new value.
            set { Ditem.Name = SetPropValue("Name", Ditem.Name, value); }
        }


        public bool Aktiv
        {
            get { return Ditem.Aktiv; }
            set { Ditem.Aktiv = SetPropValue("Aktiv", Ditem.Aktiv, value); }
        }


        public DateTime? Lastsync
        {
            get { return Ditem.Lastsync; }
            set { Ditem.Lastsync = SetPropValue("Lastsync", Ditem.Lastsync, value); }
        }


        public short? Idrange
        {
            get { return Ditem.Idrange; }
            set { Ditem.Idrange = SetPropValue("Idrange", Ditem.Idrange, value); }
        }


        public int? Akt_b
        {
            get { return Ditem.Akt_b; }
            set { Ditem.Akt_b = SetPropValue("Akt_b", Ditem.Akt_b, value); }
        }


        public int? Akt_change
        {
            get { return Ditem.Akt_change; }
            set { Ditem.Akt_change = SetPropValue("Akt_change", Ditem.Akt_change, value); }
        }


        public int? Akt_e
        {
            get { return Ditem.Akt_e; }
            set { Ditem.Akt_e = SetPropValue("Akt_e", Ditem.Akt_e, value); }
        }


        public int? Akt_g
        {
            get { return Ditem.Akt_g; }
            set { Ditem.Akt_g = SetPropValue("Akt_g", Ditem.Akt_g, value); }
        }


        public int? Akt_k
        {
            get { return Ditem.Akt_k; }
            set { Ditem.Akt_k = SetPropValue("Akt_k", Ditem.Akt_k, value); }
        }


        public int? Akt_log
        {
            get { return Ditem.Akt_log; }
            set { Ditem.Akt_log = SetPropValue("Akt_log", Ditem.Akt_log, value); }
        }


        public int? Akt_rep
        {
            get { return Ditem.Akt_rep; }
            set { Ditem.Akt_rep = SetPropValue("Akt_rep", Ditem.Akt_rep, value); }
        }


        public int? Akt_sys
        {
            get { return Ditem.Akt_sys; }
            set { Ditem.Akt_sys = SetPropValue("Akt_sys", Ditem.Akt_sys, value); }
        }


        public int? Akt_u
        {
            get { return Ditem.Akt_u; }
            set { Ditem.Akt_u = SetPropValue("Akt_u", Ditem.Akt_u, value); }
        }


        public int? Akt_upd
        {
            get { return Ditem.Akt_upd; }
            set { Ditem.Akt_upd = SetPropValue("Akt_upd", Ditem.Akt_upd, value); }
        }


        public string Typ
        {
            get { return Ditem.Typ; }
            set { Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value); }
        }


        public string Exchangepath
        {
            get { return Ditem.Exchangepath; }
            set { Ditem.Exchangepath = SetPropValue("Exchangepath", Ditem.Exchangepath, value); }
        }


        public short? Jahr
        {
            get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
        }


        public string Dbversion
        {
            get { return Ditem.Dbversion; }
            set { Ditem.Dbversion = SetPropValue("Dbversion", Ditem.Dbversion, value); }
        }


        public string Deviceid
        {
            get { return Ditem.Deviceid; }
            set { Ditem.Deviceid = SetPropValue("Deviceid", Ditem.Deviceid, value); }
        }


        public int? Kassakonto
        {
            get { return Ditem.Kassakonto; }
            set { Ditem.Kassakonto = SetPropValue("Kassakonto", Ditem.Kassakonto, value); }
        }


        public int? Auftraglfdnr
        {
            get { return Ditem.Auftraglfdnr; }
            set { Ditem.Auftraglfdnr = SetPropValue("Auftraglfdnr", Ditem.Auftraglfdnr, value); }
        }


        public short? Nr
        {
            get { return Ditem.Nr; }
            set { Ditem.Nr = SetPropValue("Nr", Ditem.Nr, value); }
        }


        public bool Changed
        {
            get { return Ditem.Changed; }
            set { Ditem.Changed = SetPropValue("Changed", Ditem.Changed, value); }
        }


        public string Mitarbeiter
        {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
        }


        public int? Farbe
        {
            get { return Ditem.Farbe; }
            set { Ditem.Farbe = SetPropValue("Farbe", Ditem.Farbe, value); }
        }


        public string Options
        {
            get { return Ditem.Options; }
            set { Ditem.Options = SetPropValue("Options", Ditem.Options, value); }
        }


        public string Archivpfad
        {
            get { return Ditem.Archivpfad; }
            set { Ditem.Archivpfad = SetPropValue("Archivpfad", Ditem.Archivpfad, value); }
        }


        public string Info
        {
            get { return Ditem.Info; }
            set { Ditem.Info = SetPropValue("Info", Ditem.Info, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // CheckPrefix(propName) is matched against upper-case column names. Each match assigns
            // the data item directly, bypassing SetPropValue, and returns true.
            switch (CheckPrefix(propName))
            {
                case "NAME":
                    Ditem.Name = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AKTIV":
                    // AKTIV and CHANGED are true only for the exact text "J"; NULL or any other
                    // text gives false.
                    Ditem.Aktiv = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "LASTSYNC":
                    Ditem.Lastsync = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "IDRANGE":
                    // IDRANGE, JAHR and NR are read with GetInt16 to match their short?
                    // properties; the other numeric columns use GetInt32.
                    Ditem.Idrange = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "AKT_B":
                    Ditem.Akt_b = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_CHANGE":
                    Ditem.Akt_change = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_E":
                    Ditem.Akt_e = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_G":
                    Ditem.Akt_g = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_K":
                    Ditem.Akt_k = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_LOG":
                    Ditem.Akt_log = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_REP":
                    Ditem.Akt_rep = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_SYS":
                    Ditem.Akt_sys = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_U":
                    Ditem.Akt_u = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AKT_UPD":
                    Ditem.Akt_upd = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "TYP":
                    Ditem.Typ = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EXCHANGEPATH":
                    Ditem.Exchangepath = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "JAHR":
                    Ditem.Jahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "DBVERSION":
                    Ditem.Dbversion = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "DEVICEID":
                    Ditem.Deviceid = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KASSAKONTO":
                    Ditem.Kassakonto = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AUFTRAGLFDNR":
                    Ditem.Auftraglfdnr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "NR":
                    Ditem.Nr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "CHANGED":
                    Ditem.Changed = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FARBE":
                    Ditem.Farbe = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "OPTIONS":
                    Ditem.Options = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ARCHIVPFAD":
                    Ditem.Archivpfad = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "INFO":
                    Ditem.Info = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    // Unmatched names go to the base class, and its result is returned as is.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
