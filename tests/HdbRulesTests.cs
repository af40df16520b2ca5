/*
 * Pins down the rules behind the heating-database sync: the HdbConvert and HdbCheck conversions,
 * the regional checkers, the analyser import and a measurement's combustion values. Kessel builds
 * a boiler record that passes the checkers shown, and each case changes one field of it. Check
 * finds a checker class by name through reflection, runs its CheckRecord, and returns "ok" or the
 * message the checker left in Hdberrmess. The Burgenland case switches the thread culture around
 * its asserts. The measurement case supplies fuel coefficients to the record through the list's
 * GetExternalObject event.
 */
using System;
using System.Linq;
using HDB.Engine;
using HDB.Engine.HdbInterfaces;
using MeldaVex.DBConnection;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Anlage.MessungHandler;
using ValreVio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the heating-database sync rests on: HdbConvert's conversions, the regional
    /// checkers, the analyser import and the combustion values of a measurement.
    /// </summary>
    public class HdbRulesTests
    {
        [Fact]
        public void HdbConvertTranslatesBetweenBeldadexAndServiceValues()
        {
            // The comparison is case-sensitive: only "Ja" counts as true.
            Assert.True(HdbConvert.ConvertBooelan("Ja"));
            Assert.False(HdbConvert.ConvertBooelan("ja"));
            // Dates are read in dd.MM.yyyy form, and text that is not a date gives null.
            Assert.Equal(new DateTime(2018, 3, 1), HdbConvert.ConvertDatum("01.03.2018"));
            Assert.Null(HdbConvert.ConvertDatum("kein Datum"));
            Assert.Equal((short?)24, HdbConvert.HdbMessintervallToPeriode("2"));
            Assert.Null(HdbConvert.HdbMessintervallToPeriode(""));
            Assert.Equal("2", HdbConvert.ConvertInspektionPeriode(24));
            Assert.Equal("0", HdbConvert.ConvertInspektionPeriode(null));
            Assert.Equal("11-22-33", HdbConvert.GetGisCode(11, 22, 33));
            // The part index counts from 1: part 2 of "11-22-33" is 22.
            Assert.Equal(22, HdbConvert.GisCodeToGwz("11-22-33", 2));
            Assert.Null(HdbConvert.GisCodeToGwz(null, 1));
            Assert.Equal("A", HdbConvert.ConcvertBetriebsstatus(StatType.Item10));
            Assert.Equal("6", HdbConvert.ConcvertBetriebsstatus(StatType.Item6));
            Assert.Equal("Ö", HdbConvert.ConvertBrennstoffArt(BrstType.fluessig));
            Assert.Equal(0m, HdbConvert.ToDecimal(null));
            // The object number is trimmed before it is joined to the name with "/", so "O1 " and
            // "K2" give "O1/K2".
            Assert.Equal("O1/K2", HdbConvert.GetKundennummer(new RecordKessel { Objekt = "O1 ", Bezeichnung = "K2" }));
            Assert.True(HdbCheck.CheckPlz("7000"));
            Assert.False(HdbCheck.CheckPlz("39100"));
        }

        /// <summary>A checker of HDB.Engine.HdbChecker by name: its answer and the message it leaves.</summary>
        private static string Check(string checker, RecordKessel d)
        {
            // Checkers are found by their full type name in the engine's assembly, and the true
            // flag lets a non-public constructor be used.
            var type = typeof(HdbConvert).Assembly.GetType("HDB.Engine.HdbChecker." + checker);
            var instance = Activator.CreateInstance(type, true);
            bool ok = (bool)type.GetMethod("CheckRecord").Invoke(instance, new object[] { d });
            // A rejected record must have status "2", and an accepted one must not.
            Assert.Equal(ok, d.Hdbstatus != "2");
            return ok ? "ok" : d.Hdberrmess;
        }

        private static RecordKessel Kessel(Action<RecordKessel> set)
        {
            // These defaults satisfy the Lower Austria, Salzburg and Styria checkers, so each case
            // below fails on exactly the field it changes.
            var d = new RecordKessel { Anlnr = "1234-5678", Brennstoffart = "F", Brennstofftyp = "PL", B11 = "J", W_baujahr = 2010, Nennleistung_max = 20 };
            set(d);
            return d;
        }

        [Fact]
        public void LowerAustriaCheckerWantsNumberOfFormNNNN_NNNNAndPower()
        {
            Assert.Equal("ok", Check("HclCheckNoe", Kessel(d => { })));
            Assert.Equal("Keine Anlagennummer angegeben", Check("HclCheckNoe", Kessel(d => d.Anlnr = null)));
            Assert.Equal("Die Anlagennummer muss die Form 9999-9999 haben", Check("HclCheckNoe", Kessel(d => d.Anlnr = "12345678")));
            Assert.Equal("Die Anlagennummer muss die Form 9999-9999 haben", Check("HclCheckNoe", Kessel(d => d.Anlnr = "123-45678")));
            Assert.Equal("Keine Nennleistung angegeben", Check("HclCheckNoe", Kessel(d => d.Nennleistung_max = null)));
            Assert.Equal("Brennstoffart oder Brennstofftyp fehlt", Check("HclCheckNoe", Kessel(d => d.Brennstoffart = "X")));
        }

        [Fact]
        public void SalzburgAndStyriaCheckersWantTypePlateYearAndFuel()
        {
            foreach (var checker in new[] { "HclCheckSbg", "HclCheckStmk" })
            {
                Assert.Equal("ok", Check(checker, Kessel(d => { })));
                Assert.Equal("Angabe zum Typenschild fehlt", Check(checker, Kessel(d => d.B11 = "")));
                Assert.Equal("Kein Baujahr des Heizkessels angegeben", Check(checker, Kessel(d => d.W_baujahr = null)));
                Assert.Equal("Brennstoffart oder Brennstofftyp fehlt", Check(checker, Kessel(d => d.Brennstofftyp = null)));
                Assert.Equal("Brennstoffart oder Brennstofftyp fehlt", Check(checker, Kessel(d => d.Brennstoffart = "X")));
            }
        }

        [Fact]
        public void BurgenlandCheckerAppliesTheStricterRulesFromJuly2019()
        {
            // The installation date is read as the Austrian users write it.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Setting the culture to de-AT lets "30.06.2019" in Frei5 parse. The finally block
            // restores the previous culture so later tests on this thread are not affected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-AT");
            try
            {
                BurgenlandRules();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private static void BurgenlandRules()
        {
            // These are the Burgenland fields that Kessel's defaults lack: a 10-character number,
            // a GWR code and a construction type.
            Action<RecordKessel> bgld = d => { d.Anlnr = "B123456789"; d.Gwrcode = "GWR1"; d.W_bauart = "EO"; };
            Assert.Equal("ok", Check("HclCheckBgld", Kessel(bgld)));
            // "B12345" has 6 characters, below the minimum of 10 that "B123456789" meets.
            Assert.Equal("Die Anlagennummer muss mindestens 10 Zeichen lang sein", Check("HclCheckBgld", Kessel(d => { bgld(d); d.Anlnr = "B12345"; })));
            Assert.Equal("Weder GWR-Code noch Gemeinde angegeben", Check("HclCheckBgld", Kessel(d => { bgld(d); d.Gwrcode = null; })));
            Assert.Equal("Bei Zentralheizungen muss die Art der Feuerungsanlage angegeben sein", Check("HclCheckBgld", Kessel(d => { bgld(d); d.W_bauart = "ZH"; })));
            // For a central heating ("ZH"), the ADB_NEUERRICHT key in Stringfeld is enough to give
            // the kind of firing system.
            Assert.Equal("ok", Check("HclCheckBgld", Kessel(d => { bgld(d); d.W_bauart = "ZH"; d.Stringfeld = "ADB_NEUERRICHT=Brennstoffzelle"; })));

            // Installed before the cut-off: no type plate, no installer, areas not compared.
            Action<RecordKessel> alt = d => { bgld(d); d.B11 = null; d.Frei5 = "30.06.2019"; d.Z15 = 200; d.Stringfeld = "Nutzfläche=100"; };
            // The installation date of 30.06.2019 falls before the cut-off, so a missing type
            // plate and Z15 200 above a usable area of 100 still pass.
            Assert.Equal("ok", Check("HclCheckBgld", Kessel(alt)));
            // The date 01.07.2019 brings in the stricter rules. These values pass them because 100
            // ≥ Z15 90 ≥ Z06 80 and an installer is given.
            Action<RecordKessel> neu = d => { bgld(d); d.Frei5 = "01.07.2019"; d.Installationsfirma = 5; d.Stringfeld = "Nutzfläche=100"; d.Z15 = 90; d.Z06 = 80; };
            Assert.Equal("ok", Check("HclCheckBgld", Kessel(neu)));
            Assert.Equal("Angabe zum Typenschild fehlt", Check("HclCheckBgld", Kessel(d => { neu(d); d.B11 = "?"; })));
            Assert.Equal("Die beheizbare Nutzfläche ist größer als die Nutzfläche", Check("HclCheckBgld", Kessel(d => { neu(d); d.Z15 = 120; })));
            Assert.Equal("Die beheizte Nutzfläche ist größer als die beheizbare Nutzfläche", Check("HclCheckBgld", Kessel(d => { neu(d); d.Z06 = 95; })));
            Assert.Equal("Kein Anlagenerrichter angegeben", Check("HclCheckBgld", Kessel(d => { neu(d); d.Installationsfirma = null; })));
            // Stringfeld holds newline-separated key=value lines. Adding Einbau_Betreiber=J lets
            // the record pass without an installer.
            Assert.Equal("ok", Check("HclCheckBgld", Kessel(d => { neu(d); d.Installationsfirma = null; d.Stringfeld += "\nEinbau_Betreiber=J"; })));
        }

        private class Analysator : ZivMessungen
        {
            public Analysator(RecordMessung messung) : base(messung)
            {
            }
        }

        [Fact]
        public void AnalyserImportMapsTheFieldsOntoTheMeasurementInItsUnits()
        {
            // Em_co 999 and Russ1 3 are set beforehand so the asserts show that the import
            // overwrites or clears them.
            var messung = new RecordMessung { Em_co = 999, Russ1 = 3 };
            var import = new Analysator(messung);
            string xml = "<Data><TransmissionState>STATE_OK</TransmissionState><O2>6.5</O2><CO_Dil Unit=\"UNIT_MG_M3\">125</CO_Dil>"
                         + "<CO_Dil Unit=\"UNIT_PPM\">300</CO_Dil><NOx_Dil Unit=\"UNIT_MG_M3\">205</NOx_Dil><Soot_Avg>1</Soot_Avg>"
                         + "<OilDeriv>false</OilDeriv><Soot_2 Error=\"ERR_SENSOR\">4</Soot_2></Data>";
            // FillData expects a "Messung=" key followed by the URL-escaped XML.
            Assert.True(import.FillData("Messung=" + Uri.EscapeDataString(xml)));
            import.ValuesToEmission();

            Assert.Equal(6.5f, messung.Em_o2);
            Assert.Equal("O", messung.B04);
            Assert.Equal(100f, messung.Em_co);
            Assert.Equal(100f, messung.Em_nox);
            Assert.Equal((short?)1, messung.Em_russzahl);
            Assert.Equal("N", messung.Oelfreiheit);
            // Russ2 stays null because Soot_2 carries an Error attribute.
            Assert.Null(messung.Russ1);
            Assert.Null(messung.Russ2);

            // A payload with TransmissionState STATE_PENDING, given without the "Messung=" key, is
            // refused.
            Assert.False(new Analysator(new RecordMessung()).FillData(Uri.EscapeDataString("<Data><TransmissionState>STATE_PENDING</TransmissionState></Data>")));
        }

        [Fact]
        public void MeasurementValuesFollowTheFuelsCoefficients()
        {
            var pellets = new BrennstoffKoeffizientenLoader(new[]
            {
                new EBrennstoff { Kennung = "PL", Co2max = 20.3f, A1 = 0.65f, A2 = 0.86f, B = 0.009f, O2bezug = 11, Comg = 500, Noxmg = 300, Verlust = 19 }
            });
            var list = new RecordList<RecordKessel>();
            // Only the name "Koeffizienten" is answered, with the coefficients for the sender's
            // fuel type; "PL " with a trailing space still finds the "PL" entry.
            list.GetExternalObject += (s, e) => e.Value = e.Name == "Koeffizienten" ? pellets.GetKoeffizienten(((RecordKessel)s).Brennstofftyp) : null;
            var kessel = new RecordKessel { Brennstofftyp = "PL " };
            list.Add(kessel);
            // OwnerRecord links the measurement to the boiler in the list, which is how CalcValue
            // reaches the coefficients.
            var messung = new RecordMessung { Em_o2 = 9, Em_co = 200, Em_nox = 80, Em_abgastemp = 140, Em_heizraumtemp = 20, OwnerRecord = kessel };

            Assert.Equal(11f, messung.CalcValue.O2Bezug);
            // The reading is 200 ppm at 9 % O2. Referred to 11 % it becomes 200 × (21 − 11) / (21
            // − 9) = 166.67, shown as 166.7.
            Assert.Equal(166.7, messung.CalcValue.CoBezug(11));
            // 166.7 × 1.25 = 208.375, rounded to 208.4.
            Assert.Equal(208.4, EmissionConvert.CoToMg(messung.CalcValue.CoBezug(11)));
            Assert.Equal(164f, EmissionConvert.NoxToMg(messung.Em_nox));
            // The loss is (140 − 20) × (A2 / (21 − O2) + B) = 120 × (0.86 / 12 + 0.009) ≈ 9.68,
            // shown as 9.7.
            Assert.Equal(9.7, messung.CalcValue.Verlust);
            // The CO limit of 500 mg/m³ at the fuel's 11 %, moved to 6 %, becomes 500 × 15 / 10 =
            // 750.
            Assert.Equal(750.0, kessel.GrenzValue.ToBezug(kessel.GrenzValue.CoMg, 6));
            Assert.Null(pellets.GetKoeffizienten("XX"));

            messung.Em_o2 = null;
            messung.Em_co2 = 10.15f;
            // With no O2 reading, O2 is derived from CO2 as 21 × (1 − 10.15 / 20.3) = 10.5.
            Assert.Equal(10.5, messung.CalcValue.O2);
        }
    }
}
