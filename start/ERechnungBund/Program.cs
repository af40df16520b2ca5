using System;
using System.Threading;

namespace ERechnungBund
{
    /// <summary>
    /// Starts the stand-in of the federal e-invoice web service:
    /// ERechnungBund.exe http://127.0.0.1:PORT/ USER PASSWORD
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var service = new ERechnungService(args[0], args[1], args[2]);
            service.Start();
            Console.WriteLine("E-Rechnung stand-in on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
