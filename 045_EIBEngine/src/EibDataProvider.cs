using EIB.Controller;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace EIB.Engine
{
    public class EibDataProvider : DataModulProviderBase
    {
        public EibDataProvider(ControllerEib controller)
            : base(controller)
        { }

        /// <summary>
        /// "EIB" is the sync and view model, "EibStamm" the companies with their e-invoice
        /// settings, "Optionen" the OPTIONS table; other names give null.
        /// </summary>
        public override IDataModul CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                case "EIB":
                    return new DataModuleEib(Controller);
                case "EibStamm":
                    return new DataModulEibStamm(Controller);
                case "Optionen":
                    return new DataModulOptionen(Controller);
                default:
                    return null;
            }
        }
    }
}
