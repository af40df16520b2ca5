/*
 * Defines DiRoute_termine, a data item of DbProperty-marked values, and ERoute_termine, a record
 * that lazily creates and wraps one such item. The values are Route, Jahr, Anzahlkehrungen,
 * Mitarbeiter, twelve nullable DateTime fields Termin1 to Termin12, and Lastchangeid.
 * ERoute_termine's public properties read from the item and write through SetPropValue, and
 * LoadProperty fills the item from an IDataReader row by column name. InternalCheckValue overrides
 * the base value check: it applies a year range to Jahr and a lower year bound to each Termin
 * value, and turns any conversion error into false.
 */
using System;
using System.Text;

// WNLibrary Calls/Requests
using WNClassLibrary.BaseObjects;
using WNClassLibrary.Resources;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiRoute_termine : DiId
    {

        [DbProperty()]
        public Nullable<Int32> Route { get; set; }

        [DbProperty()]
        public Nullable<Int16> Jahr { get; set; }

        [DbProperty()]
        public Nullable<Int16> Anzahlkehrungen { get; set; }

        [DbProperty()]
        public String Mitarbeiter { get; set; }

        /// <summary>
        /// Termin1 to Termin12 share one pattern across four places: the item, the ERoute_termine
        /// property, the LoadProperty case and the InternalCheckValue case. These are kept in step
        /// by hand.
        /// </summary>
        [DbProperty()]
        public Nullable<DateTime> Termin1 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin2 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin3 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin4 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin5 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin6 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin7 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin8 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin9 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin10 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin11 { get; set; }

        [DbProperty()]
        public Nullable<DateTime> Termin12 { get; set; }

        [DbProperty()]
        public Nullable<Int32> Lastchangeid { get; set; }

    }

    public class ERoute_termine : RecordId
    {
        /// <summary>
        /// Backing field for Ditem, filled on the first Ditem read.
        /// </summary>
        private DiRoute_termine ditem;

        public DiRoute_termine Ditem
        {
            // Lazily created through CreateDataItem; the constructor reads Ditem, so the item
            // already exists once construction finishes.
            get { return ditem ?? (ditem = CreateDataItem() as DiRoute_termine); }
        }


        #region --- Basis Daten Behandlung -------------------------------

        protected override DiBase CreateDataItem()
        {
            return new DiRoute_termine();
        }

        /// <summary>
        /// Returns the live item rather than a copy, so writes through it skip SetPropValue; a T
        /// the item cannot be cast to yields null.
        /// </summary>
        public override T GetData<T>()
        {
            return this.Ditem as T;
        }

        /// <summary>
        /// The id is stored only on the item; it is read here and written by IdSetter.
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
        /// Route, Jahr and Anzahlkehrungen start at 0 instead of null, written to the item directly
        /// without going through SetPropValue.
        /// </summary>
        public ERoute_termine()
        {

            this.Ditem.Route = 0;
            this.Ditem.Jahr = 0;
            this.Ditem.Anzahlkehrungen = 0;
        }
        #endregion


        #region --- API-Eigenschaften ------------------------------------
        public Nullable<Int32> Route
        {
            get { return this.Ditem.Route; }
            // Setters pass SetPropValue the name, the old value, the new value and true, then
            // store its return value on the item.
            set { this.Ditem.Route = this.SetPropValue("Route", this.Ditem.Route, value, true); }
        }


        public Nullable<Int16> Jahr
        {
            get { return this.Ditem.Jahr; }
            set { this.Ditem.Jahr = this.SetPropValue("Jahr", this.Ditem.Jahr, value, true); }
        }


        public Nullable<Int16> Anzahlkehrungen
        {
            get { return this.Ditem.Anzahlkehrungen; }
            set { this.Ditem.Anzahlkehrungen = this.SetPropValue("Anzahlkehrungen", this.Ditem.Anzahlkehrungen, value, true); }
        }


        public String Mitarbeiter
        {
            get { return this.Ditem.Mitarbeiter; }
            set { this.Ditem.Mitarbeiter = this.SetPropValue("Mitarbeiter", this.Ditem.Mitarbeiter, value, true); }
        }


        public Nullable<DateTime> Termin1
        {
            get { return this.Ditem.Termin1; }
            set { this.Ditem.Termin1 = this.SetPropValue("Termin1", this.Ditem.Termin1, value, true); }
        }


        public Nullable<DateTime> Termin2
        {
            get { return this.Ditem.Termin2; }
            set { this.Ditem.Termin2 = this.SetPropValue("Termin2", this.Ditem.Termin2, value, true); }
        }


        public Nullable<DateTime> Termin3
        {
            get { return this.Ditem.Termin3; }
            set { this.Ditem.Termin3 = this.SetPropValue("Termin3", this.Ditem.Termin3, value, true); }
        }


        public Nullable<DateTime> Termin4
        {
            get { return this.Ditem.Termin4; }
            set { this.Ditem.Termin4 = this.SetPropValue("Termin4", this.Ditem.Termin4, value, true); }
        }


        public Nullable<DateTime> Termin5
        {
            get { return this.Ditem.Termin5; }
            set { this.Ditem.Termin5 = this.SetPropValue("Termin5", this.Ditem.Termin5, value, true); }
        }


        public Nullable<DateTime> Termin6
        {
            get { return this.Ditem.Termin6; }
            set { this.Ditem.Termin6 = this.SetPropValue("Termin6", this.Ditem.Termin6, value, true); }
        }


        public Nullable<DateTime> Termin7
        {
            get { return this.Ditem.Termin7; }
            set { this.Ditem.Termin7 = this.SetPropValue("Termin7", this.Ditem.Termin7, value, true); }
        }


        public Nullable<DateTime> Termin8
        {
            get { return this.Ditem.Termin8; }
            set { this.Ditem.Termin8 = this.SetPropValue("Termin8", this.Ditem.Termin8, value, true); }
        }


        public Nullable<DateTime> Termin9
        {
            get { return this.Ditem.Termin9; }
            set { this.Ditem.Termin9 = this.SetPropValue("Termin9", this.Ditem.Termin9, value, true); }
        }


        public Nullable<DateTime> Termin10
        {
            get { return this.Ditem.Termin10; }
            set { this.Ditem.Termin10 = this.SetPropValue("Termin10", this.Ditem.Termin10, value, true); }
        }


        public Nullable<DateTime> Termin11
        {
            get { return this.Ditem.Termin11; }
            set { this.Ditem.Termin11 = this.SetPropValue("Termin11", this.Ditem.Termin11, value, true); }
        }


        public Nullable<DateTime> Termin12
        {
            get { return this.Ditem.Termin12; }
            set { this.Ditem.Termin12 = this.SetPropValue("Termin12", this.Ditem.Termin12, value, true); }
        }


        public Nullable<Int32> Lastchangeid
        {
            get { return this.Ditem.Lastchangeid; }
            set { this.Ditem.Lastchangeid = this.SetPropValue("Lastchangeid", this.Ditem.Lastchangeid, value, true); }
        }
        #endregion



        #region --- Table-Datenlader -------------------------------------

        /// <summary>
        /// Matches the key from CheckPrefix(propName) against the uppercase column names, reads the
        /// typed value at index into the item and returns true; unknown names go to the base
        /// LoadProperty.
        /// </summary>
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {

            switch (this.CheckPrefix(propName))
            {

                // IsDBNull comes first because GetInt32 returns a plain Int32 that cannot hold
                // null; the cast to Nullable<Int32> lets both branches of the conditional share
                // one type.
                case "ROUTE": this.Ditem.Route = reader.IsDBNull(index) ? null : (Nullable<Int32>)reader.GetInt32(index); return true;
                case "JAHR": this.Ditem.Jahr = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "ANZAHLKEHRUNGEN": this.Ditem.Anzahlkehrungen = reader.IsDBNull(index) ? null : (Nullable<Int16>)reader.GetInt16(index); return true;
                case "MITARBEITER": this.Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                // Each Termin column is read with GetDateTime and becomes null on a DB null, so
                // unset Termin values stay null on the item.
                case "TERMIN1": this.Ditem.Termin1 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN2": this.Ditem.Termin2 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN3": this.Ditem.Termin3 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN4": this.Ditem.Termin4 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN5": this.Ditem.Termin5 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN6": this.Ditem.Termin6 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN7": this.Ditem.Termin7 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN8": this.Ditem.Termin8 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN9": this.Ditem.Termin9 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN10": this.Ditem.Termin10 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN11": this.Ditem.Termin11 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "TERMIN12": this.Ditem.Termin12 = reader.IsDBNull(index) ? null : (Nullable<DateTime>)reader.GetDateTime(index); return true;
                case "LASTCHANGEID": this.Ditem.Lastchangeid = reader.IsDBNull(index) ? null : (Nullable<Int32>)reader.GetInt32(index); return true;
            }

            // Unmatched names go to the base class, and its result is returned as is.
            return base.LoadProperty(reader, propName, index);
        }
        #endregion


        #region --- interne Checkmethode ---------------------------------

        /// <summary>
        /// Checks a candidate value for the named property. A null value always passes, known names
        /// get the rules below, and other names go to the base check. Any exception, including one
        /// from the base check, turns into false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {

            try
            {
                // A null value is accepted before any conversion, so clearing Jahr or a Termin
                // value always passes here.
                if (value == null) return true;

                // ToUpper makes the match case-insensitive, so "Jahr", "jahr" and "JAHR" all hit
                // the same case; with a non-null value, a null paramName makes ToUpper throw, and
                // the catch turns that into false.
                switch (paramName.ToUpper())
                {
                    // The range is inclusive: 1800 and 2200 pass, 1799 and 2201 fail. A value
                    // outside Int16, such as 40000, makes Convert.ToInt16 throw an
                    // OverflowException, which also ends as false.
                    case "JAHR": return (Convert.ToInt16(value) >= 1800 && Convert.ToInt16(value) <= 2200);
                    // There is only a lower bound: 31 December 1939 fails, 1 January 1940 passes,
                    // and no upper limit applies. A value Convert.ToDateTime cannot handle, such
                    // as an integer, throws and ends as false.
                    case "TERMIN1": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN2": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN3": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN4": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN5": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN6": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN7": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN8": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN9": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN10": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN11": return Convert.ToDateTime(value).Year >= 1940;
                    case "TERMIN12": return Convert.ToDateTime(value).Year >= 1940;
                    // Other names are checked by the base class inside the same try, so its
                    // exceptions are also caught.
                    default: return base.InternalCheckValue(value, paramName);
                }

            }
            catch (Exception)
            {
                // Every exception raised in the checks maps to false, so a value that cannot be
                // converted is rejected instead of propagating the error.
                return false;
            }
        }
        #endregion

    }
}
