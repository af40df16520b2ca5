using System.Data;
using System.Linq;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [ERec_Script]
     * 
     * Entity-Klasse für Tabelle SCRIPT
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'SCRIPT'.
     /// Diese Klasse kapselt alle Zugriffsmöglichkeiten auf die gleichnamige Tabelle.
	/// Es gibt für jede Spalte der Tabelle entsprechende Properties. 
	/// </summary>

	public class EScript : RecordId
    {
        //----------------------------------------------------------------------------------------------------------------

        private DiScript ditem;
        public DiScript Ditem
        {
            get
            {
                // The data item is created on first access through the overridable CreateDataItem.
                // The constructor's first write triggers this, so every later property call finds
                // it in place.
                return this.ditem ?? (this.ditem = CreateDataItem() as DiScript);
            }
        }
        protected override DiBase CreateDataItem()
        {
            return new DiScript();
        }
        public override T GetData<T>()
        {
            // The cast uses as, so a T that DiScript cannot be converted to yields null instead of
            // an exception.
            return Ditem as T;
        }
        protected override int? IdGetter()
        {
            // The id is held on the data item, so it travels with whatever GetData returns.
            return Ditem.Id; 
        }
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value; 
        }

        // -------------------------------------------------------------------------------------------------------------

        // Konstruktor (ctor ist Hotkey)

        public EScript()
        {
            // Initialisiere Member mit Vorgabewerten

            Ditem.Typ = 0;
            // Defaults go straight into Ditem, so SetPropValue is never called for them. Typ
            // changes from the fresh item's null to 0. Original is already false on a new
            // DiScript.
            Ditem.Original = false;
        }

        // -------------------------------------------------------------------------------------------------------------

        // Properties zugreifen auf DiScript - Werte

        /* Regeln für Properties:
         * - get-Zweig     : return ditem.<propname>
         * - set-Zweig     : ditem.<propname> = SetPropValue ("<propname>", data.<propname>, value, true);
         *                   return hat die gleiche Signatur wie Property
         */

        /// <summary> 
        /// Gets or sets the Typ for this EScript. 
        /// </summary> 
        /// <value> 
        /// [TYP] int NULL, 
        /// </value> 
        public int? Typ
        {
            get { return Ditem.Typ; }
            // The stored value is whatever SetPropValue returns, given the property name, the
            // current value and the new one.
            set { Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Data for this EScript. 
        /// </summary> 
        /// <value> 
        /// [DATA] nvarchar(max) SPARSE  NULL, 
        /// </value> 
        public string Data
        {
            get { return Ditem.Data; }
            set { Ditem.Data = SetPropValue("Data", Ditem.Data, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Original for this EScript. 
        /// </summary> 
        /// <value> 
        /// [ORIGINAL] nchar(1) NOT NULL, 
        /// </value> 
        public bool Original
        {
            get { return Ditem.Original; }
            set { Ditem.Original = SetPropValue("Original", Ditem.Original, value, true); }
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
            // Case labels are upper-case column names. Any name not listed here falls through to
            // the base class.
            switch (CheckPrefix(propName))
            {
                case "TYP":
                    Ditem.Typ = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "DATA":
                    Ditem.Data = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "ORIGINAL":
                    // Only the exact text "J" gives true. NULL, "N" and lower-case "j" all give
                    // false.
                    Ditem.Original = ((reader.IsDBNull(index)) ? false : (string)reader.GetString(index) == "J") ? true : false;
                    return true;
            }
            // The base class decides the return value for names it handles itself.
            return base.LoadProperty(reader, propName, index);
        }

  }
  //--------------------------------------------------------------------------------------------------------------------
}
