using System;
using GOOGLESync.Controller;
using GOOGLESync.PlattformAdapter;
using GOOGLESync.View;

namespace SyncToGoogle
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The adapter comes from its factory, and no Initialize call follows before the
            // controller takes it.
            var pa = PlattformAdapterGoogle.NewInstance();
            var vg = new ViewGeneratorGoogleSync();
            var c = new ControllerGoogleSync(pa, vg);
            c.RunApplication();
        }
    }
}
