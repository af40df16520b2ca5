using System;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// Where and as whom the database is opened.
    /// </summary>
    [Serializable]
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

        /// <summary>The server as gbak names it; empty for a local database.</summary>
        public string Server => ServerName;

        /// <summary>"server:file", or the file alone without server.</summary>
        public string FbConnection => string.IsNullOrEmpty(ServerName) ? DbFile : ServerName + ":" + DbFile;

        /// <summary>The file is checked before the next login (after a restore).</summary>
        public bool CheckDbFile { get; set; }

        /// <summary>A new database is being restored.</summary>
        public bool DatabaseInPreparation { get; set; }

        public string GetPw()
        {
            return Password;
        }
    }
}
