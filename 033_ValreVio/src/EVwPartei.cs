namespace ValreVio
{
    using WNClassLibrary;
    using MeldaVex.DBConnection;

    /// <summary>
    /// Entity Klasse für Entity EVwPartei
    /// </summary>
    public partial class EVwPartei : IRec, IRecAnschrift
    {
        /// <summary>
        /// Name zur Suche ohne Anrede und Titelname
        /// </summary>
        public string Suchname => (Name1 + " " + Vorname + " " + Titel).Trim();

        /// <summary>
        /// Titel und Vorname
        /// </summary>
        public string TitelVorname => (Titel + " " + Vorname).Trim();

        /// <summary>
        /// Name zur Anzeige falls Titelname nicht belegt
        /// </summary>
        public string Name => Titelname?.Trim() ?? (Titel + " " + Vorname + " " + Name1).Trim();

        /// <summary>
        /// Die Adresse der Partei
        /// </summary>
        public string Adresse => Anschrift ?? (Strasse + " " + Hnr + Hnrtxt).Trim();
    }
}
