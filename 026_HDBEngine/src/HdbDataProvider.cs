/*
 * Picks a data module by its exact, case-sensitive name and builds a new one on the provider's
 * Controller at every call, so no instance is shared between callers.
 */
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace HDB.Engine
{
    /// <summary>The data modules of the heating-database sync.</summary>
    public class HdbDataProvider : DataModulProviderBase
    {
        public HdbDataProvider(DbController controller) : base(controller)
        {
        }

        public override IDataModul CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                case "Optionen":
                    return new DataModulOptionen(Controller);
                case "HdbStamm":
                    return new DataModulHdbStamm(Controller);
                case "HDB":
                    return new DataModuleHdb(Controller);
                case "AGWR":
                    return new DMAgwr(Controller);
                case "Adressbuch":
                    return new DataModulAdressbuch(Controller);
                // Any other name, null included, gives null rather than an exception, so callers
                // must check the result.
                default:
                    return null;
            }
        }
    }
}
