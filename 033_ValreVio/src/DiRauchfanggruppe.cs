/*
 * Pairs DiRauchfanggruppe, a data item with two DbProperty-marked values, with ERauchfanggruppe, a
 * record that wraps one such item. The record creates its item lazily on first use and routes its
 * id, its public properties and GetData through that item, so the item is the only storage. Writes
 * through the public properties go through SetPropValue, and whatever it returns is stored.
 * LoadProperty fills the item straight from a data reader row, one column at a time.
 */
using System;
using System.Text;

using WNClassLibrary.BaseObjects;
using WNClassLibrary.Resources;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiRauchfanggruppe : DiId
    {

        [DbProperty()]
        public Nullable<Int32> Gebaeudeid { get; set; }

        [DbProperty()]
        public String Bezeichnung { get; set; }

    }

    public class ERauchfanggruppe : RecordId
    {
        private DiRauchfanggruppe ditem;

        public DiRauchfanggruppe Ditem
        {
            // Created on first read through CreateDataItem; every other member goes through this
            // getter, so the null backing field is never read directly.
            get { return ditem ?? (ditem = CreateDataItem() as DiRauchfanggruppe); }
        }


        #region --- Basis Daten Behandlung -------------------------------

        protected override DiBase CreateDataItem()
        {
            return new DiRauchfanggruppe();
        }

        public override T GetData<T>()
        {
            return this.Ditem as T;
        }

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

        public ERauchfanggruppe()
        {

            // Written to the item directly, so this default does not pass through SetPropValue.
            this.Ditem.Bezeichnung = null;

        }
        #endregion


        #region --- API-Eigenschaften ------------------------------------

        public Nullable<Int32> Gebaeudeid
        {
            get { return this.Ditem.Gebaeudeid; }
            set { this.Ditem.Gebaeudeid = this.SetPropValue("Gebaeudeid", this.Ditem.Gebaeudeid, value, true); }
        }

        public String Bezeichnung
        {
            get { return this.Ditem.Bezeichnung; }
            set { this.Ditem.Bezeichnung = this.SetPropValue("Bezeichnung", this.Ditem.Bezeichnung, value, true); }
        }
        #endregion


        #region --- Table-Datenlader -------------------------------------

        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {

            switch (this.CheckPrefix(propName))
            {

                // A DB null becomes null; otherwise the column is read as Int32, and the cast
                // gives both branches of the conditional the same nullable type.
                case "GEBAEUDEID": this.Ditem.Gebaeudeid = reader.IsDBNull(index) ? null : (Nullable<Int32>)reader.GetInt32(index); return true;
                case "BEZEICHNUNG": this.Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); return true;

            }

            return base.LoadProperty(reader, propName, index);
        }
        #endregion

    }
}
