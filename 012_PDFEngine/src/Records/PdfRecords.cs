using ValreVio;

namespace PDF.Records.EntityEnhanced
{
    /// <summary>A defect of an object (MANGEL) with its catalogue entry.</summary>
    public class PMangel : EMangel
    {
        public EMangelinhalt Inhalt { get; set; }

        public override string ToString() => Nummer + " " + Text;
    }
}

namespace ValreVio
{
    /// <summary>The states of a defect (MANGEL.STATUS); the dialog's seven choices.</summary>
    public enum WnMangelStatus : short
    {
        Offen = 0,
        Behoben = 1,
        Teilweise = 2,
        Nachfrist = 3,
        Gemeldet = 4,
        Storniert = 5,
        Sonstige = 6
    }
}

namespace PDF.Records.EntityEnhanced
{
    /// <summary>A measuring device of the form data.</summary>
    public class PMessgeraet : QuaneNo.Records.Anlage.RecordMessgeraet
    {
    }
}
