using System.Configuration;

namespace WNGlobals
{
    /// <summary>
    /// The database login of the backup tool (gbak) and the zip password of the device files:
    /// taken from the program's configuration (appSettings DbUser, DbPassword, ZipKey), never
    /// written into the code.
    /// </summary>
    public static class UnitDbConstants
    {
        public static string GetDbUser()
        {
            return ConfigurationManager.AppSettings["DbUser"];
        }

        public static string GetDbPw()
        {
            return ConfigurationManager.AppSettings["DbPassword"];
        }
    }

    public static partial class UnitGlobals
    {
        public static string GetZipKey()
        {
            return ConfigurationManager.AppSettings["ZipKey"];
        }
    }
}
