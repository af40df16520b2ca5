/*
 * Wraps one DiRauchfang data item in a RecordId, so that a record with many columns can be filled
 * from an IDataReader and edited through typed properties. The data item is created on the first
 * use of Ditem and reused after that, and every property, the Id accessors and GetData work on
 * that one instance. Loading runs one column at a time through LoadProperty, which maps each known
 * column key onto one data-item field and passes any other name to the base class. Each property
 * setter passes its name, the old value and the new value through SetPropValue and stores whatever
 * that call returns.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Everything this class exposes is kept in the DiRauchfang behind Ditem; the only field it
    /// declares is the reference to that item.
    /// </summary>
    public class ERauchfang : RecordId
    {
        /// <summary>
        /// Starts null and is filled by the Ditem getter. In this class it is read nowhere else, so
        /// every access goes through the property and the lazy creation comes first.
        /// </summary>
        private DiRauchfang ditem;

        public DiRauchfang Ditem
        {
            // On the first call ?? finds ditem null, calls CreateDataItem and caches the result
            // through the assignment; later calls return the cached object. An override of
            // CreateDataItem must return a DiRauchfang, because the as cast turns any other type
            // into null and ditem then stays null.
            get { return ditem ?? (ditem = CreateDataItem() as DiRauchfang); }
        }

        /// <summary>
        /// Factory for the data item. In this file its only caller is the Ditem getter, which calls
        /// it once per instance when it returns a DiRauchfang.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiRauchfang();
        }

        /// <summary>
        /// Returns the cached data item as T, or null when DiRauchfang cannot be converted to T.
        /// Calling it also creates the item if nothing has touched Ditem yet.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The record id is held in the data item like every other column, so reading it through
        /// the base class first makes sure the data item exists.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Writes straight to the data item without SetPropValue, unlike the column properties
        /// below, so assigning an id takes no part in whatever SetPropValue does.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        /// <summary>
        /// Each column property below has this shape: the getter returns the data-item field, and
        /// the setter calls SetPropValue with the property name as a string, the current value and
        /// the new value, then writes the result back to the field. The string is typed by hand and
        /// must match the property name, or SetPropValue receives a different name.
        /// </summary>
        public string Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        /// <summary>
        /// Text columns such as this one accept any string, null included; length and content are
        /// not checked in this class.
        /// </summary>
        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }


        public string Typbezeichnung
        {
            get { return Ditem.Typbezeichnung; }
            set { Ditem.Typbezeichnung = SetPropValue("Typbezeichnung", Ditem.Typbezeichnung, value); }
        }


        /// <summary>
        /// Measurements such as the two diameters are float?. A value of null means the loaded
        /// column held DBNull; LoadProperty never turns null into 0.
        /// </summary>
        public float? Durchmesser1
        {
            get { return Ditem.Durchmesser1; }
            set { Ditem.Durchmesser1 = SetPropValue("Durchmesser1", Ditem.Durchmesser1, value); }
        }


        public float? Durchmesser2
        {
            get { return Ditem.Durchmesser2; }
            set { Ditem.Durchmesser2 = SetPropValue("Durchmesser2", Ditem.Durchmesser2, value); }
        }


        /// <summary>
        /// Fanghoehe and the later Wirkfanghoehe are separate float? fields; neither is computed
        /// from the other here.
        /// </summary>
        public float? Fanghoehe
        {
            get { return Ditem.Fanghoehe; }
            set { Ditem.Fanghoehe = SetPropValue("Fanghoehe", Ditem.Fanghoehe, value); }
        }


        public string Fangart
        {
            get { return Ditem.Fangart; }
            set { Ditem.Fangart = SetPropValue("Fangart", Ditem.Fangart, value); }
        }


        /// <summary>
        /// Small integer columns are short? and are loaded with GetInt16 in LoadProperty, so the
        /// field type and the reader call have to match.
        /// </summary>
        public short? Waermeschutz
        {
            get { return Ditem.Waermeschutz; }
            set { Ditem.Waermeschutz = SetPropValue("Waermeschutz", Ditem.Waermeschutz, value); }
        }


        /// <summary>
        /// Flag properties are plain bool, not bool?. LoadProperty maps DBNull, and any text other
        /// than exactly "J", to false, so after loading, false cannot be told apart from a missing
        /// value.
        /// </summary>
        public bool Befeuerung
        {
            get { return Ditem.Befeuerung; }
            set { Ditem.Befeuerung = SetPropValue("Befeuerung", Ditem.Befeuerung, value); }
        }


        public bool Kehrtuer
        {
            get { return Ditem.Kehrtuer; }
            set { Ditem.Kehrtuer = SetPropValue("Kehrtuer", Ditem.Kehrtuer, value); }
        }


        public bool Putztuer
        {
            get { return Ditem.Putztuer; }
            set { Ditem.Putztuer = SetPropValue("Putztuer", Ditem.Putztuer, value); }
        }


        public bool Zugang
        {
            get { return Ditem.Zugang; }
            set { Ditem.Zugang = SetPropValue("Zugang", Ditem.Zugang, value); }
        }


        public string Notiz
        {
            get { return Ditem.Notiz; }
            set { Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value); }
        }


        public string Lage
        {
            get { return Ditem.Lage; }
            set { Ditem.Lage = SetPropValue("Lage", Ditem.Lage, value); }
        }


        /// <summary>
        /// The underscore is part of the property name and of the string passed to SetPropValue;
        /// its key in LoadProperty is FANGART_DRUCK.
        /// </summary>
        public string Fangart_druck
        {
            get { return Ditem.Fangart_druck; }
            set { Ditem.Fangart_druck = SetPropValue("Fangart_druck", Ditem.Fangart_druck, value); }
        }


        public string Nebenluft
        {
            get { return Ditem.Nebenluft; }
            set { Ditem.Nebenluft = SetPropValue("Nebenluft", Ditem.Nebenluft, value); }
        }


        public string Explosion
        {
            get { return Ditem.Explosion; }
            set { Ditem.Explosion = SetPropValue("Explosion", Ditem.Explosion, value); }
        }


        public string Baustoff
        {
            get { return Ditem.Baustoff; }
            set { Ditem.Baustoff = SetPropValue("Baustoff", Ditem.Baustoff, value); }
        }


        public string Kondensatablauf
        {
            get { return Ditem.Kondensatablauf; }
            set { Ditem.Kondensatablauf = SetPropValue("Kondensatablauf", Ditem.Kondensatablauf, value); }
        }


        public string Kopfausbildung
        {
            get { return Ditem.Kopfausbildung; }
            set { Ditem.Kopfausbildung = SetPropValue("Kopfausbildung", Ditem.Kopfausbildung, value); }
        }


        public string Klappeimfang
        {
            get { return Ditem.Klappeimfang; }
            set { Ditem.Klappeimfang = SetPropValue("Klappeimfang", Ditem.Klappeimfang, value); }
        }


        public string Lageputztuer
        {
            get { return Ditem.Lageputztuer; }
            set { Ditem.Lageputztuer = SetPropValue("Lageputztuer", Ditem.Lageputztuer, value); }
        }


        public string Lagekehrtuer
        {
            get { return Ditem.Lagekehrtuer; }
            set { Ditem.Lagekehrtuer = SetPropValue("Lagekehrtuer", Ditem.Lagekehrtuer, value); }
        }


        public string Kehrungvon
        {
            get { return Ditem.Kehrungvon; }
            set { Ditem.Kehrungvon = SetPropValue("Kehrungvon", Ditem.Kehrungvon, value); }
        }


        public string Anschluss
        {
            get { return Ditem.Anschluss; }
            set { Ditem.Anschluss = SetPropValue("Anschluss", Ditem.Anschluss, value); }
        }


        /// <summary>
        /// Anzahl is short? like Waermeschutz; no lower or upper bound is enforced here, so a
        /// negative count is stored as given.
        /// </summary>
        public short? Anzahl
        {
            get { return Ditem.Anzahl; }
            set { Ditem.Anzahl = SetPropValue("Anzahl", Ditem.Anzahl, value); }
        }


        public float? Wirkfanghoehe
        {
            get { return Ditem.Wirkfanghoehe; }
            set { Ditem.Wirkfanghoehe = SetPropValue("Wirkfanghoehe", Ditem.Wirkfanghoehe, value); }
        }


        /// <summary>
        /// Frei1 to Frei9, and later Frei10 to Frei15, have no rules of their own; each is stored
        /// and loaded as plain text, null included.
        /// </summary>
        public string Frei1
        {
            get { return Ditem.Frei1; }
            set { Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value); }
        }


        public string Frei2
        {
            get { return Ditem.Frei2; }
            set { Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value); }
        }


        public string Frei3
        {
            get { return Ditem.Frei3; }
            set { Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value); }
        }


        public string Frei4
        {
            get { return Ditem.Frei4; }
            set { Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value); }
        }


        public string Frei5
        {
            get { return Ditem.Frei5; }
            set { Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value); }
        }


        public string Frei6
        {
            get { return Ditem.Frei6; }
            set { Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value); }
        }


        public string Frei7
        {
            get { return Ditem.Frei7; }
            set { Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value); }
        }


        public string Frei8
        {
            get { return Ditem.Frei8; }
            set { Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value); }
        }


        public string Frei9
        {
            get { return Ditem.Frei9; }
            set { Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value); }
        }


        /// <summary>
        /// Gruppe is a short? loaded with GetInt16, kept apart from the int? Rauchfanggruppeid
        /// further down; this class sets up no link between the two.
        /// </summary>
        public short? Gruppe
        {
            get { return Ditem.Gruppe; }
            set { Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value); }
        }


        public string Fangsystem
        {
            get { return Ditem.Fangsystem; }
            set { Ditem.Fangsystem = SetPropValue("Fangsystem", Ditem.Fangsystem, value); }
        }


        public string Sortfang
        {
            get { return Ditem.Sortfang; }
            set { Ditem.Sortfang = SetPropValue("Sortfang", Ditem.Sortfang, value); }
        }


        /// <summary>
        /// A bool flag paired with the text Cezeichen below. The class does not require Cezeichen
        /// to be filled when the flag is true, or empty when it is false; Uazeichenvorh and
        /// Uazeichen form a pair of the same shape.
        /// </summary>
        public bool Cezeichenvorh
        {
            get { return Ditem.Cezeichenvorh; }
            set { Ditem.Cezeichenvorh = SetPropValue("Cezeichenvorh", Ditem.Cezeichenvorh, value); }
        }


        public string Cezeichen
        {
            get { return Ditem.Cezeichen; }
            set { Ditem.Cezeichen = SetPropValue("Cezeichen", Ditem.Cezeichen, value); }
        }


        public string Anrgeschosse
        {
            get { return Ditem.Anrgeschosse; }
            set { Ditem.Anrgeschosse = SetPropValue("Anrgeschosse", Ditem.Anrgeschosse, value); }
        }


        /// <summary>
        /// Leckratesoll and Leckrateist are kept side by side as float?; nothing in this class
        /// compares them or derives one from the other.
        /// </summary>
        public float? Leckratesoll
        {
            get { return Ditem.Leckratesoll; }
            set { Ditem.Leckratesoll = SetPropValue("Leckratesoll", Ditem.Leckratesoll, value); }
        }


        public float? Leckrateist
        {
            get { return Ditem.Leckrateist; }
            set { Ditem.Leckrateist = SetPropValue("Leckrateist", Ditem.Leckrateist, value); }
        }


        public bool Uazeichenvorh
        {
            get { return Ditem.Uazeichenvorh; }
            set { Ditem.Uazeichenvorh = SetPropValue("Uazeichenvorh", Ditem.Uazeichenvorh, value); }
        }


        public string Uazeichen
        {
            get { return Ditem.Uazeichen; }
            set { Ditem.Uazeichen = SetPropValue("Uazeichen", Ditem.Uazeichen, value); }
        }


        /// <summary>
        /// An int? stored like any other field and set through SetPropValue; this class treats it
        /// no differently on load or on write.
        /// </summary>
        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        public string Stringfeld
        {
            get { return Ditem.Stringfeld; }
            set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); }
        }


        /// <summary>
        /// Ftyp is another short? column read with GetInt16; its values are not checked against any
        /// list here.
        /// </summary>
        public short? Ftyp
        {
            get { return Ditem.Ftyp; }
            set { Ditem.Ftyp = SetPropValue("Ftyp", Ditem.Ftyp, value); }
        }


        /// <summary>
        /// Laenge, Hoehekalt, Hoehedach and Ringspalt are four float? values with no unit
        /// conversion or cross-check in this class.
        /// </summary>
        public float? Laenge
        {
            get { return Ditem.Laenge; }
            set { Ditem.Laenge = SetPropValue("Laenge", Ditem.Laenge, value); }
        }


        public float? Hoehekalt
        {
            get { return Ditem.Hoehekalt; }
            set { Ditem.Hoehekalt = SetPropValue("Hoehekalt", Ditem.Hoehekalt, value); }
        }


        public float? Hoehedach
        {
            get { return Ditem.Hoehedach; }
            set { Ditem.Hoehedach = SetPropValue("Hoehedach", Ditem.Hoehedach, value); }
        }


        public float? Ringspalt
        {
            get { return Ditem.Ringspalt; }
            set { Ditem.Ringspalt = SetPropValue("Ringspalt", Ditem.Ringspalt, value); }
        }


        /// <summary>
        /// B01 to B15 are fifteen text columns, and Z01 to Z15 are fifteen float? columns. Each has
        /// its own property and its own case in LoadProperty, so adding one more takes a property,
        /// a case and a matching DiRauchfang field.
        /// </summary>
        public string B01
        {
            get { return Ditem.B01; }
            set { Ditem.B01 = SetPropValue("B01", Ditem.B01, value); }
        }


        public string B02
        {
            get { return Ditem.B02; }
            set { Ditem.B02 = SetPropValue("B02", Ditem.B02, value); }
        }


        public string B03
        {
            get { return Ditem.B03; }
            set { Ditem.B03 = SetPropValue("B03", Ditem.B03, value); }
        }


        public string B04
        {
            get { return Ditem.B04; }
            set { Ditem.B04 = SetPropValue("B04", Ditem.B04, value); }
        }


        public string B05
        {
            get { return Ditem.B05; }
            set { Ditem.B05 = SetPropValue("B05", Ditem.B05, value); }
        }


        public string B06
        {
            get { return Ditem.B06; }
            set { Ditem.B06 = SetPropValue("B06", Ditem.B06, value); }
        }


        public string B07
        {
            get { return Ditem.B07; }
            set { Ditem.B07 = SetPropValue("B07", Ditem.B07, value); }
        }


        public string B08
        {
            get { return Ditem.B08; }
            set { Ditem.B08 = SetPropValue("B08", Ditem.B08, value); }
        }


        public string B09
        {
            get { return Ditem.B09; }
            set { Ditem.B09 = SetPropValue("B09", Ditem.B09, value); }
        }


        public string B10
        {
            get { return Ditem.B10; }
            set { Ditem.B10 = SetPropValue("B10", Ditem.B10, value); }
        }


        public string B11
        {
            get { return Ditem.B11; }
            set { Ditem.B11 = SetPropValue("B11", Ditem.B11, value); }
        }


        public string B12
        {
            get { return Ditem.B12; }
            set { Ditem.B12 = SetPropValue("B12", Ditem.B12, value); }
        }


        public string B13
        {
            get { return Ditem.B13; }
            set { Ditem.B13 = SetPropValue("B13", Ditem.B13, value); }
        }


        public string B14
        {
            get { return Ditem.B14; }
            set { Ditem.B14 = SetPropValue("B14", Ditem.B14, value); }
        }


        public string B15
        {
            get { return Ditem.B15; }
            set { Ditem.B15 = SetPropValue("B15", Ditem.B15, value); }
        }


        public float? Z01
        {
            get { return Ditem.Z01; }
            set { Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value); }
        }


        public float? Z02
        {
            get { return Ditem.Z02; }
            set { Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value); }
        }


        public float? Z03
        {
            get { return Ditem.Z03; }
            set { Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value); }
        }


        public float? Z04
        {
            get { return Ditem.Z04; }
            set { Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value); }
        }


        public float? Z05
        {
            get { return Ditem.Z05; }
            set { Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value); }
        }


        public float? Z06
        {
            get { return Ditem.Z06; }
            set { Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value); }
        }


        public float? Z07
        {
            get { return Ditem.Z07; }
            set { Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value); }
        }


        public float? Z08
        {
            get { return Ditem.Z08; }
            set { Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value); }
        }


        public float? Z09
        {
            get { return Ditem.Z09; }
            set { Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value); }
        }


        public float? Z10
        {
            get { return Ditem.Z10; }
            set { Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value); }
        }


        public float? Z11
        {
            get { return Ditem.Z11; }
            set { Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value); }
        }


        public float? Z12
        {
            get { return Ditem.Z12; }
            set { Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value); }
        }


        public float? Z13
        {
            get { return Ditem.Z13; }
            set { Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value); }
        }


        public float? Z14
        {
            get { return Ditem.Z14; }
            set { Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value); }
        }


        public float? Z15
        {
            get { return Ditem.Z15; }
            set { Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value); }
        }


        public string Frei10
        {
            get { return Ditem.Frei10; }
            set { Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value); }
        }


        public string Frei11
        {
            get { return Ditem.Frei11; }
            set { Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value); }
        }


        public string Frei12
        {
            get { return Ditem.Frei12; }
            set { Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value); }
        }


        public string Frei13
        {
            get { return Ditem.Frei13; }
            set { Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value); }
        }


        public string Frei14
        {
            get { return Ditem.Frei14; }
            set { Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value); }
        }


        public string Frei15
        {
            get { return Ditem.Frei15; }
            set { Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value); }
        }


        public string Bez1
        {
            get { return Ditem.Bez1; }
            set { Ditem.Bez1 = SetPropValue("Bez1", Ditem.Bez1, value); }
        }


        public string Bez2
        {
            get { return Ditem.Bez2; }
            set { Ditem.Bez2 = SetPropValue("Bez2", Ditem.Bez2, value); }
        }


        public string Bez3
        {
            get { return Ditem.Bez3; }
            set { Ditem.Bez3 = SetPropValue("Bez3", Ditem.Bez3, value); }
        }


        /// <summary>
        /// Baujahr is short? and read with GetInt16; there is no range check, so any value the
        /// column holds is accepted.
        /// </summary>
        public short? Baujahr
        {
            get { return Ditem.Baujahr; }
            set { Ditem.Baujahr = SetPropValue("Baujahr", Ditem.Baujahr, value); }
        }


        public string Fabrikat
        {
            get { return Ditem.Fabrikat; }
            set { Ditem.Fabrikat = SetPropValue("Fabrikat", Ditem.Fabrikat, value); }
        }


        public string Fangtype
        {
            get { return Ditem.Fangtype; }
            set { Ditem.Fangtype = SetPropValue("Fangtype", Ditem.Fangtype, value); }
        }


        /// <summary>
        /// The three class fields are free text, not enumerations, and are loaded with GetString
        /// exactly as stored.
        /// </summary>
        public string Temperaturklasse
        {
            get { return Ditem.Temperaturklasse; }
            set { Ditem.Temperaturklasse = SetPropValue("Temperaturklasse", Ditem.Temperaturklasse, value); }
        }


        public string Russbrandklasse
        {
            get { return Ditem.Russbrandklasse; }
            set { Ditem.Russbrandklasse = SetPropValue("Russbrandklasse", Ditem.Russbrandklasse, value); }
        }


        public string Kondensatklasse
        {
            get { return Ditem.Kondensatklasse; }
            set { Ditem.Kondensatklasse = SetPropValue("Kondensatklasse", Ditem.Kondensatklasse, value); }
        }


        /// <summary>
        /// The five Chk fields are text, not bool. Unlike the J flags they are loaded as the raw
        /// string, so "J", "N", an empty string or null are kept as they are.
        /// </summary>
        public string Chkrussbrand
        {
            get { return Ditem.Chkrussbrand; }
            set { Ditem.Chkrussbrand = SetPropValue("Chkrussbrand", Ditem.Chkrussbrand, value); }
        }


        public string Chkfeuchte
        {
            get { return Ditem.Chkfeuchte; }
            set { Ditem.Chkfeuchte = SetPropValue("Chkfeuchte", Ditem.Chkfeuchte, value); }
        }


        public string Chkluft
        {
            get { return Ditem.Chkluft; }
            set { Ditem.Chkluft = SetPropValue("Chkluft", Ditem.Chkluft, value); }
        }


        public string Chkrueckstrom
        {
            get { return Ditem.Chkrueckstrom; }
            set { Ditem.Chkrueckstrom = SetPropValue("Chkrueckstrom", Ditem.Chkrueckstrom, value); }
        }


        public string Chkpruefoeffnung
        {
            get { return Ditem.Chkpruefoeffnung; }
            set { Ditem.Chkpruefoeffnung = SetPropValue("Chkpruefoeffnung", Ditem.Chkpruefoeffnung, value); }
        }


        /// <summary>
        /// The id columns from Kesaherstellerid to Rauchfanggruppeid are int? and read with
        /// GetInt32. A DBNull column leaves the id null, and nothing here checks that a matching
        /// record exists.
        /// </summary>
        public int? Kesaherstellerid
        {
            get { return Ditem.Kesaherstellerid; }
            set { Ditem.Kesaherstellerid = SetPropValue("Kesaherstellerid", Ditem.Kesaherstellerid, value); }
        }


        public int? Kesatypid
        {
            get { return Ditem.Kesatypid; }
            set { Ditem.Kesatypid = SetPropValue("Kesatypid", Ditem.Kesatypid, value); }
        }


        public int? Herstellerid
        {
            get { return Ditem.Herstellerid; }
            set { Ditem.Herstellerid = SetPropValue("Herstellerid", Ditem.Herstellerid, value); }
        }


        public int? Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }


        public int? Stockwerkid
        {
            get { return Ditem.Stockwerkid; }
            set { Ditem.Stockwerkid = SetPropValue("Stockwerkid", Ditem.Stockwerkid, value); }
        }


        public int? Rauchfanggruppeid
        {
            get { return Ditem.Rauchfanggruppeid; }
            set { Ditem.Rauchfanggruppeid = SetPropValue("Rauchfanggruppeid", Ditem.Rauchfanggruppeid, value); }
        }


        /// <summary>
        /// Another J flag: after loading it is true only for the exact text "J" in its column.
        /// </summary>
        public bool Aussen
        {
            get { return Ditem.Aussen; }
            set { Ditem.Aussen = SetPropValue("Aussen", Ditem.Aussen, value); }
        }


        /// <summary>
        /// Projektguid and Guid are held as strings, not System.Guid, and loaded with GetString, so
        /// their format is not checked here.
        /// </summary>
        public string Projektguid
        {
            get { return Ditem.Projektguid; }
            set { Ditem.Projektguid = SetPropValue("Projektguid", Ditem.Projektguid, value); }
        }


        public string Guid
        {
            get { return Ditem.Guid; }
            set { Ditem.Guid = SetPropValue("Guid", Ditem.Guid, value); }
        }


        /// <summary>
        /// Called with one column at a time: propName names the column and index is its position in
        /// the reader's current row. CheckPrefix(propName) gives the key compared with the
        /// upper-case case labels, and the C# string switch compares ordinally and
        /// case-sensitively. A matched column is copied into Ditem and the method returns true; any
        /// other name goes to the base implementation, whose result is returned.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Example: when CheckPrefix yields "FANGHOEHE" and the column holds 5.5,
            // Ditem.Fanghoehe becomes 5.5f and the method returns true; DBNull in that column sets
            // it to null. The fields are assigned directly, so loading bypasses SetPropValue.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    // Text columns: DBNull becomes null and anything else is read with GetString,
                    // so an empty string stays empty instead of becoming null.
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TYPBEZEICHNUNG":
                    Ditem.Typbezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "DURCHMESSER1":
                    // Float columns are read with GetFloat; the (float?)null cast gives both
                    // branches of ?: the common type float?.
                    Ditem.Durchmesser1 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "DURCHMESSER2":
                    Ditem.Durchmesser2 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "FANGHOEHE":
                    Ditem.Fanghoehe = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "FANGART":
                    Ditem.Fangart = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "WAERMESCHUTZ":
                    // Short columns are read with GetInt16, again casting null so that the result
                    // type is short?.
                    Ditem.Waermeschutz = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "BEFEUERUNG":
                    // Flags stored as text: && short-circuits, so GetString runs only on a
                    // non-null value. "J" gives true, while "j", "N", "" or DBNull all give false.
                    Ditem.Befeuerung = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "KEHRTUER":
                    Ditem.Kehrtuer = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "PUTZTUER":
                    Ditem.Putztuer = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "ZUGANG":
                    Ditem.Zugang = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "NOTIZ":
                    Ditem.Notiz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LAGE":
                    Ditem.Lage = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FANGART_DRUCK":
                    // The label keeps the underscore, matching the property name Fangart_druck.
                    Ditem.Fangart_druck = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NEBENLUFT":
                    Ditem.Nebenluft = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EXPLOSION":
                    Ditem.Explosion = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BAUSTOFF":
                    Ditem.Baustoff = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KONDENSATABLAUF":
                    Ditem.Kondensatablauf = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KOPFAUSBILDUNG":
                    Ditem.Kopfausbildung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KLAPPEIMFANG":
                    Ditem.Klappeimfang = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LAGEPUTZTUER":
                    Ditem.Lageputztuer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LAGEKEHRTUER":
                    Ditem.Lagekehrtuer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KEHRUNGVON":
                    Ditem.Kehrungvon = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANSCHLUSS":
                    Ditem.Anschluss = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANZAHL":
                    // Same short? pattern as WAERMESCHUTZ; a DBNull count stays null rather than
                    // 0.
                    Ditem.Anzahl = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "WIRKFANGHOEHE":
                    Ditem.Wirkfanghoehe = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "FREI1":
                    Ditem.Frei1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI2":
                    Ditem.Frei2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI3":
                    Ditem.Frei3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI4":
                    Ditem.Frei4 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI5":
                    Ditem.Frei5 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI6":
                    Ditem.Frei6 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI7":
                    Ditem.Frei7 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI8":
                    Ditem.Frei8 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI9":
                    Ditem.Frei9 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "GRUPPE":
                    // Gruppe uses the short? pattern, while RAUCHFANGGRUPPEID near the end uses
                    // the int? pattern.
                    Ditem.Gruppe = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "FANGSYSTEM":
                    Ditem.Fangsystem = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SORTFANG":
                    Ditem.Sortfang = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "CEZEICHENVORH":
                    // Same J rule as BEFEUERUNG; the paired CEZEICHEN text is loaded on its own
                    // and does not affect this flag.
                    Ditem.Cezeichenvorh = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "CEZEICHEN":
                    Ditem.Cezeichen = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANRGESCHOSSE":
                    Ditem.Anrgeschosse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LECKRATESOLL":
                    Ditem.Leckratesoll = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "LECKRATEIST":
                    Ditem.Leckrateist = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "UAZEICHENVORH":
                    // Same J rule; UAZEICHEN is loaded separately in the next case.
                    Ditem.Uazeichenvorh = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "UAZEICHEN":
                    Ditem.Uazeichen = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LASTCHANGEID":
                    // Int columns are read with GetInt32 and map null to (int?)null, the same
                    // shape used by the id cases near the end.
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FTYP":
                    Ditem.Ftyp = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "LAENGE":
                    Ditem.Laenge = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "HOEHEKALT":
                    Ditem.Hoehekalt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "HOEHEDACH":
                    Ditem.Hoehedach = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "RINGSPALT":
                    Ditem.Ringspalt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                // The B, Z and higher Frei cases repeat the string and float patterns above. Each
                // label must equal the key CheckPrefix yields for its column; otherwise the column
                // falls through to the base class and the field keeps its previous value.
                case "B01":
                    Ditem.B01 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B02":
                    Ditem.B02 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B03":
                    Ditem.B03 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B04":
                    Ditem.B04 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B05":
                    Ditem.B05 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B06":
                    Ditem.B06 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B07":
                    Ditem.B07 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B08":
                    Ditem.B08 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B09":
                    Ditem.B09 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B10":
                    Ditem.B10 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B11":
                    Ditem.B11 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B12":
                    Ditem.B12 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B13":
                    Ditem.B13 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B14":
                    Ditem.B14 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "B15":
                    Ditem.B15 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                // Z01 to Z15 map to float? fields, and DBNull sets a field to null. Reloading a
                // row therefore replaces earlier values for every column the reader supplies.
                case "Z01":
                    Ditem.Z01 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z02":
                    Ditem.Z02 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z03":
                    Ditem.Z03 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z04":
                    Ditem.Z04 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z05":
                    Ditem.Z05 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z06":
                    Ditem.Z06 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z07":
                    Ditem.Z07 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z08":
                    Ditem.Z08 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z09":
                    Ditem.Z09 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z10":
                    Ditem.Z10 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z11":
                    Ditem.Z11 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z12":
                    Ditem.Z12 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z13":
                    Ditem.Z13 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z14":
                    Ditem.Z14 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "Z15":
                    Ditem.Z15 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "FREI10":
                    Ditem.Frei10 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI11":
                    Ditem.Frei11 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI12":
                    Ditem.Frei12 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI13":
                    Ditem.Frei13 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI14":
                    Ditem.Frei14 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FREI15":
                    Ditem.Frei15 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZ1":
                    Ditem.Bez1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZ2":
                    Ditem.Bez2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZ3":
                    Ditem.Bez3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BAUJAHR":
                    // Short pattern: DBNull gives null, any other value is taken from GetInt16
                    // without a range check.
                    Ditem.Baujahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "FABRIKAT":
                    Ditem.Fabrikat = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FANGTYPE":
                    Ditem.Fangtype = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEMPERATURKLASSE":
                    Ditem.Temperaturklasse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RUSSBRANDKLASSE":
                    Ditem.Russbrandklasse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KONDENSATKLASSE":
                    Ditem.Kondensatklasse = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "CHKRUSSBRAND":
                    // Unlike the J flags, the Chk columns keep the raw text, null included.
                    Ditem.Chkrussbrand = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "CHKFEUCHTE":
                    Ditem.Chkfeuchte = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "CHKLUFT":
                    Ditem.Chkluft = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "CHKRUECKSTROM":
                    Ditem.Chkrueckstrom = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "CHKPRUEFOEFFNUNG":
                    Ditem.Chkpruefoeffnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KESAHERSTELLERID":
                    // From here down to RAUCHFANGGRUPPEID the id columns use GetInt32 with a
                    // null-to-null mapping.
                    Ditem.Kesaherstellerid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "KESATYPID":
                    Ditem.Kesatypid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "HERSTELLERID":
                    Ditem.Herstellerid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "PARTEIID":
                    Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STOCKWERKID":
                    Ditem.Stockwerkid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "RAUCHFANGGRUPPEID":
                    Ditem.Rauchfanggruppeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "AUSSEN":
                    // The last J flag, with the same rule as BEFEUERUNG.
                    Ditem.Aussen = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "PROJEKTGUID":
                    Ditem.Projektguid = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "GUID":
                    // The text is copied as is; nothing is parsed into System.Guid on load.
                    Ditem.Guid = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    // Names without a label go to RecordId.LoadProperty, and its result is
                    // returned unchanged.
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only from a matched case, each of which writes its field and breaks.
            return true;
        }
    }
}
