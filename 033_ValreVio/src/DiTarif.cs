/*
 * Holds one row of the TARIF table. The abstract partial ETarif owns one instance, fills it in
 * LoadProperty by matching upper-case column names, and passes each write through SetPropValue
 * before storing it. Property types follow the column types: smallint becomes short, int stays
 * int, real becomes float and float becomes double. Each nullable column becomes null when the
 * reader reports DBNull.
 */
using System.Linq;

using MeldaVex.DBConnection;

namespace ValreVio
{
	//--------------------------------------------------------------------------------------------------------------------

	/* [DI_Tarif]
     * 
     * Dataitem-Klasse für Tabelle TARIF
     */

	//--------------------------------------------------------------------------------------------------------------------

	/// <summary>  
	/// Entity-Klasse für Tabelle 'TARIF'.
	/// Contains all properties to be read or written from the table.
	/// </summary>
    public class DiTarif : DiId
    {
        //----------------------------------------------------------------------------------------------------------------

        [DbProperty] 
        public string Tarifnr { get; set; }
        [DbProperty] 
        public string Name2 { get; set; }
        [DbProperty] 
        public short? Firma { get; set; }
        [DbProperty] 
        public string Mitarbeiter { get; set; }
        /// <summary>
        /// Flags marked DataBaseTypes.Bool sit in nchar(1) columns. LoadProperty sets true only for
        /// "J", so NULL, "N" or any other value loads as false.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Kehrbuchdruck { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Kehrlistendruck { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Rechdruck { get; set; }
        /// <summary>
        /// The column type is real, so the value is read with GetFloat and kept in single
        /// precision.
        /// </summary>
        [DbProperty] 
        public float? Hauptzeit { get; set; }
        [DbProperty] 
        public float? Nebenzeit { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Verwendemindest { get; set; }
        [DbProperty] 
        public short? Jahresmodus { get; set; }
        [DbProperty] 
        public string Kehrschema { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Aliquot { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Quittierung { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Vonrechts { get; set; }
        [DbProperty] 
        public string Einheithl { get; set; }
        [DbProperty] 
        public string Einheitnl { get; set; }
        [DbProperty] 
        public string Name { get; set; }
        [DbProperty] 
        public int? Route { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Terminevergeben { get; set; }
        [DbProperty] 
        public string Namekehrbuch { get; set; }
        [DbProperty] 
        public string Kategorie { get; set; }
        [DbProperty] 
        public short? Grundgeschosse { get; set; }
        [DbProperty] 
        public string Namerech { get; set; }
        /// <summary>
        /// Marked ReadOnly. ETarif exposes only a getter, so the value arrives only through
        /// LoadProperty from the SORTTARIF column and cannot be set through the entity.
        /// </summary>
        [DbProperty(ReadOnly = true)] 
        public string Sorttarif { get; set; }
        [DbProperty] 
        public string Extra { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Aktiviert { get; set; }
        [DbProperty] 
        public string Gruppentext { get; set; }
        [DbProperty] 
        public short? Filternr { get; set; }
        [DbProperty] 
        public short? Tariftyp { get; set; }
        [DbProperty] 
        public int? Kontoname { get; set; }
        [DbProperty] 
        public string Artikelmatchcode { get; set; }
        [DbProperty] 
        public int? Lieferid { get; set; }
        /// <summary>
        /// The column type float is double precision in the database, hence double here and
        /// GetDouble when loading, unlike the real columns held as float.
        /// </summary>
        [DbProperty] 
        public double? Ekpreis { get; set; }
        [DbProperty] 
        public double? Eknebenpreis { get; set; }
        [DbProperty] 
        public short? Bestellmenge { get; set; }
        /// <summary>
        /// A smallint column, read with GetInt16, so only values from -32768 to 32767 can be held.
        /// </summary>
        [DbProperty] 
        public short? Lagermenge { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Lagerbar { get; set; }
        [DbProperty] 
        public string Lagerort { get; set; }
        [DbProperty] 
        public float? Zuschlag { get; set; }
        [DbProperty] 
        public int? Statusid { get; set; }
        [DbProperty] 
        public float? Sonderzeit { get; set; }
        [DbProperty] 
        public float? Schmutzarbeit { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Fuerleistung { get; set; }
        [DbProperty] 
        public string Ean { get; set; }
        [DbProperty] 
        public short? Palmenge { get; set; }
        [DbProperty] 
        public short? Rabgruppe { get; set; }
        [DbProperty] 
        public float? Gewicht { get; set; }
        [DbProperty] 
        public string Text { get; set; }
        [DbProperty] 
        public string Textintern { get; set; }
        [DbProperty] 
        public string Orgtxt1 { get; set; }
        [DbProperty] 
        public string Orgtxt2 { get; set; }
        [DbProperty] 
        public string Orgtxt3 { get; set; }
        [DbProperty] 
        public string Arttxt1 { get; set; }
        [DbProperty] 
        public string Arttxt2 { get; set; }
        [DbProperty] 
        public string Arttxt3 { get; set; }
        /// <summary>
        /// Nullable int, so a DBNull column loads as null rather than 0.
        /// </summary>
        [DbProperty] 
        public int? Lastchangeid { get; set; }
        [DbProperty] 
        public string Brennstoff { get; set; }
        [DbProperty(DataBaseTypes.Bool)] 
        public bool Fuermobile { get; set; }
        [DbProperty] 
        public string Routenindex { get; set; }
        [DbProperty] 
        public int? Rabattid { get; set; }
        /// <summary>
        /// The column is nchar(1) like the bool flags, but this property is not marked Bool and is
        /// loaded as raw text. A "J" therefore stays the string "J" rather than becoming true.
        /// </summary>
        [DbProperty] 
        public string Mobilepflicht { get; set; }
        [DbProperty] 
        public string Verbundtarif { get; set; }
        [DbProperty] 
        public short? Termintyp { get; set; }
        [DbProperty] 
        public short? Rechtexttyp { get; set; }
        [DbProperty] 
        public string Formular { get; set; }
        [DbProperty] 
        public short? Katart { get; set; }
        /// <summary>
        /// This is the last mapped column. LoadProperty hands any column name its switch does not
        /// match to the base RecordId.LoadProperty.
        /// </summary>
        [DbProperty] 
        public short? Sortierung { get; set; }

    }
  //--------------------------------------------------------------------------------------------------------------------
}
