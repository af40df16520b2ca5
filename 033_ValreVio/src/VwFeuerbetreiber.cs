/*
 * Pairs a four-column data item with an entity wrapper that creates, fills and updates it.
 * EVwFeuerbetreiber builds its DiVwFeuerbetreiber lazily on first access, and its constructor
 * already triggers that access. Reads go through LoadProperty, which copies one reader column at a
 * time into the item and turns DBNull into null. Writes go through the public properties, which
 * pass each change through SetPropValue before storing it. Column names this class does not know
 * fall through to RecordBase.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MeldaVex.DBConnection;

namespace ValreVio
{ 
    #region Data-Class ---------------------------------------------
	/// <summary>
	/// Only holds values. All reading and writing of these fields happens through
	/// EVwFeuerbetreiber.
	/// </summary>
	public class DiVwFeuerbetreiber : DiBase
	{	
        #region Database-fields --------------------------------------
        [DbProperty()]public string Objekt { get; set; }
        [DbProperty()]public string Bezeichnung { get; set; }
        [DbProperty()]public int? Feuerid{ get; set; }
        [DbProperty()]public int? Betreiberid{ get; set; }
		#endregion -----------------------------------------------------	
    }	
    #endregion //Data-Class ------------------------------------------

	#region Entity-Class -------------------------------------------
	public class EVwFeuerbetreiber : RecordBase
	{	
		#region Constructor ------------------------------------------
		/// <summary>
		/// Reading Ditem here already creates the data item. Objekt and Bezeichnung become null and
		/// Feuerid becomes 0, while Betreiberid keeps its default of null.
		/// </summary>
		public EVwFeuerbetreiber()
		{	
            Ditem.Objekt = null;
            Ditem.Bezeichnung = null;
            Ditem.Feuerid= 0;
		}
        #endregion //Constructor ---------------------------------------

        #region Data-Item --------------------------------------------
        DiVwFeuerbetreiber ditem = null;
        public DiVwFeuerbetreiber Ditem
        {
            // Creates the item on first read through the overridable CreateDataItem. If the result
            // is not a DiVwFeuerbetreiber, the as cast gives null, and the next read tries again.
            get { return ditem ?? (ditem = CreateDataItem() as DiVwFeuerbetreiber); }
        }
        #endregion // Data-Item ----------------------------------------

        protected override DiBase CreateDataItem() { return new DiVwFeuerbetreiber(); }

		/// <summary>
		/// Returns null when the data item cannot be cast to the requested T.
		/// </summary>
		public override T GetData<T>() { return Ditem as T; }
        #region Properties -------------------------------------------
        public string Objekt
		{
            get { return Ditem.Objekt; }
		    // The property name, old value and new value go to SetPropValue, and whatever it
		    // returns is what gets stored.
		    set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value);}
        }
        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }
        public int? Feuerid
        {
            get { return Ditem.Feuerid; }
            set { Ditem.Feuerid = SetPropValue("Feuerid", Ditem.Feuerid, value); }
        }
        public int? Betreiberid
        {
            get { return Ditem.Betreiberid; }
            set { Ditem.Betreiberid = SetPropValue("Betreiberid", Ditem.Betreiberid, value); }
        }
		#endregion -------------------------------------------------------	

		#region Functions-Overide ------------------------------------------
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			// The case labels are upper-case column names, so the result of CheckPrefix is matched
			// against those exact strings.
			switch (CheckPrefix(propName))
			{   
                    case "OBJEKT":			Ditem.Objekt= reader.IsDBNull(index)?null: reader.GetString(index); break;
                    case "BEZEICHNUNG":			Ditem.Bezeichnung= reader.IsDBNull(index)?null: reader.GetString(index); break;
                    // The (int?) cast lets the conditional expression combine null with an int.
                    // Without it the two branches have no common type.
                    case "FEUERID":			Ditem.Feuerid= reader.IsDBNull(index)?null: (int?)reader.GetInt32(index); break;
                    case "BETREIBERID":			Ditem.Betreiberid= reader.IsDBNull(index)?null: (int?)reader.GetInt32(index); break;
                // Unknown names are handed to the base, and its result is returned. A matched
                // column returns true after the break.
                default :	return base.LoadProperty(reader, propName, index);
			}	
			return true;
		}
		#endregion
	}	
	#endregion //Entity-Class ---------------------------------------

}
