using System;
using JALVORO.Config;
using MeldaVex.DBLoader;
using SYLEFEN.Controller;
using SYLEFEN.View;
using WNClassLibrary;

namespace SYLEFEN
{
    internal static class Program
    {
        /// <summary>
        /// Database adapter for this program. Its configuration is a BeldadexConfiguration, and
        /// each Initialize reloads it.
        /// </summary>
        private sealed class PlattformAdapterSylefen : PlattformAdapterDb
        {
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
            var pa = new PlattformAdapterSylefen();
            // The adapter is initialized before the controller is built, so the controller
            // receives it ready.
            pa.Initialize();
            var vg = new ViewGeneratorSylefen();
            var c = new ControllerSylefen(pa, vg);
            c.RunApplication();
        }
    }
}
