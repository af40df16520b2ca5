using System.Data;
using System.Linq;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [ERec_Sketch]
     * 
     * Entity-Klasse für Tabelle SKETCH
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'SKETCH'.
     /// Diese Klasse kapselt alle Zugriffsmöglichkeiten auf die gleichnamige Tabelle.
	/// Es gibt für jede Spalte der Tabelle entsprechende Properties. 
	/// </summary>

	public class ESketch : RecordId
    {
        //----------------------------------------------------------------------------------------------------------------

        private DiSketch ditem;
        public DiSketch Ditem
        {
            get
            {
                // Created on first access. The constructor's write makes sure this happens before
                // any property call.
                return this.ditem ?? (this.ditem = CreateDataItem() as DiSketch);
            }
        }
        protected override DiBase CreateDataItem()
        {
            return new DiSketch();
        }
        public override T GetData<T>()
        {
            // Gives null, not an exception, when T does not match DiSketch.
            return Ditem as T;
        }
        protected override int? IdGetter()
        {
            // The id is kept on the data item, so it goes along with GetData.
            return Ditem.Id; 
        }
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value; 
        }

        // -------------------------------------------------------------------------------------------------------------

        // Konstruktor (ctor ist Hotkey)

        public ESketch()
        {
            // Initialisiere Member mit Vorgabewerten

            Ditem.Objektnr = null;
        }

        // -------------------------------------------------------------------------------------------------------------

        // Properties zugreifen auf DiSketch - Werte

        /* Regeln für Properties:
         * - get-Zweig     : return ditem.<propname>
         * - set-Zweig     : ditem.<propname> = SetPropValue ("<propname>", data.<propname>, value, true);
         *                   return hat die gleiche Signatur wie Property
         */

        /// <summary> 
        /// Gets or sets the Objektnr for this ESketch. 
        /// </summary> 
		/// <value> 
        /// [OBJEKTNR] nvarchar(max)  NULL, 
        /// </value> 
        public string Objektnr
        {
            get { return Ditem.Objektnr; }
            // The constructor sets Objektnr to null directly. That equals a fresh DiSketch's value
            // and does not pass through this setter.
            set { Ditem.Objektnr = SetPropValue("Objektnr", Ditem.Objektnr, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Grundriss for this ESketch. 
        /// </summary> 
		/// <value> 
        /// [GRUNDRISS] varbinary(max) NULL, 
        /// </value> 
        public byte[] Grundriss
        {
            get { return Ditem.Grundriss; }
            // Both sketch images are whole byte arrays, and a null array stands for a NULL column.
            set { Ditem.Grundriss = SetPropValue("Grundriss", Ditem.Grundriss, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Aufriss for this ESketch. 
        /// </summary> 
		/// <value> 
        /// [AUFRISS] varbinary(max) NULL, 
        /// </value> 
        public byte[] Aufriss
        {
            get { return Ditem.Aufriss; }
            set { Ditem.Aufriss = SetPropValue("Aufriss", Ditem.Aufriss, value, true); }
        }
        /// <summary> 
        /// Gets or sets the Notiz for this ESketch. 
        /// </summary> 
		/// <value> 
        /// [NOTIZ] nvarchar(max)  NULL, 
        /// </value> 
        public string Notiz
        {
            get { return Ditem.Notiz; }
            set { Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value, true); }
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
            // Case labels are upper-case column names. Unlisted names are passed on to the base
            // class.
            switch (CheckPrefix(propName))
            {
                case "OBJEKTNR":
                    Ditem.Objektnr = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
                case "GRUNDRISS":
                    // Binary columns are read through GetBlob. NULL loads as null, not as an empty
                    // array.
                    Ditem.Grundriss = (reader.IsDBNull(index)) ? null : reader.GetBlob(index);
                    return true;
                case "AUFRISS":
                    Ditem.Aufriss = (reader.IsDBNull(index)) ? null : reader.GetBlob(index);
                    return true;
                case "NOTIZ":
                    // nvarchar(max) text is read in one piece through GetString.
                    Ditem.Notiz = (reader.IsDBNull(index)) ? null : (string)reader.GetString(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }

  }
  //--------------------------------------------------------------------------------------------------------------------
}
