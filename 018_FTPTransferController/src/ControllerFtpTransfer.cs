/*
 * Runs a database-backed application and handles one action: RunApplication builds the data module
 * and passes it to the view generator, action 312 calls that module's Execute, and exceptions are
 * logged as errors.
 */
using System;
using MHSingleton;
using FTPTransfer.Engine;
using WNClassLibrary;
using WNClassLibrary.MVC;
using MeldaVex.DBLoader;

namespace FTPTransfer.Controller
{
    public class ControllerFtpTransfer : DbController
    {
        /// <summary>
        /// Set only in RunApplication, so that call must come before action 312 is handled.
        /// </summary>
        private DataModulFtpTransfer dm;
        public void RunApplication()
        {
            dm = new DataModulFtpTransfer(this);
            ViewGenerator.RunApplication(dm);
        }

        public ControllerFtpTransfer(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {
        }

        protected override bool InternalHandleAction(int actionId, object actionParam,
            ref HandleActionResult actionResult)
        {
            var result = true;
            // Only id 312 is claimed and returns true; any other id returns false.
            switch (actionId)
            {
                case 312:
                    dm.Execute();
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        protected override bool InternalHandleException(Exception exception)
        {
            // Logs every exception at error status, then returns false.
            SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Error, null);
            return false;
        }

    }
}
