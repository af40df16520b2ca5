/*
 * Ties the EIB module to the generic database controller by supplying an EibDataProvider, fetching
 * the "EIB" data module and registering it as the data engine. Actions go to the view generator:
 * app start opens the view created for that action, and the message action reports an unlicensed
 * module by name. Exceptions go to the shared error logger.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Remoting.Messaging;
using WNClassLibrary;
using WNClassLibrary.MVC;
using MeldaVex.DBLoader;
using MeldaVex.Interface;
using WNSingleton;
using MHSingleton;
using MeldaVex;
using System.Windows.Forms;
using WN_WndBase;

namespace EIB.Controller
{
    public class ControllerEib : DbController
    {
        private readonly EIB.Engine.DataModuleEib data;

        public ControllerEib(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
                  : base(pfAdapter, viewGen)
        {
            // The as cast yields null when the "EIB" module is absent or of another type, and that
            // null is then passed to SetDataEngine.
            data = this.DataProvider.GetDataModul("EIB") as
              EIB.Engine.DataModuleEib;
            this.SetDataEngine(data);
        }

        public void RunApplication()
        {
            ViewGenerator.RunApplication(null);
        }

        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
        {
            return new EIB.Engine.EibDataProvider(this);
        }

        protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            switch (actionId)
            {
                case (int)ActionTypeDefs.A_APPSTART:
                    {
                        this.ViewGenerator.CreateView(this, actionId).ShowDlg();
                        break;
                    }

                case (int)ActionTypeDefs.A_SHOW_MESSAGE:
                    // actionParam is concatenated into the text, so null shows as an empty module
                    // name.
                    ViewGenerator.ShowMessage("Modul " + actionParam + " ist nicht lizensiert", "Fehler", UnitTypeDefs.MessageTyp.Error);
                    break;
            
            }
            // False is returned for every action id, handled or not; ids other than the two cases
            // fall through untouched.
            return false;
        }
        protected override bool InternalHandleException(Exception exception)
        {
            SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Error);
            // Always false after logging.
            return false;
        }

    }
}
