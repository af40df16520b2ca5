/*
 * Starts the FTP transfer. It builds the database adapter over the Beldadex configuration,
 * initialises it and reloads the configuration, then gives the adapter and the FTP view generator
 * to ControllerFtpTransfer and runs it.
 */
using System;
using FTPTransfer.Controller;
using FTPTransfer.View;
using JALVORO.Config;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace FTPTransfer
{
    internal static class Program
    {
        /// <summary>The database program's adapter on the Beldadex configuration.</summary>
        private class PlattformAdapterFtpTransfer : PlattformAdapterDb
        {
            protected override IConfiguration CreateConfiguration() => new BeldadexConfiguration();
        }

        [STAThread]
        private static void Main()
        {
            var pa = new PlattformAdapterFtpTransfer();
            pa.Initialize();
            // Runs after Initialize, so the controller is handed an adapter whose configuration is
            // already reloaded.
            pa.Configuration.ReloadConfiguration();
            var vg = new ViewGeneratorFtpTransfer();
            var c = new ControllerFtpTransfer(pa, vg);
            c.RunApplication();
        }
    }
}
