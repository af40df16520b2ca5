/*
 * Maps eight columns onto a DiOrt item that is created on first access. Plz, Staat, Ort, Vorwahl
 * and Bezirk are strings; Gemeindenr, Ortkennziffer and Lastchangeid are nullable ints. Getters
 * read the item, and setters pass the old and new value through SetPropValue and store its result.
 * LoadProperty fills the item by column name and sends every other name to the base loader.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class EOrt : RecordId
    {
        private DiOrt ditem;

        /// <summary>
        /// CreateDataItem runs only while ditem is null, so every later read returns the same
        /// cached instance.
        /// </summary>
        public DiOrt Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiOrt); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiOrt();
        }

        /// <summary>
        /// The as cast yields null, not an exception, when T is neither DiOrt nor one of its base
        /// types.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// IdGetter and IdSetter keep the id on the item itself. Writes through IdSetter skip
        /// SetPropValue.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        public string Plz
        {
            get { return Ditem.Plz; }
            // The item holds the value returned by SetPropValue, which is not necessarily the
            // value passed in. The other setters here work the same way.
            set { Ditem.Plz = SetPropValue("Plz", Ditem.Plz, value); }
        }


        public string Staat
        {
            get { return Ditem.Staat; }
            set { Ditem.Staat = SetPropValue("Staat", Ditem.Staat, value); }
        }


        public string Ort
        {
            get { return Ditem.Ort; }
            set { Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value); }
        }


        public int? Gemeindenr
        {
            get { return Ditem.Gemeindenr; }
            set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value); }
        }


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        /// <summary>
        /// Vorwahl is held as a string rather than a number, so any leading zero is kept.
        /// </summary>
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


        public string Bezirk
        {
            get { return Ditem.Bezirk; }
            set { Ditem.Bezirk = SetPropValue("Bezirk", Ditem.Bezirk, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The match is exact and case-sensitive on the CheckPrefix result. A result in
            // different casing falls to default.
            switch (CheckPrefix(propName))
            {
                case "PLZ":
                    Ditem.Plz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "STAAT":
                    Ditem.Staat = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ORT":
                    Ditem.Ort = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "GEMEINDENR":
                    // A database null stays null. Otherwise GetInt32 expects an integer column,
                    // and the same holds for LASTCHANGEID and ORTKENNZIFFER.
                    Ditem.Gemeindenr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "VORWAHL":
                    Ditem.Vorwahl = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ORTKENNZIFFER":
                    Ditem.Ortkennziffer = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BEZIRK":
                    Ditem.Bezirk = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    // Unknown names go to base.LoadProperty, whose answer is returned. The matched
                    // cases fall through to return true.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
