/*
 * Base controller whose only own behaviour is exception handling: every exception passed in is
 * logged as Fatal to the shared error logger, and false is returned.
 */
using System;
using System.Windows.Forms;
using MHSingleton;
using MHTools;
using WNClassLibrary;
using WNClassLibrary.MVC;
using MeldaVex.DBLoader;

namespace JALVORO.Controller
{
    public class ControllerMobileBase : DbController
    {
        public ControllerMobileBase(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {
        }

        protected override bool InternalHandleException(Exception exception)
        {
             SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Fatal);  

            return false;
        }
    }
}
