/*
 * Master-data source extending IDataModul. It provides Zugangsdaten per firma, the list of firma
 * numbers, the measuring devices with number, name and Zweck lookups by a nullable id, and the
 * fuel coefficients for a fuel key. It also exposes a debug path and a settable Version.
 */
using System.Collections.Generic;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.Anlage.CalcHandler;
using MeldaVex.DBConnection;

namespace HDB.Engine
{
    public interface IHdbStamm : IDataModul
    {
        string DebugPath { get; }

        WNInterfaces.Zugangsdaten GetZugangsdaten(short firma);

        List<short> GetFirmenliste { get; }

        string Version { get; set; }

        RecordList<EMessgeraet> Messgeraete { get; }

        string GetMessgeraetNr(int? messgeraetId);

        string GetMessgeraetName(int? messgeraetId);

        string GetMessgeraetZweck(int? messgeraetId);

        BrennstoffKoeffizienten GetBrennstoffKoeffizenten(string brennstoffkennung);
    }
}
