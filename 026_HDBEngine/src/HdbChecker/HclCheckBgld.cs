/*
 * Validates a RecordKessel against one rule set, stopping at the first failure and recording it
 * through WriteError. The checks run in a fixed order. First, Anlnr must be present and at least
 * 10 characters long. Next, either Gwrcode or a non-empty Gemeinde name is required. Then, for
 * W_bauart "ZH", the ADB_NEUERRICHT value must map to a code. Only when Frei5 parses to a date on
 * or after 1 July 2019 do the B11, area and installer checks follow.
 */
using System;
using System.Collections.Generic;
using QuaneNo.Records.Anlage.EntityEnhanced;
using MeldaVex.DBConnection;

namespace HDB.Engine.HdbChecker
{
    class HclCheckBgld : HclCheckBase
    {
        public override bool CheckRecord(RecordKessel d)
        {
            if (d.Anlnr == null) return WriteError(d, Properties.Resource.BGLD_01);
            if (d.Anlnr.Length < 10) return WriteError(d, Properties.Resource.BGLD_02);
            if (d.Gwrcode == null && string.IsNullOrEmpty(d.Gemeinde?.Gemeinde))
                return WriteError(d, Properties.Resource.BGLD_03);

            // One handler is built here and reused for the ADB_NEUERRICHT, Nutzfläche and
            // Einbau_Betreiber lookups below.
            var stringFeldHandler = new StringFeldHandler(d);
            // For W_bauart "ZH", the record fails when MapToHDB, given this label-to-code table
            // and "" as its last argument, yields null or empty for the ADB_NEUERRICHT value.
            if (d.W_bauart == "ZH")
                if (string.IsNullOrEmpty(WcConvertBGLD.MapToHDB(
                        new Dictionary<string, string>
                        {
                            { "Raumheizgerät", "RHG" },
                            { "Blockheizkraftwerk", "BHKW" },
                            { "Gasturbine", "GTB" },
                            { "Kraft-Wärme-Kopplung", "KWK" },
                            { "Mittelgroße Feuerungsanlage", "MFA" },
                            { "Brennstoffzelle", "BZ" },
                            { "Warmwasserbereitung", "WWB" },
                            { "Biomasse", "BM" }
                        }, stringFeldHandler.GetValue("ADB_NEUERRICHT")?.ToString(), "")))
                    return WriteError(d, Properties.Resource.BGLD_05ZH);

            if (DateTime.TryParse(d.Frei5, out var d2) && d2 >= new DateTime(2019, 7, 1))
            {
                var jn = WcConvertBGLD.ConvertJN(d.B11);
                // The check passes when ConvertJN yields a non-empty string that "JN" contains,
                // such as "J" or "N".
                if (string.IsNullOrEmpty(jn) || !"JN".Contains(jn))
                    return WriteError(d, Properties.Resource.BGLD_07);
                // The area checks run only if Nutzfläche parses as an int. For example, with
                // Nutzfläche 120, a Z15 of 150 fails with BGLD_04A, while a Z15 of 100 with a Z06
                // of 110 fails with BGLD_04.
                if (int.TryParse(stringFeldHandler.GetValue("Nutzfläche")?.ToString(), out var result1))
                {
                    if (d.Z15 > result1) return WriteError(d, Properties.Resource.BGLD_04A);
                    if (d.Z06 > d.Z15) return WriteError(d, Properties.Resource.BGLD_04);
                }

                jn = WcConvertBGLD.ConvertJN(stringFeldHandler.GetValue("Einbau_Betreiber")?.ToString());
                // Installationsfirma is required unless Einbau_Betreiber converts to exactly "J".
                if (jn != "J")
                    if (!d.Installationsfirma.HasValue)
                        return WriteError(d, Properties.Resource.BGLD_06);
            }

            return true;
        }
    }
}
