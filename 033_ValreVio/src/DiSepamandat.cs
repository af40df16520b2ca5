/*
 * Holds one row of the SEPAMANDAT table as plain properties. ESepamandat creates it lazily, fills
 * it column by column in LoadProperty, and routes every property set through SetPropValue before
 * storing the value here. The DbProperty attributes mark which properties take part in reading and
 * writing.
 */
using System;
using System.Linq;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [DI_Sepamandat]
     * 
     * Dataitem-Klasse für Tabelle SEPAMANDAT
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'SEPAMANDAT'.
	/// Contains all properties to be read or written from the table.
	/// </summary>
    public class DiSepamandat : DiId
    {
        //----------------------------------------------------------------------------------------------------------------

        [DbProperty] 
        public DateTime? Datumunterschrift { get; set; }
        /// <summary>
        /// ESepamandat.InternalCheckValue accepts this and Datumunterschrift only when the year is
        /// 1940 or later. A null value passes and a value that cannot be converted fails, so
        /// 1939-12-31 is rejected and 1940-01-01 is accepted.
        /// </summary>
        [DbProperty] 
        public DateTime? Datumlastused { get; set; }
        /// <summary>
        /// Bool columns are nchar(1). Loading turns "J" into true and turns NULL or any other text
        /// into false.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Aktiv { get; set; }
        /// <summary>
        /// Filled from the column CHANGED, not ISCHANGED, in ESepamandat.LoadProperty.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Ischanged { get; set; }
        [DbProperty] 
        public string Iban { get; set; }
        [DbProperty] 
        public string Bic { get; set; }
        [DbProperty] 
        public string Oldiban { get; set; }
        [DbProperty] 
        public string Oldbic { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Changed2 { get; set; }
        [DbProperty] 
        public string Iban2 { get; set; }
        [DbProperty] 
        public string Bic2 { get; set; }
        [DbProperty] 
        public string Name { get; set; }
        [DbProperty] 
        public string Adresse { get; set; }
        [DbProperty] 
        public string Plz { get; set; }
        [DbProperty] 
        public string Ort { get; set; }
        [DbProperty] 
        public string Staat { get; set; }
        [DbProperty] 
        public byte[] Vertrag { get; set; }
        [DbProperty] 
        public int? Einzugid { get; set; }
        [DbProperty] 
        public int? Lastchangeid { get; set; }

    }
  //--------------------------------------------------------------------------------------------------------------------
}
