/*
 * Holds a flat set of options as plain read/write properties, with no validation, change
 * notification or rules linking one property to another, so any combination of values can be
 * stored. It derives from BaseSettings and implements IRecordSettings. Copy is the only member
 * with logic beyond storage, and XmlFileName is passed through to the base class. The
 * [Serializable] attribute marks every field, including auto-property backing fields, for runtime
 * serialization.
 */
using System;
using WNClassLibrary;

namespace QuaneNo.Records
{
    [Serializable]
    public class RecordSettings : BaseSettings, WNInterfaces.IRecordSettings
    {
        /// <summary>
        /// An explicit interface implementation, reachable only through an IRecordSettings
        /// reference. It reads and writes the inherited XmlFileName, so both views share one value.
        /// </summary>
        string WNInterfaces.IRecordSettings.XmlFileName
        {
            get
            { return base.XmlFileName; }
            set
            { base.XmlFileName = value; }
        }

        /// <summary>
        /// Auto-properties start as false, 0, null or the enum's zero value until they are set.
        /// Nothing in this class loads them.
        /// </summary>
        public bool Nachholkehrung { get; set; }

        public bool LeerObjekteLaden { get; set; }

        public bool NachDatumVorsortieren { get; set; }

        public WNInterfaces.SortOption Sortierung { get; set; }

        public bool LeereObjekte { get; set; }

        public bool NichtFaelligeObjekte { get; set; }

        public bool ErledigteTermine { get; set; }

        public bool LeistungenZweizeilig { get; set; }
        
        public bool NichtFaelligeLeistungenAusblenden { get; set; }

        /// <summary>
        /// Properties with explicit backing fields behave exactly like the auto-properties. Their
        /// fields are declared in the Member Variables region at the end.
        /// </summary>
        public bool TextInArbeitsliste 
        {
            get { return textInArbeitsliste; }
            set { textInArbeitsliste = value; }
        }

        public bool AnzahlKehrgaengeAnzeigen 
        {
            get { return anzahlKehrgaengeAnzeigen; }
            set { anzahlKehrgaengeAnzeigen = value; }
        }

        public WNInterfaces.EnumSortLeistung SortierungLeistung 
        {
            get { return sortierungLeistung; }
            set { sortierungLeistung = value; }
        }

        public WNInterfaces.EnumZusatzLeistung ZusatzLeistung1 
        {
            get { return zusatzLeistung1; }
            set { zusatzLeistung1 = value; }
        }

        public WNInterfaces.EnumZusatzLeistung ZusatzLeistung2 
        {
            get { return zusatzLeistung2; }
            set { zusatzLeistung2 = value; }
        }

        public bool KehrschemaInErsterZeile 
        {
            get { return kehrschemaInErsterZeile; }
            set { kehrschemaInErsterZeile = value; }
        }

        public string Mitarbeiter 
        {
            get { return mitarbeiter; }
            set { mitarbeiter = value; }
        }
        
        public string Ausfuehrender 
        {
            get { return ausfuehrender; }
            set { ausfuehrender = value; }
        }

        /// <summary>
        /// The only string here that starts as empty rather than null, so reading it needs no null
        /// check unless it is later set to null.
        /// </summary>
        string exklusiveTermintypen = "";
        public string ExklusiveTermintypen
        {
            get { return this.exklusiveTermintypen; }
            set { this.exklusiveTermintypen = value; }
        }
 
        public string Username 
        {
            get { return username; }
            set { username = value; }
        }

        public bool KehrbuchtextVerwenden 
        {
            get { return kehrbuchtextVerwenden; }
            set { kehrbuchtextVerwenden = value; }
        }

        public bool FangStattStk 
        {
            get { return fangStattStk; }
            set { fangStattStk = value; }
        }

        /// <summary>
        /// Typed object, so any value can be stored, with value types boxed. Copy shares this same
        /// reference with the clone.
        /// </summary>
        public object PoolId 
        {
            get { return poolId; }
            set { poolId = value; }
        }
        
