using System;
using System.Data;
using System.Linq;
using MeldaVex.DBConnection;
using ValreVio;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// What a program knows of its device and database: the configuration and the loader.
    /// </summary>
    public interface IDevInfo
    {
        IDbConfiguration Config { get; }

        DbLoader DbLoader { get; }

        bool IsServer { get; }
    }

    public class DevInfo : IDevInfo
    {
        public DevInfo(IDbConfiguration config, IDbConnectionModul dbConn)
        {
            Config = config;
            DbLoader = new DbLoader(config, dbConn);
        }

        public IDbConfiguration Config { get; }

        public DbLoader DbLoader { get; }

        /// <summary>The PC database is the server of the mobile devices.</summary>
        public bool IsServer => Config.IsPc;
    }

    /// <summary>
    /// Reads the schema version (OPTIONS.DB_VERSION) once and the users (ANWENDER) as the
    /// database holds them, and hands out ids from the device's id range.
    /// </summary>
    /// <summary>The users of the database and whether it is the server's.</summary>
    public interface IDbLoaderAnwender
    {
        bool IsServer { get; }

        RecordList<RecordAnwender> Anwender { get; }
    }

    /// <summary>The schema version of the database.</summary>
    public interface IDbLoader
    {
        DbInfo DbVersion { get; }
    }

    public class DbLoader : IDbLoaderAnwender, IDbLoader
    {
        private readonly IDbConfiguration config;
        private readonly IDbConnectionModul dbConn;
        private DbInfo dbVersion;
        private RecordList<RecordAnwender> anwender;

        public DbLoader(IDbConfiguration config, IDbConnectionModul dbConn)
        {
            this.config = config;
            this.dbConn = dbConn;
        }

        public bool IsServer => config.IsPc;

        public DbInfo DbVersion
        {
            get
            {
                if (dbVersion == null)
                {
                    var td = new TableDescription("Options") { SqlSelect = "SELECT WERT FROM OPTIONS WHERE NAME=@Name" };
                    td.GetParameterByName("@Name").Value = "DB_VERSION";
                    dbVersion = new DbInfo(GetVersionNumber(dbConn.ExecuteScalar(td) as string), !config.IsPc);
                    // The country (OPTIONS LAND); none counts as 0.
                    td.GetParameterByName("@Name").Value = "LAND";
                    int.TryParse(dbConn.ExecuteScalar(td) as string, out int land);
                    dbVersion.Land = land;
                }
                return dbVersion;
            }
        }

        public RecordList<RecordAnwender> Anwender
        {
            get
            {
                // Read again when the database holds other users than the list: a device made or
                // deleted while the program runs.
                if (anwender == null || !SameUsers(anwender))
                {
                    var list = new RecordList<RecordAnwender>(dbConn, TableFactory.GetTableAnwender(DbVersion));
                    list.Load();
                    // Each user's work (the sync of a device) runs on this database, under this login.
                    foreach (var user in list)
                    {
                        user.Login.DbFile = config.DbParams.DbFile;
                        user.Login.ServerName = config.DbParams.ServerName;
                        user.Login.Port = config.DbParams.Port;
                        user.Login.Username = config.DbParams.Username;
                        user.Login.Password = config.DbParams.Password;
                    }
                    anwender = list;
                }
                return anwender;
            }
        }

        /// <summary>True when the database holds the users of the list (by name), or cannot be read.</summary>
        private bool SameUsers(RecordList<RecordAnwender> list)
        {
            var names = dbConn.ExecuteScalar("SELECT COALESCE(LIST(NAME, ASCII_CHAR(9)), '') FROM ANWENDER") as string;
            return names == null || names.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(n => n)
                .SequenceEqual(list.Select(a => a.Name).OrderBy(n => n));
        }

        /// <summary>The user of the login.</summary>
        public RecordAnwender DieserAnwender =>
            Anwender.FirstOrDefault(a => string.Equals(a.Name, config.DbParams.Username, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The next id of this user's range: IDRANGE * 100000000 + the counter AKT_G, counted up
        /// in the given transaction.
        /// </summary>
        public int GetNextId(IDataTransaction trans)
        {
            var user = DieserAnwender;
            var up = new SqlCommand("UPDATE ANWENDER SET AKT_G=COALESCE(AKT_G,0)+1 WHERE NAME=@Name");
            up.Parameters.Add(new SqlParameterData("@Name", DbType.String, user.Name));
            trans.ExecuteCommand(up);
            var td = new TableDescription("Anwender") { SqlSelect = "SELECT AKT_G FROM ANWENDER WHERE NAME=@Name" };
            td.GetParameterByName("@Name").Value = user.Name;
            int counter = Convert.ToInt32(trans.ExecuteScalar(td));
            return user.Idrange.GetValueOrDefault() * 100000000 + counter;
        }

        /// <summary>"2.21.01" -> 22101; a plain number stays as it is.</summary>
        private static int GetVersionNumber(string version)
        {
            if (string.IsNullOrEmpty(version))
                return 0;
            var parts = version.Split('.');
            if (parts.Length == 1)
                return int.TryParse(version, out int v) ? v : 0;
            int result = 0;
            foreach (var part in parts.Take(3))
                result = result * 100 + (int.TryParse(part, out int n) ? n : 0);
            for (int i = parts.Length; i < 3; i++)
                result *= 100;
            return result;
        }
    }
}
