using System.Linq;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [DI_Stockwerk]
     * 
     * Dataitem-Klasse für Tabelle STOCKWERK
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'STOCKWERK'.
	/// Contains all properties to be read or written from the table.
	/// </summary>
    public class DiStockwerk : DiId
    {
        //----------------------------------------------------------------------------------------------------------------

        [DbProperty] 
        public int? Gebaeudeid { get; set; }
        [DbProperty] 
        public string Bezeichnung { get; set; }
        [DbProperty] 
        public string Typ { get; set; }
        /// <summary>
        /// A nullable short although LFDNR is NOT NULL. The EStockwerk constructor sets it to 0.
        /// </summary>
        [DbProperty] 
        public short? Lfdnr { get; set; }

    }
  //--------------------------------------------------------------------------------------------------------------------
}
