using System.Linq;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [DI_Storedgooglecalendar]
     * 
     * Dataitem-Klasse für Tabelle STOREDGOOGLECALENDAR
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'STOREDGOOGLECALENDAR'.
	/// Contains all properties to be read or written from the table.
	/// </summary>
    public class DiStoredgooglecalendar : DiId
    {
        //----------------------------------------------------------------------------------------------------------------

        [DbProperty] 
        public string Mitarbeiter { get; set; }
        /// <summary>
        /// Both properties are plain nullable strings. The entity's constructor leaves them null.
        /// </summary>
        [DbProperty] 
        public string Googlename { get; set; }

    }
  //--------------------------------------------------------------------------------------------------------------------
}
