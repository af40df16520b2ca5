using System.Linq;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [DI_Script]
     * 
     * Dataitem-Klasse für Tabelle SCRIPT
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'SCRIPT'.
	/// Contains all properties to be read or written from the table.
	/// </summary>
    public class DiScript : DiId
    {
        //----------------------------------------------------------------------------------------------------------------

        [DbProperty] 
        public int? Typ { get; set; }
        /// <summary>
        /// nvarchar(max) text. It is null when the column is NULL.
        /// </summary>
        [DbProperty] 
        public string Data { get; set; }
        /// <summary>
        /// Bool marks a flag stored as nchar(1). EScript reads only "J" as true.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Original { get; set; }

    }
  //--------------------------------------------------------------------------------------------------------------------
}
