/*
 * Holds one row of a Leistung view as a plain data item with typed, attribute-marked
 * auto-properties and no logic of its own. Each property carries a DbProperty attribute, which the
 * MeldaVex.DBConnection layer can use to match it to a database column. Value-type columns are
 * declared nullable, so a database NULL stays distinct from zero. Only the two Boolean flags and
 * the two sort columns pass arguments to the attribute.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MeldaVex.DBConnection;

namespace ValreVio
{ 
    #region Data-Class ---------------------------------------------
	/// <summary>
	/// Derives from DiId, whereas the Feuerbetreiber data item further down derives from DiBase.
	/// </summary>
	public class DiVwLeistung : DiId
	{	
        #region Database-fields --------------------------------------
        /// <summary>
        /// Nullable types such as int? and short? let a missing value be held as null. A plain int
        /// would read back as 0 and could not be told apart from a real zero.
        /// </summary>
        [DbProperty()]public int? Kbid { get; set; }
        [DbProperty()]public short? Jahr{ get; set; }
        [DbProperty()]public string Tarif { get; set; }
        [DbProperty()]public string Kehrung { get; set; }
        [DbProperty()]public string Mitarbeiter { get; set; }
        [DbProperty()]public string Plantag { get; set; }
        [DbProperty()]public string Kehrtag { get; set; }
        [DbProperty()]public string Versuche { get; set; }
        /// <summary>
        /// Aktiviert and Geloescht are non-nullable Boolean with an explicit Bit type in the
        /// attribute. They cannot hold null and start as false on a new instance.
        /// </summary>
        [DbProperty(DataBaseTypes.Bit)]public Boolean Aktiviert { get; set; }
        [DbProperty()]public string Kehrinfo { get; set; }
        [DbProperty()]public int? Route{ get; set; }
        [DbProperty()]public string Planmitarbeiter { get; set; }
        [DbProperty()]public string Objekt { get; set; }
        [DbProperty()]public string Rauchfang { get; set; }
        [DbProperty()]public string Feuerstaette { get; set; }
        [DbProperty()]public string Tarifplan { get; set; }
        [DbProperty()]public string Kunde { get; set; }
        [DbProperty()]public short? Jahresmodus{ get; set; }
        [DbProperty()]public short? Jahrnext{ get; set; }
        [DbProperty()]public string Jahresplankehrung { get; set; }
        [DbProperty()]public string Kehrungplan { get; set; }
        [DbProperty()]public int? Parteiid{ get; set; }
        [DbProperty()]public short? Lfdnr{ get; set; }
        [DbProperty()]public string Erschwernis { get; set; }
        [DbProperty()]public string Brennstoff { get; set; }
        [DbProperty()]public string Text { get; set; }
        /// <summary>
        /// Stk, Gm, Zuschlag and Gebzuschlag are single-precision float?, while Pauschale is the
        /// one double? in the class.
        /// </summary>
        [DbProperty()]public float? Stk{ get; set; }
        [DbProperty()]public float? Gm{ get; set; }
        [DbProperty()]public double? Pauschale{ get; set; }
        [DbProperty()]public float? Zuschlag{ get; set; }
        [DbProperty()]public float? Gebzuschlag{ get; set; }
        [DbProperty()]public string Bezeichnung { get; set; }	
        /// <summary>
        /// Sortfang and Sortfeuer are the only properties here flagged ReadOnly = true in their
        /// attribute.
        /// </summary>
        [DbProperty(ReadOnly = true)]	public string Sortfang { get; set; }
        [DbProperty(ReadOnly = true)]	public string Sortfeuer { get; set; }
        [DbProperty(DataBaseTypes.Bit)]public Boolean Geloescht { get; set; }
        [DbProperty()]public string Rechnungstext { get; set; }
        [DbProperty()]public string Extra { get; set; }
        /// <summary>
        /// Letztekehrung is the only date column and is nullable, so a row with no recorded date
        /// keeps null instead of DateTime.MinValue.
        /// </summary>
        [DbProperty()]public DateTime? Letztekehrung { get; set; }
        [DbProperty()]public short? Abrstatus{ get; set; }
        [DbProperty()]public string Gruppe { get; set; }
        [DbProperty()]public string Kurztext { get; set; }
        [DbProperty()]public string Textfeld1 { get; set; }
        [DbProperty()]public string Textfeld2 { get; set; }
        [DbProperty()]public string Textfeld3 { get; set; }
        [DbProperty()]public string Zusatzinfo { get; set; }
        [DbProperty()]public string Anmerkung { get; set; }
        [DbProperty()]public string Verbergen { get; set; }
		#endregion -----------------------------------------------------	
    }	
    #endregion //Data-Class ------------------------------------------
}
