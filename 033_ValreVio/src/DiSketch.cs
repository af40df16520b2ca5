using System.Linq;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [DI_Sketch]
     * 
     * Dataitem-Klasse für Tabelle SKETCH
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'SKETCH'.
	/// Contains all properties to be read or written from the table.
	/// </summary>
    public class DiSketch : DiId
    {
        //----------------------------------------------------------------------------------------------------------------

        [DbProperty] 
        public string Objektnr { get; set; }
        /// <summary>
        /// Both image columns are varbinary(max), loaded through GetBlob in ESketch, and null for
        /// NULL.
        /// </summary>
        [DbProperty] 
        public byte[] Grundriss { get; set; }
        [DbProperty] 
        public byte[] Aufriss { get; set; }
        [DbProperty] 
        public string Notiz { get; set; }

    }
  //--------------------------------------------------------------------------------------------------------------------
}
