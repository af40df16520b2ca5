/*
 * Starts the HDB program. Its adapter reloads the Beldadex configuration inside Initialize, so
 * Main only initialises it before passing the adapter and view generator to ControllerHDB and
 * running it.
 */
using System;
using HDB.Controller;
using HDB.View;
using JALVORO.Config;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace HDB
{
    internal static class Program
    {
        private sealed class PlattformAdapterHdb : PlattformAdapterDb
        {
            /// <summary>
            /// Folds the reload into Initialize, so callers need no separate ReloadConfiguration
            /// step.
            /// </summary>
            public override void Initialize()
            {
                base.Initialize();
                Configuration.ReloadConfiguration();
            }

            protected override IConfiguration CreateConfiguration() => new BeldadexConfiguration();
        }

        [STAThread]
        private static void Main()
        {
            var pa = new PlattformAdapterHdb();
            pa.Initialize();
            var vg = new ViewGeneratorHDB();
            var c = new ControllerHDB(pa, vg);
            c.RunApplication();
        }
    }
}
