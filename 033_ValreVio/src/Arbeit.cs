/*
 * Holds one row of the Arbeit table. DiArbeit carries the column values as plain nullable
 * auto-properties, and EArbeit wraps a single DiArbeit that it creates lazily, so every read,
 * write, load and id access goes to that one shared object. Callers set values through EArbeit's
 * properties, which pass each change through SetPropValue. Readers fill the item column by column
 * through LoadProperty, and candidate values are checked in InternalCheckValue. Through
 * IRecChangeInfo it also reports a short change description built from Tarif and Bezeichnung.
 */
using System;
using System.Data;

using ValreVio;
using MeldaVex.DBConnection;
using WNClassLibrary;

namespace ValreVio
{
    /// <summary>
    /// Value holder for one Arbeit row; nullable types let a database NULL be kept apart from 0, so
    /// code that reads these must handle null.
    /// </summary>
    public class DiArbeit : DiId
    {
        [DbProperty]       public int? Auftragid { get; set; }
        [DbProperty]
        public Int16? Lfdnr { get; set; }
        [DbProperty]       public Int16? Tariftyp { get; set; }
        [DbProperty]       public string Tarif { get; set; }
        [DbProperty]       public int? Kbid { get; set; }
        [DbProperty]       public Int16? Kehrmonat { get; set; }
        /// <summary>
        /// Extra is the only non-nullable value here and the only one tagged with
        /// DataBaseTypes.OnlyIntersystems; LoadProperty reads it from a string column rather than a
        /// boolean one.
        /// </summary>
        [DbProperty(DataBaseTypes.OnlyIntersystems)]       public bool Extra { get; set; }
        [DbProperty]       public string Einheithl { get; set; }
        [DbProperty]       public string Bezeichnung { get; set; }
        [DbProperty]       public string Detailtext { get; set; }
        [DbProperty]       public string Rechnungstext { get; set; }
        [DbProperty]       public Single? Stk { get; set; }
        [DbProperty]       public Single? Gm { get; set; }
        [DbProperty]       public Single? Anzahl { get; set; }
        [DbProperty]       public double? Hlpreis { get; set; }
        [DbProperty]       public double? Nlpreis { get; set; }
        [DbProperty]       public double? Ekpreis { get; set; }
        [DbProperty]       public double? Eknebenpreis { get; set; }
        [DbProperty]       public Single? Zuschlag { get; set; }
        [DbProperty]       public string Kehrtag { get; set; }
        [DbProperty]       public string Mitarbeiter { get; set; }
        [DbProperty]       public int? Kontoname { get; set; }
        [DbProperty]       public int? Lastchangeid { get; set; }
        [DbProperty]         public Int16? Zeit { get; set; }
   }


    public class EArbeit : RecordId, IRecChangeInfo
    {
		/// <summary>
		/// Stays null until Ditem is first read; no other code in this class assigns it.
		/// </summary>
		protected DiArbeit ditem = null;
        public DiArbeit Ditem
        {
            get
            {
                // The ?? with assignment calls the overridable CreateDataItem once and caches the
                // result; if an override returned some other DiBase type, the as-cast would yield
                // null and every later access would fail.
                return ditem ?? (ditem = this.CreateDataItem() as DiArbeit);
            }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiArbeit();
        }
        /// <summary>
        /// Returns the same cached item, not a copy; the as-cast yields null when T is not a
        /// DiArbeit type.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        /// <summary>
        /// Id is kept on the data item, so the id travels with the row values that GetData hands
        /// out.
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
        /// Numeric fields and Extra start at 0/false, while the strings, Kbid, Lastchangeid and
        /// Zeit stay null; these writes go straight to Ditem and so bypass SetPropValue.
        /// </summary>
        public EArbeit ()
		{
            Ditem.Auftragid = 0;
            Ditem.Lfdnr = 0;
            Ditem.Tariftyp = 0;
            Ditem.Kehrmonat = 0;
            Ditem.Extra = false;
            Ditem.Stk = 0;
            Ditem.Gm = 0;
            Ditem.Anzahl = 0;
            Ditem.Hlpreis = 0;
            Ditem.Nlpreis = 0;
            Ditem.Ekpreis = 0;
            Ditem.Eknebenpreis = 0;
            Ditem.Zuschlag = 0;
            Ditem.Kontoname = 0;
        }

