/*
 * Declares interfaces and enums describing the answers and data of a heating-plant database
 * service. A response reports success and an error. A plant record (IAnlageType) nests a site
 * (IStandortType) with two contacts, plus two date blocks (ITermineType). Many DateTime, bool and
 * enum members are paired with a ...Specified flag, following the XmlSerializer pattern in which
 * the flag tells whether the value is present, because these value types cannot be null.
 */
using System;
using System.ComponentModel;

namespace HDB.Engine.HdbInterfaces
{
    #region Base

    /// <summary>
    /// IUpdatesResponse inherits success and error from here. IAnlageDatenblattResponse,
    /// IAnlageSpeichernResponse and IAnlageResponse instead declare their own copies and do not
    /// derive from IResponse, so they cannot be handled as IResponse.
    /// </summary>
    public interface IResponse
    {
        bool success { get; }
        IErrorType error { get; }
    }

    public interface IErrorType
    {
        string code { get; set; }

        string description { get; set; }

        string details { get; set; }

        event PropertyChangedEventHandler PropertyChanged;
    }

    #endregion

    #region Update

    public interface IUpdatesResponse : IResponse
    {
        /// <summary>
        /// Each entry identifies a plant by kehrgebiet and anlagennummer, together with a
        /// zeitpunkt.
        /// </summary>
        IUpdatedAnlageType[] updated { get; }
    }

    public interface IUpdatedAnlageType
    {
        string kehrgebiet { get; set; }

        string anlagennummer { get; set; }

        DateTime zeitpunkt { get; set; }
    }

    #endregion

    #region Anlage

    /// <summary>
    /// Declared in the same order as the generated brennstoffType (fest, fluessig, gasfoermig), so
    /// both enums give values 0 to 2 to the same names.
    /// </summary>
    public enum BrstType
    {
        fest,

        fluessig,

        gasfoermig,
    }

    public interface IAnlageDatenblattResponse
    {
        bool success { get; }

        IErrorType error { get; }

        string kehrgebiet { get; }

        string anlagennummer { get; }

        string kundennummer { get; }

        IAnlageDatenblattType anlagedatenblatt { get; }
    }

    public interface IAnlageDatenblattType
    {
        string url { get; set; }

        string kehrgebiet { get; set; }

        string anlagennummer { get; set; }

        string kundennummer { get; set; }

        DateTime stand { get; set; }
    }

    public interface IAnlageSpeichernResponse
    {
        bool success { get; }

        IErrorType error { get; }

        IAnlageType anlage { get; }

        /// <summary>
        /// Besides the saved anlage, a save answer carries arrays of further plants (bestand) and
        /// sites (adresse).
        /// </summary>
        IAnlageType[] bestand { get; }

        IStandortType[] adresse { get; }
    }


    public interface IAnlageResponse
    {
        /// <summary>
        /// Only this response declares a setter for success.
        /// </summary>
        bool success { get; set; }

        IErrorType error { get; }

        /// <summary>
        /// anlage is an array, so a lookup can yield several plants or none.
        /// </summary>
        IAnlageType[] anlage { get; }
    }

    public interface IAnlageType
    {
        string url { get; set; }

        string kehrgebiet { get; set; }

        string anlagennummer { get; set; }

        string partneranlagennummer { get; set; }

        string kundennummer { get; set; }

        DateTime stichtag { get; set; }

        /// <summary>
        /// stichtagSpecified tells whether stichtag holds a value, since DateTime itself cannot be
        /// null.
        /// </summary>
        bool stichtagSpecified { get; set; }

        IStandortType Standort { get; set; }

        /// <summary>
        /// brennstoff, status and both date blocks are read-only on this interface; only the
        /// identifying and site members can be set.
        /// </summary>
        BrstType brennstoff { get; }

        string ToBrennstoffText();

        StatType status { get; }

        ITermineType termine { get; }

        ITermineType heizanlageninspektiontermine { get; }
    }

    public interface IAnlageRequest
    {
        string kehrgebiet { get; set; }

        string anlagennummer { get; set; }

        string kundennummer { get; set; }

