using MeldaVex.DBConnection;
using ValreVio;

namespace PDF.Records.EntityEnhanced
{
    /// <summary>A person with its address and town, edited in the person dialog (913).</summary>
    public class PPerson : EPerson, IRecPersonHolder, IRec
    {
        private EAdresse adresse = new EAdresse();
        private EOrt ort = new EOrt();

        /// <summary>The person is the record itself; another person's values are taken over (not those of a holder, which copies itself).</summary>
        public EPerson SPerson
        {
            get { return this; }
            set { if (value != null && !(value is IRecPersonHolder)) CopyFrom(value); }
        }

        public EAdresse SAdresse { get { return adresse; } set { adresse = value ?? new EAdresse(); } }

        public EOrt SOrt { get { return ort; } set { ort = value ?? new EOrt(); } }

        public void SetPersonId(int? id)
        {
            Id = id;
        }

        public override string ToString() => string.Join(" ", Vorname, Name1).Trim();
    }

    /// <summary>A party (flat) of an object with its person, edited in the party dialog (910).</summary>
    public class PPartei : EPartei, IRecPersonHolder, IRec
    {
        private EPerson person = new EPerson();
        private EAdresse adresse = new EAdresse();
        private EOrt ort = new EOrt();

        public EPerson SPerson { get { return person; } set { person = value ?? new EPerson(); } }

        public EAdresse SAdresse { get { return adresse; } set { adresse = value ?? new EAdresse(); } }

        public EOrt SOrt { get { return ort; } set { ort = value ?? new EOrt(); } }

        public void SetPersonId(int? id)
        {
            Person = id;
        }

        public override string ToString() => string.Join(" ", Wgsnr, SPerson.Vorname, SPerson.Name1).Trim();
    }

    /// <summary>An address-book entry with its person, edited in the address-book dialog (909).</summary>
    public class PAdressbuch : EAdressbuch, IRecPersonHolder, IRec
    {
        private EPerson person = new EPerson();
        private EAdresse adresse = new EAdresse();
        private EOrt ort = new EOrt();

        public EPerson SPerson { get { return person; } set { person = value ?? new EPerson(); } }

        public EAdresse SAdresse { get { return adresse; } set { adresse = value ?? new EAdresse(); } }

        public EOrt SOrt { get { return ort; } set { ort = value ?? new EOrt(); } }

        public void SetPersonId(int? id)
        {
            Person = id;
        }

        public override string ToString() => string.IsNullOrEmpty(Bezeichnung) ? string.Join(" ", SPerson.Vorname, SPerson.Name1).Trim() : Bezeichnung;
    }
}