        /// <summary>
        /// Each setter passes its own property name, the current value and the new value to
        /// SetPropValue and stores whatever that returns.
        /// </summary>
        public int? Auftragid { get { return Ditem.Auftragid; } set { Ditem.Auftragid = this.SetPropValue("Auftragid", Ditem.Auftragid, value); } }
        public Int16? Lfdnr { get { return Ditem.Lfdnr; } set { Ditem.Lfdnr = this.SetPropValue("Lfdnr", Ditem.Lfdnr, value); } }
        public Int16? Tariftyp { get { return Ditem.Tariftyp; } set { Ditem.Tariftyp = this.SetPropValue("Tariftyp", Ditem.Tariftyp, value); } }
        public string Tarif { get { return Ditem.Tarif; } set { Ditem.Tarif = this.SetPropValue("Tarif", Ditem.Tarif, value); } }
        public int? Kbid { get { return Ditem.Kbid; } set { Ditem.Kbid = this.SetPropValue("Kbid", Ditem.Kbid, value); } }
        public Int16? Kehrmonat { get { return Ditem.Kehrmonat; } set { Ditem.Kehrmonat = this.SetPropValue("Kehrmonat", Ditem.Kehrmonat, value); } }
        public Boolean Extra { get { return Ditem.Extra; } set { Ditem.Extra = this.SetPropValue("Extra", Ditem.Extra, value); } }
        public string Einheithl { get { return Ditem.Einheithl; } set { Ditem.Einheithl = this.SetPropValue("Einheithl", Ditem.Einheithl, value); } }
        public string Bezeichnung { get { return Ditem.Bezeichnung; } set { Ditem.Bezeichnung = this.SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); } }
        public string Detailtext { get { return Ditem.Detailtext; } set { Ditem.Detailtext = this.SetPropValue("Detailtext", Ditem.Detailtext, value); } }
        public string Rechnungstext { get { return Ditem.Rechnungstext; } set { Ditem.Rechnungstext = this.SetPropValue("Rechnungstext", Ditem.Rechnungstext, value); } }
        public Single? Stk { get { return Ditem.Stk; } set { Ditem.Stk = this.SetPropValue("Stk", Ditem.Stk, value); } }
        public Single? Gm { get { return Ditem.Gm; } set { Ditem.Gm = this.SetPropValue("Gm", Ditem.Gm, value); } }
        public Single? Anzahl { get { return Ditem.Anzahl; } set { Ditem.Anzahl = this.SetPropValue("Anzahl", Ditem.Anzahl, value); } }
        public double? Hlpreis { get { return Ditem.Hlpreis; } set { Ditem.Hlpreis = this.SetPropValue("Hlpreis", Ditem.Hlpreis, value); } }
        public double? Nlpreis { get { return Ditem.Nlpreis; } set { Ditem.Nlpreis = this.SetPropValue("Nlpreis", Ditem.Nlpreis, value); } }
        public double? Ekpreis { get { return Ditem.Ekpreis; } set { Ditem.Ekpreis = this.SetPropValue("Ekpreis", Ditem.Ekpreis, value); } }
        public double? Eknebenpreis { get { return Ditem.Eknebenpreis; } set { Ditem.Eknebenpreis = this.SetPropValue("Eknebenpreis", Ditem.Eknebenpreis, value); } }
        public Single? Zuschlag { get { return Ditem.Zuschlag; } set { Ditem.Zuschlag = this.SetPropValue("Zuschlag", Ditem.Zuschlag, value); } }
        public string Kehrtag { get { return Ditem.Kehrtag; } set { Ditem.Kehrtag = this.SetPropValue("Kehrtag", Ditem.Kehrtag, value); } }
        public string Mitarbeiter { get { return Ditem.Mitarbeiter; } set { Ditem.Mitarbeiter = this.SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); } }
        public int? Kontoname { get { return Ditem.Kontoname; } set { Ditem.Kontoname = this.SetPropValue("Kontoname", Ditem.Kontoname, value); } }
        public int? Lastchangeid { get { return Ditem.Lastchangeid; } set { Ditem.Lastchangeid = this.SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); } }
        public Int16? Zeit { get { return Ditem.Zeit; } set { Ditem.Zeit = this.SetPropValue("Zeit", Ditem.Zeit, value); } }

        /// <summary>
        /// CheckPrefix turns the column name into the key matched against the upper-case names
        /// below; a matched column returns true, and any other column is handed to the base class,
        /// whose result is returned.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                // Each case maps a DBNull to null and otherwise reads with the getter that fits
                // the property type, such as GetInt32, GetInt16, GetFloat or GetDouble.
                case "AUFTRAGID": Ditem.Auftragid = (reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index)); break;
                case "LFDNR": Ditem.Lfdnr = (reader.IsDBNull(index) ? (Int16?)null : reader.GetInt16(index)); break;
                case "TARIFTYP": Ditem.Tariftyp = (reader.IsDBNull(index) ? (Int16?)null : reader.GetInt16(index)); break;
                case "TARIF": Ditem.Tarif = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "KBID": Ditem.Kbid = (reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index)); break;
                case "KEHRMONAT": Ditem.Kehrmonat = (reader.IsDBNull(index) ? (Int16?)null : reader.GetInt16(index)); break;
                // Only the exact string "J" gives true; "j", "N", an empty string or DBNull all
                // give false.
                case "EXTRA": Ditem.Extra = (reader.IsDBNull(index) ? false : (reader.GetString(index) == "J")); break;
                case "EINHEITHL": Ditem.Einheithl = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "BEZEICHNUNG": Ditem.Bezeichnung = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "DETAILTEXT": Ditem.Detailtext = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "RECHNUNGSTEXT": Ditem.Rechnungstext = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "STK": Ditem.Stk = (reader.IsDBNull(index) ? (Single?)null : reader.GetFloat(index)); break;
                case "GM": Ditem.Gm = (reader.IsDBNull(index) ? (Single?)null : reader.GetFloat(index)); break;
                case "ANZAHL": Ditem.Anzahl = (reader.IsDBNull(index) ? (Single?)null : reader.GetFloat(index)); break;
                case "HLPREIS": Ditem.Hlpreis = (reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index)); break;
                case "NLPREIS": Ditem.Nlpreis = (reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index)); break;
                case "EKPREIS": Ditem.Ekpreis = (reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index)); break;
                case "EKNEBENPREIS": Ditem.Eknebenpreis = (reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index)); break;
                case "ZUSCHLAG": Ditem.Zuschlag = (reader.IsDBNull(index) ? (Single?)null : reader.GetFloat(index)); break;
                case "KEHRTAG": Ditem.Kehrtag = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "MITARBEITER": Ditem.Mitarbeiter = (reader.IsDBNull(index) ? null : reader.GetString(index)); break;
                case "KONTONAME": Ditem.Kontoname = (reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index)); break;
                case "LASTCHANGEID": Ditem.Lastchangeid = (reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index)); break;
                case "ZEIT": Ditem.Zeit = (reader.IsDBNull(index) ? (Int16?)null : reader.GetInt16(index)); break;
                 default: return base.LoadProperty(reader, propName, index);

            }
            return true;

        }
   
        /// <summary>
        /// A null value is always accepted, and the upper-cased name makes "Kehrmonat" and
        /// "KEHRMONAT" hit the same case. Any exception raised while checking is turned into false.
        /// </summary>
        protected override bool InternalCheckValue(Object value, String paramName)
        {
            try
            {
                if (value == null)
                {
                    return true;

                }

                switch (paramName.ToUpper())
                {
                    case "KEHRMONAT":
                        {
                            // Convert.ToInt16 accepts numbers and numeric strings, so "5" passes
                            // and 13 fails. 40000 overflows and "abc" cannot be parsed; both
                            // throw, and the catch below returns false.
                            Int16 valueInt = Convert.ToInt16(value);
                            // The range is 0 to 12 inclusive, so the constructor default of 0
                            // passes this check.
                            if (valueInt >= 0 && valueInt <= 12) return true;
                            return false;
                        }

                    default:
                        // Every other property name goes to the base class check.
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                return false;
            } ;
        }

    #region IRecChangeInfo Member

		public string Objekt
        {
            // Always null for this record type.
            get { return null; }
        }

        public virtual string GetChangeInfo()
        {
            // A null part becomes empty in the concatenation, so Tarif null with Bezeichnung "X"
            // gives " X".
            return Tarif + " " + Bezeichnung;
        }

        #endregion
   }
}
