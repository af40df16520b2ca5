/*
 * DiKehrbuch holds the column values of one database row. EKehrbuch exposes them as a record
 * backed by a lazily created DiKehrbuch, and each public setter passes the new value through
 * SetPropValue before storing the result. LoadProperty fills the item from an IDataReader by
 * upper-case column name: it turns DBNull into null, or into false for Aktiviert, and leaves
 * unrecognised names to RecordBase. InternalCheckValue accepts null, rejects a Jahr outside 1800
 * to 2200, and defers every other name to the base check. Unlike EKalender, this pair derives from
 * DiBase and RecordBase and defines no id accessors.
 */
using System;
using System.Text;
using MeldaVex.DBConnection;

namespace ValreVio
{
	/// <summary>
	/// Plain property bag: each column is an auto-property tagged DbProperty, and numeric columns
	/// are nullable so a database NULL survives loading.
	/// </summary>
	public class DiKehrbuch : DiBase
	{
		[DbProperty()]
		public int? Kbid
		{
			get;
			set;
		}

		[DbProperty()]
		public int? Planleistung
		{
			get;
			set;
		}

		[DbProperty()]
		public short? Jahr
		{
			get;
			set;
		}

		[DbProperty()]
		public string Tarif
		{
			get;
			set;
		}

		[DbProperty()]
		public string Kehrungplan
		{
			get;
			set;
		}

		[DbProperty()]
		public string Kehrung
		{
			get;
			set;
		}

		[DbProperty()]
		public string Mitarbeiter
		{
			get;
			set;
		}

		[DbProperty()]
		public string Plantag
		{
			get;
			set;
		}

		[DbProperty()]
		public string Kehrtag
		{
			get;
			set;
		}

		[DbProperty()]
		public string Versuche
		{
			get;
			set;
		}

		[DbProperty()]
		public string Erschwernis
		{
			get;
			set;
		}

		[DbProperty()]
		public string Brennstoff
		{
			get;
			set;
		}

		/// <summary>
		/// Stk, Gm, Zuschlag and Gebzuschlag are single-precision, while Pauschale is double;
		/// LoadProperty uses GetFloat and GetDouble to match.
		/// </summary>
		[DbProperty()]
		public float? Stk
		{
			get;
			set;
		}

		[DbProperty()]
		public float? Gm
		{
			get;
			set;
		}

		[DbProperty()]
		public double? Pauschale
		{
			get;
			set;
		}

		[DbProperty()]
		public float? Zuschlag
		{
			get;
			set;
		}

		[DbProperty()]
		public float? Gebzuschlag
		{
			get;
			set;
		}

		/// <summary>
		/// Aktiviert is the only property here tagged with the Bool database type, and the only
		/// non-nullable value, so it always reads as true or false.
		/// </summary>
		[MeldaVex.DBConnection.DbProperty(MeldaVex.DBConnection.DataBaseTypes.Bool)]
		public bool Aktiviert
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

		[DbProperty()]
		public string Kehrinfo
		{
			get;
			set;
		}

		[DbProperty()]
		public int? Route
		{
			get;
			set;
		}

		[DbProperty()]
		public string Planmitarbeiter
		{
			get;
			set;
		}

		[DbProperty()]
		public short? Abrstatus
		{
			get;
			set;
		}

		[DbProperty()]
		public string Zusatzinfo
		{
			get;
			set;
		}
	}

	public class EKehrbuch : RecordBase
	{
		/// <summary>
		/// Backing field for Ditem; it stays null until the getter first runs and calls
		/// CreateDataItem.
		/// </summary>
		DiKehrbuch ditem;
		public DiKehrbuch Ditem
		{
			get
			{
				if (ditem == null) ditem = CreateDataItem() as DiKehrbuch;
				return ditem;
			}
		}

		protected override DiBase CreateDataItem()
		{
			return new DiKehrbuch();
		}

