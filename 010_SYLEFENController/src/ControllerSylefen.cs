/*
 * Controller that takes the "SylefenSync" data module from its data provider, runs the application
 * view with it, fills that module's tables on action 312 and logs exceptions.
 */
using SYLEFEN.Engine;
using MHSingleton;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WNClassLibrary;
using WNClassLibrary.MVC;
using MeldaVex.DBLoader;

namespace SYLEFEN.Controller
{
   public class ControllerSylefen : DbController
   {
      private DataModulSylefen dm;

      public void RunApplication()
      {
         this.ViewGenerator.RunApplication(this.dm);
      }

      protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase) => new DataProviderSylefen(this);

      public ControllerSylefen(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
        : base(pfAdapter, viewGen)
      {
        // The as-cast leaves dm null when the provider returns anything other than a
        // DataModulSylefen.
        dm = this.DataProvider.GetDataModul("SylefenSync") as DataModulSylefen;
      }

      protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
      {
         // Only action id 312 is handled here; every other id returns false.
         if (actionId == 312)
         {
            this.dm.FillTables();
            return true;
         }
         return false;
      }

      protected override bool InternalHandleException(Exception exception)
      {
         // The error is logged at Error status without any extra context entries, and the method
         // then returns false.
         SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Error, (Dictionary<string, string>)null);
         return false;
      }
   }
}
