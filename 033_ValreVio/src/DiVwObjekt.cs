using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// One row of the object view, flattened into a single class. Each property marked [DbProperty]
    /// is mapped to the view column named in its trailing comment. Nullable types can carry a
    /// column with no value; plain bool and string properties follow their own defaults.
    /// </summary>
    public class DiVwObjekt : DiId
    {
        #region properties
        [DbProperty]
        public string Nummer { get; set; } // gc_nummer, VC
        [DbProperty]
        public string Objekt { get; set; } // gc_objekt, VC
        [DbProperty]
        public int? Bewohner { get; set; } // gi_bewohner, INT
        [DbProperty]
        public string Kunde { get; set; } // gc_kunde, VC
        [DbProperty]
        public short? Preisklasse { get; set; } // gi_preisklasse, SMALLINT
        /// <summary>
        /// The column is DATE, so only the date part of Bearbeitung has a column to land in. A time
        /// of day set here is not part of what the column stores. This holds for every DateTime?
        /// property in this class.
        /// </summary>
        [DbProperty]
        public DateTime? Bearbeitung { get; set; } // gd_bearbeitung, DATE
        /// <summary>
        /// BIT columns are marked with DataBaseTypes.Bit explicitly, unlike the other properties.
        /// They are plain bool rather than bool?, so an unset flag reads false and there is no
        /// separate "no value" state to test for.
        /// </summary>
        [DbProperty(DataBaseTypes.Bit)]
        public bool Aliquot { get; set; } // gb_aliquot, BIT
        /// <summary>
        /// short is wider than TINYINT, so the property type itself does not stop a value the
        /// column cannot take. Keep Firma within the column's TINYINT range before it is written.
        /// Modus and Hk have the same rule.
        /// </summary>
        [DbProperty]
        public short? Firma { get; set; } // gi_firma, TINYINT
        [DbProperty]
        public short? Modus { get; set; } // gi_modus, TINYINT
        [DbProperty]
        public string Kehrbuch { get; set; } // gc_kehrbuch, VC
        /// <summary>
        /// float is single precision, about seven significant digits, while the column is FLOAT. A
        /// Wegzeit of 1234.5678 keeps only about 1234.568 here. Objgeb and Z01 to Z15 are held the
        /// same way.
        /// </summary>
        [DbProperty]
        public float? Wegzeit { get; set; } // gi_wegzeit, FLOAT
        /// <summary>
        /// Pauschalbetrag is a double, although its column is NUMERIC, so the amount passes through
        /// binary floating point. A value such as 0.1 is not held exactly here, and sums built in
        /// C# can differ from the column's exact decimal in the last digits.
        /// </summary>
        [DbProperty]
        public double? Pauschalbetrag { get; set; } // gd_pauschalbetrag, NUMERIC
        [DbProperty(DataBaseTypes.Bit)]
        public bool Abrechnen { get; set; } // gb_abrechnen, BIT
        [DbProperty]
        public string Suchcode { get; set; } // gc_suchcode, VC
        [DbProperty]
        public string Freitext { get; set; } // gc_freitext, VC
        [DbProperty]
        public int? Baujahr { get; set; } // gi_baujahr, INT
        [DbProperty]
        public short? Geohoehe { get; set; } // gi_geohoehe, SMALLINT
        [DbProperty]
        public string Objekttyp { get; set; } // gc_objekttyp, VC
        [DbProperty]
        public int? Besitzer { get; set; } // gi_besitzer, INT
        [DbProperty]
        public float? Objgeb { get; set; } // gi_objgeb, FLOAT
        [DbProperty(DataBaseTypes.Bit)]
        public bool Kehrkarte { get; set; } // gb_kehrkarte, BIT
        [DbProperty]
        public string Text { get; set; } // gc_text, VC
        [DbProperty]
        public DateTime? Aufnahme { get; set; } // gd_aufnahme, DATE
        [DbProperty(DataBaseTypes.Bit)]
        public bool Jahresabschluss { get; set; } // gb_jahresabschluss, BIT
        [DbProperty(DataBaseTypes.Bit)]
        public bool Quittierung { get; set; } // gb_quittierung, BIT
        [DbProperty]
        public int? Gemeindenr { get; set; } // gi_gemeindenr, INT
        [DbProperty(DataBaseTypes.Bit)]
        public bool Drucktermine { get; set; } // gb_drucktermine, BIT
        [DbProperty]
        public DateTime? Feuerbeschau { get; set; } // gd_feuerbeschau, DATE
        [DbProperty]
        public DateTime? Messung { get; set; } // gd_messung, DATE
        [DbProperty]
        public string Vereinbarung { get; set; } // gc_vereinbarung, VC
        [DbProperty(DataBaseTypes.Bit)]
        public bool Druckkehrtermine { get; set; } // gb_druckkehrtermine, BIT
        [DbProperty]
        public short? Hk { get; set; } // gi_hk, TINYINT
        [DbProperty(DataBaseTypes.Bit)]
        public bool Aktiviert { get; set; } // gb_aktiviert, BIT
        [DbProperty]
        public short? Jahr { get; set; } // gi_jahr, SMALLINT
        [DbProperty]
        public string Sammelnr { get; set; } // gc_sammelnr, VC
        [DbProperty(DataBaseTypes.Bit)]
        public bool Kehrkunde { get; set; } // gb_kehrkunde, BIT
        [DbProperty]
        public short? Vonzeit { get; set; } // gi_vonzeit, SMALLINT
        [DbProperty]
        public short? Biszeit { get; set; } // gi_biszeit, SMALLINT
        [DbProperty]
        public string Outlookid { get; set; } // gc_outlookid, VC
        [DbProperty]
        public string Objektart { get; set; } // gc_objektart, VC
        [DbProperty(DataBaseTypes.Bit)]
        public bool Peradresse { get; set; } // gb_peradresse, BIT
        [DbProperty]
        public string Internebezeichnung { get; set; } // gc_internebezeichnung, VC
        [DbProperty(DataBaseTypes.Bit)]
        public bool Ktmail { get; set; } // gb_ktmail, BIT
        [DbProperty]
        public int? Lastchangeid { get; set; } // gi_lastchangeid, INT
        [DbProperty]
        public string Stringfeld { get; set; } // gc_stringfeld, VC
        [DbProperty]
        public DateTime? Letztekehrung { get; set; } // gd_letztekehrung, DATE
        [DbProperty]
        public int? Statusid { get; set; } // gi_statusid, INT
        [DbProperty]
        public int? Route { get; set; } // gi_route, INT
        [DbProperty]
        public int? Route2 { get; set; } // gi_route2, INT
        [DbProperty]
        public int? Route3 { get; set; } // gi_route3, INT
        [DbProperty]
        public string Mitarbeiter { get; set; } // gc_mitarbeiter, VC
        [DbProperty]
        public string Mitarbeiter2 { get; set; } // gc_mitarbeiter2, VC
        [DbProperty]
        public string Mitarbeiter3 { get; set; } // gc_mitarbeiter3, VC
        [DbProperty]
        public int? Kennfarbe { get; set; }
        [DbProperty]
        public short? Fbjahr { get; set; } // gi_fbjahr, SMALLINT
        [DbProperty]
        public string Fbart { get; set; } // gc_fbart, VC
        [DbProperty]
        public short? Fbintervall { get; set; } // gi_fbintervall, SMALLINT
        [DbProperty]
        public int? Gwz1 { get; set; } // gi_gwz1, INT
        [DbProperty]
        public int? Gwz2 { get; set; } // gi_gwz2, INT
        [DbProperty]
        public int? Gwz3 { get; set; } // gi_gwz3, INT
        [DbProperty]
        public string Kehrbuchtext { get; set; } // gc_kehrbuchtext, VC
        [DbProperty]
        public string Arbeitsstatus { get; set; } // gc_arbeitsstatus, VC
        [DbProperty]
        public string Terminstatus { get; set; } // gc_terminstatus, VC
        [DbProperty]
        public short? Terminfixierung { get; set; } // gi_terminfixierung, SMALLINT
        [DbProperty]
        public short? Kontrollekehrung { get; set; } // gi_kontrolleKehrung, SMALLINT
        [DbProperty]
        public string Selektion { get; set; } // gc_selektion, VC
        /// <summary>
        /// Letztertermin1 to Letztertermin7 are separate properties, each with its own column. They
        /// are not a collection, so adding another slot means adding a property and a matching view
        /// column, and code that walks them must name each one.
        /// </summary>
        [DbProperty]
        public DateTime? Letztertermin1 { get; set; } // gd_letztertermin1, DATE
        [DbProperty]
        public DateTime? Letztertermin2 { get; set; } // gd_letztertermin2, DATE
        [DbProperty]
        public DateTime? Letztertermin3 { get; set; } // gd_letztertermin3, DATE
        [DbProperty]
        public DateTime? Letztertermin4 { get; set; } // gd_letztertermin4, DATE
        [DbProperty]
        public DateTime? Letztertermin5 { get; set; } // gd_letztertermin5, DATE
        [DbProperty]
        public DateTime? Letztertermin6 { get; set; } // gd_letztertermin6, DATE
        [DbProperty]
        public DateTime? Letztertermin7 { get; set; } // gd_letztertermin7, DATE
        [DbProperty]
        public int? Oj_id { get; set; } // gi_oj_id, INT
        /// <summary>
        /// B01 to B15 are free text slots, each mapped to its own column. A null here means no
        /// value was given.
        /// </summary>
        [DbProperty]
        public string B01 { get; set; } // gd_B01, VC
        [DbProperty]
        public string B02 { get; set; } // gd_B02, VC
        [DbProperty]
        public string B03 { get; set; } // gd_B03, VC
        [DbProperty]
        public string B04 { get; set; } // gd_B04, VC
        [DbProperty]
        public string B05 { get; set; } // gd_B05, VC
        [DbProperty]
        public string B06 { get; set; } // gd_B06, VC
        [DbProperty]
        public string B07 { get; set; } // gd_B07, VC
        [DbProperty]
        public string B08 { get; set; } // gd_B08, VC
        [DbProperty]
        public string B09 { get; set; } // gd_B09, VC
        [DbProperty]
        public string B10 { get; set; } // gd_B10, VC
        [DbProperty]
        public string B11 { get; set; } // gd_B11, VC
        [DbProperty]
        public string B12 { get; set; } // gd_B12, VC
        [DbProperty]
        public string B13 { get; set; } // gd_B13, VC
        [DbProperty]
        public string B14 { get; set; } // gd_B14, VC
        [DbProperty]
        public string B15 { get; set; } // gd_B15, VC
        [DbProperty]
        public float? Z01 { get; set; } // gd_Z01, FLOAT
        [DbProperty]
        public float? Z02 { get; set; } // gd_Z02, FLOAT
        [DbProperty]
        public float? Z03 { get; set; } // gd_Z03, FLOAT
        [DbProperty]
        public float? Z04 { get; set; } // gd_Z04, FLOAT
        [DbProperty]
        public float? Z05 { get; set; } // gd_Z05, FLOAT
        [DbProperty]
        public float? Z06 { get; set; } // gd_Z06, FLOAT
        [DbProperty]
        public float? Z07 { get; set; } // gd_Z07, FLOAT
        [DbProperty]
        public float? Z08 { get; set; } // gd_Z08, FLOAT
        [DbProperty]
        public float? Z09 { get; set; } // gd_Z09, FLOAT
        [DbProperty]
        public float? Z10 { get; set; } // gd_Z10, FLOAT
        [DbProperty]
        public float? Z11 { get; set; } // gd_Z11, FLOAT
        [DbProperty]
        public float? Z12 { get; set; } // gd_Z12, FLOAT
        [DbProperty]
        public float? Z13 { get; set; } // gd_Z13, FLOAT
        [DbProperty]
        public float? Z14 { get; set; } // gd_Z14, FLOAT
        [DbProperty]
        public float? Z15 { get; set; } // gd_Z15, FLOAT
        /// <summary>
        /// Frei1 to Frei15 follow the same one-property-per-column pattern. Their column names
        /// carry no prefix, unlike the rest of the view.
        /// </summary>
        [DbProperty]
        public string Frei1 { get; set; } // frei1, VC
        [DbProperty]
        public string Frei2 { get; set; } // frei2, VC
        [DbProperty]
        public string Frei3 { get; set; } // frei3, VC
        [DbProperty]
        public string Frei4 { get; set; } // frei4, VC
        [DbProperty]
        public string Frei5 { get; set; } // frei5, VC
        [DbProperty]
        public string Frei6 { get; set; } // frei6, VC
        [DbProperty]
        public string Frei7 { get; set; } // frei7, VC
        [DbProperty]
        public string Frei8 { get; set; } // frei8, VC
        [DbProperty]
        public string Frei9 { get; set; } // frei9, VC
        [DbProperty]
        public string Frei10 { get; set; } // frei10, VC
        [DbProperty]
        public string Frei11 { get; set; } // frei11, VC
        [DbProperty]
        public string Frei12 { get; set; } // frei12, VC
        [DbProperty]
        public string Frei13 { get; set; } // frei13, VC
        [DbProperty]
        public string Frei14 { get; set; } // frei14, VC
        [DbProperty]
        public string Frei15 { get; set; } // frei15, VC
        [DbProperty]
        public string Subdir { get; set; } // gc_subdir, VC
        [DbProperty]
        public string Subdircreated { get; set; } // gc_subdircreated, VC
        [DbProperty(DataBaseTypes.Bit)]
        public bool Kehrplanankunde { get; set; } // gb_kehrplanankunde, BIT
        [DbProperty]
        public string Terminanmerkung { get; set; } // gc_terminanmerkung, VC
        [DbProperty]
        public string Kehrplantext { get; set; } // gc_kehrplantext, VC
        [DbProperty]
        public short? Wunschtag { get; set; } // gi_wunschtag, SMALLINT
        [DbProperty]
        public string Mitarbeiternotiz { get; set; } // gc_mitarbeiternotiz, VC
        [DbProperty]
        public short? Tour1 { get; set; } // gi_tour1, SMALLINT
        [DbProperty]
        public short? Tour2 { get; set; } // gi_tour2, SMALLINT
        [DbProperty]
        public short? Tour3 { get; set; } // gi_tour3, SMALLINT
        [DbProperty]
        public short? Tour4 { get; set; } // gi_tour4, SMALLINT
        [DbProperty]
        public short? Tour5 { get; set; } // gi_tour5, SMALLINT
        [DbProperty]
        public short? Tour6 { get; set; } // gi_tour6, SMALLINT
        [DbProperty]
        public string Kehrgang { get; set; } // gc_kehrgang, VC
        [DbProperty]
        public string Tourfolge { get; set; } // gc_tourfolge, VC
        /// <summary>
        /// Sort1 to Sort6 are doubles over NUMERIC columns. A fractional key such as 1.5 is held in
        /// binary floating point, so comparing two keys for exact equality can miss by a rounding
        /// step.
        /// </summary>
        [DbProperty]
        public double? Sort1 { get; set; } // gd_sort1, NUMERIC
        [DbProperty]
        public double? Sort2 { get; set; } // gd_sort2, NUMERIC
        [DbProperty]
        public double? Sort3 { get; set; } // gd_sort3, NUMERIC
        [DbProperty]
        public double? Sort4 { get; set; } // gd_sort4, NUMERIC
        [DbProperty]
        public double? Sort5 { get; set; } // gd_sort5, NUMERIC
        [DbProperty]
        public double? Sort6 { get; set; } // gd_sort6, NUMERIC
        [DbProperty(DataBaseTypes.Bit)]
        public bool Insketchchim { get; set; } // gb_insketchchim, BIT
        #endregion
    }
}
