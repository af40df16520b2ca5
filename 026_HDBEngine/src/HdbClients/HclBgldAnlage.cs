/*
 * Builds one semicolon-separated row of 89 columns for a boiler installation record
 * (RecordKessel), plus a matching header row. CreateHeader and CreateRecord both walk the column
 * indexes and call GetColumn. GetColumn returns the header label when the record is null,
 * otherwise the value for that column. AppendCol then blanks out nulls and separators.
 * CreateRecord writes the outcome back onto the record as a status code and error message. Several
 * "Sonstige" columns call GetColumn again for the previous index to decide whether they carry raw
 * text. CheckRecord hands validation to HclCheckBgld.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HDB.Engine.HdbChecker;
using HDBEngine.HdbClients.HDB_BGLD;
using WcHdbCommon;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNInterfaces;
using MeldaVex.DBConnection;
using static System.Char;

#pragma warning disable IDE0063
#pragma warning disable 1591

namespace HDB.Engine.HdbClients
{
    public static class HclBgldAnlage
    {
        /// <summary>
        /// GetColumn has cases for indexes 0 to 88; raising this count without adding cases would
        /// append empty columns through the default branch, and lowering it drops trailing columns
        /// from both header and data rows.
        /// </summary>
        private const int COLUMNCOUNT = 89;

        /// <summary>
        /// Passes null for both record and access data, which switches GetColumn into label mode.
        /// AppendCol adds ";" after every column, so the row ends with a separator, e.g. "ID
        /// Anlagenbuch;Anlagenart;...;Nennwärmeleistung lt. TS;".
        /// </summary>
        public static string CreateHeader()
        {
            StringBuilder recordBuilder = new StringBuilder();

            for (int i = 0; i < COLUMNCOUNT; i++) recordBuilder.AppendCol(GetColumn(i, null, null));
            return recordBuilder.ToString();
        }

        /// <summary>
        /// The record must not be null: it selects data mode in GetColumn and receives the status
        /// afterwards. Columns are built in index order, and the row is only returned when all 89
        /// succeed.
        /// </summary>
        public static string CreateRecord(RecordKessel d, Zugangsdaten zugangsdaten)
        {
            StringBuilder recordBuilder = new StringBuilder();

            for (var i = 0; i < COLUMNCOUNT; i++)
                try
                {
                    // One failing column aborts the whole row; for example, a null Verfueger
                    // throws at column 2, and the partly built text is discarded.
                    recordBuilder.AppendCol(GetColumn(i, d, zugangsdaten));
                }
                catch (Exception e)
                {
                    // Status "2" together with the exception message marks the record as failed;
                    // the caller gets null instead of a partial row.
                    d.Hdberrmess = e.Message;
                    d.Hdbstatus = "2";
                    return null;
                }

            // Clearing the message matters when a record that failed earlier now succeeds, so no
            // stale error stays next to status "3".
            d.Hdberrmess = null;
            d.Hdbstatus = "3";
            return recordBuilder.ToString();
        }

        /// <summary>
        /// Data mode is chosen purely by the record being non-null; zugangsdaten is read only by
        /// column 16 and forwarded in the recursive calls. A new StringFeldHandler is created on
        /// every call, including header mode and each recursive lookup of a neighbouring column.
        /// </summary>
        private static string GetColumn(int i, RecordKessel d, Zugangsdaten zugangsdaten)
        {
            var isHeader = d == null;
            var feldHandler = new StringFeldHandler(d);

            switch (i)
            {
                case 0: return !isHeader ? d.Id.ToString() : "ID Anlagenbuch";
                case 1: return !isHeader ? WcConvertBGLD.GetAnlagenArt(d) : "Anlagenart";
                case 2: return !isHeader ? d.Verfueger.Titelname : "Betreiberin/Betreiber";
                case 3: return !isHeader ? d.Verfueger.Plz : "Anschrift PLZ";
                // String concatenation turns null parts into empty text, so with neither street
                // nor house number the value is a single space.
                case 4: return !isHeader ? d.Verfueger.Strasse + " " + d.Verfueger.Hausnr : "Anschrift Straße";
                case 5: return !isHeader ? d.Verfueger.Ort : "Anschrift Ort";
                // The address code is never filled in data rows.
                case 6: return !isHeader ? "" : "Aufstellungsort ADRESSCODE";
                // Falls back to the owner's municipality number when there is no Gemeinde object
                // or its name is null.
                case 7: return !isHeader ? d.Gemeinde?.Gemeinde ?? (d.Verfueger.Gemeindenr?.ToString()) : "Aufstellungsort Gemeinde";
                case 8: return !isHeader ? d.Verfueger.Strasse : "Aufstellungsort Strasse";
                case 9: return !isHeader ? d.Verfueger.Hausnr : "Aufstellungsort Hausnummer";
                case 10: return !isHeader ? d.Partei?.StiegeGeschossTuer : "Türnummer";
                case 11: return !isHeader ? d.Typbezeichnung : "Kurzname";
                case 12: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Hauptwohnsitz")?.ToString()) : "Hauptwohnsitz";
                // Unlike columns 2 to 9, which dereference Verfueger directly, these use ?. and
                // yield null, which AppendCol writes as an empty column.
                case 13: return !isHeader ? d.Verfueger?.Tel1 : "Telefon";
                case 14: return !isHeader ? d.Verfueger?.Email : "E-Mail";
                case 15: return !isHeader ? d.Anlnr : "Anlagennummer";
                case 16: return !isHeader ? zugangsdaten.Kehrgebiet : "Überwachungsstelle";
                // The object type text is translated through the inline table, e.g.
                // "Mehrfamilienhaus" becomes "MFH".
                case 17: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"Einfamilienhaus", "EFH"},
                    {"Zweifamilienhaus", "ZFH"},
                    {"Mehrfamilienhaus", "MFH"},
                    {"Nichtwohngebäude", "NWG"},
                }, d.Objektdaten.Objekttyp) : "Gebäudeart";
                case 18: return !isHeader ? feldHandler.GetValue("Nutzfläche")?.ToString() : "Nutzfläche (m2)";
                case 19: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"1", "E"},
                    {"2", "G"},
                }, feldHandler.GetValue("Nutzfläche Genauigkeit")?.ToString()) : "Nutzfläche Genauigkeit";
                case 20: return !isHeader ? d.Z15?.ToString() : "Beheizbare Nutzfläche (m2)";
                case 21: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"1", "E"},
                    {"2", "G"},
                }, feldHandler.GetValue("Beheizbare Nutzfläche Genauigkeit")?.ToString()) : "Beiheizbare Fläche Gen";
                case 22: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"RHG", "RHG"},
                    {"WP", "WP"},
                    {"FW", "FW"},
                    {"ERHG", "ERHG"},
                }, d.Objektdaten.Frei10) : "Überwiegende Heizungsart";
                // Recomputes column 22 and copies the raw Frei10 only when that mapped heating
                // type is null or empty. Since the table maps "WP" to itself, Frei10 "WP" fills
                // column 22 and leaves this column empty.
                case 23: return !isHeader ? (string.IsNullOrEmpty(GetColumn(i - 1, d, zugangsdaten)) ? d.Objektdaten.Frei10 : "") : "Sonstige Heizungsart";
                // The stored energy carrier selection is converted entry by entry through
                // MapMultiAuswahl with the MapETraeger table.
                case 24: return !isHeader ? feldHandler.GetValue("Energieträger")?.ToString().MapMultiAuswahl(WcConvertBGLD.MapETraeger) : "Verwendete Energieträger";
                case 25: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"1", "1"},
                    {"2", "2"},
                    {"den Aufstellraum", "1"},
                    {"Aufstellraum", "1"},
                    {"mehrere Räume", "2"},
                }, feldHandler.GetValue("Beheizte Räume")?.ToString()) : "ERHG zur Beheizung";
                // GetFeuerungsanlage never returns null or empty; anything it cannot classify
                // comes back as "SONST".
                case 26: return !isHeader ? GetFeuerungsanlage(d, feldHandler) : "Feuerungsanlage";
                // Filled only when column 26 comes back as the "SONST" fallback; it depends on what
                // GetFeuerungsanlage returns.
                case 27: return !isHeader ? (GetColumn(i - 1, d, zugangsdaten) == "SONST" ? feldHandler.GetValue("ADB_NEUERRICHT")?.ToString() : "") : "Sonstige Feuerungsanlage";
                case 28: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"9_4", "§ 9 Abs.4"},
                    {"9_5", "§ 9 Abs.5"},
                }, feldHandler.GetValue("EO_NEUERRICHT")?.ToString()) : "Ortsfest gesetzt";
                case 29: return !isHeader ? d.Kesselhersteller : "Heizkesselfabrikat";
                case 30: return !isHeader ? d.W_type : "Type";
                case 31: return !isHeader ? GetKesselart(d) : "Kesselart";
                // Compares against the same "9" that GetKesselart hands to MapToHDB; only then is
                // the unmapped Kesselart text copied here.
                case 32: return !isHeader ? (GetColumn(i - 1, d, zugangsdaten) == "9" ? d.Kesselart : "") : "Sonstige Kesselart";
                case 33: return !isHeader ? d.Herstellernr : "Herstellernummer";
                case 34: return !isHeader ? d.W_baujahr?.ToString() : "Baujahr Kessel";
                // Nennleistung_max feeds columns 35, 38 and 88, and also decides column 81.
                case 35: return !isHeader ? d.Nennleistung_max?.ToString() : "Nennwärmeleistung (KW)";
                case 36: return !isHeader ? feldHandler.GetValue("Brennstoffwärmeleistung")?.ToString() : "Brennstoffwärmeleistung (kW)";
                case 37: return !isHeader ? d.Nennleistung_min?.ToString() : "Leistungsbereich Minimum (kW)";
                case 38: return !isHeader ? d.Nennleistung_max?.ToString() : "Leistungsbereich Maximum (kW)";
                case 39: return !isHeader ? d.Z03?.ToString() : "Pufferspeichervolumen (l)";
                case 40: return !isHeader ? d.Z06?.ToString() : "Beheizte Nutzfläche (m2)";
                case 41: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Brennstoff OK")?.ToString()) : "Brennstoff zulässig";
                // Fuel type codes map to numeric export codes; "PE" and "PL" both become "108".
                case 42: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"HS", "22"},
                    {"SH", "12"},
                    {"KK", "25"},
                    {"HL", "5"},
                    {"OH", "15"},
                    {"OS", "118"},
                    {"EG", "9"},
                    {"FL", "10"},
                    {"PE", "108"},
                    {"PL", "108"},
                }, d.Brennstofftyp) : "Brennstoff lt. Typenschild";
                // Same pattern as column 23: the free-text fuel is written only when column 42
                // yields null or empty.
                case 43: return !isHeader ? (string.IsNullOrEmpty(GetColumn(i - 1, d, zugangsdaten)) ? d.Brennstoff : "") : "Sonstiger Brennstoff";
                case 44: return !isHeader ? d.Brennstofftyp : "Brennstoff Kessel";
                // Trim removes the joining space when either part is missing; with both parts null
                // the result is empty.
                case 45: return !isHeader ? (d.Brennerhersteller + " " + d.V_type).Trim() : "Brennerfabrikat";
                // Yields "J" whenever a burner manufacturer is present and an empty column
                // otherwise, never "N".
                case 46: return !isHeader ? (!string.IsNullOrEmpty(d.Brennerhersteller) ? "J" : "") : "Getrennte Brennererfassung";
                case 47: return !isHeader ? d.Brennertyp : "Brennerart";
                case 48: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"1", "E"},
                    {"2", "M"},
                    {"3", "MOD"},
                }, d.B10) : "Betriebsweise Brenner";
                case 49: return !isHeader ? d.Z01?.ToString() : "Leistungsbereich Brenner Min";
                case 50: return !isHeader ? d.Z02?.ToString() : "Leistungsbereich Brenner Max";
                case 51: return !isHeader ? d.V_baujahr?.ToString() : "Baujahr Brenner";
                case 52: return !isHeader ? d.Z02?.ToString() : "Nennleistung Brenner (kW)";
                // Reads the same "Brennstoff OK" field as column 41, so both columns always agree.
                case 53: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Brennstoff OK")?.ToString()) : "Zuläss. Brennst. lt. TS";
                // Frei2 feeds both the mapped burner fuel list here and the leftover free-text
                // fuel in column 55.
                case 54: return !isHeader ? d.Frei2.MapMultiAuswahl(WcConvertBGLD.MapBrst) : "Brennstoff Brenner";
                case 55: return !isHeader ? WcConvertBGLD.GetSonstBrennstoff(d.Frei2) : "Sonstiger Brennstoff Brenner";
                case 56: return !isHeader ? d.Installateur?.Bezeichnung : "Anlagenerrichter";
                case 57: return !isHeader ? d.Installateur?.Plz : "PLZ Errichter";
                case 58: return !isHeader ? d.Installateur?.Ort : "Ort Errichter";
                case 59: return !isHeader ? d.Installateur?.Anschrift : "Anschrift Errichter";
                case 60: return !isHeader ? d.Installateur?.Tel1 : "Telefon Errichter";
                case 61: return !isHeader ? d.Installateur?.Email : "E-Mail Errichter";
                case 62: return !isHeader ? d.Frei5.MapDatumHDB() : "Datum Inbetriebnahme";
                // Filled only when Frei5 yields no commissioning date. Example: Frei5 empty and
                // LetzteMessung set leaves column 62 empty and puts the converted LetzteMessung
                // date here.
                case 63: return !isHeader ? (string.IsNullOrEmpty(d.Frei5.MapDatumHDB()) ? (d.LetzteMessung?.ToString()).MapDatumHDB() : "") : "Stichtag Inbetriebnahme";
                // The stored inspection period is converted to a number of years by
                // HdbPeriodeToIntervall before being written.
                case 64: return !isHeader ? d.Intervall.HdbPeriodeToIntervall().ToString() : "Prüfintervall (Jahre)";
                // Data rows always report "N" here.
                case 65: return !isHeader ? "N" : "Vorhandene Planliche Darstellung";
                case 66: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Einbau_Betreiber")?.ToString()) : "Einbau durch Betreiber";
                case 67: return !isHeader ? WcConvertBGLD.ConvertJN(d.B11) : "Typenschild vorhanden";
                case 68: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("CEKennzeichen ok")?.ToString()) : "CE-Kennzeichnung vorh.";
                // Unlike most yes/no columns, an extra code argument ("NE") is passed to
                // ConvertJN; columns 72, 77 and 79 do the same with their own codes.
                case 69: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Kaminbefund vorhanden")?.ToString(), "NE") : "Positiver Kaminbefund vorh.";
                case 70: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Dokumentation vorhanden")?.ToString()) : "Technische Dokumentation";
                case 71: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Verbrennungsluftversorgung ausreichend")?.ToString()) : "Verbrennungsluft ausreichend";
                case 72: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Heizlast_NennLast")?.ToString(), "NF") : "Heizlast und Nennleistung ident";
                case 73: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Heizlastberechnung vorgelegt")?.ToString()) : "Heizlastberechnung vorgelegt";
                case 74: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"EB", "EB"},
                    {"UB", "UB"},
                    {"E", "E"},
                    {"0", "0"},
                }, feldHandler.GetValue("HeizlastBeweis")?.ToString()) : "Heizlast bekannt durch";
                case 75: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Technische Aenderungen")?.ToString()) : "Technische Veränderungen";
                case 76: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Stromnetz")?.ToString()) : "Anschluss öffentl. Stromnetz";
                case 77: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Messoeffnung vorhanden")?.ToString(), "G") : "Messöfnnung in der anlage";
                case 78: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Messoeffnung Einbau")?.ToString()) : "Einbauaufwand Messöffnung";
                case 79: return !isHeader ? WcConvertBGLD.ConvertJN(d.B01, "NE") : "Pufferspeicher ausr. dimens.";
                // The installation room text is passed through Cut(25) before export.
                case 80: return !isHeader ? d.W_lage?.Cut(25) : "Aufstellungsraum der anlage";
                // A null Nennleistung_max makes the lifted comparison false, giving "N"; 1000
                // gives "J", 999.9 gives "N".
                case 81: return !isHeader ? (d.Nennleistung_max >= 1000 ? "J" : "N") : "Mittelgroße Feuerungsanlage";
                case 82: return !isHeader ? WcConvertBGLD.MehrfachAuswahl(feldHandler.GetValue("Feuer Registrierung1")?.ToString()) : "Feuerungsanlagenregistrierung";
                // Always null in data rows, so AppendCol writes an empty column.
                case 83: return !isHeader ? null : "Sonstige Registrierung";
                case 84: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Nachweis Pruefbuch")?.ToString()) : "Nachweis der Registrierung";
                case 85: return !isHeader ? WcConvertBGLD.ConvertJN(feldHandler.GetValue("Anlage_istReserve")?.ToString()) : "Reserveanlage";
                case 86: return !isHeader ? WcConvertBGLD.MapToHDB(new Dictionary<string, string>
                {
                    {"1", "AST"},
                    {"2", "BSTZ"},
                    {"3", "WMZ"},
                    {"4", "SONST"},
                }, feldHandler.GetValue("ResStunden_Zaehlung")?.ToString()) : "Nachweis Reserveanlage";
                // The "Sonstige_Anlage" field is reduced to a boolean by checking whether
                // ConvertJN yields "J". That flag and the ADB_SONSTIGE text go to
                // GetSonstigeWaermeanlage.
                case 87: return !isHeader ? WcConvertBGLD.GetSonstigeWaermeanlage(WcConvertBGLD.ConvertJN(feldHandler.GetValue("Sonstige_Anlage")?.ToString()) == "J",
                    feldHandler.GetValue("ADB_SONSTIGE")?.ToString()) : "Sonstige Wärmeanlage";
                case 88: return !isHeader ? d.Nennleistung_max?.ToString() : "Nennwärmeleistung lt. TS";
                // Reached only for indexes outside 0 to 88, which the loops never produce with the
                // current count.
                default: return "";
            }
        }

        /// <summary>
        /// A W_bauart of "EO" yields "RHG" without looking at the form field. Otherwise
        /// ADB_NEUERRICHT is translated, e.g. "Brennstoffzelle" becomes "BZ". A null or empty
        /// translation becomes "SONST", which makes column 27 copy the raw ADB_NEUERRICHT text.
        /// </summary>
        private static string GetFeuerungsanlage(RecordKessel d, StringFeldHandler feldHandler)
        {
            if (d.W_bauart == "EO") return "RHG";
            var feuerungsart = WcConvertBGLD.MapToHDB(new Dictionary<string, string>
            {
                {"Raumheizgerät", "RHG"},
                {"Blockheizkraftwerk", "BHKW"},
                {"Gasturbine", "GTB"},
                {"Kraft-Wärme-Kopplung", "KWK"},
                {"Mittelgroße Feuerungsanlage", "MFA"},
                {"Brennstoffzelle", "BZ"},
                {"Warmwasserbereitung", "WWB"}
            }, feldHandler.GetValue("ADB_NEUERRICHT")?.ToString());
            return string.IsNullOrEmpty(feuerungsart) ? "SONST" : feuerungsart;
        }

        /// <summary>
        /// Translates the stored Kesselart to a short code, e.g. "Vergaser" to "V", and passes "9"
        /// as the extra MapToHDB argument that column 32 tests for.
        /// </summary>
        private static string GetKesselart(RecordKessel d)
        {
            return WcConvertBGLD.MapToHDB(new Dictionary<string, string>
            {
                {"Brennwertgerät", "B"},
                {"Heizwertgerät", "HW"},
                {"Niedertemperatur", "N"},
                {"Naturzug", "NZ"},
                {"Vergaser", "V"},
            }, d.Kesselart, "9");
        }

        /// <summary>
        /// Null becomes empty text, and every semicolon inside a value is replaced by a space so it
        /// cannot split the column; "A;B" is appended as "A B;". Returns the same builder so calls
        /// can be chained.
        /// </summary>
        public static StringBuilder AppendCol(this StringBuilder sb, string col)
        {
            return sb.Append((col ?? "").Replace(';', ' ') + ";");
        }

        /// <summary>
        /// Creates a new HclCheckBgld on every call and returns its verdict for the record.
        /// </summary>
        public static bool CheckRecord(RecordKessel d)
        {
            return new HclCheckBgld().CheckRecord(d);
        }
    }
}
