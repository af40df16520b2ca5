using System;
using SYLEFEN.Controller;
using SYLEFEN.PlattformAdapter;
using SYLEFEN.View;

namespace SYLEFEN
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var pa = PlattformAdapterSylefen.NewInstance();
            var vg = new ViewGeneratorSylefen();
            var c = new ControllerSylefen(pa, vg);
            c.RunApplication();
        }
    }
}
