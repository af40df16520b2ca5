/*
 * Holds one record's values as public settable properties and has no logic of its own. Every
 * property carries the DbProperty attribute from MeldaVex.DBConnection, which code reading
 * attributes by reflection can use to find them. Plain DbProperty is used for strings, nullable
 * numbers and nullable dates, while bool properties pass DataBaseTypes.Bool as an argument.
 * Callers fill and read the properties directly, so no call order is required.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// All members are auto-properties without validation, so any caller can set any mix of values
    /// and nothing checks that they fit together. Members inherited from DiId are not declared
    /// again here.
    /// </summary>
    public class DiVwObjektjahr: DiId
    {
        /// <summary>
        /// String properties start as null on a new instance, not as empty strings, so code that
        /// compares, trims or joins them must handle null.
        /// </summary>
        [DbProperty]
        public string Objekt { get; set; }
        [DbProperty]
        public string Kunde { get; set; }
        [DbProperty]
        public string Kennung { get; set; }
        /// <summary>
        /// A nullable int keeps "no value" apart from zero. Reading .Value while it is null throws
        /// InvalidOperationException, so use HasValue or GetValueOrDefault instead.
        /// </summary>
        [DbProperty]
        public int? Oj_id { get; set; }
        [DbProperty]
        public int? Bewohner { get; set; }
        /// <summary>
        /// A short holds -32768 to 32767. Assigning an int needs a cast, and an unchecked cast
        /// wraps: 40000 becomes -25536.
        /// </summary>
        [DbProperty]
        public short? Preisklasse { get; set; }
        /// <summary>
        /// A null DateTime? means no date at all. DateTime.MinValue is a different value that is
        /// not null.
        /// </summary>
        [DbProperty]
        public DateTime? Bearbeitung { get; set; }
        /// <summary>
        /// Flag columns are plain bool marked with DataBaseTypes.Bool. They have no null state,
        /// and a newly constructed instance holds false until loaded.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Aliquot { get; set; }
        [DbProperty]
        public short? Firma { get; set; }
        [DbProperty]
        public short? Modus { get; set; }
        [DbProperty]
        public string Kehrbuch { get; set; }
        [DbProperty]
        public string Mitarbeiter { get; set; }
        [DbProperty]
        public string Mitarbeiter2 { get; set; }
        [DbProperty]
        public string Mitarbeiter3 { get; set; }
        /// <summary>
        /// A float keeps about seven significant digits. 1234567.89 stored here reads back as
        /// 1234567.875, which is the nearest float.
        /// </summary>
        [DbProperty]
        public float? Wegzeit { get; set; }
        /// <summary>
        /// A double keeps about fifteen digits but is still binary. For example, 0.1 + 0.2 gives
        /// 0.30000000000000004, so round amounts before comparing them for equality.
        /// </summary>
        [DbProperty]
        public double? Pauschalbetrag { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Abrechnen { get; set; }
        [DbProperty]
        public string Suchcode { get; set; }
        [DbProperty]
        public string Freitext { get; set; }
        [DbProperty]
        public string Jahrestext { get; set; }
        [DbProperty]
        public int? Baujahr { get; set; }
        [DbProperty]
        public short? Geohoehe { get; set; }
        [DbProperty]
        public string Objekttyp { get; set; }
        [DbProperty]
        public int? Besitzer { get; set; }
        [DbProperty]
        public float? Objgeb { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Kehrkarte { get; set; }
        [DbProperty]
        public string Text { get; set; }
        [DbProperty]
        public DateTime? Aufnahme { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Jahresabschluss { get; set; }
        /// <summary>
        /// The three routes are separate properties, not a collection. The first has no numeric
        /// suffix, so code that handles all of them must name Route, Route2 and Route3 one by one.
        /// </summary>
        [DbProperty]
        public int? Route { get; set; }
        [DbProperty]
        public int? Route2 { get; set; }
        [DbProperty]
        public int? Route3 { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Quittierung { get; set; }
        [DbProperty]
        public int? Gemeindenr { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Drucktermine { get; set; }
        [DbProperty]
        public DateTime? Feuerbeschau { get; set; }
        [DbProperty]
        public DateTime? Messung { get; set; }
        [DbProperty]
        public string Vereinbarung { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Druckkehrtermine { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Ktmail { get; set; }
        [DbProperty]
        public int? Gwz1 { get; set; }
        [DbProperty]
        public int? Gwz2 { get; set; }
        [DbProperty]
        public int? Gwz3 { get; set; }
        [DbProperty]
        public string Stringfeld { get; set; }
        [DbProperty]
        public short? Hk { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Aktiviert { get; set; }
        /// <summary>
        /// Jahr is a short?, so four-digit year numbers fit well within its range. Null still
        /// differs from any year.
        /// </summary>
        [DbProperty]
        public short? Jahr { get; set; }
        [DbProperty]
        public string Sammelnr { get; set; }
        [DbProperty]
        public string Objektart { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Peradresse { get; set; }
        [DbProperty]
        public string Internebezeichnung { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Kehrkunde { get; set; }
        [DbProperty]
        public short? Vonzeit { get; set; }
        [DbProperty]
        public short? Biszeit { get; set; }
        [DbProperty]
        public short? Fbjahr { get; set; }
        [DbProperty]
        public string Fbart { get; set; }
        [DbProperty]
        public int? Kennfarbe { get; set; }
        [DbProperty]
        public string Arbeitsstatus { get; set; }
        [DbProperty]
        public string Terminstatus { get; set; }
        [DbProperty]
        public short? Terminfixierung { get; set; }
        [DbProperty]
        public short? Kontrollekehrung { get; set; }
        [DbProperty]
        public string Selektion { get; set; }
        /// <summary>
        /// These seven dates are set independently, and nothing in this class keeps them in any
        /// order or fills gaps between them.
        /// </summary>
        [DbProperty]
        public DateTime? Letztertermin1 { get; set; }
        [DbProperty]
        public DateTime? Letztertermin2 { get; set; }
        [DbProperty]
        public DateTime? Letztertermin3 { get; set; }
        [DbProperty]
        public DateTime? Letztertermin4 { get; set; }
        [DbProperty]
        public DateTime? Letztertermin5 { get; set; }
        [DbProperty]
        public DateTime? Letztertermin6 { get; set; }
        [DbProperty]
        public DateTime? Letztertermin7 { get; set; }
        /// <summary>
        /// Lastchanged is an ordinary settable property. Nothing here updates it when another
        /// property is assigned, so any caller that wants it current must set it itself.
        /// </summary>
        [DbProperty]
        public DateTime? Lastchanged { get; set; }
        [DbProperty]
        public short? Vonmonat { get; set; }
        [DbProperty]
        public short? Abrmonat { get; set; }
        [DbProperty]
        public short? Abrmonatmax { get; set; }
        [DbProperty]
        public short? Objgebmonat { get; set; }
        /// <summary>
        /// The B series uses two-digit suffixes, while Frei below does not. When names are built
        /// from a loop index i = 3, the result is "B" + i.ToString("00") = "B03" but "Frei" + i =
        /// "Frei3".
        /// </summary>
        [DbProperty]
        public string B01 { get; set; }
        [DbProperty]
        public string B02 { get; set; }
        [DbProperty]
        public string B03 { get; set; }
        [DbProperty]
        public string B04 { get; set; }
        [DbProperty]
        public string B05 { get; set; }
        [DbProperty]
        public string B06 { get; set; }
        [DbProperty]
        public string B07 { get; set; }
        [DbProperty]
        public string B08 { get; set; }
        [DbProperty]
        public string B09 { get; set; }
        [DbProperty]
        public string B10 { get; set; }
        [DbProperty]
        public string B11 { get; set; }
        [DbProperty]
        public string B12 { get; set; }
        [DbProperty]
        public string B13 { get; set; }
        [DbProperty]
        public string B14 { get; set; }
        [DbProperty]
        public string B15 { get; set; }
        /// <summary>
        /// The Z series are float? like Wegzeit, so each value has the same seven-digit precision
        /// limit.
        /// </summary>
        [DbProperty]
        public float? Z01 { get; set; }
        [DbProperty]
        public float? Z02 { get; set; }
        [DbProperty]
        public float? Z03 { get; set; }
        [DbProperty]
        public float? Z04 { get; set; }
        [DbProperty]
        public float? Z05 { get; set; }
        [DbProperty]
        public float? Z06 { get; set; }
        [DbProperty]
        public float? Z07 { get; set; }
        [DbProperty]
        public float? Z08 { get; set; }
        [DbProperty]
        public float? Z09 { get; set; }
        [DbProperty]
        public float? Z10 { get; set; }
        [DbProperty]
        public float? Z11 { get; set; }
        [DbProperty]
        public float? Z12 { get; set; }
        [DbProperty]
        public float? Z13 { get; set; }
        [DbProperty]
        public float? Z14 { get; set; }
        [DbProperty]
        public float? Z15 { get; set; }
        /// <summary>
        /// Frei1 to Frei15 are fifteen separate nullable strings. Adding a sixteenth means
        /// declaring a new property with its own DbProperty attribute.
        /// </summary>
        [DbProperty]
        public string Frei1 { get; set; }
        [DbProperty]
        public string Frei2 { get; set; }
        [DbProperty]
        public string Frei3 { get; set; }
        [DbProperty]
        public string Frei4 { get; set; }
        [DbProperty]
        public string Frei5 { get; set; }
        [DbProperty]
        public string Frei6 { get; set; }
        [DbProperty]
        public string Frei7 { get; set; }
        [DbProperty]
        public string Frei8 { get; set; }
        [DbProperty]
        public string Frei9 { get; set; }
        [DbProperty]
        public string Frei10 { get; set; }
        [DbProperty]
        public string Frei11 { get; set; }
        [DbProperty]
        public string Frei12 { get; set; }
        [DbProperty]
        public string Frei13 { get; set; }
        [DbProperty]
        public string Frei14 { get; set; }
        [DbProperty]
        public string Frei15 { get; set; }
        [DbProperty]
        public string Subdir { get; set; }
        [DbProperty]
        public string Subdircreated { get; set; }
        [DbProperty(DataBaseTypes.Bool)]
        public bool Kehrplanankunde { get; set; }
        [DbProperty]
        public string Terminanmerkung { get; set; }
        [DbProperty]
        public string Kehrplantext { get; set; }
        [DbProperty]
        public short? Wunschtag { get; set; }
        [DbProperty]
        public string Mitarbeiternotiz { get; set; }
        /// <summary>
        /// Tour values are short?, while Route values are int?. Copying a Route into a Tour needs a
        /// cast, and the cast wraps any value above 32767.
        /// </summary>
        [DbProperty]
        public short? Tour1 { get; set; }
        [DbProperty]
        public short? Tour2 { get; set; }
        [DbProperty]
        public short? Tour3 { get; set; }
        [DbProperty]
        public short? Tour4 { get; set; }
        [DbProperty]
        public short? Tour5 { get; set; }
        [DbProperty]
        public short? Tour6 { get; set; }
        [DbProperty]
        public string Kehrgang { get; set; }
        [DbProperty]
        public string Tourfolge { get; set; }
        /// <summary>
        /// The lifted comparison Sort1 &lt; Sort2 is false whenever either side is null. Sorting on
        /// these values therefore needs an explicit rule for null entries, for example placing them
        /// first or last.
        /// </summary>
        [DbProperty]
        public double? Sort1 { get; set; }
        [DbProperty]
        public double? Sort2 { get; set; }
        [DbProperty]
        public double? Sort3 { get; set; }
        [DbProperty]
        public double? Sort4 { get; set; }
        [DbProperty]
        public double? Sort5 { get; set; }
        [DbProperty]
        public double? Sort6 { get; set; }
        /// <summary>
        /// A new flag property follows the pattern of this one: a bool marked with
        /// DbProperty(DataBaseTypes.Bool), not a bool?.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Insketchchim { get; set; }
    }
}
