/*
 * Maps rows of the party-object view onto EVwParteiobjekt, storing its five columns in a
 * DiVwParteiobjekt data item that is created lazily and shared by all properties and by
 * LoadProperty. Unlike the party entity, it derives from RecordBase and DiBase, so it has no Id
 * overrides. Its constructor sets no defaults, which leaves every column null until it is loaded
 * or set.
 */
namespace ValreVio
{
	using System;
	using System.Data;

	using MeldaVex.DBConnection;

	#region ScriptDataItem

	public partial class DiVwParteiobjekt : DiBase
	{
		[DbProperty]
		public string Objekt { get; set; }
		[DbProperty]
		public string Kunde { get; set; }
		[DbProperty]
		public System.Nullable<int> Parteiid { get; set; }
		[DbProperty]
		public string Kennung { get; set; }
		[DbProperty]
		public System.Nullable<int> Personid { get; set; }
	}

	#endregion // ScriptDataItem

	#region ScriptEntity

	public partial class EVwParteiobjekt : RecordBase
	{
		private DiVwParteiobjekt ditem = null;
		public DiVwParteiobjekt Ditem
		{
			// Created on first access and cached, so every property and LoadProperty use this one
			// instance.
			get { return ditem ?? (ditem = (CreateDataItem() as DiVwParteiobjekt)); }
		}

		protected override DiBase CreateDataItem()
		{
			return new DiVwParteiobjekt();
		}

		public override T GetData<T>()
		{
			return Ditem as T;
		}




		public EVwParteiobjekt() : base()
		{
		}
		public string Objekt
		{
			get { return Ditem.Objekt; }
			set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
		}
		public string Kunde
		{
			get { return Ditem.Kunde; }
			set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
		}
		public int? Parteiid
		{
			get { return Ditem.Parteiid; }
			set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
		}
		public string Kennung
		{
			get { return Ditem.Kennung; }
			set { Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value); }
		}
		public int? Personid
		{
			get { return Ditem.Personid; }
			set { Ditem.Personid = SetPropValue("Personid", Ditem.Personid, value); }
		}

		/// <summary>
		/// Copies the five known columns, with NULL becoming null. Any other name goes to the base
		/// class, and its result is returned.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch(CheckPrefix(propName))
			{
				case "OBJEKT":
					this.Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "KUNDE":
					this.Ditem.Kunde = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "PARTEIID":
					this.Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "KENNUNG":
					this.Ditem.Kennung = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "PERSONID":
					this.Ditem.Personid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				default:
					return base.LoadProperty(reader, propName, index);
			}
			return true;
		}

	}
	#endregion // ScriptEntity
}
