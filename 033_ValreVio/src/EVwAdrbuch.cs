using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiVwAdrbuch : DiId
    {

    }

    public class EVwAdrbuch : RecordId
    {
        private DiVwAdrbuch ditem;

        public DiVwAdrbuch Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiVwAdrbuch); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiVwAdrbuch();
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
            switch (CheckPrefix(propName))
            {
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }
    }
}
