// Stand-in for ComponentPro.Licensing.Common.LicenseManager of the ComponentPro libraries (paid,
// not served here). The key is the library's own runtime key, not the product's licence: the
// stand-ins below need none, so setting it does nothing.
namespace ComponentPro.Licensing.Common
{
    public static class LicenseManager
    {
        public static void SetLicenseKey(string key)
        {
        }
    }
}
