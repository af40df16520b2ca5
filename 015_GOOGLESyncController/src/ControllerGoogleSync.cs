/*
 * Connects a Google sync module to the DbController framework. The constructor creates one
 * DataModuleGoogleSync and registers it as the data engine. AddViewModel builds the sync view
 * model over that same module. InternalHandleAction maps numeric action ids to a license error
 * message, opening the sync view, or starting a synchronization. Exceptions are logged to the
 * singleton error logger.
 */
using MHSingleton;
using System;
using System.Collections.Generic;
using WNClassLibrary;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;
using MeldaVex.DBLoader;
using GOOGLESync.Engine;
using GOOGLESync.ViewModel;

namespace GOOGLESync.Controller
{
    public class ControllerGoogleSync : DbController
    {
        /// <summary>
        /// This shares the value 20002 with ActionGoogleSync, but model ids and action ids are
        /// compared in separate methods.
        /// </summary>
        private const int ModelGoogleSync = 20002;
        private const int ActionNoLicense = 500;
        private const int ActionGoogleSync = 20002;
        private const int ActionSync = 20006;

        private readonly DataModuleGoogleSync data;

        public void RunApplication()
        {
            ViewGenerator.RunApplication(null);
        }
        public ControllerGoogleSync(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) :
            base(pfAdapter, viewGen)
        {
            // This one instance is shared by the data engine and every view model that
            // AddViewModel creates.
            data = new DataModuleGoogleSync(this);
            SetDataEngine(data);
        }

        protected override IViewModel AddViewModel(int modelId)
        {
            if (modelId == ModelGoogleSync)
            {
                return new ViewModelGoogleSync(this, data);
            }
            return null;
        }

        protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            switch (actionId)
            {
                case ActionNoLicense:
                    // If actionParam is null, string concatenation inserts an empty module name.
                    ViewGenerator.ShowMessage("Modul " + actionParam + " ist nicht lizensiert", "Fehler", MessageTyp.Error);
                    break;
                case ActionGoogleSync:
                    ViewGenerator.CreateView(this, actionId).Show();
                    break;
                case ActionSync:
                    // The flag is true only when actionParam is a boxed int 1, so null, a long 1
                    // or the string "1" all give false.
                    data.Synchronize(1.Equals(actionParam));
                    break;
            }

            // Returns false for every action id, including ids that no case matches.
            return false;
        }

        protected override bool InternalHandleException(Exception exception)
        {
            SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Error, (Dictionary<string, string>)null);
            return false;
        }
    }
}
