using System;
using JALVORO.Config;
using JALVORO.Controller;
using JALVORO.View;

namespace RemoteClient
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var pa = PlattformAdapterJalvoro.NewInstance();
            var vg = new ViewGeneratorServiceWn();
            // The client controller runs over the same adapter and view types as the remote
            // service.
            var c = new ControllerClient(pa, vg);
            c.RunApplication();
        }
    }
}
