namespace MeldaVex.DBLoader
{
    /// <summary>
    /// Where and as whom the database is opened.
    /// </summary>
    public class DbParams
    {
        /// <summary>Path of the database file on the server.</summary>
        public string DbFile { get; set; }

        /// <summary>Host of the Firebird server; null means localhost.</summary>
        public string ServerName { get; set; }

        public int Port { get; set; } = 3050;

        public string Username { get; set; }

        public string Password { get; set; }

        public string Role { get; set; }

        public string GetPw()
        {
            return Password;
        }
    }
}
