/*
 * Registers the ComponentPro licence key; both AtpService constructors call Register before any
 * client exists.
 */
using ComponentPro.Licensing.Common;

namespace MeldaVex.FtpService
{
    public static class CompProLicence
    {
        private const string COMPONENTPRO_LICENCE =
            @"YOUR_COMPONENTPRO_LICENSE_KEY";

        public static void Register()
        {

            LicenseManager.SetLicenseKey(COMPONENTPRO_LICENCE);
        }
    }
}
