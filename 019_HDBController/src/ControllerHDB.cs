/*
 * Provides the HDB application's controller on top of DbController. The constructor takes the
 * "HDB" data module from DataProvider and registers it as the data engine. InternalHandleAction
 * turns action ids into view dialogs, an AGWR response check or a licence error message.
 * Exceptions are added to the singleton error logger.
 */
using System;
using HDB.Engine;
using MHSingleton;
using WNClassLibrary;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;
using MeldaVex.ActionController;
using MeldaVex.DBLoader;
using MeldaVex.View.MainWnd;

namespace HDB.Controller
{
	/// <summary>
	///Der Controller der sich um die Logic kümmert
	/// </summary>
	public class ControllerHDB : DbController
	{
        #region Member variables

        /// <summary>
        /// Set once in the constructor; the "as" cast leaves it null if the "HDB" module is not a
        /// DataModuleHdb.
        /// </summary>
        private readonly DataModuleHdb data;

        #endregion Member variables

        #region Construction

	    public void RunApplication()
	    {
            ViewGenerator.RunApplication(null);
        }

	    protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
	    {
	        return new HdbDataProvider(this);
	    }


        public ControllerHDB(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
		{
            data = DataProvider.GetDataModul("HDB") as DataModuleHdb;
            SetDataEngine(data);
        }
		
		/// <summary>
		///Die Action Behandlingsroutine
		///</summary>
		protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
		{
		    switch ((Actions) actionId)
		    {
		        case Actions.ShowDefaultView:
		        case Actions.ShowOpenDialog:
		        case Actions.ShowSaveAsDialog:
		        {
		            // The three dialog actions share this path; CreateView receives the raw action
		            // id, and a null view is skipped.
		            IViewBase view = ViewGenerator.CreateView(this, actionId);
		            view?.ShowDlg();
		            break;
		        }
		        
                case Actions.ShowLicenseDialog:
		            {
		            // Only runs the check if an "AGWR" module of type DMAgwr exists, passing it
		            // the HDB module's SyncState.
		            var hDbData = DataProvider.GetDataModul("AGWR") as DMAgwr;
                    hDbData?.CheckAgwrResponse(data.SyncState);
		            break;
		        }
                case Actions.NoModulLicence:
                {ViewGenerator.ShowMessage("Modul "+actionParam+ " ist nicht lizensiert", "Fehler",MessageTyp.Error); } break;
            }
            // Returns false for every action id, including ids the switch does not match.
            return false;
        }

		protected override bool InternalHandleException(Exception exception)
		{
            // Each exception is logged with Error status, and the method then returns false.
            SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Error,null);
		    return false;
		}
		#endregion Construction
	}
}
