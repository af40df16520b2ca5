using System.Configuration;

namespace HDB.Engine
{
    /// <summary>
    /// The addresses of the regional heating databases: the application settings HdbNoeUrl,
    /// HdbSbgUrl and HdbStmkUrl, by default the services' own addresses.
    /// </summary>
    public static class HdbEndpoints
    {
        public static string Noe => Get("HdbNoeUrl", "https://noe.anlagendatenbank.net/api/rfk/3.0/");

        public static string Sbg => Get("HdbSbgUrl", "https://sbg.heizungsdatenbank.net/api/rfk/2.0/");

        public static string Stmk => Get("HdbStmkUrl", "https://stmk.heizungsdatenbank.net/api/rfk/2.0/");

        private static string Get(string key, string standard)
        {
            var value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrWhiteSpace(value) ? standard : value;
        }
    }
}
