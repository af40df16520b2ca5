/*
 * Defines DiRoute, a data item of DbProperty-marked text, numeric and flag values, twelve of them
 * nullable Int16 fields M1 to M12, and ERoute, a record that lazily creates and wraps one such
 * item. Each public property of ERoute reads the matching item value, writes through SetPropValue
 * and stores what SetPropValue returns. LoadProperty fills the item from an IDataReader using the
 * column key that CheckPrefix returns, and passes any name it does not know to the base record.
 * The constructor sets its defaults straight on the item.
 */
using System;
using System.Text;

// WNLibrary Calls/Requests
using WNClassLibrary.BaseObjects;
using WNClassLibrary.Resources;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiRoute : DiId
    {

        [DbProperty()]
        public String Kurzbezeichnung { get; set; }

        [DbProperty()]
        public String Routenname { get; set; }

        [DbProperty()]
        public String Planungstyp { get; set; }

        [DbProperty()]
        public Nullable<Int16> Kehrtag { get; set; }

        [DbProperty()]
        public Nullable<Int32> Lastchangeid { get; set; }

        /// <summary>
        /// Unlike the other properties, this attribute receives DataBaseTypes.MYSQL; it is also the
        /// only non-nullable value on the item, so a missing value has to map to false.
        /// </summary>
        [DbProperty(DataBaseTypes.MYSQL)]
        public Boolean Aktiviert { get; set; }

        /// <summary>
        /// M1 to M12 all follow one pattern: a nullable Int16 here, a pass-through property on
        /// ERoute and an Int16 read in LoadProperty; these three places are kept in step by hand.
        /// </summary>
        [DbProperty()]
        public Nullable<Int16> M1 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M2 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M3 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M4 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M5 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M6 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M7 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M8 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M9 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M10 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M11 { get; set; }

        [DbProperty()]
        public Nullable<Int16> M12 { get; set; }
    }

    public class ERoute : RecordId
    {
        /// <summary>
        /// Backing field for Ditem; it stays null until the getter first runs.
        /// </summary>
        private DiRoute ditem;

        public DiRoute Ditem
        {
            // The as cast would yield null if CreateDataItem returned another type; as written it
            // returns a DiRoute, so the item exists after the first access.
            get { return ditem ?? (ditem = CreateDataItem() as DiRoute); }
        }


        #region --- Basis Daten Behandlung -------------------------------

        protected override DiBase CreateDataItem()
        {
            return new DiRoute();
        }

        /// <summary>
        /// Hands out the item itself rather than a copy, so changes made through the result bypass
        /// SetPropValue; a T the item cannot be cast to gives null.
        /// </summary>
        public override T GetData<T>()
        {
            return this.Ditem as T;
        }

        /// <summary>
        /// The record's id lives only in the item, so IdGetter and IdSetter read and write
        /// Ditem.Id.
        /// </summary>
        protected override Int32? IdGetter()
        {
            return this.Ditem.Id;
        }

        protected override void IdSetter(Int32? value)
        {
            this.Ditem.Id = value;
        }
        #endregion


        #region --- Defaultwerte ----------------------

        /// <summary>
        /// Defaults go straight into the item and skip SetPropValue.
        /// </summary>
        public ERoute()
        {
            this.Ditem.Planungstyp = null;
            this.Ditem.Aktiviert = false;
        }
        #endregion


        #region --- API-Eigenschaften ------------------------------------
        public String Kurzbezeichnung
        {
            get { return this.Ditem.Kurzbezeichnung; }
            // Each setter hands SetPropValue the name, the current value, the new value and true,
            // then keeps what it returns.
            set { this.Ditem.Kurzbezeichnung = this.SetPropValue("Kurzbezeichnung", this.Ditem.Kurzbezeichnung, value, true); }
        }


        public String Routenname
        {
            get { return this.Ditem.Routenname; }
            set { this.Ditem.Routenname = this.SetPropValue("Routenname", this.Ditem.Routenname, value, true); }
        }


        public String Planungstyp
        {
            get { return this.Ditem.Planungstyp; }
            set { this.Ditem.Planungstyp = this.SetPropValue("Planungstyp", this.Ditem.Planungstyp, value, true); }
        }


        public Nullable<Int16> Kehrtag
        {
            get { return this.Ditem.Kehrtag; }
            set { this.Ditem.Kehrtag = this.SetPropValue("Kehrtag", this.Ditem.Kehrtag, value, true); }
        }

        public Nullable<Int32> Lastchangeid
        {
            get { return this.Ditem.Lastchangeid; }
            set { this.Ditem.Lastchangeid = this.SetPropValue("Lastchangeid", this.Ditem.Lastchangeid, value, true); }
        }

        public Boolean Aktiviert
        {
            get { return this.Ditem.Aktiviert; }
            // Follows the same pattern for the flag; the flag is a Boolean here, while
            // LoadProperty builds it from a text column.
            set { this.Ditem.Aktiviert = this.SetPropValue("Aktiviert", this.Ditem.Aktiviert, value, true); }
        }

        public Nullable<Int16> M1
        {
            get { return this.Ditem.M1; }
            set { this.Ditem.M1 = this.SetPropValue("M1", this.Ditem.M1, value, true); }
        }


        public Nullable<Int16> M2
        {
            get { return this.Ditem.M2; }
            set { this.Ditem.M2 = this.SetPropValue("M2", this.Ditem.M2, value, true); }
        }


        public Nullable<Int16> M3
        {
            get { return this.Ditem.M3; }
            set { this.Ditem.M3 = this.SetPropValue("M3", this.Ditem.M3, value, true); }
        }


        public Nullable<Int16> M4
        {
            get { return this.Ditem.M4; }
            set { this.Ditem.M4 = this.SetPropValue("M4", this.Ditem.M4, value, true); }
        }


        public Nullable<Int16> M5
        {
            get { return this.Ditem.M5; }
            set { this.Ditem.M5 = this.SetPropValue("M5", this.Ditem.M5, value, true); }
        }


        public Nullable<Int16> M6
        {
            get { return this.Ditem.M6; }
            set { this.Ditem.M6 = this.SetPropValue("M6", this.Ditem.M6, value, true); }
        }


        public Nullable<Int16> M7
        {
            get { return this.Ditem.M7; }
            set { this.Ditem.M7 = this.SetPropValue("M7", this.Ditem.M7, value, true); }
        }


        public Nullable<Int16> M8
        {
            get { return this.Ditem.M8; }
            set { this.Ditem.M8 = this.SetPropValue("M8", this.Ditem.M8, value, true); }
        }


        public Nullable<Int16> M9
        {
            get { return this.Ditem.M9; }
            set { this.Ditem.M9 = this.SetPropValue("M9", this.Ditem.M9, value, true); }
        }


        public Nullable<Int16> M10
        {
            get { return this.Ditem.M10; }
            set { this.Ditem.M10 = this.SetPropValue("M10", this.Ditem.M10, value, true); }
        }


        public Nullable<Int16> M11
        {
            get { return this.Ditem.M11; }
            set { this.Ditem.M11 = this.SetPropValue("M11", this.Ditem.M11, value, true); }
        }


        public Nullable<Int16> M12
        {
            get { return this.Ditem.M12; }
            set { this.Ditem.M12 = this.SetPropValue("M12", this.Ditem.M12, value, true); }
        }
        #endregion



        #region --- Table-Datenlader -------------------------------------

        /// <summary>
        /// Maps one reader column onto the item. CheckPrefix turns propName into a key that is
        /// compared against the uppercase case labels. A match stores the value and returns true;
        /// anything else goes to the base LoadProperty.
        /// </summary>
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {

            switch (this.CheckPrefix(propName))
            {

                case "KURZBEZEICHNUNG": this.Ditem.Kurzbezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                case "ROUTENNAME": this.Ditem.Routenname = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                case "PLANUNGSTYP": this.Ditem.Planungstyp = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                // GetInt16 returns a plain Int16 that cannot hold null, so IsDBNull is checked
                // first; the cast to Nullable<Int16> lets null and the read value share one
                // conditional type.
                case "KEHRTAG": this.Ditem.Kehrtag = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "LASTCHANGEID": this.Ditem.Lastchangeid = reader.IsDBNull(index) ? null : (Nullable<Int32>)reader.GetInt32(index); return true;
                // Aktiviert comes from a text column, and only the exact string "J" gives true;
                // "N", "j", " J" and a DB null all give false.
                case "AKTIVIERT": this.Ditem.Aktiviert = reader.IsDBNull(index) ? false : reader.GetString(index) == "J"; return true;
                // M1 to M12 use the same nullable Int16 read as Kehrtag, each at the column index
                // the caller passes along with its name.
                case "M1": this.Ditem.M1 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M2": this.Ditem.M2 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M3": this.Ditem.M3 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M4": this.Ditem.M4 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M5": this.Ditem.M5 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M6": this.Ditem.M6 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M7": this.Ditem.M7 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M8": this.Ditem.M8 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M9": this.Ditem.M9 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M10": this.Ditem.M10 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M11": this.Ditem.M11 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "M12": this.Ditem.M12 = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
            }

            // Unmatched names go to the base class, and this method returns its result unchanged.
            return base.LoadProperty(reader, propName, index);
        }
        #endregion

    }
}
