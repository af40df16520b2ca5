/*
 * Wraps a DiEingabe data item as an input record with three properties, each forwarding to the
 * item and writing through SetPropValue. LoadProperty fills them from a reader, and validation is
 * left to the base class.
 */
using System;
using System.Data;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	public class EEingabe : RecordId
	{
		private DiEingabe ditem;
		public DiEingabe Ditem
		{
			get { return ditem ?? ( ditem = CreateDataItem() as DiEingabe); }
		}

		protected override DiBase CreateDataItem()
		{
			return new DiEingabe();
		}

		public override T GetData<T>()
		{
			return Ditem as T;
		}

		protected override Int32? IdGetter()
		{
			return Ditem.Id;
		}

		protected override void IdSetter(Int32? value)
		{
			Ditem.Id = value;
		}

		/// <summary>
		/// Typ starts at 0 by direct assignment, while Wert and Kennung remain null.
		/// </summary>
		public EEingabe() 
		{
			Ditem.Typ = 0; 
		}

		#region PropertyDefinition
        public String Wert
		{
			get { return Ditem.Wert; }
			set { Ditem.Wert = SetPropValue("Wert", Ditem.Wert, value, true); }
		}

        public Int16? Typ
		{
			get { return Ditem.Typ; }
			set { Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value, true); }
		}

        public String Kennung
		{
			get { return Ditem.Kennung; }
			set { Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value, true); }
		}


		#endregion

		#region Database_Access
		/// <summary>
		/// Handles WERT, TYP and KENNUNG as returned by CheckPrefix and maps DBNull to null. Typ is
		/// read as a 16-bit integer, and any other name is passed to the base loader.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, Int32 index)
		{
			switch (CheckPrefix(propName))
			{
				case "WERT": { Ditem.Wert =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "TYP": { Ditem.Typ =  reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); return true; }
                case "KENNUNG": { Ditem.Kennung = reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
				default: return base.LoadProperty(reader, propName, index);
			}
		}

		#endregion Database_Access
    }
}
