/*
 * Starts the PDF filling program. Its adapter reloads the Beldadex configuration inside
 * Initialize, so Main only initialises it before handing the adapter and view generator to
 * ControllerPdfManager and running it.
 */
using System;
using JALVORO.Config;
using MeldaVex.DBLoader;
using PDF.Controller;
using PDF.View;
using WNClassLibrary;

namespace FillPDF
{
    internal static class Program
    {
        private sealed class PlattformAdapterFillPdf : PlattformAdapterDb
        {
            /// <summary>
            /// Ensures that every Initialize call leaves the configuration reloaded, with no
            /// separate step in Main.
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
            var pa = new PlattformAdapterFillPdf();
            pa.Initialize();
            var vg = new ViewGeneratorFillPdf();
            var c = new ControllerPdfManager(pa, vg);
            c.RunApplication();
        }
    }
}