        /// <summary>
        /// brennstoff is paired with brennstoffSpecified because an enum cannot be null, so a
        /// request can leave the fuel unset.
        /// </summary>
        BrstType brennstoff { get; set; }

        bool brennstoffSpecified { get; set; }

        string plz { get; set; }

        string ort { get; set; }

        string strasse { get; set; }

        string hausnummer { get; set; }

        string vorname { get; set; }

        string nachname { get; set; }

        string firma { get; set; }
    }

    /// <summary>
    /// The declaration order does not follow the numbers in the names: Item10 has the value 4 and
    /// Item6 the value 7. The generated statusType orders its members differently, so converting
    /// between the two enums has to go by name, not by numeric value.
    /// </summary>
    public enum StatType
    {
        Item1,

        Item2,

        Item4,

        Item5,

        Item10,

        Item11,

        Item12,

        Item6,

        Item7,

        Item9,
    }

    #endregion

    #region Kontakt

    public interface IKontaktType
    {
        string anrede { get; set; }

        string vorname { get; set; }

        string nachname { get; set; }

        string firma { get; set; }

        string telefon { get; set; }

        string email { get; set; }

        string plz { get; set; }

        string ort { get; set; }

        string strasse { get; set; }

        string hausnummer { get; set; }

        string stiege { get; set; }

        string tuer { get; set; }

        /// <summary>
        /// aktualisierung groups name, rolle and zeitpunkt, and only rolle can be set.
        /// </summary>
        IKontaktTypeAktualisierung aktualisierung { get; }

        event PropertyChangedEventHandler PropertyChanged;
    }

    public interface IKontaktTypeAktualisierung
    {
        string name { get; }

        string rolle { get; set; }

        DateTime zeitpunkt { get; }
    }

    #endregion

    #region Standort

    /// <summary>
    /// Site record made up of identification codes, address parts and their kennziffer codes,
    /// adresscheck and hauptadresse flags with Specified companions, two contacts
    /// (verfuegungsberechtigter, eigentuemer) and a read-only Adresse.
    /// </summary>
    public interface IStandortType
    {

        string gwrcode { get; set; }

        string adresscode { get; set; }

        string subcode { get; set; }

        string objektnummer { get; set; }

        string giscode { get; set; }

        bool adresscheck { get; set; }

        bool adresscheckSpecified { get; set; }

        string plz { get; set; }

        string bezirk { get; set; }

        string bezirkkennziffer { get; set; }

        string gemeinde { get; set; }

        string gemeindekennziffer { get; set; }

        string ort { get; set; }

        string ortkennziffer { get; set; }

        string bestimmungsort { get; set; }

        string hofname { get; set; }

        string strasse { get; set; }

        string strassekennziffer { get; set; }

        string hausnummer { get; set; }

        string stiege { get; set; }

        string tuer { get; set; }

        bool hauptadresse { get; set; }

        bool hauptadresseSpecified { get; set; }

        string objektfunktionkennziffer { get; set; }

        string objektfunktion { get; set; }

        string eigenschaftkennziffer { get; set; }

        string eigenschaft { get; set; }

        IKontaktType verfuegungsberechtigter { get; set; }

        IKontaktType eigentuemer { get; set; }

        string Adresse { get; }

        string nutzungseinheitenlaufnummer { get; set; }

        event PropertyChangedEventHandler PropertyChanged;

        void Initialize();
    }

    #endregion

    #region Termine

    /// <summary>
    /// Each date comes with a Specified flag; by the same pattern, a date is meaningful only when
    /// its flag is true.
    /// </summary>
    public interface ITermineType
    {
        string messintervall { get; set; }

        DateTime stichtag { get; set; }

        bool stichtagSpecified { get; set; }

        DateTime pruefdatum { get; set; }

        bool pruefdatumSpecified { get; set; }

        DateTime faellig { get; set; }

        bool faelligSpecified { get; set; }

        DateTime ueberpruefungvon { get; set; }

        bool ueberpruefungvonSpecified { get; set; }

        DateTime ueberpruefungbis { get; set; }

        bool ueberpruefungbisSpecified { get; set; }
    }

    #endregion
}
