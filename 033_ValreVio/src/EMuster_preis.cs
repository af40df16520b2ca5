/*
 * Wraps a DiMuster_preis data item in a RecordId record. Every public property reads straight from
 * the item and writes through SetPropValue, passing the property name, the current value and the
 * new one, then storing whatever comes back. The item is created lazily on first access to Ditem,
 * which the constructor triggers when it writes zero defaults into the numeric fields. When a row
 * is read, LoadProperty is called per column with its name and index and copies the value into the
 * item, handing unknown names to the base class. The record's Id also lives on the item, through
 * IdGetter and IdSetter.
 */
using System;
using System.Text;
using MeldaVex.DBConnection;
using System.Data;
using MeldaVex;

namespace ValreVio
{
    public class EMuster_preis : RecordId
    {
        /// <summary>
        /// Backing field for Ditem; stays null until the getter first runs.
        /// </summary>
        private DiMuster_preis ditem;
        /// <summary>
        /// Creates the item on first read via CreateDataItem and caches it, so all properties, Id
        /// included, share one object. The as cast yields null for any type other than
        /// DiMuster_preis, in which case nothing is cached.
        /// </summary>
        public DiMuster_preis Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiMuster_preis); }
        }

        /// <summary>
        /// Factory the base class and Ditem use for the data item; it returns a fresh, empty
        /// DiMuster_preis each call.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiMuster_preis();
        }

        /// <summary>
        /// Exposes the data item under the requested type; for a T that DiMuster_preis cannot be
        /// cast to, the as cast returns null rather than throwing.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// Id is not stored on the record itself: reads and writes go to Ditem.Id, so loading or
        /// replacing the item also changes the record's Id.
        /// </summary>
        protected override Nullable<int> IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(Nullable<int> value)
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// base() runs first, then the body touches Ditem, which creates the data item before any
        /// default is written.
        /// </summary>
        public EMuster_preis() : base()
        {
            // Defaults are assigned on Ditem directly, not through the public setters, so
            // SetPropValue is not called for them. Tarif, Tarifbez, Detailtext, Einheithl,
            // Einheitnl, Rechnungstext and Lastchangeid keep null.
            this.Ditem.Musterrechnung = 0;
            this.Ditem.Kontoname = 0;
            this.Ditem.Tariftyp = 0;
            this.Ditem.Isbrutto = 0;
            this.Ditem.Hlpreis = 0;
            this.Ditem.Nlpreis = 0;
            this.Ditem.Mindestpreis = 0;
            this.Ditem.Anzahl = 0;
            this.Ditem.Zuschlag = 0;
            this.Ditem.Stk = 0;
            this.Ditem.Gm = 0;
            this.Ditem.Lfdnr = 0;
            this.Ditem.Ekpreis = 0;
            this.Ditem.Eknebenpreis = 0;
        }



        /// <summary>
        /// Each setter hands SetPropValue the literal property name, the old value and the new one,
        /// and assigns its return value to the item. The name string must match the property for
        /// the base class to match it to this property.
        /// </summary>
        public Nullable<int> Musterrechnung
        {
            get { return Ditem.Musterrechnung; }
            set { Ditem.Musterrechnung = SetPropValue("Musterrechnung", Ditem.Musterrechnung, value); }
        }
        public Nullable<int> Kontoname
        {
            get { return Ditem.Kontoname; }
            set { Ditem.Kontoname = SetPropValue("Kontoname", Ditem.Kontoname, value); }
        }
        public Nullable<Int16> Tariftyp
        {
            get { return Ditem.Tariftyp; }
            set { Ditem.Tariftyp = SetPropValue("Tariftyp", Ditem.Tariftyp, value); }
        }
        public Nullable<Int16> Isbrutto
        {
            get { return Ditem.Isbrutto; }
            set { Ditem.Isbrutto = SetPropValue("Isbrutto", Ditem.Isbrutto, value); }
        }
        public String Tarif
        {
            get { return Ditem.Tarif; }
            set { Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value); }
        }
        public String Tarifbez
        {
            get { return Ditem.Tarifbez; }
            set { Ditem.Tarifbez = SetPropValue("Tarifbez", Ditem.Tarifbez, value); }
        }
        public String Detailtext
        {
            get { return Ditem.Detailtext; }
            set { Ditem.Detailtext = SetPropValue("Detailtext", Ditem.Detailtext, value); }
        }
        public Nullable<double> Hlpreis
        {
            get { return Ditem.Hlpreis; }
            set { Ditem.Hlpreis = SetPropValue("Hlpreis", Ditem.Hlpreis, value); }
        }
        public Nullable<double> Nlpreis
        {
            get { return Ditem.Nlpreis; }
            set { Ditem.Nlpreis = SetPropValue("Nlpreis", Ditem.Nlpreis, value); }
        }
        public Nullable<double> Mindestpreis
        {
            get { return Ditem.Mindestpreis; }
            set { Ditem.Mindestpreis = SetPropValue("Mindestpreis", Ditem.Mindestpreis, value); }
        }
        public Nullable<float> Anzahl
        {
            get { return Ditem.Anzahl; }
            set { Ditem.Anzahl = SetPropValue("Anzahl", Ditem.Anzahl, value); }
        }
        public Nullable<float> Zuschlag
        {
            get { return Ditem.Zuschlag; }
            set { Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value); }
        }
        public Nullable<float> Stk
        {
            get { return Ditem.Stk; }
            set { Ditem.Stk = SetPropValue("Stk", Ditem.Stk, value); }
        }
        public Nullable<float> Gm
        {
            get { return Ditem.Gm; }
            set { Ditem.Gm = SetPropValue("Gm", Ditem.Gm, value); }
        }
        public String Einheithl
        {
            get { return Ditem.Einheithl; }
            set { Ditem.Einheithl = SetPropValue("Einheithl", Ditem.Einheithl, value); }
        }
        public String Einheitnl
        {
            get { return Ditem.Einheitnl; }
            set { Ditem.Einheitnl = SetPropValue("Einheitnl", Ditem.Einheitnl, value); }
        }
        public Nullable<Int16> Lfdnr
        {
            get { return Ditem.Lfdnr; }
            set { Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value); }
        }
        public Nullable<double> Ekpreis
        {
            get { return Ditem.Ekpreis; }
            set { Ditem.Ekpreis = SetPropValue("Ekpreis", Ditem.Ekpreis, value); }
        }
        public Nullable<double> Eknebenpreis
        {
            get { return Ditem.Eknebenpreis; }
            set { Ditem.Eknebenpreis = SetPropValue("Eknebenpreis", Ditem.Eknebenpreis, value); }
        }
        public Nullable<int> Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }
  

        /// <summary>
        /// Same setter pattern as the properties above; its column is handled by the RECHNUNGSTEXT
        /// case in LoadProperty.
        /// </summary>
        public String Rechnungstext
        {
            get { return Ditem.Rechnungstext; }
            set { Ditem.Rechnungstext  = SetPropValue("Rechnungstext", Ditem.Rechnungstext, value); }
        }


        /// <summary>
        /// Called with one column at a time; returns true when the column belongs to this record
        /// and was copied into Ditem, otherwise the base class decides. Values are written to the
        /// item directly, bypassing SetPropValue.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Cases are matched against the upper-case column names, so CheckPrefix's result is
            // expected in that form; any name it does not turn into one of these strings reaches
            // the default branch.
            switch (CheckPrefix(propName))
            {
                case "MUSTERRECHNUNG":
                    // Each case tests for a database null first; for example a null MUSTERRECHNUNG
                    // leaves Musterrechnung null, not 0, even though the constructor set 0.
                    Ditem.Musterrechnung = reader.IsDBNull(index) ? (Nullable<int>)null : reader.GetInt32(index);
                    return true;
                case "KONTONAME":
                    Ditem.Kontoname = reader.IsDBNull(index) ? (Nullable<int>)null : reader.GetInt32(index);
                    return true;
                case "TARIFTYP":
                    // The getter is chosen to match the property's type: GetInt16 for Int16
                    // fields, GetInt32 for int, GetDouble for double and GetString for text.
                    Ditem.Tariftyp = reader.IsDBNull(index) ? (Nullable<Int16>)null : reader.GetInt16(index);
                    return true;
                case "ISBRUTTO":
                    Ditem.Isbrutto = reader.IsDBNull(index) ? (Nullable<Int16>)null : reader.GetInt16(index);
                    return true;
                case "TARIF":
                    Ditem.Tarif = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "TARIFBEZ":
                    Ditem.Tarifbez = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "DETAILTEXT":
                    Ditem.Detailtext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "HLPREIS":
                    Ditem.Hlpreis = reader.IsDBNull(index) ? (Nullable<double>)null : reader.GetDouble(index);
                    return true;
                case "NLPREIS":
                    Ditem.Nlpreis = reader.IsDBNull(index) ? (Nullable<double>)null : reader.GetDouble(index);
                    return true;
                case "MINDESTPREIS":
                    Ditem.Mindestpreis = reader.IsDBNull(index) ? (Nullable<double>)null : reader.GetDouble(index);
                    return true;
                case "ANZAHL":
                    // ANZAHL, ZUSCHLAG, STK and GM are read with GetFloat into Nullable<float>
                    // fields.
                    Ditem.Anzahl = reader.IsDBNull(index) ? (Nullable<float>)null : reader.GetFloat(index);
                    return true;
                case "ZUSCHLAG":
                    Ditem.Zuschlag = reader.IsDBNull(index) ? (Nullable<float>)null : reader.GetFloat(index);
                    return true;
                case "STK":
                    Ditem.Stk = reader.IsDBNull(index) ? (Nullable<float>)null : reader.GetFloat(index);
                    return true;
                case "GM":
                    Ditem.Gm = reader.IsDBNull(index) ? (Nullable<float>)null : reader.GetFloat(index);
                    return true;
                case "EINHEITHL":
                    Ditem.Einheithl = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "EINHEITNL":
                    Ditem.Einheitnl = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "LFDNR":
                    Ditem.Lfdnr = reader.IsDBNull(index) ? (Nullable<Int16>)null : reader.GetInt16(index);
                    return true;
                case "EKPREIS":
                    Ditem.Ekpreis = reader.IsDBNull(index) ? (Nullable<double>)null : reader.GetDouble(index);
                    return true;
                case "EKNEBENPREIS":
                    Ditem.Eknebenpreis = reader.IsDBNull(index) ? (Nullable<double>)null : reader.GetDouble(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (Nullable<int>)null : reader.GetInt32(index);
                    return true;
                case "RECHNUNGSTEXT":
                    Ditem.Rechnungstext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;


                // Columns not listed here, such as the Id, are left to RecordId's own
                // LoadProperty, and its result is returned unchanged.
                default:
                    return base.LoadProperty(reader, propName, index);
                   
            }

        }
    }
}
