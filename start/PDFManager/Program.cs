using System;
using JALVORO.Config;
using MeldaVex.DBLoader;
using PDF.Controller;
using PDF.View;
using WNClassLibrary;

namespace PDFManager
{
    internal static class Program
    {
        /// <summary>
        /// Database adapter for this program. Its configuration is a BeldadexConfiguration, and
        /// each Initialize reloads it.
        /// </summary>
        private sealed class PlattformAdapterPdfManager : PlattformAdapterDb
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
            var pa = new PlattformAdapterPdfManager();
            // The adapter is initialized before the controller is built, so the controller
            // receives it ready.
            pa.Initialize();
            var vg = new ViewGeneratorPdfManager();
            var c = new ControllerPdfManager(pa, vg);
            c.RunApplication();
        }
    }
}
