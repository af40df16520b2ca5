/*
 * Stores four string columns and one short column in a DiMangelinhalt item that is created on
 * first access. Each property reads the item directly and writes through SetPropValue.
 * LoadProperty fills the same item column by column and sends every other name to the base loader.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Each DbProperty-marked property pairs with one case in LoadProperty below. Id comes from
    /// DiId.
    /// </summary>
    public class DiMangelinhalt : DiId
    {
        [DbProperty]
        public string Nummer { get; set; }

        [DbProperty]
        public string Titel { get; set; }

        /// <summary>
        /// The short is nullable, so a database null stays null rather than becoming zero.
        /// </summary>
        [DbProperty]
        public short? Frist { get; set; }

        [DbProperty]
        public string Vorschlag { get; set; }

        [DbProperty]
        public string Inhalt { get; set; }
    }

    public class EMangelinhalt : RecordId
    {
        private DiMangelinhalt ditem;

        /// <summary>
        /// Built on first access and then reused, so the setters, the id methods and LoadProperty
        /// all change the same instance.
        /// </summary>
        public DiMangelinhalt Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiMangelinhalt); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiMangelinhalt();
        }

        /// <summary>
        /// Returns null, not an exception, when T is neither DiMangelinhalt nor one of its base
        /// types.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// The id is written straight to the item without passing through SetPropValue.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        public string Nummer
        {
            get { return Ditem.Nummer; }
            // The item stores what SetPropValue returns for the name, the old value and the new
            // value. The other four setters follow the same pattern.
            set { Ditem.Nummer = SetPropValue("Nummer", Ditem.Nummer, value); }
        }

        public string Titel
        {
            get { return Ditem.Titel; }
            set { Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value); }
        }

        public short? Frist
        {
            get { return Ditem.Frist; }
            set { Ditem.Frist = SetPropValue("Frist", Ditem.Frist, value); }
        }

        public string Vorschlag
        {
            get { return Ditem.Vorschlag; }
            set { Ditem.Vorschlag = SetPropValue("Vorschlag", Ditem.Vorschlag, value); }
        }

        public string Inhalt
        {
            get { return Ditem.Inhalt; }
            set { Ditem.Inhalt = SetPropValue("Inhalt", Ditem.Inhalt, value); }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The match is exact and case-sensitive on the CheckPrefix result. FRIST is read with
            // GetInt16 and the rest with GetString, and a null in any of them is kept as null.
            switch (CheckPrefix(propName))
            {
                case "NUMMER":
                    Ditem.Nummer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TITEL":
                    Ditem.Titel = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FRIST":
                    Ditem.Frist = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "VORSCHLAG":
                    Ditem.Vorschlag = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "INHALT":
                    Ditem.Inhalt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
