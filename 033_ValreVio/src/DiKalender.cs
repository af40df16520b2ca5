/*
 * DiKalender holds the column values of one database row. EKalender wraps it as a record whose
 * properties read from and write to a lazily created DiKalender. The public setters pass each new
 * value through SetPropValue and store whatever it returns. LoadProperty fills the item from an
 * IDataReader: it matches the upper-case column name returned by CheckPrefix and hands unknown
 * names to the base class. InternalCheckValue accepts null, limits Jahr to 1800 through 2200, and
 * defers other names to the base.
 */
using System;
using System.Text;
using MeldaVex.DBConnection;

namespace ValreVio
{
	public class DiKalender : DiId
	{
		[DbProperty()]
		public short? Jahr
		{
			get;
			set;
		}

		[DbProperty()]
		public byte[] Daten
		{
			get;
			set;
		}

		[DbProperty()]
		public string Geselle
		{
			get;
			set;
		}

		/// <summary>
		/// Vererbt is the one property here tagged with the Bool database type, and it is not
		/// nullable; LoadProperty reads it back from a string column where "J" means true.
		/// </summary>
		[MeldaVex.DBConnection.DbProperty(MeldaVex.DBConnection.DataBaseTypes.Bool)]
		public bool Vererbt
		{
			get;
			set;
		}

		[DbProperty()]
		public int? Lastchangeid
		{
			get;
			set;
		}
	}

	public class EKalender : RecordId
	{
		DiKalender ditem;
		public DiKalender Ditem
		{
			get
			{
				// The first read of Ditem, in the constructor, builds the data item, so every
				// later access sees the same instance.
				if (ditem == null) ditem = CreateDataItem() as DiKalender;
				return ditem;
			}
		}

		protected override DiBase CreateDataItem()
		{
			return new DiKalender();
		}

		public override T GetData<T>()
		{
			return Ditem as T;
		}
    /// <summary>
    /// Defaults go straight into the data item and do not pass through SetPropValue.
    /// </summary>
    public EKalender()
    {
      Ditem.Jahr = (short)0;
      Ditem.Vererbt = false;
    }

		public short? Jahr
		{
			get
			{
				return Ditem.Jahr;
			}
			set
			{
				// The return value of SetPropValue, not value itself, is what gets stored; the
				// other setters follow the same pattern.
				Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
			}
		}

		public byte[] Daten
		{
			get
			{
				return Ditem.Daten;
			}
			set
			{
				Ditem.Daten = SetPropValue("Daten", Ditem.Daten, value, true);
			}
		}

		public string Geselle
		{
			get
			{
				return Ditem.Geselle;
			}
			set
			{
				Ditem.Geselle = SetPropValue("Geselle", Ditem.Geselle, value, true);
			}
		}

		public bool Vererbt
		{
			get
			{
				return Ditem.Vererbt;
			}
			set
			{
				Ditem.Vererbt = SetPropValue("Vererbt", Ditem.Vererbt, value, true);
			}
		}

		public int? Lastchangeid
		{
			get
			{
				return Ditem.Lastchangeid;
			}
			set
			{
				Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
			}
		}

    /// <summary>
    /// The record id lives in the data item's inherited Id, so it travels with the object GetData
    /// returns.
    /// </summary>
    protected override int? IdGetter()
    {
      return Ditem.Id;
    }
    protected override void IdSetter(int? value)
    {
      Ditem.Id = value;
    }


    public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
		{
			switch (CheckPrefix(propName))
			{
				case "JAHR":
					Ditem.Jahr = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
					return true;
				case "DATEN":
					Ditem.Daten = reader.IsDBNull(index) ? null : reader.GetBlob(index);
					return true;
				case "GESELLE":
					Ditem.Geselle = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VERERBT":
					// DBNull and any string other than "J" both yield false, so a missing value
					// cannot be told apart from an explicit no.
					Ditem.Vererbt = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "LASTCHANGEID":
					Ditem.Lastchangeid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
					return true;
				default:
					return base.LoadProperty(reader, propName, index);
			}
		}

		#region [Validierung]

		/// <summary>
		/// Prüft, ob ein Wert für ein bestimmtes Attrbut zulässig ist.
		/// </summary>
		/// <param name="value">Zu prüfender Wert.</param>
		/// <param name="paramName">Attributname</param>
		/// <returns>true, wenn der Wert zulässig ist, sonst false</returns>
		protected override bool InternalCheckValue(object value, string paramName)
		{
			try
			{
				#region [Prüfungen]
				if (value == null) return true;

				switch (paramName.ToUpper())
				{
					case "JAHR":
						// Non-numeric or out-of-short-range input throws, and the catch returns
						// false; 1800 and 2200 pass, 1799 and 2201 do not.
						int iValue = Convert.ToInt16(value);
						if (iValue < 1800 || iValue > 2200) return false;
					  return true;
        }
				#endregion

				return base.InternalCheckValue(value, paramName);
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion
	}
}
