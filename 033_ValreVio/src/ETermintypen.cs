/*
 * Holds a single Kategorie value plus the Id inherited from DiId. DiTermintypen is the plain data
 * item; ETermintypen wraps it, creating it lazily, forwarding Id and Kategorie to it and filling
 * it from a data reader one column at a time. Writes to Kategorie on the entity pass through
 * SetPropValue.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiTermintypen : DiId
    {
        [DbProperty]
        public string Kategorie { get; set; }
    }

    public class ETermintypen : RecordId
    {
        /// <summary>
        /// Backing field for Ditem; stays null until Ditem is first read.
        /// </summary>
        private DiTermintypen ditem;

        public DiTermintypen Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiTermintypen); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiTermintypen();
        }

        public override T GetData<T>()
        {
            return Ditem as T;
        }

        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        public string Kategorie
        {
            get { return Ditem.Kategorie; }
            // Stores whatever SetPropValue returns when given the property name, the old value and
            // the new value.
            set { Ditem.Kategorie = SetPropValue("Kategorie", Ditem.Kategorie, value); }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "KATEGORIE":
                    Ditem.Kategorie = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
