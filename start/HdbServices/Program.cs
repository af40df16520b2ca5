using System;
using System.Linq;
using System.Threading;

namespace HdbServices
{
    /// <summary>
    /// Starts a stand-in of a regional heating database:
    /// HdbServices.exe Noe|Sbg|Stmk PORT USER PASSWORD [gis:PLZ;ORT;STRASSE;HNR;GISCODE;GEMEINDEKZ ...] [agwr:PLZ;STRASSE;HNR;OBJNR;UNIT|UNIT ...]
    /// where a UNIT is laufnummer,tuer,stock,lage,nutzungsart,nutzflaeche.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // The region name must match the enum exactly, or Enum.Parse throws. The port comes
            // second on the command line but last to the constructor.
            var region = (HdbService.Region)Enum.Parse(typeof(HdbService.Region), args[0]);
            var service = new HdbService(region, args[2], args[3], int.Parse(args[1]));
            foreach (var arg in args.Skip(4))
            {
                // Everything up to the first colon is dropped. A gis entry needs six fields, an
                // agwr entry five. Units are split at '|' and their commas become ';'. Arguments
                // with other prefixes are ignored.
                var f = arg.Substring(arg.IndexOf(':') + 1).Split(';');
                if (arg.StartsWith("gis:"))
                    service.AddGisAdresse(f[0], f[1], f[2], f[3], f[4], f[5]);
                else if (arg.StartsWith("agwr:"))
                    service.AddGebaeude(f[0], f[1], f[2], f[3], f[4].Split('|').Select(u => u.Replace(',', ';')).ToArray());
            }
            service.Start();
            Console.WriteLine("Heating database stand-in (" + region + ") on " + service.Url);
            // Main never returns; the process runs until it is ended from outside.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
