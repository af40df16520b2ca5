/*
 * Starts the e-invoice program. It builds the database adapter on the Beldadex configuration,
 * initialises it and reloads its configuration, then hands the adapter and view generator to
 * ControllerEib and runs it.
 */
using System;
using EIB.Controller;
using EIB.View;
using JALVORO.Config;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace EIB
{
    internal static class Program
    {
        /// <summary>The database program's adapter on the Beldadex configuration.</summary>
        private class PlattformAdapterEib : PlattformAdapterDb
        {
            protected override IConfiguration CreateConfiguration() => new BeldadexConfiguration();
        }

        [STAThread]
        private static void Main()
        {
            var pa = new PlattformAdapterEib();
            pa.Initialize();
            // Comes after Initialize, before the controller receives the adapter.
            pa.Configuration.ReloadConfiguration();
            var vg = new ViewGeneratorEib();
            var c = new ControllerEib(pa, vg);
            c.RunApplication();
        }
    }
}
