namespace WNClassLibrary
{
    /// <summary>
    /// The type definitions shared by the programs; files import them with
    /// "using static WNClassLibrary.UnitTypeDefs".
    /// </summary>
    public static partial class UnitTypeDefs
    {
        public enum MessageTyp
        {
            Information,
            Warning,
            Error,
            Question,
            YesNoMessage,
            YesOnly
        }

        /// <summary>
        /// The lists of the work list: current and outstanding appointments, each also per month.
        /// </summary>
        public enum ListenTyp
        {
            Aktuell,
            AktuellM,
            Ausstehend,
            AusstehendM
        }

        /// <summary>
        /// The appointment kinds a work list is shown for (0 = the list itself); RecordListe reads
        /// the object's TERMINSTATUS by kind up to kind 10.
        /// </summary>
        public static readonly string[] LI_TYPEN = { "Liste", "Typ 1", "Typ 2", "Typ 3", "Typ 4", "Typ 5", "Typ 6", "Typ 7", "Typ 8", "Typ 9", "Typ 10" };

        /// <summary>
        /// The kind of an appointment: date only, or a wish time for the appointment column
        /// 2-7 (LETZTERTERMIN2-7).
        /// </summary>
        public enum TerminTypDefs
        {
            NurDatum = 1,
            Datum = 2,
            Datum3 = 3,
            Datum4 = 4,
            Datum5 = 5,
            Datum6 = 6,
            Datum7 = 7
        }

        /// <summary>
        /// Status ids of a work-list entry that do not mark it.
        /// </summary>
        public enum StatusTypDefs
        {
            Normal = 0,
            NutzerAnlieferung = 1
        }

        /// <summary>
        /// Display templates of a work-list entry. RecordListe.GetTemplateIndex returns 2-9:
        /// 2 not due, 3 due, 9 nothing to show; the work list adds 10-12.
        /// </summary>
        public enum EnumTemplatePointer
        {
            KeineRestanzeigeml = 2,
            Kehrliste = 3,
            ObjektleereInWohnung = 6,
            NichtsAnzeigen = 9,
            KehrlisteWuensche = 10,
            KehrlisteVersuch = 11,
            RestListe = 12
        }
    }
}
