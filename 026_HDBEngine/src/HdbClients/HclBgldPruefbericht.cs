/*
 * Turns one boiler record and its measurement into a fixed row of 56 report columns, or builds the
 * matching row of column titles. CreateHeader and CreateRecord both loop over the column indices
 * and pass each value from GetColumn to HclBgldAnlage.AppendCol. GetColumn is a single switch that
 * returns a title when no boiler is given and a mapped field value otherwise. CreateRecord writes
 * the outcome back into the records: an error text and status on the boiler when a column throws,
 * or a reported status on the measurement when the row is complete. HdbSyncState holds the
 * per-item state of a sync run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuaneNo;
using ValreVio;
using QuaneNo.Records;
using QuaneNo.Records.Anlage.EntityEnhanced;
using MeldaVex.DBConnection;
using MeldaVex.Plugin;

namespace HDB.Engine.HdbClients
{
    class HclBgldPruefbericht
    {
        /// <summary>
        /// Must match the switch in GetColumn, which handles indices 0 to 55; any higher index
        /// would fall to the default and add an empty column.
        /// </summary>
        const int COLUMNCOUNT = 56;
        /// <summary>
        /// Calls GetColumn with the index only, so kessel is null and every case returns its title
        /// text.
        /// </summary>
        public static string CreateHeader()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < COLUMNCOUNT; i++)
            {
                HclBgldAnlage.AppendCol(sb, GetColumn(i));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns null when any column throws. In that case the boiler record gets the error, and
        /// the columns built so far are dropped.
        /// </summary>
        public static string CreateRecord(RecordKessel kessel, RecordMessung messung, IHdbStamm hdbStamm)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < COLUMNCOUNT; i++)
            {
                // The try sits inside the loop, so the first failing column ends the whole row
                // instead of only being skipped.
                try
                {
                    HclBgldAnlage.AppendCol(sb, GetColumn(i, kessel, messung, hdbStamm));
                }
                catch (Exception ex)
                {
                    // The failure is recorded on the boiler (Hdbstatus "2"), while the
                    // measurement's own status fields stay unchanged.
                    kessel.Hdberrmess = ex.Message;
                    kessel.Hdbstatus = "2"; // Fehler
                    return null;
                }
            }
            // These lines run only after all 56 columns succeed. They clear any earlier error,
            // stamp the local time and set status "3".
            messung.Hdberrmess = null;
            messung.Hdbdatum = DateTime.Now;
            messung.Hdbstatus = "3"; // Gemeldet
            return sb.ToString();
        }

        /// <summary>
        /// Header mode depends on kessel alone. In record mode, messung, hdbStamm and
        /// kessel.GrenzValue are dereferenced by later cases.
        /// </summary>
        private static string GetColumn(int i, RecordKessel kessel = null, RecordMessung messung = null, IHdbStamm hdbStamm = null)
        {
            bool isHeader = kessel == null;
            // Built before the mode check, so it exists for the lookups by name in columns 12, 14
            // and 54.
            StringFeldHandler sfh = new StringFeldHandler(messung);

            if (!isHeader)
            {
                // In record mode, a missing measurement makes every column return null instead of
                // reaching the switch.
                if (messung == null) // Wir haben eine Record-Zeile nacher auch eine record-Daten zeile erwartet!?
                {
                    return null;
                }
            }
            switch (i)
            {
                case 0: return isHeader ? "Anlagennummer" : kessel.Anlnr;
                // Columns 1, 3 and 5 are flags for Brennstoffart "Ö", "G" and "F". At most one of
                // them is "J", and any other value gives "N" in all three.
                case 1: return isHeader ? "Vorauswahl Flüssig" : (kessel.Brennstoffart == "Ö") ? "J" : "N";
                // Columns 2, 4 and 6 look up the same Brennstofftyp in separate tables for liquid,
                // gas and solid fuels, with "" as the fallback argument. For example, "HL" appears
                // only in the liquid table.
                case 2: return isHeader ? "Brennstoff Flüssig" : WcConvertBGLD.MapToHDB(new Dictionary<string, string>() { { "OH", "15" }, { "HL", "5"  }, { "OS", "118" } }, kessel.Brennstofftyp, "");
                case 3: return isHeader ? "Vorauswahl Gas" : (kessel.Brennstoffart == "G") ? "J" : "N";
                case 4: return isHeader ? "Brennstoff Gas" : WcConvertBGLD.MapToHDB(new Dictionary<string, string>() { { "EG", "9"  }, { "FL", "10"  }, { "BG", "26"  }, { "DG", "61"  }, { "HG", "115"  }, { "KG", "116"  } }, kessel.Brennstofftyp, "");
                case 5: return isHeader ? "Vorauswahl Fest" : (kessel.Brennstoffart == "F") ? "J" : "N";
                case 6: return isHeader ? "Brennstoff Fest" : WcConvertBGLD.MapToHDB(new Dictionary<string, string>() { { "SH", "12" }, { "PE", "108" }, { "PL", "108" }, { "HS", "22"  }, { "KK", "25"  } }, kessel.Brennstofftyp, "");
                // Free-text fuel is written only for the type code "SO"; every other type leaves
                // this column empty.
                case 7: return isHeader ? "Sonstiger Brennstoff" : kessel.Brennstofftyp == "SO" ? kessel.Brennstoff : ""; // Nur wenn Brennstoff=sonstiges 
                case 8: return isHeader ? "Prüfungsdatum" : WcConvertBGLD.MapDatumHDB(messung.Datum.ToString());
                // If Aufgaben or Faelligbis is null, the null-conditional chain passes null to
                // MapDatumHDB.
                case 9: return isHeader ? "Nächste Prüfung" : WcConvertBGLD.MapDatumHDB( kessel.Aufgaben?.Faelligbis?.ToString());
                // Maps the full reason text to a short code. The text must match a key exactly,
                // including case, because the dictionary uses the default string comparer.
                case 10: return isHeader ? "Anlass der Überprüfung" : WcConvertBGLD.MapToHDB(new Dictionary<string, string>() {  { "erstmalige EINFACHE Überprüfung", "EEP" }, { "wiederkehrende EINFACHE Überprüfung", "WEP" }, { "erstmalige UMFASSENDE Überprüfung", "EUP" }, { "wiederkehrende UMFASSENDE Überprüfung", "WUP" }, { "AUSSERORDENTLICHE Überprüfung", "AP" }, { "MÄNGELBEHEBUNG", "M" }, { "Erstmalige Überprüfung", "EP" }, { "Wiederkehrende Überprüfung", "WP" }, { "Kontrolle der Mängelmeldung", "KM" } }, messung.Anlass, "");
                // The second ConvertJN argument differs per column ("NV", "KBL", "NF", ""), and
                // some calls leave it out.
                case 11: return isHeader ? "Abgasklappe funktionstüchtig" : WcConvertBGLD.ConvertJN(messung.Rauchgasklappe, "NV");
                case 12: return isHeader ? "Abgasführung in Ordnung" : WcConvertBGLD.ConvertJN(sfh.GetValue("Abgasführung")?.ToString());
                case 13: return isHeader ? "Verbindungsstück in Ordnung" : WcConvertBGLD.ConvertJN(messung.Verbindungsstkok);
                case 14: return isHeader ? "Auswirkungen durch Sanierung" : WcConvertBGLD.ConvertJN(sfh.GetValue("SANIERUNG")?.ToString(), ""); // #91
                case 15: return isHeader ? "Feuerungseinrichtung dicht" : WcConvertBGLD.ConvertJN(messung.Kesseldicht);
                case 16: return isHeader ? "Zulässiger Brennstoff verwendet" : WcConvertBGLD.ConvertJN(messung.Brennstoffok);
                case 17: return isHeader ? "Luftzufuhr ausreichend" : WcConvertBGLD.ConvertJN(messung.Belueftung);
                case 18: return isHeader ? "vorh. Zugregler in Ordnung" : WcConvertBGLD.ConvertJN(messung.Explklappe, "NV");
                case 19: return isHeader ? "Zulässige Brennstofflagerung" : WcConvertBGLD.ConvertJN(messung.Stroemung, "KBL");
                // Reads the same Kesseldicht value as column 15, so both columns always carry the
                // same answer.
                case 20: return isHeader ? "Feuerung rauchgasdicht" : WcConvertBGLD.ConvertJN(messung.Kesseldicht);
                case 21: return isHeader ? "Reine Heizflächen" : WcConvertBGLD.ConvertJN(messung.Heizflaeche, "NF");
                case 22: return isHeader ? "Heizflächen Begründung" : ""; // Freilassen wacomati schreibt das selbst. Siehe #115 Punkt 3
                case 23: return isHeader ? "Rostfunktion in Ordnung" : WcConvertBGLD.ConvertJN(messung.Rost, "NV"); // Ja, nein, nein vorhanden
                // The measured values are written with ToString on nullable members, so a missing
                // value becomes null rather than "".
                case 24: return isHeader ? "Abgastemperatur" : messung.Em_abgastemp?.ToString(); // Regelex: TT,TTT
                case 25: return isHeader ? "Verbrennungslufttemperatur" : messung.Em_heizraumtemp?.ToString(); // Regelex: TT,TTT
                case 26: return isHeader ? "CO2-Gehalt" : messung.Em_co2?.ToString();// Regelex: TT,TTT
                case 27: return isHeader ? "O2 Gehalt" : messung.Em_o2?.ToString();// Regelex: TT,TTT
                // Uses the calculated diluted CO value from CalcValue, not a raw Em_ field like
                // its neighbours.
                case 28: return isHeader ? "CO-Gehalt" : messung.CalcValue.CoVerduennt?.ToString(); // Regelex: TT,TTT
                case 29: return isHeader ? "Kesseltemperatur" : messung.Em_h2otemp?.ToString(); // Regelex: TT,TTT
                case 30: return isHeader ? "Förderdruck Abgasanlage" : messung.Em_druck?.ToString(); // Regelex: TT,TTT
                case 31: return isHeader ? "Rußzahl Bacharach" : messung.Em_russzahl?.ToString();
                case 32: return isHeader ? "NOx Gehalt" : messung.Em_nox?.ToString();
                case 33: return isHeader ? "Grauwert Ringelmann" : ""; // Siehe #115 Punkt 2
                case 34: return isHeader ? "Boschzahl" : ""; // Siehe #115 Punkt 2
                case 35: return isHeader ? "Beurteilungwert Staub [mg/m³]" : ""; // Siehe #96 Punkt 2
                case 36: return isHeader ? "Staub [mg/m³]" : ""; // Siehe #96 Punkt 2
                case 37: return isHeader ? "Abgasverlust" : messung.Verlust?.ToString();
                // Compares the measured loss with the boiler's limit, while column 39 prints the
                // limit itself.
                case 38: return isHeader ? "Abgasverlust GW eingehalten" : WcConvertBGLD.CheckGrenzwert(messung.Verlust, kessel.GrenzValue.Verlust);
                case 39: return isHeader ? "Max. Abgasverlust" : kessel.GrenzValue.Verlust.ToString();
                // Each O2-reference block is filled only when messung.CalcValue.O2Bezug equals its
                // percentage. For example, O2Bezug 6 fills columns 43 to 45 and leaves 40 to 42,
                // 46 to 48 and the NOx block 49 to 51 empty, so at most one block per record has
                // values.
                case 40: return isHeader ? "CO Gehalt 11% O2" : messung.CalcValue.O2Bezug == 11 ? QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(messung.CalcValue.CoBezug(11))?.ToString() : "";
                // The limit CoMg is converted to the same O2 reference with ToBezug before the
                // check, but the Max column below prints CoMg unconverted.
                case 41: return isHeader ? "CO Gehalt 11%O2 GW" : messung.CalcValue.O2Bezug == 11 ? WcConvertBGLD.CheckGrenzwert(QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(messung.CalcValue.CoBezug(11)), kessel.GrenzValue.ToBezug(kessel.GrenzValue.CoMg, 11)) : "";
                case 42: return isHeader ? "CO Gehalt 11%O2 Max" : messung.CalcValue.O2Bezug == 11 ? kessel.GrenzValue.CoMg.ToString() : "";
                case 43: return isHeader ? "CO Gehalt 6%O2" : messung.CalcValue.O2Bezug == 6 ? QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(messung.CalcValue.CoBezug(6))?.ToString() : "";
                case 44: return isHeader ? "CO Gehalt 6%O2 GW" : messung.CalcValue.O2Bezug == 6 ? WcConvertBGLD.CheckGrenzwert(QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(messung.CalcValue.CoBezug(6)), kessel.GrenzValue.ToBezug(kessel.GrenzValue.CoMg, 6)) : "";
                case 45: return isHeader ? "CO Gehalt 6%O2 Max" : messung.CalcValue.O2Bezug == 6 ? kessel.GrenzValue.CoMg.ToString() : "";
                case 46: return isHeader ? "CO Gehalt 3%O2" : messung.CalcValue.O2Bezug == 3 ? QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(messung.CalcValue.CoBezug(3))?.ToString() : "";
                case 47: return isHeader ? "CO Gehalt 3%O2 GW" : messung.CalcValue.O2Bezug == 3 ? WcConvertBGLD.CheckGrenzwert(QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(messung.CalcValue.CoBezug(3)), kessel.GrenzValue.ToBezug(kessel.GrenzValue.CoMg, 3)) : "";
                case 48: return isHeader ? "CO Gehalt 3%O2 Max" : messung.CalcValue.O2Bezug == 3 ? kessel.GrenzValue.CoMg.ToString() : "";
                // NOx uses its own conversion, NoxToMg with NoxBezug, and fills this block only
                // when the reference is 5 %.
                case 49: return isHeader ? "NOx Gehalt 5% O2" : messung.CalcValue.O2Bezug == 5 ? QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.NoxToMg(messung.CalcValue.NoxBezug(5))?.ToString() : "";
                case 50: return isHeader ? "NOx Gehalt 5%O2 GW" : messung.CalcValue.O2Bezug == 5 ? WcConvertBGLD.CheckGrenzwert(QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.NoxToMg(messung.CalcValue.NoxBezug(5)), kessel.GrenzValue.ToBezug(kessel.GrenzValue.NoxMg, 5)) : "";
                case 51: return isHeader ? "NOx Gehalt 5%O2 Max" : messung.CalcValue.O2Bezug == 5 ? kessel.GrenzValue.NoxMg.ToString() : "";
                // This is the only column that reads hdbStamm, so a null hdbStamm in record mode
                // fails here and CreateRecord records that error on the boiler.
                case 52: return isHeader ? "Messgerät ID" : hdbStamm.GetMessgeraetZweck(messung.Messgeraet1);
                case 53: return isHeader ? "Brennstoffverbrauch p. Jahr" : messung.Verbrauch?.ToString();
                // Maps the stored consumption type "1" or "2" to a letter. Other values, or a
                // missing field, reach the "" fallback argument.
                case 54: return isHeader ? "Jahresverbrauch Genauigkeit" : WcConvertBGLD.MapToHDB(new Dictionary<string, string>() { { "1", "E" }, { "2", "G" } }, sfh.GetValue("VERBRAUCH_TYP")?.ToString(), "");
                // The consumption unit follows the fuel type. Types missing from this table, such
                // as "PL" or "BG", reach the "" fallback argument.
                case 55: return isHeader ? "Jahresverbrauch Einheit" : WcConvertBGLD.MapToHDB(new Dictionary<string,string>() { 
                    { "OH", "l" }, 
                    { "HEL", "l" }, 
                    { "HL", "l" }, 
                    { "EG", "m3"}, 
                    { "FL", "kg"}, 
                    { "SH", "rm"}, 
                    { "PE", "m3"},
                    { "KK", "kg"},
                },  kessel.Brennstofftyp,  "");

                // This is not reached for 0 to 55, the only indices the two loops pass.
                default: return "";
            };
        }

    }

    /// <summary>
    /// Zustand des HdbSync-Prozesses.
    /// </summary>
    public class HdbSyncState
    {
        /// <summary>
        /// Status der Bearbeitung.
        /// </summary>
        public int SyncEbene;

        /// <summary>
        /// Idendifiziert die MessID, welch bei der Übertragung an den HDB verwendet wird.
        /// </summary>
        public int MessId;

        /// <summary>
        /// Position/Index innerhalb der Kessels.
        /// </summary>
        public int CurrentPos;

        /// <summary>
        /// Objekt des Kesselbefundes.
        /// </summary>
        public RecordKessel Kessel;

        /// <summary>
        /// Die Ausgabebeschreibung der Meldung.
        /// </summary>
        public string Message;

        /// <summary>
        /// Die Nachricht und die Details der letzten Meldung/Fehlers.
        /// </summary>
        public string HdbMessage, HdbDetails;

        /// <summary>
        /// Die interne Repräsentation der Feuerstättenmessung.
        /// </summary>
        public RecordMessung Messung;

        /// <summary>
        /// Die externe Repräsentation der Feuerstättenmessung, das was vom Client die Antwort von der internen Repräsentation ist.
        /// </summary>
        public Object Response;

        /// <summary>
        /// Die interne Repräsentation der Gis-Adresse.
        /// </summary>
        public HDB.Engine.HdbInterfaces.IStandortType GisAdress;

        /// <summary>
        /// Each new state starts with the Ok result, set by the field initializer.
        /// </summary>
        public HdbSyncResult Ok = HdbSyncResult.Ok;
    }
}
