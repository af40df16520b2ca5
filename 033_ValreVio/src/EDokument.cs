/*
 * Wraps a DiDokument data item as a document record; its properties forward to the item and write
 * through SetPropValue. LoadProperty copies reader columns matched by CheckPrefix into the item.
 * InternalCheckValue adds a lower year bound for Erfassung and passes all other names to the base
 * class.
 */
using System;
using System.Data;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	public class EDokument : RecordId
	{
		private DiDokument ditem;
		public DiDokument Ditem
		{
			// Created on first use and reused afterwards.
			get { return ditem ?? ( ditem = CreateDataItem() as DiDokument); }
		}

		protected override DiBase CreateDataItem()
		{
			return new DiDokument();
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
		/// Objekt and Pfad are set to null directly on the item, bypassing SetPropValue.
		/// </summary>
		public EDokument() 
		{
			Ditem.Objekt = null; 
			Ditem.Pfad = null; 
		}

		#region PropertyDefinition
        public String Objekt
		{
			get { return Ditem.Objekt; }
			set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }
		}

        public String Pfad
		{
			get { return Ditem.Pfad; }
			set { Ditem.Pfad = SetPropValue("Pfad", Ditem.Pfad, value, true); }
		}

        public String Titel
		{
			get { return Ditem.Titel; }
			set { Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value, true); }
		}

        public DateTime? Erfassung
		{
			get { return Ditem.Erfassung; }
			set { Ditem.Erfassung = SetPropValue("Erfassung", Ditem.Erfassung, value, true); }
		}

        public Int32? Lastchangeid
		{
			get { return Ditem.Lastchangeid; }
			set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true); }
		}

        public String Gruppe
		{
			get { return Ditem.Gruppe; }
			set { Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value, true); }
		}


		#endregion

		#region Database_Access
		/// <summary>
		/// Each matched column stores null for DBNull and returns true. Erfassung is read with
		/// GetDateTime, Lastchangeid with GetInt32, and the rest as strings.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, Int32 index)
		{
			switch (CheckPrefix(propName))
			{
				case "OBJEKT": { Ditem.Objekt =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "PFAD": { Ditem.Pfad = reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "TITEL": { Ditem.Titel = reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "ERFASSUNG": { Ditem.Erfassung = reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index); return true; }
                case "LASTCHANGEID": { Ditem.Lastchangeid =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                case "GRUPPE": { Ditem.Gruppe = reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
				default: return base.LoadProperty(reader, propName, index);
			}
		}

		/// <summary>
		/// Null is always accepted, and names are upper-cased before matching, so erfassung and
		/// ERFASSUNG follow the same rule.
		/// </summary>
		protected override bool InternalCheckValue(object value, string paramName)
		{
			try
			{
				if(value == null) return true;
				switch(paramName.ToUpper())
				{
					// Erfassung must fall in 1940 or later: a 1939 date returns false. A value
					// that Convert.ToDateTime rejects throws into the catch, which also returns
					// false.
					case "ERFASSUNG": if( Convert.ToDateTime(value).Year >= 1940) return true; return false;
					default: return base.InternalCheckValue(value, paramName);
				}
			}
			catch(Exception)
			{
				return false;
			}
		}
		#endregion Database_Access
    }
}
