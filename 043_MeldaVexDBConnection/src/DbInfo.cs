namespace MeldaVex.DBConnection
{
    /// <summary>
    /// What a table layout is adapted to: a mobile database and the schema version.
    /// </summary>
    public class DbInfo
    {
        public DbInfo()
        {
        }

        public DbInfo(int dbVersion, bool mobile = false)
        {
            DbVersion = dbVersion;
            Mobile = mobile;
        }

        public bool Mobile { get; set; }

        public int DbVersion { get; set; }

        /// <summary>The region (Land) of the company the data is read for.</summary>
        public int Land { get; set; }

        public override string ToString()
        {
            return DbVersion.ToString();
        }
    }
}
