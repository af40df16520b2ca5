using System;
using HDB.Engine.HdbInterfaces;
using QuaneNo.Records.Anlage.EntityEnhanced;
using ValreVio;

namespace HDB.Engine
{
    /// <summary>
    /// A plant the heating database reports as changed, with the local plant it belongs to, the
    /// plant and data sheet fetched from the database and the result of writing it back.
    /// </summary>
    public class HdbChanges
    {
        public HdbChanges(string kehrgebiet, string anlagennummer, DateTime zeitpunkt)
        {
            Kehrgebiet = kehrgebiet;
            Anlagennummer = anlagennummer;
            Zeitpunkt = zeitpunkt;
        }

        public string Kehrgebiet { get; }

        public string Anlagennummer { get; }

        /// <summary>When the heating database changed the plant.</summary>
        public DateTime Zeitpunkt { get; }

        /// <summary>When the local plant was last synced; null when there is no local plant.</summary>
        public DateTime? ZeitBeldadex { get; set; }

        /// <summary>Changed in the heating database after the last local sync.</summary>
        public bool ExternChanged => ZeitBeldadex.HasValue && Zeitpunkt > ZeitBeldadex.Value;

        public RecordKessel Feuerstaette { get; set; }

        public string Objektnr => Feuerstaette?.Objekt;

        public EPartei Partei { get; set; }

        public IAnlageType Anlage { get; private set; }

        /// <summary>The plant was found in the heating database.</summary>
        public bool AnlageGefunden => Anlage != null;

        public IAnlageDatenblattType AnlageDatenblatt { get; private set; }

        public bool AnlageVorhanden { get; set; }

        public bool Loaded { get; set; }

        public bool Adresscheck { get; set; }

        public bool Error { get; set; }

        public string ErrorMess { get; set; }

        public bool Ok { get; set; }

        public DateTime? MessungFaelligAm { get; set; }

        public short? MessungPeriode { get; set; }

        public DateTime? HiFaelligAm { get; set; }

        public short? HiPeriode { get; set; }

        public void SetAnlageDaten(IAnlageType anlage)
        {
            Anlage = anlage;
        }

        public void SetAnlagedatenblatt(IAnlageDatenblattResponse response)
        {
            AnlageDatenblatt = response != null && response.success ? response.anlagedatenblatt : null;
        }

        public override string ToString()
        {
            return Anlagennummer + " (" + Kehrgebiet + ")" + (Error ? ": " + ErrorMess : "");
        }
    }
}
