/*
 * Holds one emission record as a flat set of nullable, DbProperty-tagged values in DiEmission, and
 * wraps that item in EEmission, which adds loading from a data reader and routed property writes.
 * EEmission creates its DiEmission lazily on first access and keeps that single instance, so every
 * getter, setter, GetData call and LoadProperty case reads and writes the same object. Values from
 * a database arrive through LoadProperty, which takes a reader, a property name and a column index
 * and assigns straight to the data item. Caller edits go through the EEmission setters instead,
 * each of which stores whatever SetPropValue returns, and names LoadProperty does not match are
 * passed on to the RecordId implementation.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Plain data holder in which every declared member is an auto-property with a nullable type
    /// (string, DateTime?, int?, short? or float?). With no initializers, a fresh instance has all
    /// of these null, so null can stand for a database NULL without a sentinel value. Id is not
    /// declared here; it comes from DiId and is reached through EEmission's IdGetter and IdSetter.
    /// A property added here needs three matching pieces to behave like the others: a wrapper on
    /// EEmission, a name literal for SetPropValue and an upper-case case in EEmission.LoadProperty.
    /// </summary>
    public class DiEmission : DiId
    {
        /// <summary>
        /// Every property in this class carries this attribute. The mixed-case names here are the
        /// forms whose upper-case spellings LoadProperty switches on, for example Objekt against
        /// "OBJEKT" and Em_abgastemp against "EM_ABGASTEMP".
        /// </summary>
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public string Feuerstaette { get; set; }

        /// <summary>
        /// Nullable date read with GetDateTime in LoadProperty; it is null when the column was
        /// DBNull or nothing has been assigned yet.
        /// </summary>
        [DbProperty]
        public DateTime? Datum { get; set; }

        /// <summary>
        /// Declared as int?, so its LoadProperty case uses GetInt32 and an (int?) cast; changing
        /// this type means changing the getter and the cast in that case together.
        /// </summary>
        [DbProperty]
        public int? Pruefer { get; set; }

        /// <summary>
        /// float? is single precision. A stored 0.1 comes back as roughly 0.100000001, and digits
        /// beyond about seven significant places are rounded away.
        /// </summary>
        [DbProperty]
        public float? Belastung { get; set; }

        /// <summary>
        /// String properties keep whatever text the reader or a setter supplies. Nothing in this
        /// class trims them or limits their length.
        /// </summary>
        [DbProperty]
        public string Art { get; set; }

        [DbProperty]
        public float? Em_abgastemp { get; set; }

        [DbProperty]
        public float? Em_heizraumtemp { get; set; }

        [DbProperty]
        public float? Em_co2 { get; set; }

        /// <summary>
        /// short? limits the value to -32768 through 32767, and LoadProperty reads it with GetInt16
        /// to match that width.
        /// </summary>
        [DbProperty]
        public short? Em_russzahl { get; set; }

        [DbProperty]
        public float? Em_staubgehalt { get; set; }

        [DbProperty]
        public float? Em_o2 { get; set; }

        [DbProperty]
        public string Oelfreiheit { get; set; }

        [DbProperty]
        public string Notiz { get; set; }

        [DbProperty]
        public float? Em_h2otemp { get; set; }

        [DbProperty]
        public float? Em_druck { get; set; }

        [DbProperty]
        public float? Em_co { get; set; }

        [DbProperty]
        public float? Em_nox { get; set; }

        [DbProperty]
        public float? Em_counverd { get; set; }

        [DbProperty]
        public float? Em_nounverd { get; set; }

        [DbProperty]
        public string Ok { get; set; }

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
        public string Anlass { get; set; }

        [DbProperty]
        public string Kesseldicht { get; set; }

        [DbProperty]
        public string Regelung { get; set; }

        [DbProperty]
        public string Heizflaeche { get; set; }

        [DbProperty]
        public string Zuendvorgang { get; set; }

        [DbProperty]
        public string Rauchgasklappe { get; set; }

        [DbProperty]
        public string Explklappe { get; set; }

        [DbProperty]
        public string Russbelag { get; set; }

        [DbProperty]
        public string Stroemung { get; set; }

        [DbProperty]
        public string Schikane { get; set; }

        [DbProperty]
        public string Belueftung { get; set; }

        [DbProperty]
        public string Entlueftung { get; set; }

        [DbProperty]
        public string Rost { get; set; }

        [DbProperty]
        public string Brennstoffok { get; set; }

        [DbProperty]
        public string Lrg { get; set; }

        [DbProperty]
        public string Programm { get; set; }

        [DbProperty]
        public string Zusatzeinr { get; set; }

        /// <summary>
        /// Messgeraet1 to Messgeraet3 are separate int? values, each with its own LoadProperty case
        /// that uses GetInt32.
        /// </summary>
        [DbProperty]
        public int? Messgeraet1 { get; set; }

        [DbProperty]
        public int? Messgeraet2 { get; set; }

        [DbProperty]
        public int? Messgeraet3 { get; set; }

        /// <summary>
        /// Verlust is a float? and Verlustmanuell below is a string. They are independent columns
        /// with their own cases and getters, and nothing here keeps them consistent with each
        /// other.
        /// </summary>
        [DbProperty]
        public float? Verlust { get; set; }

        [DbProperty]
        public string Verlustmanuell { get; set; }

        [DbProperty]
        public float? Verbrauch { get; set; }

        /// <summary>
        /// The underscore is part of the name and carries through to the wrapper literal
        /// "Strahlung_jn" and the case "STRAHLUNG_JN".
        /// </summary>
        [DbProperty]
        public string Strahlung_jn { get; set; }

        [DbProperty]
        public float? O2_bezug { get; set; }

        /// <summary>
        /// Russ1 to Russ3 share the short? type with Em_russzahl and, like it, are read with
        /// GetInt16.
        /// </summary>
        [DbProperty]
        public short? Russ1 { get; set; }

        [DbProperty]
        public short? Russ2 { get; set; }

        [DbProperty]
        public short? Russ3 { get; set; }

        [DbProperty]
        public short? Einheit { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }

        [DbProperty]
        public string Stringfeld { get; set; }

        /// <summary>
        /// Second nullable date alongside Datum. It is read the same way and is independent of
        /// Datum in this code.
        /// </summary>
        [DbProperty]
        public DateTime? Frist { get; set; }

        /// <summary>
        /// Each Tl_ property is a float? read with GetFloat. The set shares suffixes with the Em_
        /// properties, but it has no russzahl or staubgehalt entry and it adds Tl_verlust.
        /// </summary>
        [DbProperty]
        public float? Tl_abgastemp { get; set; }

        [DbProperty]
        public float? Tl_heizraumtemp { get; set; }

        [DbProperty]
        public float? Tl_co2 { get; set; }

        [DbProperty]
        public float? Tl_o2 { get; set; }

        [DbProperty]
        public float? Tl_druck { get; set; }

        [DbProperty]
        public float? Tl_co { get; set; }

        [DbProperty]
        public float? Tl_nox { get; set; }

        [DbProperty]
        public float? Tl_counverd { get; set; }

        [DbProperty]
        public float? Tl_nounverd { get; set; }

        [DbProperty]
        public float? Tl_verlust { get; set; }

        [DbProperty]
        public float? Tl_h2otemp { get; set; }

        [DbProperty]
        public string Sicherheitok { get; set; }

        [DbProperty]
        public string Verbindungsstkok { get; set; }

        /// <summary>
        /// Archivid is short? while Pdfid below is int?, so their LoadProperty cases use GetInt16
        /// and GetInt32 respectively.
        /// </summary>
        [DbProperty]
        public short? Archivid { get; set; }

        [DbProperty]
        public int? Pdfid { get; set; }

        /// <summary>
        /// Single float? value whose name, underscore included, is matched as "FS_ZUG" in
        /// LoadProperty.
        /// </summary>
        [DbProperty]
        public float? Fs_zug { get; set; }

        /// <summary>
        /// B01 to B15 are strings that differ only in name. Each has its own case in LoadProperty,
        /// matched exactly as written, for example B01 against "B01".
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
        /// Z01 to Z15 are the float? counterparts of the B fields, read with GetFloat. They have
        /// the same single-precision limits as the other float? values.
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
        /// Frei10 to Frei15 are declared apart from Frei1 to Frei9 but behave the same way: each is
        /// a string, read with GetString, and null for DBNull.
        /// </summary>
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
        /// Hdbdatum, Hdbstatus and Hdberrmess close the class. Hdbdatum is a nullable date read
        /// with GetDateTime, and the other two are strings.
        /// </summary>
        [DbProperty]
        public DateTime? Hdbdatum { get; set; }

        [DbProperty]
        public string Hdbstatus { get; set; }

        [DbProperty]
        public string Hdberrmess { get; set; }
    }

    /// <summary>
    /// Record wrapper around one DiEmission. It supplies that item to the base through
    /// CreateDataItem and maps the inherited id onto DiEmission.Id. Each data property is mirrored
    /// by a pass-through getter and a setter that routes the change through SetPropValue. Loading
    /// bypasses those setters, because LoadProperty writes to Ditem directly. As a result, whatever
    /// SetPropValue does on a change is not done for values read from a reader.
    /// </summary>
    public class EEmission : RecordId
    {
        /// <summary>
        /// Backing field for Ditem. It stays null until the first access, and no code in this class
        /// replaces it afterwards, so all reads and writes share one object.
        /// </summary>
        private DiEmission ditem;

        public DiEmission Ditem
        {
            // The ?? with assignment creates the item on first use and caches it. The as cast
            // would give null for anything but a DiEmission; CreateDataItem here returns one, so
            // the cache is filled on the first call.
            get { return ditem ?? (ditem = CreateDataItem() as DiEmission); }
        }

        /// <summary>
        /// Factory that the lazy Ditem getter calls. Each call returns a new DiEmission whose own
        /// properties are all null, so calling it directly leaves the cached item untouched.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiEmission();
        }

        /// <summary>
        /// Hands out the cached item itself, not a copy, typed as T through as. For example,
        /// GetData&lt;DiEmission&gt;() and GetData&lt;DiId&gt;() both return the same object, while
        /// any T that DiEmission is not derived from or assignable to yields null. The call also
        /// creates the item if none exists yet.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The id lives on the data item, so reading it through the record and through
        /// GetData&lt;DiEmission&gt;().Id gives the same value.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Writes the id straight to the data item without SetPropValue, unlike the named property
        /// setters below; a null value is stored as given.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        /// <summary>
        /// Each wrapper below follows this shape. The getter reads the matching DiEmission
        /// property, and the setter passes the name literal, the current value and the new value,
        /// in that order, to SetPropValue and stores its result.
        /// </summary>
        public string Objekt
        {
            get { return Ditem.Objekt; }
            // The name is a string literal rather than nameof, so renaming the property does not
            // update "Objekt". In this class, each literal equals its property name.
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        public string Feuerstaette
        {
            get { return Ditem.Feuerstaette; }
            set { Ditem.Feuerstaette = SetPropValue("Feuerstaette", Ditem.Feuerstaette, value); }
        }


        /// <summary>
        /// Both the current and the incoming value may be null here, so assigning null is passed
        /// through SetPropValue like any other date.
        /// </summary>
        public DateTime? Datum
        {
            get { return Ditem.Datum; }
            set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value); }
        }


        /// <summary>
        /// The current value is read from Ditem at the moment of the call, so the old value
        /// SetPropValue receives reflects any earlier load or set.
        /// </summary>
        public int? Pruefer
        {
            get { return Ditem.Pruefer; }
            set { Ditem.Pruefer = SetPropValue("Pruefer", Ditem.Pruefer, value); }
        }


        public float? Belastung
        {
            get { return Ditem.Belastung; }
            set { Ditem.Belastung = SetPropValue("Belastung", Ditem.Belastung, value); }
        }


        public string Art
        {
            get { return Ditem.Art; }
            set { Ditem.Art = SetPropValue("Art", Ditem.Art, value); }
        }


        public float? Em_abgastemp
        {
            get { return Ditem.Em_abgastemp; }
            set { Ditem.Em_abgastemp = SetPropValue("Em_abgastemp", Ditem.Em_abgastemp, value); }
        }


        public float? Em_heizraumtemp
        {
            get { return Ditem.Em_heizraumtemp; }
            set { Ditem.Em_heizraumtemp = SetPropValue("Em_heizraumtemp", Ditem.Em_heizraumtemp, value); }
        }


        public float? Em_co2
        {
            get { return Ditem.Em_co2; }
            set { Ditem.Em_co2 = SetPropValue("Em_co2", Ditem.Em_co2, value); }
        }


        /// <summary>
        /// First short? wrapper. A caller holding an int must cast it explicitly; for example,
        /// (short)40000 wraps to -25536 in an unchecked context before it reaches this setter.
        /// </summary>
        public short? Em_russzahl
        {
            get { return Ditem.Em_russzahl; }
            set { Ditem.Em_russzahl = SetPropValue("Em_russzahl", Ditem.Em_russzahl, value); }
        }


        public float? Em_staubgehalt
        {
            get { return Ditem.Em_staubgehalt; }
            set { Ditem.Em_staubgehalt = SetPropValue("Em_staubgehalt", Ditem.Em_staubgehalt, value); }
        }


        public float? Em_o2
        {
            get { return Ditem.Em_o2; }
            set { Ditem.Em_o2 = SetPropValue("Em_o2", Ditem.Em_o2, value); }
        }


        public string Oelfreiheit
        {
            get { return Ditem.Oelfreiheit; }
            set { Ditem.Oelfreiheit = SetPropValue("Oelfreiheit", Ditem.Oelfreiheit, value); }
        }


        public string Notiz
        {
            get { return Ditem.Notiz; }
            set { Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value); }
        }


        public float? Em_h2otemp
        {
            get { return Ditem.Em_h2otemp; }
            set { Ditem.Em_h2otemp = SetPropValue("Em_h2otemp", Ditem.Em_h2otemp, value); }
        }


        public float? Em_druck
        {
            get { return Ditem.Em_druck; }
            set { Ditem.Em_druck = SetPropValue("Em_druck", Ditem.Em_druck, value); }
        }


        public float? Em_co
        {
            get { return Ditem.Em_co; }
            set { Ditem.Em_co = SetPropValue("Em_co", Ditem.Em_co, value); }
        }


        public float? Em_nox
        {
            get { return Ditem.Em_nox; }
            set { Ditem.Em_nox = SetPropValue("Em_nox", Ditem.Em_nox, value); }
        }


        public float? Em_counverd
        {
            get { return Ditem.Em_counverd; }
            set { Ditem.Em_counverd = SetPropValue("Em_counverd", Ditem.Em_counverd, value); }
        }


        public float? Em_nounverd
        {
            get { return Ditem.Em_nounverd; }
            set { Ditem.Em_nounverd = SetPropValue("Em_nounverd", Ditem.Em_nounverd, value); }
        }


        /// <summary>
        /// An ordinary string wrapper despite its short name. Its value has no effect on
        /// LoadProperty's return value or on any other member here.
        /// </summary>
        public string Ok
        {
            get { return Ditem.Ok; }
            set { Ditem.Ok = SetPropValue("Ok", Ditem.Ok, value); }
        }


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


        public string Anlass
        {
            get { return Ditem.Anlass; }
            set { Ditem.Anlass = SetPropValue("Anlass", Ditem.Anlass, value); }
        }


        public string Kesseldicht
        {
            get { return Ditem.Kesseldicht; }
            set { Ditem.Kesseldicht = SetPropValue("Kesseldicht", Ditem.Kesseldicht, value); }
        }


        public string Regelung
        {
            get { return Ditem.Regelung; }
            set { Ditem.Regelung = SetPropValue("Regelung", Ditem.Regelung, value); }
        }


        public string Heizflaeche
        {
            get { return Ditem.Heizflaeche; }
            set { Ditem.Heizflaeche = SetPropValue("Heizflaeche", Ditem.Heizflaeche, value); }
        }


        public string Zuendvorgang
        {
            get { return Ditem.Zuendvorgang; }
            set { Ditem.Zuendvorgang = SetPropValue("Zuendvorgang", Ditem.Zuendvorgang, value); }
        }


        public string Rauchgasklappe
        {
            get { return Ditem.Rauchgasklappe; }
            set { Ditem.Rauchgasklappe = SetPropValue("Rauchgasklappe", Ditem.Rauchgasklappe, value); }
        }


        public string Explklappe
        {
            get { return Ditem.Explklappe; }
            set { Ditem.Explklappe = SetPropValue("Explklappe", Ditem.Explklappe, value); }
        }


        public string Russbelag
        {
            get { return Ditem.Russbelag; }
            set { Ditem.Russbelag = SetPropValue("Russbelag", Ditem.Russbelag, value); }
        }


        public string Stroemung
        {
            get { return Ditem.Stroemung; }
            set { Ditem.Stroemung = SetPropValue("Stroemung", Ditem.Stroemung, value); }
        }


        public string Schikane
        {
            get { return Ditem.Schikane; }
            set { Ditem.Schikane = SetPropValue("Schikane", Ditem.Schikane, value); }
        }


        public string Belueftung
        {
            get { return Ditem.Belueftung; }
            set { Ditem.Belueftung = SetPropValue("Belueftung", Ditem.Belueftung, value); }
        }


        public string Entlueftung
        {
            get { return Ditem.Entlueftung; }
            set { Ditem.Entlueftung = SetPropValue("Entlueftung", Ditem.Entlueftung, value); }
        }


        public string Rost
        {
            get { return Ditem.Rost; }
            set { Ditem.Rost = SetPropValue("Rost", Ditem.Rost, value); }
        }


        public string Brennstoffok
        {
            get { return Ditem.Brennstoffok; }
            set { Ditem.Brennstoffok = SetPropValue("Brennstoffok", Ditem.Brennstoffok, value); }
        }


        public string Lrg
        {
            get { return Ditem.Lrg; }
            set { Ditem.Lrg = SetPropValue("Lrg", Ditem.Lrg, value); }
        }


        public string Programm
        {
            get { return Ditem.Programm; }
            set { Ditem.Programm = SetPropValue("Programm", Ditem.Programm, value); }
        }


        public string Zusatzeinr
        {
            get { return Ditem.Zusatzeinr; }
            set { Ditem.Zusatzeinr = SetPropValue("Zusatzeinr", Ditem.Zusatzeinr, value); }
        }


        /// <summary>
        /// The three Messgeraet wrappers differ only in the name literal and target property, so a
        /// copy-paste slip in one literal would pass a wrong name to SetPropValue without a compile
        /// error.
        /// </summary>
        public int? Messgeraet1
        {
            get { return Ditem.Messgeraet1; }
            set { Ditem.Messgeraet1 = SetPropValue("Messgeraet1", Ditem.Messgeraet1, value); }
        }


        public int? Messgeraet2
        {
            get { return Ditem.Messgeraet2; }
            set { Ditem.Messgeraet2 = SetPropValue("Messgeraet2", Ditem.Messgeraet2, value); }
        }


        public int? Messgeraet3
        {
            get { return Ditem.Messgeraet3; }
            set { Ditem.Messgeraet3 = SetPropValue("Messgeraet3", Ditem.Messgeraet3, value); }
        }


        public float? Verlust
        {
            get { return Ditem.Verlust; }
            set { Ditem.Verlust = SetPropValue("Verlust", Ditem.Verlust, value); }
        }


        public string Verlustmanuell
        {
            get { return Ditem.Verlustmanuell; }
            set { Ditem.Verlustmanuell = SetPropValue("Verlustmanuell", Ditem.Verlustmanuell, value); }
        }


        public float? Verbrauch
        {
            get { return Ditem.Verbrauch; }
            set { Ditem.Verbrauch = SetPropValue("Verbrauch", Ditem.Verbrauch, value); }
        }


        public string Strahlung_jn
        {
            get { return Ditem.Strahlung_jn; }
            set { Ditem.Strahlung_jn = SetPropValue("Strahlung_jn", Ditem.Strahlung_jn, value); }
        }


        public float? O2_bezug
        {
            get { return Ditem.O2_bezug; }
            set { Ditem.O2_bezug = SetPropValue("O2_bezug", Ditem.O2_bezug, value); }
        }


        public short? Russ1
        {
            get { return Ditem.Russ1; }
            set { Ditem.Russ1 = SetPropValue("Russ1", Ditem.Russ1, value); }
        }


        public short? Russ2
        {
            get { return Ditem.Russ2; }
            set { Ditem.Russ2 = SetPropValue("Russ2", Ditem.Russ2, value); }
        }


        public short? Russ3
        {
            get { return Ditem.Russ3; }
            set { Ditem.Russ3 = SetPropValue("Russ3", Ditem.Russ3, value); }
        }


        public short? Einheit
        {
            get { return Ditem.Einheit; }
            set { Ditem.Einheit = SetPropValue("Einheit", Ditem.Einheit, value); }
        }


        /// <summary>
        /// Has a public setter like the rest, so callers can change it through SetPropValue as well
        /// as load it from the LASTCHANGEID column.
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


        public DateTime? Frist
        {
            get { return Ditem.Frist; }
            set { Ditem.Frist = SetPropValue("Frist", Ditem.Frist, value); }
        }


        /// <summary>
        /// The Tl_ wrappers mirror the Tl_ data properties one-to-one, each passing its own exact
        /// name, for example "Tl_abgastemp".
        /// </summary>
        public float? Tl_abgastemp
        {
            get { return Ditem.Tl_abgastemp; }
            set { Ditem.Tl_abgastemp = SetPropValue("Tl_abgastemp", Ditem.Tl_abgastemp, value); }
        }


        public float? Tl_heizraumtemp
        {
            get { return Ditem.Tl_heizraumtemp; }
            set { Ditem.Tl_heizraumtemp = SetPropValue("Tl_heizraumtemp", Ditem.Tl_heizraumtemp, value); }
        }


        public float? Tl_co2
        {
            get { return Ditem.Tl_co2; }
            set { Ditem.Tl_co2 = SetPropValue("Tl_co2", Ditem.Tl_co2, value); }
        }


        public float? Tl_o2
        {
            get { return Ditem.Tl_o2; }
            set { Ditem.Tl_o2 = SetPropValue("Tl_o2", Ditem.Tl_o2, value); }
        }


        public float? Tl_druck
        {
            get { return Ditem.Tl_druck; }
            set { Ditem.Tl_druck = SetPropValue("Tl_druck", Ditem.Tl_druck, value); }
        }


        public float? Tl_co
        {
            get { return Ditem.Tl_co; }
            set { Ditem.Tl_co = SetPropValue("Tl_co", Ditem.Tl_co, value); }
        }


        public float? Tl_nox
        {
            get { return Ditem.Tl_nox; }
            set { Ditem.Tl_nox = SetPropValue("Tl_nox", Ditem.Tl_nox, value); }
        }


        public float? Tl_counverd
        {
            get { return Ditem.Tl_counverd; }
            set { Ditem.Tl_counverd = SetPropValue("Tl_counverd", Ditem.Tl_counverd, value); }
        }


        public float? Tl_nounverd
        {
            get { return Ditem.Tl_nounverd; }
            set { Ditem.Tl_nounverd = SetPropValue("Tl_nounverd", Ditem.Tl_nounverd, value); }
        }


        public float? Tl_verlust
        {
            get { return Ditem.Tl_verlust; }
            set { Ditem.Tl_verlust = SetPropValue("Tl_verlust", Ditem.Tl_verlust, value); }
        }


        public float? Tl_h2otemp
        {
            get { return Ditem.Tl_h2otemp; }
            set { Ditem.Tl_h2otemp = SetPropValue("Tl_h2otemp", Ditem.Tl_h2otemp, value); }
        }


        public string Sicherheitok
        {
            get { return Ditem.Sicherheitok; }
            set { Ditem.Sicherheitok = SetPropValue("Sicherheitok", Ditem.Sicherheitok, value); }
        }


        public string Verbindungsstkok
        {
            get { return Ditem.Verbindungsstkok; }
            set { Ditem.Verbindungsstkok = SetPropValue("Verbindungsstkok", Ditem.Verbindungsstkok, value); }
        }


        /// <summary>
        /// Archivid passes short? and Pdfid passes int? to SetPropValue; the getter and setter
        /// types must keep matching DiEmission for the assignments to compile.
        /// </summary>
        public short? Archivid
        {
            get { return Ditem.Archivid; }
            set { Ditem.Archivid = SetPropValue("Archivid", Ditem.Archivid, value); }
        }


        public int? Pdfid
        {
            get { return Ditem.Pdfid; }
            set { Ditem.Pdfid = SetPropValue("Pdfid", Ditem.Pdfid, value); }
        }


        public float? Fs_zug
        {
            get { return Ditem.Fs_zug; }
            set { Ditem.Fs_zug = SetPropValue("Fs_zug", Ditem.Fs_zug, value); }
        }


        /// <summary>
        /// B01 to B15 differ only in name. Adding a B16 would take a DiEmission property, a wrapper
        /// here with the literal "B16" and a case "B16" in LoadProperty.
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


        /// <summary>
        /// The Z wrappers pass float? values through SetPropValue and store the result, so no
        /// rounding or range check happens in this class.
        /// </summary>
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


        /// <summary>
        /// Frei10 to Frei15 sit after the Z block, in the same position they hold in DiEmission and
        /// in the LoadProperty switch.
        /// </summary>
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


        /// <summary>
        /// Date wrapper like Datum and Frist; it is read from the HDBDATUM column and written back
        /// through SetPropValue.
        /// </summary>
        public DateTime? Hdbdatum
        {
            get { return Ditem.Hdbdatum; }
            set { Ditem.Hdbdatum = SetPropValue("Hdbdatum", Ditem.Hdbdatum, value); }
        }


        public string Hdbstatus
        {
            get { return Ditem.Hdbstatus; }
            set { Ditem.Hdbstatus = SetPropValue("Hdbstatus", Ditem.Hdbstatus, value); }
        }


        /// <summary>
        /// Last wrapper before LoadProperty. The properties appear in the same order in DiEmission,
        /// in this wrapper list and in the switch cases, so comparing the three lists side by side
        /// shows a missing entry.
        /// </summary>
        public string Hdberrmess
        {
            get { return Ditem.Hdberrmess; }
            set { Ditem.Hdberrmess = SetPropValue("Hdberrmess", Ditem.Hdberrmess, value); }
        }


        /// <summary>
        /// Fills one property of the cached data item from one column of the reader's current row,
        /// choosing the target by name. The reader is never advanced here, so the caller must
        /// already have it on a row. String switch matching is ordinal and case-sensitive, so a
        /// CheckPrefix result of "Objekt" would not hit "OBJEKT" and would fall through to the
        /// base. Each name matched here returns true after its assignment.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Only the switch sees CheckPrefix's result. The default branch hands the base the
            // original propName instead.
            switch (CheckPrefix(propName))
            {
                // Cases follow the DiEmission order. A loaded value overwrites whatever the
                // property held before; for example, a DBNull OBJEKT column sets Ditem.Objekt back
                // to null even if a setter had filled it earlier.
                case "OBJEKT":
                    // IsDBNull is checked first because the typed getters are not meant for DBNull
                    // columns. Both calls use the same index.
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FEUERSTAETTE":
                    Ditem.Feuerstaette = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "DATUM":
                    // For value types, the explicit nullable cast gives both branches of the
                    // conditional the common type DateTime?. The int?, short? and float? cases
                    // below use the same pattern.
                    Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "PRUEFER":
                    // GetInt32 matches the int? property. In each case the getter is chosen to fit
                    // the property's declared type.
                    Ditem.Pruefer = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "BELASTUNG":
                    // GetFloat returns a single-precision value, which is the type of Belastung,
                    // so this assignment neither widens nor narrows.
                    Ditem.Belastung = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "ART":
                    Ditem.Art = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EM_ABGASTEMP":
                    Ditem.Em_abgastemp = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_HEIZRAUMTEMP":
                    Ditem.Em_heizraumtemp = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_CO2":
                    Ditem.Em_co2 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_RUSSZAHL":
                    // Uses the 16-bit getter for a short? property. The other cases that do the
                    // same are RUSS1 to RUSS3, EINHEIT and ARCHIVID.
                    Ditem.Em_russzahl = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "EM_STAUBGEHALT":
                    Ditem.Em_staubgehalt = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_O2":
                    Ditem.Em_o2 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "OELFREIHEIT":
                    Ditem.Oelfreiheit = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NOTIZ":
                    Ditem.Notiz = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EM_H2OTEMP":
                    Ditem.Em_h2otemp = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_DRUCK":
                    Ditem.Em_druck = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_CO":
                    Ditem.Em_co = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_NOX":
                    Ditem.Em_nox = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_COUNVERD":
                    Ditem.Em_counverd = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "EM_NOUNVERD":
                    Ditem.Em_nounverd = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                // "OK" is matched like any other column name. It only loads the Ok string and has
                // no bearing on what the method returns.
                case "OK":
                    Ditem.Ok = reader.IsDBNull(index) ? null : reader.GetString(index);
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
                case "ANLASS":
                    Ditem.Anlass = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KESSELDICHT":
                    Ditem.Kesseldicht = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "REGELUNG":
                    Ditem.Regelung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HEIZFLAECHE":
                    Ditem.Heizflaeche = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ZUENDVORGANG":
                    Ditem.Zuendvorgang = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RAUCHGASKLAPPE":
                    Ditem.Rauchgasklappe = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EXPLKLAPPE":
                    Ditem.Explklappe = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RUSSBELAG":
                    Ditem.Russbelag = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "STROEMUNG":
                    Ditem.Stroemung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SCHIKANE":
                    Ditem.Schikane = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BELUEFTUNG":
                    Ditem.Belueftung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ENTLUEFTUNG":
                    Ditem.Entlueftung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ROST":
                    Ditem.Rost = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BRENNSTOFFOK":
                    Ditem.Brennstoffok = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LRG":
                    Ditem.Lrg = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PROGRAMM":
                    Ditem.Programm = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ZUSATZEINR":
                    Ditem.Zusatzeinr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "MESSGERAET1":
                    // The three MESSGERAET cases read int values into separate properties; none is
                    // derived from another.
                    Ditem.Messgeraet1 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "MESSGERAET2":
                    Ditem.Messgeraet2 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "MESSGERAET3":
                    Ditem.Messgeraet3 = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "VERLUST":
                    Ditem.Verlust = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "VERLUSTMANUELL":
                    Ditem.Verlustmanuell = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VERBRAUCH":
                    Ditem.Verbrauch = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                // The underscore stays in the case literal, matching Strahlung_jn written in upper
                // case.
                case "STRAHLUNG_JN":
                    Ditem.Strahlung_jn = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "O2_BEZUG":
                    Ditem.O2_bezug = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "RUSS1":
                    Ditem.Russ1 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "RUSS2":
                    Ditem.Russ2 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "RUSS3":
                    Ditem.Russ3 = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "EINHEIT":
                    Ditem.Einheit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FRIST":
                    Ditem.Frist = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                // Each TL_ case reads a float into its Tl_ property. An uppercase TL_ name reaches
                // these cases only if CheckPrefix returns it in that form.
                case "TL_ABGASTEMP":
                    Ditem.Tl_abgastemp = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_HEIZRAUMTEMP":
                    Ditem.Tl_heizraumtemp = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_CO2":
                    Ditem.Tl_co2 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_O2":
                    Ditem.Tl_o2 = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_DRUCK":
                    Ditem.Tl_druck = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_CO":
                    Ditem.Tl_co = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_NOX":
                    Ditem.Tl_nox = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_COUNVERD":
                    Ditem.Tl_counverd = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_NOUNVERD":
                    Ditem.Tl_nounverd = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_VERLUST":
                    Ditem.Tl_verlust = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "TL_H2OTEMP":
                    Ditem.Tl_h2otemp = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "SICHERHEITOK":
                    Ditem.Sicherheitok = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VERBINDUNGSSTKOK":
                    Ditem.Verbindungsstkok = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                // ARCHIVID uses GetInt16 and PDFID uses GetInt32, matching their short? and int?
                // properties.
                case "ARCHIVID":
                    Ditem.Archivid = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "PDFID":
                    Ditem.Pdfid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "FS_ZUG":
                    Ditem.Fs_zug = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                // The B cases compare against the literal names "B01" to "B15" and read each value
                // as a string.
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
                // The Z cases read single-precision floats into Z01 to Z15.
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
                // HDBDATUM is read with GetDateTime; the last two cases that follow read strings.
                case "HDBDATUM":
                    Ditem.Hdbdatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "HDBSTATUS":
                    Ditem.Hdbstatus = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HDBERRMESS":
                    Ditem.Hdberrmess = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                // Id has no case here, so its name lands in this branch along with any other name
                // not listed. The base implementation receives the unmodified arguments, and its
                // result is returned as is.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only through the handled cases, each of which ends with break after its
            // assignment; true reports that this class took the name.
            return true;
        }
    }
}
