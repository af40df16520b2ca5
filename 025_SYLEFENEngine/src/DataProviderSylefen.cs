/*
 * Creates data modules by name, each bound to the provider's controller: "Optionen" gives the
 * options module and "SylefenSync" the catalogue refill module. Any other name yields null, which
 * callers have to handle.
 */
using WNClassLibrary;
using MeldaVex.DBLoader;

namespace SYLEFEN.Engine
{
    public class DataProviderSylefen : DataModulProviderBase
    {
        public DataProviderSylefen(DbController controller)
            : base(controller)
        { }


        public override IDataModul CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                case "Optionen":
                    return new DataModulOptionen(this.Controller);

                case "SylefenSync":
                    return new DataModulSylefen(this.Controller);

                default:
                    return null;

            }
        }
    }
}
