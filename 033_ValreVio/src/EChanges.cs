/*
 * Wraps a DiChanges data item as a change record, forwarding each property to the item and routing
 * writes through SetPropValue. LoadProperty fills the item from an IDataReader by column name
 * after CheckPrefix normalizes it. The constructor starts Transid, Tabid and State at zero. No
 * InternalCheckValue override appears here, so value checks come from the base class.
 */
using System;
using System.Data;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	public class EChanges : RecordId
	{
		private DiChanges ditem;
		public DiChanges Ditem
		{
			// Created lazily once and then shared by the constructor, the properties and
			// LoadProperty.
			get { return ditem ?? ( ditem = CreateDataItem() as DiChanges); }
		}

		protected override DiBase CreateDataItem()
		{
			return new DiChanges();
		}

		/// <summary>
		/// Yields null when the item is not a T.
		/// </summary>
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
		/// These zero defaults are written directly to the item, so they bypass SetPropValue.
		/// </summary>
		public EChanges() 
		{
			Ditem.Transid = 0; 
			Ditem.Tabid = 0; 
			Ditem.State = 0; 
		}

		#region PropertyDefinition
        public Int32? Transid
		{
			get { return Ditem.Transid; }
			set { Ditem.Transid = SetPropValue("Transid", Ditem.Transid, value, true); }
		}

        public Int16? Tabid
		{
			get { return Ditem.Tabid; }
			set { Ditem.Tabid = SetPropValue("Tabid", Ditem.Tabid, value, true); }
		}

        public Int16? State
		{
			get { return Ditem.State; }
			set { Ditem.State = SetPropValue("State", Ditem.State, value, true); }
		}

        public Int32? Referenzid
		{
			get { return Ditem.Referenzid; }
			set { Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value, true); }
		}

        public String Data
		{
			get { return Ditem.Data; }
			set { Ditem.Data = SetPropValue("Data", Ditem.Data, value, true); }
		}

        public String Errormess
		{
			get { return Ditem.Errormess; }
			set { Ditem.Errormess = SetPropValue("Errormess", Ditem.Errormess, value, true); }
		}

        public Int16? Cnt
		{
			get { return Ditem.Cnt; }
			set { Ditem.Cnt = SetPropValue("Cnt", Ditem.Cnt, value, true); }
		}

        public DateTime? Datum
		{
			get { return Ditem.Datum; }
			set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true); }
		}


		#endregion

		#region Database_Access
		/// <summary>
		/// Returns true for the eight known columns and converts DBNull to null. Tabid, State and
		/// Cnt are read with GetInt16, so those columns must be readable as 16-bit integers.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, Int32 index)
		{
			switch (CheckPrefix(propName))
			{
				case "TRANSID": { Ditem.Transid =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
				case "TABID": { Ditem.Tabid =  reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); return true; }
                case "STATE": { Ditem.State =  reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); return true; }
                case "REFERENZID": { Ditem.Referenzid =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                case "DATA": { Ditem.Data = reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "ERRORMESS": { Ditem.Errormess = reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "CNT": { Ditem.Cnt =  reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); return true; }
                case "DATUM": { Ditem.Datum =  reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index); return true; }
				// Names not listed here fall through to the base loader, whose result is returned
				// unchanged.
				default: return base.LoadProperty(reader, propName, index);
			}
		}

		#endregion Database_Access
    }
}
