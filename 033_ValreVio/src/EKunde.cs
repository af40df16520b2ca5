/*
 * Wraps a DiKunde item, which declares no members of its own, in a record that creates it on first
 * use and keeps the record id on it. Column loading is left entirely to the base class.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiKunde : DiId
    {

    }

    public class EKunde : RecordId
    {
        private DiKunde ditem;

        public DiKunde Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiKunde); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiKunde();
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

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // There are no cases of its own, so every column name goes straight to
            // base.LoadProperty and its result is returned.
            switch (CheckPrefix(propName))
            {
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
