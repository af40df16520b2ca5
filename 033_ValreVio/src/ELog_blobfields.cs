using System;
using System.Data;
using MeldaVex.Util;
using MeldaVex.DBConnection;
using MeldaVex.ObjectModel.BusinessRule;
using MeldaVex.Localization;

namespace ValreVio
{
	/// <summary>
	/// Entity-Klasse für Tabelle LOG_BLOBFIELDS
	/// </summary>
	public class ELog_blobfields: RecordId
	{
	/// <summary>
	/// Datensatzklasse der Blobfields
	/// </summary>
        private DiLog_blobfields ditem = null;
        public DiLog_blobfields Ditem
        {
            // Created on first access through CreateDataItem; the "as" cast yields null if
            // CreateDataItem returns another type.
            get => ditem ?? (ditem = CreateDataItem() as DiLog_blobfields);
        }

		#region DiItem

		protected override DiBase CreateDataItem()
		{
			return new DiLog_blobfields();
		}

        public override T GetData<T>()
        {
            return Ditem as T;
        }

        #endregion

		#region Ids

		protected override Int32? IdGetter()
		{
			return Ditem.Id;
		}

		protected override void IdSetter( Int32? value )
		{
			Ditem.Id = value;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Konstruktor. Initialisert den Datensatz mit Standardwerten.
		/// </summary>
		public ELog_blobfields() : base()
		{
			// Only the field name gets an explicit start value; both value columns stay null until
			// set or loaded.
			Ditem.Fieldname = null;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gibt ein- oder setzt die Fieldname - log field.
		/// </summary>
		public String Fieldname
		{
			get => Ditem.Fieldname;
			set => Ditem.Fieldname = SetPropValue( nameof(Fieldname), Ditem.Fieldname, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Oldvalue - old field value, BLOB.
		/// </summary>
		public Byte[] Oldvalue
		{
			get => Ditem.Oldvalue;
			set => Ditem.Oldvalue = SetPropValue( nameof(Oldvalue), Ditem.Oldvalue, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Newvalue - new field value, BLOB.
		/// </summary>
		public Byte[] Newvalue
		{
			get => Ditem.Newvalue;
			set => Ditem.Newvalue = SetPropValue( nameof(Newvalue), Ditem.Newvalue, value );
		}

        #endregion
        #region LoadProperty

        /// <summary>
        /// Old and new values are read as raw bytes through GetBlob; a database null stays null, so
        /// a null array differs from an empty one.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                
                case "FIELDNAME":
                    Ditem.Fieldname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "OLDVALUE":
                    Ditem.Oldvalue = reader.IsDBNull(index) ? null : reader.GetBlob(index);
                    return true;
                
                case "NEWVALUE":
                    Ditem.Newvalue = reader.IsDBNull(index) ? null : reader.GetBlob(index);
                    return true;
            }
            // Columns not matched above go to the base class loader.
            return base.LoadProperty(reader, propName, index);
        }

        #endregion

    }
}
