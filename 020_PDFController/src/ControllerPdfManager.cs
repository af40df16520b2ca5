/*
 * Sets up the PDF application's controller: it builds view models from numeric model IDs, turns
 * numeric action IDs into messages, background notifications or opened views, and logs exceptions.
 * The constructor asks DataProvider for the "PipeHandler" module. With PdfDataProvider, that
 * module forwards each pipe message back into HandleAction as action 710. RunApplication hands
 * control to the view generator and disposes that module once the run returns or throws. Both
 * AddViewModel and InternalHandleAction have a fallback: null for an unknown model ID, false for
 * an unknown action ID.
 */
using MeldaVex.DBLoader;
using System;
using System.IO;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;
using MeldaVex.Controllers;
using PDF.ViewModel;
using WNClassLibrary;
using PDF.Engine;
using PDF.Engine.DataModuls;
using MHSingleton;
using System.Threading.Tasks;
using MeldaVex.PlattformExtensions;
using MeldaVex.DBConnection;

namespace PDF.Controller
{
    public class ControllerPdfManager : DbController
    {
        public FileInfo PdfFileInfo;
        /// <summary>
        /// Kept only as IDisposable: if the provider returns null or a module that is not
        /// disposable, the as-cast leaves this null and RunApplication skips disposal.
        /// </summary>
        private readonly IDisposable pipeHandler;

        public void RunApplication()
        {
            try
            {
                ViewGenerator.RunApplication(null);
            }
            finally
            {
                // Runs in finally so the pipe listener is released even when the view generator's
                // run ends with an exception.
                pipeHandler?.Dispose();
            }
        }

        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
        {
            // The controllerBase argument is ignored; the provider is always bound to this
            // controller.
            return new PdfDataProvider(this);
        }

        public ControllerPdfManager(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
        {
            // The name must match the "PipeHandler" case in PdfDataProvider.CreateDataModul;
            // asking for it here means the pipe listens from construction on.
            pipeHandler = DataProvider.GetDataModul("PipeHandler") as IDisposable;
        }

        protected override IViewModel AddViewModel(int modelId)
        {
            switch (modelId)
            {
                // Model IDs 10011 and 10006 both produce a PdfFrmModel.
                case 10011:
                case 10006:
                    return new PdfFrmModel(this);
                case 10014:
                    return new FrmStructureModel(this);
                case 10017:
                    return new VmAdressbuch(this);
                case 10019:
                    return new VmSuche(this);
                case 10021:
                    return new VmPerson(this);
                case 10018:
                    return new VmPartei(this);
                case 10020:
                    return new VmSylefen(this);
                case 10015:
                    return new VmMaengel(this);
                case 10007:
                    return new PdfStructureModel(this);
                case 10010:
                    return new PdfSelectorModel(this);
                case 10008:
                    return new ObjektModel(this);
                case 10009:
                    return new ParserDataObjekt(this);
            }

            return null;
        }

        protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            // Its CallingView is the owner passed to every ShowForResult call below.
            var globalContentHolder = SingletonProvider<GlobalContentHolder>.Instance;

            switch (actionId)
            {
                case 3:
                    {
                        ViewGenerator.ShowMessage(actionParam?.ToString(), "Nachricht", MessageTyp.Information);

                        return true;
                    }

                case 710:
                case 711:
                case 712:
                case 713:
                case 714:
                    {
                        // InvokeNotifyChange runs on a thread-pool task that is not awaited, so
                        // this returns true at once and exceptions inside the task do not reach
                        // this method.
                        Task.Run(() => { InvokeNotifyChange(actionId, actionParam); });

                        return true;
                    }

                case 10003:
                    {
                        // actionParam must be a boxed int view ID; unboxing null throws
                        // NullReferenceException and any other type throws InvalidCastException.
                        ViewGenerator.CreateView(this, (int)actionParam).Show();
                        return true;
                    }

                case 903:
                case 904:
                    {
                        // ExchangeObject is set before the view is created so the view can pick up
                        // the parameter. Both 903 and 904 open view 903, but each passes its own
                        // actionId as the result code.
                        ExchangeObject = actionParam;

                        // Runs before the view opens, so VmMaengel can prepare its current entry
                        // first.
                        CheckCurrentMangel();

                        ViewGenerator.CreateView(this, 903).ShowForResult(globalContentHolder.CallingView, actionId);
                        return true;
                    }

                case 909:
                    {
                        ExchangeObject = actionParam;
                        ViewGenerator.CreateView(this, 909).ShowForResult(globalContentHolder.CallingView, actionId);
                        return true;
                    }

                case 910:
                    {
                        ExchangeObject = actionParam;
                        ViewGenerator.CreateView(this, 910).ShowForResult(globalContentHolder.CallingView, actionId);
                        return true;
                    }

                case 913:
                    {
                        ExchangeObject = actionParam;
                        ViewGenerator.CreateView(this, 913).ShowForResult(globalContentHolder.CallingView, actionId);
                        return true;
                    }

                case 911:
                    {
                        ExchangeObject = actionParam;
                        ViewGenerator.CreateView(this, 911).ShowForResult(globalContentHolder.CallingView, actionId);
                        return true;
                    }

                case 912:
                    {
                        ExchangeObject = actionParam;
                        ViewGenerator.CreateView(this, 912).ShowForResult(globalContentHolder.CallingView, actionId);
                        return true;
                    }

                case 905:
                    {
                        // Any other parameter type is ignored, yet the action still counts as
                        // handled.
                        if (actionParam is EditList editor)
                        {
                            editor.Post();
                        }

                        return true;
                    }

                case 1107:
                    {
                        // A null parameter sets Objekt to null.
                        Objekt = actionParam?.ToString();
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// Does nothing when view model 10015 is missing or is not a VmMaengel.
        /// </summary>
        private void CheckCurrentMangel()
        {
            (GetViewModel(10015) as VmMaengel)?.PrepareCurrentMangel();
        }

        protected override bool InternalHandleException(Exception exception)
        {
            // Every exception is logged to the MhErrorLogger singleton before returning false.
            SingletonProvider<MhErrorLogger>.Instance.Add(exception);

            return false;
        }
    }
}
