// Stand-in for the licence source behind IsLicenced/GetLicence (a licence server that cannot be
// had here). It always refuses: no module is licensed, the licensed count is 0.
namespace Licence
{
    public static class LicenceServer
    {
        /// <summary>The licensed count of the module: always "0".</summary>
        public static string GetLicence(string modul)
        {
            return "0";
        }
    }
}
