using System;
using System.Collections.Generic;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;

namespace WNClassLibrary
{
    /// <summary>
    /// Controller of the MVC pattern: the views send actions through HandleAction, the engines
    /// send notifications through InvokeNotifyChange, which the views receive as OnNotifyChange.
    /// </summary>
    public abstract class ControllerBase
    {
        public delegate void NotifyChangeEventHandler(object sender, NotifyChangeEventArgs e);

        public class NotifyChangeEventArgs : EventArgs
        {
            public NotifyChangeEventArgs(int changeId, object parameter)
            {
                ChangeId = changeId;
                Parameter = parameter;
            }

            public int ChangeId { get; }
            public object Parameter { get; }
        }

        private readonly Dictionary<int, IViewModel> viewModels = new Dictionary<int, IViewModel>();
        private object dataEngine;

        public event NotifyChangeEventHandler OnNotifyChange;

        protected ControllerBase(IPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
        {
            PlattformAdapter = pfAdapter;
            ViewGenerator = viewGen;
            if (viewGen != null)
            {
                viewGen.Ctrl = this;
            }
            DataProvider = CreateDataProvider(this);
        }

        public IPlattformAdapter PlattformAdapter { get; }

        public ViewGeneratorBase ViewGenerator { get; }

        public IDataModulProvider DataProvider { get; }

        /// <summary>
        /// An object handed between a view and the controller.
        /// </summary>
        public object ExchangeObject { get; set; }

        /// <summary>The program runs as a demo (licence refused, or a demo account).</summary>
        public bool IsInDemo { get; set; }

        public bool DisplayMessage(string message, string caption, MessageTyp messageTyp)
        {
            return ViewGenerator?.ShowMessage(message, caption, messageTyp) ?? false;
        }

        public void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }

        protected virtual IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
        {
            return null;
        }

        /// <summary>
        /// The engine of the program; it serves as view model where no other is added.
        /// </summary>
        protected void SetDataEngine(object engine)
        {
            dataEngine = engine;
        }

        public IViewModel GetViewModel(int modelId)
        {
            lock (viewModels)
            {
                if (!viewModels.TryGetValue(modelId, out IViewModel viewModel))
                {
                    viewModel = AddViewModel(modelId);
                    if (viewModel != null)
                    {
                        viewModels.Add(modelId, viewModel);
                    }
                }
                return viewModel;
            }
        }

        protected virtual IViewModel AddViewModel(int modelId)
        {
            return dataEngine as IViewModel;
        }

        public bool HandleAction(int actionId, object actionParam = null)
        {
            HandleActionResult actionResult = null;
            return HandleAction(actionId, actionParam, ref actionResult);
        }

        /// <summary>
        /// An exception of the action goes to InternalHandleException; one it does not handle is
        /// shown to the user.
        /// </summary>
        public bool HandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            try
            {
                return InternalHandleAction(actionId, actionParam, ref actionResult)
                       || actionId == (int)ActionProcedureType.STARTPROCEDURE && actionParam is int procedure && StartProcedure((ObjectsEnum)procedure);
            }
            catch (Exception exception)
            {
                if (!InternalHandleException(exception))
                {
                    ViewGenerator?.ShowMessage(exception.Message, "Fehler", MessageTyp.Error);
                }
                return false;
            }
        }

        protected virtual bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            return false;
        }

        /// <summary>
        /// Opens the view of a procedure (its id is the view id); a procedure this program has no
        /// view for is answered with a message.
        /// </summary>
        protected virtual bool StartProcedure(ObjectsEnum procedure)
        {
            var view = ViewGenerator?.CreateView(this, (int)procedure);
            if (view == null)
            {
                ViewGenerator?.ShowMessage("Die Funktion " + procedure + " ist in diesem Programm nicht verfügbar.", "Hinweis", MessageTyp.Information);
                return false;
            }
            view.Show();
            return true;
        }

        /// <summary>The notifications the views listen for by name.</summary>
        public enum NotifyChangeId
        {
            MESSAGE = 710
        }

        /// <summary>The actions that start a procedure of the suite (the parameter names it).</summary>
        public enum ActionProcedureType
        {
            STARTPROCEDURE = 20
        }

        /// <summary>The procedures, by the id of their view.</summary>
        public enum ObjectsEnum
        {
            PdfImportLogo = 10013,
            PdfFeuerbeschau = 10016
        }

        protected virtual bool InternalHandleException(Exception exception)
        {
            return false;
        }

        public void InvokeNotifyChange(int changeId, object param)
        {
            InvokeNotifyChange(this, changeId, param);
        }

        public void InvokeNotifyChange(object sender, int changeId, object param)
        {
            OnNotifyChange?.Invoke(sender, new NotifyChangeEventArgs(changeId, param));
        }
    }
}
