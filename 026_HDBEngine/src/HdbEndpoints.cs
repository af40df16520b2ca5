using System.Configuration;

namespace HDB.Engine
{
    /// <summary>
    /// The addresses of the regional heating databases: the application settings HdbNoeUrl,
    /// HdbSbgUrl and HdbStmkUrl, by default the services' own addresses.
    /// </summary>
    public static class HdbEndpoints
    {
        // Set in place of the application setting (a process that starts a service itself).
        private static string noe, sbg, stmk;

        public static string Noe { get => noe ?? Get("HdbNoeUrl", "https://noe.anlagendatenbank.net/api/rfk/3.0/"); set => noe = value; }

        public static string Sbg { get => sbg ?? Get("HdbSbgUrl", "https://sbg.heizungsdatenbank.net/api/rfk/2.0/"); set => sbg = value; }

        public static string Stmk { get => stmk ?? Get("HdbStmkUrl", "https://stmk.heizungsdatenbank.net/api/rfk/2.0/"); set => stmk = value; }

        private static string Get(string key, string standard)
        {
            var value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrWhiteSpace(value) ? standard : value;
        }
    }
}
