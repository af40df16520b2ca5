using System;
using JALVORO.Config;
using JALVORO.Controller;
using JALVORO.View;

namespace RemoteService
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var pa = PlattformAdapterJalvoro.NewInstance();
            var vg = new ViewGeneratorServiceWn();
            // The server controller runs over the same adapter and view types as the remote
            // client.
            var c = new ControllerServer(pa, vg);
            c.RunApplication();
        }
    }
}
