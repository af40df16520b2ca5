/*
 * Entity classes for a person with address, a property, a party of a property, a measuring device,
 * a fuel and a staff member, each deriving from EntityBase. Every column-backed property reads and
 * writes through the base class's Get and Set instead of a field of its own, so the values live in
 * whatever store EntityBase keeps. The only exceptions are the computed TitelVorname and
 * StiegeGeschossTuer and the plain Updated flag. EPersonendaten also implements IRecAnschrift.
 */
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>A person with address (view PERSONENDATEN: PERSON joined with its address).</summary>
    public class EPersonendaten : EntityBase, IRecAnschrift
    {
        /// <summary>
        /// Every property here has the same shape: the getter asks EntityBase for a value of the
        /// declared type and the setter hands the new value to Set. Nothing is checked or converted
        /// in this class, so null and empty strings pass through unchanged.
        /// </summary>
        public string Anrede { get => Get<string>(); set => Set(value); }
        public string Titel { get => Get<string>(); set => Set(value); }
        public string Vorname { get => Get<string>(); set => Set(value); }
        public string Name1 { get => Get<string>(); set => Set(value); }
        public string Name2 { get => Get<string>(); set => Set(value); }
        public string Name3 { get => Get<string>(); set => Set(value); }
        public string Titelname { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Declared as int? so that a missing key can be null; callers must check HasValue before
        /// they use it as a number.
        /// </summary>
        public int? Adresseid { get => Get<int?>(); set => Set(value); }
        public string Tel1 { get => Get<string>(); set => Set(value); }
        public string Tel2 { get => Get<string>(); set => Set(value); }
        public string Tel3 { get => Get<string>(); set => Set(value); }
        public string Email { get => Get<string>(); set => Set(value); }
        public string Strasse { get => Get<string>(); set => Set(value); }
        public int? Strassenkennziffer { get => Get<int?>(); set => Set(value); }
        public short? Hnr { get => Get<short?>(); set => Set(value); }
        public string Hnrtxt { get => Get<string>(); set => Set(value); }
        public string Hausnr { get => Get<string>(); set => Set(value); }
        public string Plz { get => Get<string>(); set => Set(value); }
        public string Ort { get => Get<string>(); set => Set(value); }
        public int? Ortkennziffer { get => Get<int?>(); set => Set(value); }
        public int? Gemeindenr { get => Get<int?>(); set => Set(value); }
        public string Staat { get => Get<string>(); set => Set(value); }
        public string Bezirk { get => Get<string>(); set => Set(value); }

        /// <summary>Title and first name, as the services take the first name.</summary>
        public string TitelVorname => ((Titel ?? "") + " " + (Vorname ?? "")).Trim();

        /// <summary>Set when the address was taken over from a heating database and is to be stored.</summary>
        public bool Updated { get; set; }
    }

    /// <summary>A property (OBJEKT) with its AGWR and GIS keys.</summary>
    public class EObjekt : EntityBase
    {
        public string Nummer { get => Get<string>(); set => Set(value); }
        public string Objekttyp { get => Get<string>(); set => Set(value); }
        public int? Bewohner { get => Get<int?>(); set => Set(value); }
        public string Stringfeld { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Z10 to Z15 and Frei10 to Frei13 share their names with members of ERauchfang. Here they
        /// are kept through EntityBase, not in a data item.
        /// </summary>
        public float? Z10 { get => Get<float?>(); set => Set(value); }
        public float? Z12 { get => Get<float?>(); set => Set(value); }
        public float? Z13 { get => Get<float?>(); set => Set(value); }
        public float? Z14 { get => Get<float?>(); set => Set(value); }
        public float? Z15 { get => Get<float?>(); set => Set(value); }
        public string Frei10 { get => Get<string>(); set => Set(value); }
        public string Frei11 { get => Get<string>(); set => Set(value); }
        public string Frei12 { get => Get<string>(); set => Set(value); }
        public string Frei13 { get => Get<string>(); set => Set(value); }
        public string Gwrcode { get => Get<string>(); set => Set(value); }
        public int? Gwz1 { get => Get<int?>(); set => Set(value); }
        public int? Gwz2 { get => Get<int?>(); set => Set(value); }
        public int? Gwz3 { get => Get<int?>(); set => Set(value); }
        public string Agwrobjnr { get => Get<string>(); set => Set(value); }
        public string Agwrsubcode { get => Get<string>(); set => Set(value); }
    }

    /// <summary>A flat or party (PARTEI) of a property.</summary>
    public class EPartei : EntityBase
    {
        public string Objekt { get => Get<string>(); set => Set(value); }
        public int? Person { get => Get<int?>(); set => Set(value); }
        public short? Lfdnr { get => Get<short?>(); set => Set(value); }
        public string Stiege { get => Get<string>(); set => Set(value); }
        public string Geschoss { get => Get<string>(); set => Set(value); }
        public string Wgsnr { get => Get<string>(); set => Set(value); }
        public int? Gwz1 { get => Get<int?>(); set => Set(value); }
        public int? Gwz2 { get => Get<int?>(); set => Set(value); }
        public int? Gwz3 { get => Get<int?>(); set => Set(value); }

        /// <summary>Stair, floor and door as one text, e.g. "1/2/3".</summary>
        public string StiegeGeschossTuer => string.Join("/", new[] { Stiege, Geschoss, Wgsnr }).Trim('/');
    }

    /// <summary>A measuring device (MESSGERAET).</summary>
    public class EMessgeraet : EntityBase
    {
        public int? Nr { get => Get<int?>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public string Zweck { get => Get<string>(); set => Set(value); }
    }

    /// <summary>A fuel with its emission coefficients (BRENNSTOFF).</summary>
    public class EBrennstoff : EntityBase
    {
        public string Kennung { get => Get<string>(); set => Set(value); }
        public string Bezeichnung { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// All coefficients are float? and come from EntityBase unchanged; any code that computes
        /// with them must handle null.
        /// </summary>
        public float? Co2max { get => Get<float?>(); set => Set(value); }
        public float? A1 { get => Get<float?>(); set => Set(value); }
        public float? A2 { get => Get<float?>(); set => Set(value); }
        public float? B { get => Get<float?>(); set => Set(value); }
        public float? O2bezug { get => Get<float?>(); set => Set(value); }
        public float? Comg { get => Get<float?>(); set => Set(value); }
        public float? Noxmg { get => Get<float?>(); set => Set(value); }
        public float? Verlust { get => Get<float?>(); set => Set(value); }
        public short? Russ { get => Get<short?>(); set => Set(value); }
    }

    /// <summary>A staff member (MITARBEITER).</summary>
    public class EMitarbeiter : EntityBase
    {
        public string Kurzzeichen { get => Get<string>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public string Bezeichnung { get => Get<string>(); set => Set(value); }
    }
}
