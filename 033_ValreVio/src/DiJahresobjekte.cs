/*
 * Holds one data row as a flat set of auto-properties, each marked [DbProperty], with no logic
 * beyond the empty constructor. Object, person, contact, address and many numbered columns sit
 * side by side in one type, so a single instance carries all of them at once. Columns that may be
 * empty use nullable types, so an unset value stays null instead of turning into zero. The bool
 * columns are the exception and pass DataBaseTypes.Bool to the attribute. The Id is not declared
 * here but comes from DiId.
 */
using System;

using MeldaVex.Shared;
using MeldaVex.Interfaces;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Stellt eine Datenzeile der Jahresobjekte dar.
    /// </summary>
    public class DiJahresobjekte : DiId
    {
        /// <summary>
        /// Objektnummer
        /// </summary>
        [DbProperty]
        public string Nummer { get; set; }


        /// <summary>
        /// Objekt
        /// </summary>
        [DbProperty]
        public string Objekt { get; set; }

        /// <summary>
        /// Kunde is a string column, not an id; it is stored as text and nothing here links it to
        /// another record.
        /// </summary>
        [DbProperty]
        public string Kunde { get; set; }

        /// <summary>
        /// Oj_id and Aid are nullable ints, so a row without them keeps null rather than 0.
        /// </summary>
        [DbProperty]
        public int? Oj_id { get; set; }

        [DbProperty]
        public int? Aid { get; set; }


        /// <summary>
        /// Bewohner
        /// </summary>
        [DbProperty]
        public int? Bewohner { get; set; }


        /// <summary>
        /// Preisklasse
        /// </summary>
        [DbProperty]
        public short? Preisklasse { get; set; }


        /// <summary>
        /// Bearbeitung
        /// </summary>
        [DbProperty]
        public DateTime? Bearbeitung { get; set; }

        /// <summary>
        /// Each DataBaseTypes.Bool field is a non-nullable bool, so it is false when no value
        /// has been set.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Aliquot { get; set; }

        /// <summary>
        /// Firma and Modus are nullable shorts; as plain auto-properties they accept any short or
        /// null, since nothing checks the value.
        /// </summary>
        [DbProperty]
        public short? Firma { get; set; }

        [DbProperty]
        public short? Modus { get; set; }

        /// <summary>
        /// Kehrbuch and the three Mitarbeiter columns are plain strings; Mitarbeiter, Mitarbeiter2
        /// and Mitarbeiter3 are independent, and nothing keeps them distinct or filled in order.
        /// </summary>
        [DbProperty]
        public string Kehrbuch { get; set; }

        [DbProperty]
        public string Mitarbeiter { get; set; }

        [DbProperty]
        public string Mitarbeiter2 { get; set; }

        [DbProperty]
        public string Mitarbeiter3 { get; set; }


        /// <summary>
        /// Wegzeit
        /// </summary>
        [DbProperty]
        public float? Wegzeit { get; set; }


        /// <summary>
        /// Pauschalbetrag zum Automatischen Verrechnen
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


        /// <summary>
        /// Baujahr
        /// </summary>
        [DbProperty]
        public int? Baujahr { get; set; }


        /// <summary>
        /// Gemeindehöhe
        /// </summary>
        [DbProperty]
        public short? Geohoehe { get; set; }

        /// <summary>
        /// Objekttyp, like Objektart further down, is free text rather than a numeric code.
        /// </summary>
        [DbProperty]
        public string Objekttyp { get; set; }


        /// <summary>
        /// Eigentümer
        /// </summary>
        [DbProperty]
        public int? Besitzer { get; set; }

        /// <summary>
        /// Objgeb is a nullable float, so it keeps only about seven significant digits.
        /// </summary>
        [DbProperty]
        public float? Objgeb { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Kehrkarte { get; set; }

        [DbProperty]
        public string Text { get; set; }


        /// <summary>
        /// Aufnahmedatum
        /// </summary>
        [DbProperty]
        public DateTime? Aufnahme { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Jahresabschluss { get; set; }

        /// <summary>
        /// Route, Route2 and Route3 are three independent nullable ints; an unused slot stays null.
        /// </summary>
        [DbProperty]
        public int? Route { get; set; }

        [DbProperty]
        public int? Route2 { get; set; }

        [DbProperty]
        public int? Route3 { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Quittierung { get; set; }

        /// <summary>
        /// Gemeindenr and the later Ortgemeindenr are separate int columns; nothing in this type
        /// keeps the two equal.
        /// </summary>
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
        public short? Hk { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Aktiviert { get; set; }

        /// <summary>
        /// Jahr is a short, which is wide enough for any four-digit year.
        /// </summary>
        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public string Sammelnr { get; set; }

        [DbProperty]
        public string Objektart { get; set; }

        [DbProperty]
        public string Internebezeichnung { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Peradresse { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Kehrkunde { get; set; }

        /// <summary>
        /// Vonzeit and Biszeit are independent shorts; no check here keeps Vonzeit at or below
        /// Biszeit, so code that reads them has to handle either order and null.
        /// </summary>
        [DbProperty]
        public short? Vonzeit { get; set; }

        [DbProperty]
        public short? Biszeit { get; set; }

        [DbProperty]
        public int? Gwz1 { get; set; }

        [DbProperty]
        public int? Gwz2 { get; set; }

        [DbProperty]
        public int? Gwz3 { get; set; }

        [DbProperty]
        public string Stringfeld { get; set; }

        [DbProperty]
        public string Kehrbuchtext { get; set; }

        /// <summary>
        /// Vonmonat, Abrmonat and Abrmonatmax are shorts with no range check, so nothing in this
        /// type limits them to 1 to 12 or keeps Abrmonat at or below Abrmonatmax.
        /// </summary>
        [DbProperty]
        public short? Vonmonat { get; set; }

        [DbProperty]
        public short? Abrmonat { get; set; }

        [DbProperty]
        public short? Abrmonatmax { get; set; }


        /// <summary>
        /// Objektgebührenmonat
        /// </summary>
        [DbProperty]
        public short? Objgebmonat { get; set; }

        /// <summary>
        /// From here on the row also carries name, title, salutation, phone, mail, account and
        /// location columns, next to the object columns above.
        /// </summary>
        [DbProperty]
        public string Titelname { get; set; }

        [DbProperty]
        public string Name1 { get; set; }

        [DbProperty]
        public string Name2 { get; set; }

        [DbProperty]
        public string Name3 { get; set; }

        [DbProperty]
        public string Vorname { get; set; }

        [DbProperty]
        public string Titel { get; set; }

        [DbProperty]
        public string Anrede { get; set; }

        /// <summary>
        /// Adresseid is nullable, so a row without an address link keeps null.
        /// </summary>
        [DbProperty]
        public int? Adresseid { get; set; }

        [DbProperty]
        public string Vorwahl { get; set; }

        [DbProperty]
        public string Tel1 { get; set; }

        [DbProperty]
        public string Tel2 { get; set; }

        [DbProperty]
        public string Tel3 { get; set; }

        [DbProperty]
        public string Www { get; set; }

        [DbProperty]
        public short? Smsindex { get; set; }

        [DbProperty]
        public string Email { get; set; }

        [DbProperty]
        public string Email2 { get; set; }

        /// <summary>
        /// Emailpermission is a short rather than a bool, so it can hold more than two states as
        /// well as null.
        /// </summary>
        [DbProperty]
        public short? Emailpermission { get; set; }

        [DbProperty]
        public int? Blz { get; set; }

        [DbProperty]
        public string Ktonr { get; set; }

        [DbProperty]
        public string Iban { get; set; }

        [DbProperty]
        public string Fax { get; set; }

        [DbProperty]
        public string Strasse { get; set; }

        /// <summary>
        /// Hnr is a short and cannot hold letters; Hnrtxt is a separate string column beside it.
        /// </summary>
        [DbProperty]
        public short? Hnr { get; set; }

        [DbProperty]
        public string Hnrtxt { get; set; }

        [DbProperty]
        public string Adresse { get; set; }

        [DbProperty]
        public string Gebiet { get; set; }

        [DbProperty]
        public int? Ortid { get; set; }

        /// <summary>
        /// Plz is a string, so leading zeros and letters are kept exactly as given, which an int
        /// column would lose.
        /// </summary>
        [DbProperty]
        public string Plz { get; set; }

        [DbProperty]
        public string Ort { get; set; }

        [DbProperty]
        public string Staat { get; set; }

        [DbProperty]
        public int? Ortgemeindenr { get; set; }


        /// <summary>
        /// Bezirk
        /// </summary>
        [DbProperty]
        public string Bezirk { get; set; }

        /// <summary>
        /// Fbjahr and Fbintervall are shorts and Fbart is text; none of them is derived from the
        /// others here.
        /// </summary>
        [DbProperty]
        public short? Fbjahr { get; set; }

        [DbProperty]
        public string Fbart { get; set; }

        [DbProperty]
        public short? Fbintervall { get; set; }


        /// <summary>
        /// Kennfarbe
        /// </summary>
        [DbProperty]
        public int? Kennfarbe { get; set; }


        /// <summary>
        /// Letzte Kehrung
        /// </summary>
        [DbProperty]
        public DateTime? Letztekehrung { get; set; }


        /// <summary>
        /// Arbeitsstatus
        /// </summary>
        [DbProperty]
        public string Arbeitsstatus { get; set; }

        /// <summary>
        /// Terminstatus is text, while Terminfixierung and Kontrollekehrung are shorts.
        /// </summary>
        [DbProperty]
        public string Terminstatus { get; set; }

        [DbProperty]
        public short? Terminfixierung { get; set; }

        [DbProperty]
        public short? Kontrollekehrung { get; set; }

        [DbProperty]
        public string Selektion { get; set; }

        /// <summary>
        /// Letztertermin1 through Letztertermin7 are seven separate nullable DateTime columns; they
        /// are not kept sorted, and any of them may be null.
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
        /// Lastchanged is a plain nullable DateTime; nothing in this type updates it when another
        /// property changes.
        /// </summary>
        [DbProperty]
        public DateTime? Lastchanged { get; set; }

        [DbProperty]
        public int? Statusid { get; set; }

        /// <summary>
        /// Frei1 to Frei15 are fifteen string columns with no fixed meaning inside this type.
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

        /// <summary>
        /// Z01 to Z15 are fifteen nullable floats, and B01 to B15 below are fifteen strings; each
        /// slot is independent of the others.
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
        /// Bestelldatum is a single nullable DateTime, while Bestellung1 to Bestellung4 are four
        /// separate strings.
        /// </summary>
        [DbProperty]
        public DateTime? Bestelldatum { get; set; }

        [DbProperty]
        public string Bestellung1 { get; set; }

        [DbProperty]
        public string Bestellung2 { get; set; }

        [DbProperty]
        public string Bestellung3 { get; set; }

        [DbProperty]
        public string Bestellung4 { get; set; }


        /// <summary>
        /// Betrag0
        /// </summary>
        [DbProperty]
        public double? Betrag0 { get; set; }


        /// <summary>
        /// Betrag1
        /// </summary>
        [DbProperty]
        public double? Betrag1 { get; set; }


        /// <summary>
        /// Betrag2
        /// </summary>
        [DbProperty]
        public double? Betrag2 { get; set; }


        /// <summary>
        /// Betrag3
        /// </summary>
        [DbProperty]
        public double? Betrag3 { get; set; }


        /// <summary>
        /// Betrag4
        /// </summary>
        [DbProperty]
        public double? Betrag4 { get; set; }


        /// <summary>
        /// Betrag5
        /// </summary>
        [DbProperty]
        public double? Betrag5 { get; set; }


        /// <summary>
        /// Anz0
        /// </summary>
        [DbProperty]
        public float? Anz0 { get; set; }


        /// <summary>
        /// Anz1
        /// </summary>
        [DbProperty]
        public float? Anz1 { get; set; }


        /// <summary>
        /// Anz2
        /// </summary>
        [DbProperty]
        public float? Anz2 { get; set; }


        /// <summary>
        /// Anz3
        /// </summary>
        [DbProperty]
        public float? Anz3 { get; set; }


        /// <summary>
        /// Anz4
        /// </summary>
        [DbProperty]
        public float? Anz4 { get; set; }


        /// <summary>
        /// Anz5
        /// </summary>
        [DbProperty]
        public float? Anz5 { get; set; }

        /// <summary>
        /// Subdir and Subdircreated are both strings; Subdircreated is text, not a bool or
        /// DateTime.
        /// </summary>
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

        /// <summary>
        /// Wunschtag is a short with no range check.
        /// </summary>
        [DbProperty]
        public short? Wunschtag { get; set; }

        [DbProperty]
        public string Mitarbeiternotiz { get; set; }

        /// <summary>
        /// Tour1 to Tour6 are six nullable shorts, and Sort1 to Sort6 below are six nullable
        /// doubles; nothing here ties a Tour slot to a Sort slot.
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

        [DbProperty(DataBaseTypes.Bool)]
        public bool Insketchchim { get; set; }

        /// <summary>
        /// The constructor only calls DiId's constructor and sets nothing, so a new instance has
        /// every string and nullable property null until a loader or caller fills it.
        /// </summary>
        public DiJahresobjekte() : base()
        {
        }
    }
}
