/*
 * Wraps a DiBuchung data item as a RecordId-derived booking record and forwards each public
 * property to the matching field of that item. Setters route every change through the inherited
 * SetPropValue along with the property name. LoadProperty copies columns from an IDataReader
 * straight into the item, matching on the name that CheckPrefix returns. InternalCheckValue adds a
 * date floor for Datum and limits Sollhaben to two codes before deferring to the base rules. The
 * constructor seeds several numeric fields with zero by writing directly to the item.
 */
using System;
using System.Data;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	public class EBuchung : RecordId
	{
		private DiBuchung ditem;
		/// <summary>
		/// Created on first access through CreateDataItem and then reused, so the constructor, the
		/// properties and LoadProperty all share one DiBuchung instance.
		/// </summary>
		public DiBuchung Ditem
		{
			get { return ditem ?? ( ditem = CreateDataItem() as DiBuchung); }
		}

		protected override DiBase CreateDataItem()
		{
			return new DiBuchung();
		}

		/// <summary>
		/// Yields null whenever the item is not a T, because of the as cast.
		/// </summary>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// The record identifier is kept in the data item's Id field, not in this class.
		/// </summary>
		protected override Int32? IdGetter()
		{
			return Ditem.Id;
		}

		protected override void IdSetter(Int32? value)
		{
			Ditem.Id = value;
		}

		/// <summary>
		/// These defaults are written directly to the item rather than through the property
		/// setters, so SetPropValue is not called for them; string fields remain null.
		/// </summary>
		public EBuchung() 
		{
            Ditem.Datum = null;
			Ditem.Betrag = 0.0; 
			Ditem.Sollkto = 0; 
			Ditem.Habenkto = 0; 
			Ditem.Firma = 0; 
			Ditem.Ust = 0.0; 
			Ditem.Istust = false; 
		}

		#region PropertyDefinition
        /// <summary>
        /// Each setter passes the name, the current value, the new value and true to SetPropValue
        /// and stores whatever it returns, so the inherited method decides which value is kept.
        /// </summary>
        public DateTime? Datum
		{
			get { return Ditem.Datum; }
			set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true); }
		}

        public Double? Betrag
		{
			get { return Ditem.Betrag; }
			set { Ditem.Betrag = SetPropValue("Betrag", Ditem.Betrag, value, true); }
		}

        public String Kunde
		{
			get { return Ditem.Kunde; }
			set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value, true); }
		}

        public String Text
		{
			get { return Ditem.Text; }
			set { Ditem.Text = SetPropValue("Text", Ditem.Text, value, true); }
		}

        public String Belegnr
		{
			get { return Ditem.Belegnr; }
			set { Ditem.Belegnr = SetPropValue("Belegnr", Ditem.Belegnr, value, true); }
		}

        public Int32? Rechnung
		{
			get { return Ditem.Rechnung; }
			set { Ditem.Rechnung = SetPropValue("Rechnung", Ditem.Rechnung, value, true); }
		}

        public Int32? Sollkto
		{
			get { return Ditem.Sollkto; }
			set { Ditem.Sollkto = SetPropValue("Sollkto", Ditem.Sollkto, value, true); }
		}

        public Int32? Habenkto
		{
			get { return Ditem.Habenkto; }
			set { Ditem.Habenkto = SetPropValue("Habenkto", Ditem.Habenkto, value, true); }
		}

        public Int16? Firma
		{
			get { return Ditem.Firma; }
			set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value, true); }
		}

        public String Buchungsart
		{
			get { return Ditem.Buchungsart; }
			set { Ditem.Buchungsart = SetPropValue("Buchungsart", Ditem.Buchungsart, value, true); }
		}

        public Double? Ust
		{
			get { return Ditem.Ust; }
			set { Ditem.Ust = SetPropValue("Ust", Ditem.Ust, value, true); }
		}

        /// <summary>
        /// Read-only here; Brutto gets a value only from a BRUTTO column in LoadProperty.
        /// </summary>
        public Double? Brutto
		{
			get { return Ditem.Brutto; }
		}

        public String Buchungstext
		{
			get { return Ditem.Buchungstext; }
			set { Ditem.Buchungstext = SetPropValue("Buchungstext", Ditem.Buchungstext, value, true); }
		}

        public Int32? Adrbuch
		{
			get { return Ditem.Adrbuch; }
			set { Ditem.Adrbuch = SetPropValue("Adrbuch", Ditem.Adrbuch, value, true); }
		}

        public String Lieferant
		{
			get { return Ditem.Lieferant; }
			set { Ditem.Lieferant = SetPropValue("Lieferant", Ditem.Lieferant, value, true); }
		}

        public int? Ustid
		{
			get { return Ditem.Ustid; }
			set { Ditem.Ustid = SetPropValue("Ustid", Ditem.Ustid, value, true); }
		}

        /// <summary>
        /// Read-only like Brutto; Jahr is set only when LoadProperty reads a JAHR column.
        /// </summary>
        public Int32? Jahr
		{
			get { return Ditem.Jahr; }
		}

        public Boolean Istust
		{
			get { return Ditem.Istust; }
			set { Ditem.Istust = SetPropValue("Istust", Ditem.Istust, value, true); }
		}

        public String Sollhaben
		{
			get { return Ditem.Sollhaben; }
			set { Ditem.Sollhaben = SetPropValue("Sollhaben", Ditem.Sollhaben, value, true); }
		}

        public Int32? Lastchangeid
		{
			get { return Ditem.Lastchangeid; }
			set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true); }
		}


		#endregion

		#region Database_Access
		/// <summary>
		/// Maps one reader column into the item. The name is normalized by CheckPrefix and compared
		/// with upper-case column names, a DBNull becomes null, and returning true reports the
		/// column as handled. Unknown names go to the base loader.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, Int32 index)
		{
			switch (CheckPrefix(propName))
			{
				case "DATUM": { Ditem.Datum =  reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index); return true; }
                case "BETRAG": { Ditem.Betrag =  reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index); return true; }
                case "KUNDE": { Ditem.Kunde =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "TEXT": { Ditem.Text =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "BELEGNR": { Ditem.Belegnr =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "RECHNUNG": { Ditem.Rechnung =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                case "SOLLKTO": { Ditem.Sollkto =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                case "HABENKTO": { Ditem.Habenkto =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                case "FIRMA": { Ditem.Firma =  reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index); return true; }
                case "BUCHUNGSART": { Ditem.Buchungsart =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "UST": { Ditem.Ust =  reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index); return true; }
                case "BRUTTO": { Ditem.Brutto =  reader.IsDBNull(index) ? null : (Double?)reader.GetDouble(index); return true; }
                case "BUCHUNGSTEXT": { Ditem.Buchungstext =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "ADRBUCH": { Ditem.Adrbuch =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                case "LIEFERANT": { Ditem.Lieferant =  reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "USTID": { Ditem.Ustid =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                case "JAHR": { Ditem.Jahr =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
                // Stored as a text flag: only the exact string J gives true, so N, j or NULL all
                // give false.
                case "ISTUST": { Ditem.Istust =  !reader.IsDBNull(index) && ( reader.GetString(index) == "J" ); return true; } 
                case "SOLLHABEN": { Ditem.Sollhaben = reader.IsDBNull(index) ? null : reader.GetString(index); return true; }
                case "LASTCHANGEID": { Ditem.Lastchangeid =  reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index); return true; }
				default: return base.LoadProperty(reader, propName, index);
			}
		}

		/// <summary>
		/// Validates a candidate value for the named property and matches names case-insensitively
		/// through ToUpper. Null is always accepted, and any conversion exception yields false.
		/// </summary>
		protected override bool InternalCheckValue(object value, string paramName)
		{
			try
			{
				if(value == null) return true;
				switch(paramName.ToUpper())
				{
					// Accepts dates from 1940 on: 1940-01-01 passes, while 1939-12-31 breaks out
					// of the switch and returns false. A value that Convert.ToDateTime cannot
					// convert lands in the catch.
					case "DATUM": if( Convert.ToDateTime(value).Year >= 1940) return true; break;
					// Only the exact strings S and H pass; any other value, including lower-case
					// s, is rejected without consulting the base class.
					case "SOLLHABEN": if(Object.Equals(value, "S"))return true; if((Object.Equals(value, "H"))) return true; return false;
					default: return base.InternalCheckValue(value, paramName);
				}
				return false;
			}
			catch(Exception)
			{
				return false;
			}
		}
		#endregion Database_Access
    }
}