        /// <summary>
        /// Defaults to 0 until it is set.
        /// </summary>
        public int VorgabeTermintyp { get; set; }

        public string VorgabeUeberprText { get; set; }
        
        public bool AlleMitarbeiter 
        {
            get { return alleMitarbeiter; }
            set { alleMitarbeiter = value; }
        }

        public int Listentyp 
        {
            get { return listentyp; }
            set { listentyp = value; }
        }

        public string SmsText 
        {
            get { return smsText; }
            set { smsText = value; }
        }

        public string Tarifkategorie 
        {
            get { return tarifkategorie; }
            set { tarifkategorie = value; }
        }

        public bool SuchcodeAnzeigen { get; set; }

        public bool UnterschriftUnterLeistungen { get; set; }

        public bool UnterschriftQuer { get; set; }

        public bool DreiUnterschriften { get; set; }

        public int BildQualitaet { get; set; }

        public bool KehrbuchNr { get; set; }

        public bool SwapKbNr { get; set; }

        public bool PreiseBrutto { get; set; }

        public bool ArbeitszeitAnzeigen { get; set; }

        public bool ShowPreise { get; set; }

        public bool NurLieferscheine { get; set; }

        public bool Barinkasso { get; set; }

        public bool EditPreise { get; set; }

        public bool EditAdresse { get; set; }

        public bool EditLeistung { get; set; }

        public bool HidePlanleistung { get; set; }

        /// <summary>
        /// A free-form string that this class neither parses nor checks.
        /// </summary>
        public string FilterNrTarife { get; set; }

        public bool BerechtigungenExternGesetzt { get; set; }

        public bool UnterschriftEingrenzen { get; set; }

        public bool WarnungPflichtfelder { get; set; }

        /// <summary>
        /// No range is enforced, so any short value is accepted as is.
        /// </summary>
        public short VerhaltenPflichtfelder { get; set; }

        public bool FormulareImHochformat { get; set; }

        public bool FormulareAutomatischOeffnen { get; set; }

        public string MaskeMessung { get; set; }

        public string MaskeFeuerstaette { get; set; }

        public string MaskeRauchfang { get; set; }

        /// <summary>
        /// Like VerhaltenPflichtfelder, these short codes are stored without any check.
        /// </summary>
        public short FaelligkeitstypSonderarbeiten { get; set; }

        public short AuswahlMessdatum { get; set; }

        public bool AltanlagenAnzeigen { get; set; }

        public bool MaengelMitBeanstandung { get; set; }

        /// <summary>
        /// Nullable, so it starts as null, which stays distinct from 0.
        /// </summary>
        public short? Farbanzeige { get; set; }

        public bool QuittierteNotizen { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy that includes the fields inherited from
        /// BaseSettings. Value fields are copied, so changing a bool on the clone leaves the
        /// original unchanged, while any mutable object held by reference, such as the one in
        /// PoolId, is shared by both.
        /// </summary>
        public WNInterfaces.IRecordSettings Copy() => (WNInterfaces.IRecordSettings)this.MemberwiseClone();

        #region Member Variables
        
        /// <summary>
        /// These fields start at their zero values: false, 0, null or the enum's zero member.
        /// </summary>
        bool alleMitarbeiter;
        bool anzahlKehrgaengeAnzeigen;
        string ausfuehrender;
        bool fangStattStk;
        bool kehrbuchtextVerwenden;
        bool kehrschemaInErsterZeile;
        int listentyp;
        string mitarbeiter;
        object poolId;
        string smsText;
        WNInterfaces.EnumSortLeistung sortierungLeistung;
        string tarifkategorie;
        bool textInArbeitsliste;
        string username;
        WNInterfaces.EnumZusatzLeistung zusatzLeistung1;
        WNInterfaces.EnumZusatzLeistung zusatzLeistung2;
        #endregion
    }
}
