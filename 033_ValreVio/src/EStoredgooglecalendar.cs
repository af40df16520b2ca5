using System.Data;
using System.Linq;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [ERec_Storedgooglecalendar]
     * 
     * Entity-Klasse für Tabelle STOREDGOOGLECALENDAR
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'STOREDGOOGLECALENDAR'.
     /// Diese Klasse kapselt alle Zugriffsmöglichkeiten auf die gleichnamige Tabelle.
	/// Es gibt für jede Spalte der Tabelle entsprechende Properties. 
	/// </summary>

	public class EStoredgooglecalendar : RecordId
    {
        //----------------------------------------------------------------------------------------------------------------

        private DiStoredgooglecalendar ditem;
        public DiStoredgooglecalendar Ditem
        {
            get
            {
                // Created once, on first use. The constructor's writes trigger it.
                return this.ditem ?? (this.ditem = CreateDataItem() as DiStoredgooglecalendar);
            }
        }
        protected override DiBase CreateDataItem()
        {
            return new DiStoredgooglecalendar();
        }
        public override T GetData<T>()
        {
            // Gives null rather than an exception when T does not fit DiStoredgooglecalendar.
            return Ditem as T;
        }
        protected override int? IdGetter()
        {
            return Ditem.Id; 
        }
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value; 
        }

        // -------------------------------------------------------------------------------------------------------------

        // Konstruktor (ctor ist Hotkey)

        public EStoredgooglecalendar()
        {
            // Initialisiere Member mit Vorgabewerten

            Ditem.Mitarbeiter = null;
            // Both defaults equal a fresh data item's nulls and are written without SetPropValue.
            Ditem.Googlename = null;
        }

        // -------------------------------------------------------------------------------------------------------------

        // Properties zugreifen auf DiStoredgooglecalendar - Werte

        /* Regeln für Properties:
         * - get-Zweig     : return ditem.<propname>
         * - set-Zweig     : ditem.<propname> = SetPropValue ("<propname>", data.<propname>, value, true);
         *                   return hat die gleiche Signatur wie Property
         */

        /// <summary> 
        /// Gets or sets the Mitarbeiter for this EStoredgooglecalendar. 
        /// </summary> 
		/// <value> 
        /// [MITARBEITER] nvarchar(200)  NULL, 
        /// </value> 
        public string Mitarbeiter
        {
            get { return Ditem.Mitarbeiter; }
            // The value stored is what SetPropValue hands back, given the name, the old value and
            // the new value.
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Googlename for this EStoredgooglecalendar. 
        /// </summary> 
		/// <value> 
        /// [GOOGLENAME] nvarchar(200)  NULL, 
        /// </value> 
        public string Googlename
        {
            get { return Ditem.Googlename; }
            set { Ditem.Googlename = SetPropValue("Googlename", Ditem.Googlename, value, true); }
        }
        //----------------------------------------------------------------------------------------------------------------

        /// <summary> 
        /// Loads one field of the record and sets the class instance data pro defined property.
        /// </summary>
        /// <param name="reader"> IDataReader instance read with initial select statement.</param>
        /// <param name="propName"> Name of the property to set.</param>
        /// <param name="index"> Current index of the column to read from the reader.</param>
        /// <returns>
        /// Returns false if the field could not be processed.  
        /// True if the field was set successfuly.  
        /// </returns>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Case labels are the upper-case column names. Other names go to the base class.
            switch (CheckPrefix(propName))
            {
                case "MITARBEITER":
                    // Both columns are nvarchar(200) and may be NULL, which loads as null.
                    Ditem.Mitarbeiter = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "GOOGLENAME":
                    Ditem.Googlename = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
            }
            // The base class handles the remaining columns and decides the result.
            return base.LoadProperty(reader, propName, index);
        }

  }
  //--------------------------------------------------------------------------------------------------------------------
}
