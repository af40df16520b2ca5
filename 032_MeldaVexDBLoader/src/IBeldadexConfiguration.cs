namespace MeldaVex.DBLoader
{
    /// <summary>
    /// The configuration of the Beldadex database programs: the database, the blob database and
    /// the licensed modules.
    /// </summary>
    public interface IBeldadexConfiguration : IDbConfiguration
    {
        DbParams BlobParams { get; }

        string GetLicence(string modul);

        bool IsLicenced(string modul, bool showMessage, int anzahl = 1);
    }
}