		/// <summary>
		/// The as cast yields null when T is not DiKehrbuch or one of its base types, rather than
		/// throwing.
		/// </summary>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// Defaults are written straight to the data item, bypassing SetPropValue. Kbid,
		/// Planleistung, Jahr, Stk, Gm and Abrstatus start at 0 instead of null. Pauschale,
		/// Zuschlag, Gebzuschlag, Lastchangeid, Route and all string columns stay null, and
		/// Aktiviert starts false.
		/// </summary>
		public EKehrbuch()
		{
			Ditem.Kbid = 0;
			Ditem.Planleistung = 0;
			Ditem.Jahr = (short)0;
			Ditem.Tarif = null;
			Ditem.Kehrungplan = null;
			Ditem.Kehrung = null;
			Ditem.Stk = 0;
			Ditem.Gm = 0;
			Ditem.Aktiviert = false;
			Ditem.Abrstatus = 0;
		}

		public int? Kbid
		{
			get
			{
				return Ditem.Kbid;
			}
			set
			{
				// The name passed to SetPropValue is a literal matching the property, so renaming
				// the property means updating the string as well; the same holds for every setter
				// below.
				Ditem.Kbid = SetPropValue("Kbid", Ditem.Kbid, value, true);
			}
		}

		public int? Planleistung
		{
			get
			{
				return Ditem.Planleistung;
			}
			set
			{
				Ditem.Planleistung = SetPropValue("Planleistung", Ditem.Planleistung, value, true);
			}
		}

		public short? Jahr
		{
			get
			{
				return Ditem.Jahr;
			}
			set
			{
				Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
			}
		}

		public string Tarif
		{
			get
			{
				return Ditem.Tarif;
			}
			set
			{
				Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value, true);
			}
		}

		public string Kehrungplan
		{
			get
			{
				return Ditem.Kehrungplan;
			}
			set
			{
				Ditem.Kehrungplan = SetPropValue("Kehrungplan", Ditem.Kehrungplan, value, true);
			}
		}

		public string Kehrung
		{
			get
			{
				return Ditem.Kehrung;
			}
			set
			{
				Ditem.Kehrung = SetPropValue("Kehrung", Ditem.Kehrung, value, true);
			}
		}

		public string Mitarbeiter
		{
			get
			{
				return Ditem.Mitarbeiter;
			}
			set
			{
				Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
			}
		}

		public string Plantag
		{
			get
			{
				return Ditem.Plantag;
			}
			set
			{
				Ditem.Plantag = SetPropValue("Plantag", Ditem.Plantag, value, true);
			}
		}

		public string Kehrtag
		{
			get
			{
				return Ditem.Kehrtag;
			}
			set
			{
				Ditem.Kehrtag = SetPropValue("Kehrtag", Ditem.Kehrtag, value, true);
			}
		}

		public string Versuche
		{
			get
			{
				return Ditem.Versuche;
			}
			set
			{
				Ditem.Versuche = SetPropValue("Versuche", Ditem.Versuche, value, true);
			}
		}

		public string Erschwernis
		{
			get
			{
				return Ditem.Erschwernis;
			}
			set
			{
				Ditem.Erschwernis = SetPropValue("Erschwernis", Ditem.Erschwernis, value, true);
			}
		}

