using System;
using System.Data;
using MeldaVex.Util;
using MeldaVex.DBConnection;
using MeldaVex.ObjectModel.BusinessRule;
using MeldaVex.Localization;

namespace ValreVio
{
	/// <summary>
	/// Entity-Klasse für Tabelle LOG_ACTIVITIES
	/// </summary>
	public class ELog_activities: RecordId
	{
	/// <summary>
	/// Datensatzklasse der Activities
	/// </summary>
        private DiLog_activities ditem = null;
        public DiLog_activities Ditem
        {
            // Created on first access through CreateDataItem, so the constructor can use Ditem at
            // once; the "as" cast yields null if CreateDataItem returns another type.
            get => ditem ?? (ditem = CreateDataItem() as DiLog_activities);
        }

		#region DiItem

		protected override DiBase CreateDataItem()
		{
			return new DiLog_activities();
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
		public ELog_activities() : base()
		{
			// New log entries start with no change time and no user name, and with zero in the
			// numeric columns; Objekt, Referenz and the other string columns start as null.
			Ditem.Change_time = null;
			Ditem.User_name = null;
			Ditem.Transid = 0;
			Ditem.Tabid = 0;
			Ditem.Activity_mode = 0;
			Ditem.Logid = 0;
			Ditem.Deviceidrange = 0;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gibt ein- oder setzt die Change_time - change operation date and time.
		/// </summary>
		public DateTime? Change_time
		{
			get => Ditem.Change_time;
			set => Ditem.Change_time = SetPropValue( nameof(Change_time), Ditem.Change_time, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die User_name - real or virtual user name.
		/// </summary>
		public String User_name
		{
			get => Ditem.User_name;
			set => Ditem.User_name = SetPropValue( nameof(User_name), Ditem.User_name, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Transid - transaction id.
		/// </summary>
		public Int32? Transid
		{
			get => Ditem.Transid;
			set => Ditem.Transid = SetPropValue( nameof(Transid), Ditem.Transid, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Objekt - key attribute/value of Object.
		/// </summary>
		public String Objekt
		{
			get => Ditem.Objekt;
			set => Ditem.Objekt = SetPropValue( nameof(Objekt), Ditem.Objekt, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Oldobjekt - key attribute/old value of Object.
		/// </summary>
		public String Oldobjekt
		{
			get => Ditem.Oldobjekt;
			set => Ditem.Oldobjekt = SetPropValue( nameof(Oldobjekt), Ditem.Oldobjekt, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Referenz - key attribute/value of Object.
		/// </summary>
		public String Referenz
		{
			get => Ditem.Referenz;
			set => Ditem.Referenz = SetPropValue( nameof(Referenz), Ditem.Referenz, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Tabid - table id.
		/// </summary>
		public Int16? Tabid
		{
			get => Ditem.Tabid;
			set => Ditem.Tabid = SetPropValue( nameof(Tabid), Ditem.Tabid, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Activity_mode - I=Insert,U=Update,D=Delete.
		/// </summary>
		public Int16? Activity_mode
		{
			get => Ditem.Activity_mode;
			set => Ditem.Activity_mode = SetPropValue( nameof(Activity_mode), Ditem.Activity_mode, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Logid - only for Referenz Tab = LEISTUNGSABRECHNUNG.
		/// </summary>
		public Int32? Logid
		{
			get => Ditem.Logid;
			set => Ditem.Logid = SetPropValue( nameof(Logid), Ditem.Logid, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Keyvalue - key name and attribute, maybe multiple keys, separated by comma.
		/// </summary>
		public String Keyvalue
		{
			get => Ditem.Keyvalue;
			set => Ditem.Keyvalue = SetPropValue( nameof(Keyvalue), Ditem.Keyvalue, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Changesid - allows connection to the CHANGES-Table instead of the PLATTENSTIKEL-Id.
		/// </summary>
		public Int32? Changesid
		{
			get => Ditem.Changesid;
			set => Ditem.Changesid = SetPropValue( nameof(Changesid), Ditem.Changesid, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Jahr - allows connection to the CHANGES-Table instead of the PLATTENSTIKEL-Id and year of change.
		/// </summary>
		public Int16? Jahr
		{
			get => Ditem.Jahr;
			set => Ditem.Jahr = SetPropValue( nameof(Jahr), Ditem.Jahr, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Prepared - flagged to create a log (prepared for later writing of blob values).
		/// </summary>
		public String Prepared
		{
			get => Ditem.Prepared;
			set => Ditem.Prepared = SetPropValue( nameof(Prepared), Ditem.Prepared, value );
		}

		/// <summary>
		/// Gibt ein- oder setzt die Deviceidrange.
		/// </summary>
		public Int16? Deviceidrange
		{
			get => Ditem.Deviceidrange;
			set => Ditem.Deviceidrange = SetPropValue( nameof(Deviceidrange), Ditem.Deviceidrange, value );
		}

        #endregion
        #region LoadProperty

        /// <summary>
        /// Maps one reader column onto the data item after CheckPrefix and returns true when it was
        /// handled; other names go to the base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                
                case "CHANGE_TIME":
                    // CHANGE_TIME is read as a DateTime; a database null becomes null.
                    Ditem.Change_time = reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index);
                    return true;
                
                case "USER_NAME":
                    Ditem.User_name = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "TRANSID":
                    Ditem.Transid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "OLDOBJEKT":
                    Ditem.Oldobjekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "REFERENZ":
                    Ditem.Referenz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "TABID":
                    Ditem.Tabid = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                
                case "ACTIVITY_MODE":
                    Ditem.Activity_mode = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                
                case "LOGID":
                    Ditem.Logid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "KEYVALUE":
                    Ditem.Keyvalue = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "CHANGESID":
                    Ditem.Changesid = reader.IsDBNull(index) ? null : (Int32?)reader.GetInt32(index);
                    return true;
                
                case "JAHR":
                    Ditem.Jahr = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
                
                case "PREPARED":
                    Ditem.Prepared = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                
                case "DEVICEIDRANGE":
                    Ditem.Deviceidrange = reader.IsDBNull(index) ? null : (Int16?)reader.GetInt16(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }

        #endregion

        #region CheckValue

        /// <summary>
        /// Checks value and parameter name for inserting data.
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <param name="paramName">Name of the parameter to set together with value</param>
        protected override bool InternalCheckValue(Object value, string paramName)
        {
            // Any conversion failure, for example a string that is not a date or a number outside
            // the Int16 range, makes the value invalid.
            try
            {
                // A null value always passes, so none of these columns is made mandatory here.
                if (value == null){
                    return true;
                }
                switch (paramName.ToUpper())
                {
                    
                    case "CHANGE_TIME":
                        // Only the year is compared: 31 December 1939 is rejected and 1 January
                        // 1940 is accepted.
                        if (Convert.ToDateTime(value).Year < 1940) {
                            return false;
                        }
                        return true;
                    
                    case "ACTIVITY_MODE":
                        // Convert.ToInt16 accepts numbers and numeric strings; the mode must then
                        // lie between 0 and 15 inclusive, so 15 passes and 16 fails.
                        var valInt = Convert.ToInt16(value);
                        if (valInt < 0 || valInt > 15) {
                            return false;
                        }
                        return true;
                    
                    case "PREPARED":
                        // PREPARED accepts only the exact strings "J", "N" and "X",
                        // case-sensitive.
                        if (object.Equals(value, "J")) {
                            return true;
                        } 
                        if (object.Equals(value, "N")) {
                            return true;
                        } 
                        if (object.Equals(value, "X")) {
                            return true;
                        } 
                        return false;
                    
                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
