using System.Data;
using System.Linq;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [ERec_Stockwerk]
     * 
     * Entity-Klasse für Tabelle STOCKWERK
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'STOCKWERK'.
     /// Diese Klasse kapselt alle Zugriffsmöglichkeiten auf die gleichnamige Tabelle.
	/// Es gibt für jede Spalte der Tabelle entsprechende Properties. 
	/// </summary>

	public class EStockwerk : RecordId
    {
        //----------------------------------------------------------------------------------------------------------------

        private DiStockwerk ditem;
        public DiStockwerk Ditem
        {
            get
            {
                // Created once, on first use. The constructor's writes make sure this happens
                // first.
                return this.ditem ?? (this.ditem = CreateDataItem() as DiStockwerk);
            }
        }
        protected override DiBase CreateDataItem()
        {
            return new DiStockwerk();
        }
        public override T GetData<T>()
        {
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

        public EStockwerk()
        {
            // Initialisiere Member mit Vorgabewerten

            Ditem.Bezeichnung = null;
            // Written straight to Ditem, bypassing SetPropValue. Lfdnr moves from the fresh item's
            // null to 0. Bezeichnung stays null although its column is NOT NULL, so it needs a
            // value before a row can be stored.
            Ditem.Lfdnr = 0;
        }

        // -------------------------------------------------------------------------------------------------------------

        // Properties zugreifen auf DiStockwerk - Werte

        /* Regeln für Properties:
         * - get-Zweig     : return ditem.<propname>
         * - set-Zweig     : ditem.<propname> = SetPropValue ("<propname>", data.<propname>, value, true);
         *                   return hat die gleiche Signatur wie Property
         */

        /// <summary> 
        /// Gets or sets the Gebaeudeid for this EStockwerk. 
        /// </summary> 
        /// <value> 
        /// [GEBAEUDEID] int NULL, 
        /// </value> 
        public int? Gebaeudeid
        {
            get { return Ditem.Gebaeudeid; }
            // An int column held as int?, so a missing building id is null.
            set { Ditem.Gebaeudeid = SetPropValue("Gebaeudeid", Ditem.Gebaeudeid, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Bezeichnung for this EStockwerk. 
        /// </summary> 
		/// <value> 
        /// [BEZEICHNUNG] nvarchar(200) NOT NULL, 
        /// </value> 
        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Typ for this EStockwerk. 
        /// </summary> 
		/// <value> 
        /// [TYP] nvarchar(200)  NULL, 
        /// </value> 
        public string Typ
        {
            get { return Ditem.Typ; }
            set { Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Lfdnr for this EStockwerk. 
        /// </summary> 
        /// <value> 
        /// [LFDNR] smallint NOT NULL, 
        /// </value> 
        public short? Lfdnr
        {
            get { return Ditem.Lfdnr; }
            // Nullable in memory although the column is NOT NULL. It is null only when set that
            // way or read from a NULL.
            set { Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value, true); }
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
            switch (CheckPrefix(propName))
            {
                case "GEBAEUDEID":
                    // An int column, read as a 32-bit value.
                    Ditem.Gebaeudeid = (reader.IsDBNull(index)) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "BEZEICHNUNG":
                    // NOT NULL in the schema, yet a NULL would still load as null here.
                    Ditem.Bezeichnung = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "TYP":
                    Ditem.Typ = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "LFDNR":
                    // A smallint column must be read with GetInt16. Its range is -32768 to 32767.
                    Ditem.Lfdnr = (reader.IsDBNull(index)) ? null : (short?)reader.GetInt16(index);
                    return true;
            }
            // Names not matched above are handled by the base class.
            return base.LoadProperty(reader, propName, index);
        }

  }
  //--------------------------------------------------------------------------------------------------------------------
}