		public string Brennstoff
		{
			get
			{
				return Ditem.Brennstoff;
			}
			set
			{
				Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value, true);
			}
		}

		public float? Stk
		{
			get
			{
				return Ditem.Stk;
			}
			set
			{
				Ditem.Stk = SetPropValue("Stk", Ditem.Stk, value, true);
			}
		}

		public float? Gm
		{
			get
			{
				return Ditem.Gm;
			}
			set
			{
				Ditem.Gm = SetPropValue("Gm", Ditem.Gm, value, true);
			}
		}

		public double? Pauschale
		{
			get
			{
				return Ditem.Pauschale;
			}
			set
			{
				Ditem.Pauschale = SetPropValue("Pauschale", Ditem.Pauschale, value, true);
			}
		}

		public float? Zuschlag
		{
			get
			{
				return Ditem.Zuschlag;
			}
			set
			{
				Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value, true);
			}
		}

		public float? Gebzuschlag
		{
			get
			{
				return Ditem.Gebzuschlag;
			}
			set
			{
				Ditem.Gebzuschlag = SetPropValue("Gebzuschlag", Ditem.Gebzuschlag, value, true);
			}
		}

		public bool Aktiviert
		{
			get
			{
				return Ditem.Aktiviert;
			}
			set
			{
				// Aktiviert goes through the same generic SetPropValue with a plain bool, so no
				// null can reach the data item here.
				Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value, true);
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

		public string Kehrinfo
		{
			get
			{
				return Ditem.Kehrinfo;
			}
			set
			{
				Ditem.Kehrinfo = SetPropValue("Kehrinfo", Ditem.Kehrinfo, value, true);
			}
		}

		public int? Route
		{
			get
			{
				return Ditem.Route;
			}
			set
			{
				Ditem.Route = SetPropValue("Route", Ditem.Route, value, true);
			}
		}

		public string Planmitarbeiter
		{
			get
			{
				return Ditem.Planmitarbeiter;
			}
			set
			{
				Ditem.Planmitarbeiter = SetPropValue("Planmitarbeiter", Ditem.Planmitarbeiter, value, true);
			}
		}

		public short? Abrstatus
		{
			get
			{
				return Ditem.Abrstatus;
			}
			set
			{
				Ditem.Abrstatus = SetPropValue("Abrstatus", Ditem.Abrstatus, value, true);
			}
		}
		public string Zusatzinfo
		{
			get
			{
				return Ditem.Zusatzinfo;
			}
			set
			{
				Ditem.Zusatzinfo = SetPropValue("Zusatzinfo", Ditem.Zusatzinfo, value, true);
			}
		}

		public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
		{
			// Each case returns true once it has stored the column; only names not listed fall
			// through to RecordBase.
			switch (CheckPrefix(propName))
			{
				case "KBID":
					// IsDBNull is checked before each typed getter because those getters return
					// non-nullable values; the cast to int? lets both branches of the conditional
					// share one type.
					Ditem.Kbid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
					return true;
				case "PLANLEISTUNG":
					Ditem.Planleistung = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
					return true;
				case "JAHR":
					Ditem.Jahr = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
					return true;
				case "TARIF":
					Ditem.Tarif = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "KEHRUNGPLAN":
					Ditem.Kehrungplan = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "KEHRUNG":
					Ditem.Kehrung = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "MITARBEITER":
					Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "PLANTAG":
					Ditem.Plantag = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "KEHRTAG":
					Ditem.Kehrtag = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "VERSUCHE":
					Ditem.Versuche = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ERSCHWERNIS":
					Ditem.Erschwernis = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "BRENNSTOFF":
					Ditem.Brennstoff = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "STK":
					// Stk is read with GetFloat to match its float? property; Gm, Zuschlag and
					// Gebzuschlag below use the same call, and Pauschale uses GetDouble.
					Ditem.Stk = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index);
					return true;
				case "GM":
					Ditem.Gm = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index);
					return true;
				case "PAUSCHALE":
					Ditem.Pauschale = reader.IsDBNull(index) ? null : (double?)reader.GetDouble(index);
					return true;
				case "ZUSCHLAG":
					Ditem.Zuschlag = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index);
					return true;
				case "GEBZUSCHLAG":
					Ditem.Gebzuschlag = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index);
					return true;
				case "AKTIVIERT":
					// Only the exact string "J" gives true; "N", a lower-case "j", any other text
					// and DBNull all give false.
					Ditem.Aktiviert = reader.IsDBNull(index) ? false : reader.GetString(index) == "J";
					return true;
				case "LASTCHANGEID":
					Ditem.Lastchangeid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
					return true;
				case "KEHRINFO":
					Ditem.Kehrinfo = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ROUTE":
					Ditem.Route = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
					return true;
				case "PLANMITARBEITER":
					Ditem.Planmitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				case "ABRSTATUS":
					// Abrstatus is read as a 16-bit integer like Jahr, matching its short?
					// property.
					Ditem.Abrstatus = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
					return true;
				case "ZUSATZINFO":
					Ditem.Zusatzinfo = reader.IsDBNull(index) ? null : reader.GetString(index);
					return true;
				default:
					// The base result is returned unchanged, so an unknown column can still be
					// handled or rejected there.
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
				// Null is accepted for every attribute before any name is examined, so a nullable
				// column can always be cleared.
				if (value == null) return true;

				// ToUpper makes the name match independent of case: "jahr" and "Jahr" both reach
				// the JAHR case.
				switch (paramName.ToUpper())
				{
					case "JAHR":
						// Convert.ToInt16 accepts numbers and numeric strings: "2024" passes, 2201
						// fails, and 1799.6 rounds to 1800 and passes. A value such as 40000
						// overflows a short and throws, which ends in the catch as false.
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
