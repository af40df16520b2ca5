/*
 * Converts values between the HDB's short text codes, labels and nullable numbers and the enum and
 * unit-wrapper types of the service reference, in both directions. Reading methods turn codes such
 * as "J"/"N", "SH;EG" or "1" into enums, arrays and unit objects. Writing methods, mostly
 * overloads with the same names, turn those back into HDB text. The class keeps no state, so calls
 * can come in any order; the one internal chain is ConvertBrennstoffVerbrauch, which calls
 * ConvertBrennstoff, SetBrennstoffVerbrauch and ConvertEinheit. Some reading methods throw
 * HdbException on an unknown code, while others fall back to a default value.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace HDB.Engine.hdbServiceReference
{
    internal static class HdbConvertStmk
    {

        /// <summary>
        /// Brennstoffart F=fest, G=gasförmig, Ö=flüssig
        /// </summary>
        internal static brennstoffType ConvertBrennstoffArt(string v)
        {
            // Matching is exact and case-sensitive, so "f" or " F" reaches the throw. A null value
            // also reaches it, and the message then ends after the colon because null concatenates
            // as an empty string.
            if (v == "F")
                return brennstoffType.fest;
            if (v == "G")
                return brennstoffType.gasfoermig;
            if (v == "Ö")
                return brennstoffType.fluessig;
            throw new HdbException("Brennstoffangabe ungültig: "+v);
        }

        /// <summary>
        /// Brennertyp A=atmosphärisch, G=Gebläse
        /// </summary>
        internal static anlageDatenblattTypeBrennerArt ConvertBrennerTyp(string v)
        {
            // "G" and "B" both give geblaese. Every other value, including null and empty, falls
            // through to atmosphaerisch, so this method never throws. The writing overload emits
            // "G" for geblaese, so a stored "B" comes back as "G".
            if (v == "G")
                return anlageDatenblattTypeBrennerArt.geblaese;
            if (v == "A")
                return anlageDatenblattTypeBrennerArt.atmosphaerisch;
            if (v == "B")
                return anlageDatenblattTypeBrennerArt.geblaese;
            return anlageDatenblattTypeBrennerArt.atmosphaerisch;
        }

        /// <summary>
        /// J=true, N=false, alle anderen Werte ergeben nichtzutreffend
        /// </summary>
        internal static boolean_nichtzutreffend ConvertHdbBooelan(string v)
        {
            // Only exact upper-case "J" and "N" count; "j", "X", null and empty all give
            // nichtzutreffend.
            if (v == "J")
                return boolean_nichtzutreffend.@true;
            if (v == "N")
                return boolean_nichtzutreffend.@false;
            return boolean_nichtzutreffend.nichtzutreffend;
        }

        /// <summary>
        /// wandelt den HDB-Kesselart
        /// </summary>
        /// <param name="kesselart"></param>
        /// <returns></returns>
        internal static heizkesselType ConcvertHeizkesselType(string kesselart)
        {
            // Comparison is exact equality on the whole label. Both "BHKW" and the long form map
            // to bhkw, but the writing overload always emits the long form. Any other label,
            // including null, becomes sonstiges, and this method does not keep the label text.
            if (kesselart == "BHKW")
                return heizkesselType.bhkw;
            if (kesselart == "Blockheizkraftwerk")
                return heizkesselType.bhkw;
            if (kesselart == "Brennwertkessel")
                return heizkesselType.brennwert;
            if (kesselart == "Niedertemperaturkessel")
                return heizkesselType.niedertemperatur;
            if (kesselart == "Standardkessel")
                return heizkesselType.standardkessel;
            if (kesselart == "Wechsel od. Umstellbrandkessel")
                return heizkesselType.wechselbrand;
            if (kesselart == "Zweikammerkessel")
                return heizkesselType.zweikammer;
            return heizkesselType.sonstiges;
        }
        /// <summary>
        /// konvertiert die Aufgabenperiode in ein Messintervall
        /// </summary>
        /// <param name="aufgabenPeriode"></param>
        /// <returns></returns>
        public static anlageTypeMessintervall ConvertMessintervall(short? aufgabenPeriode)
        {
            // Null is rejected before .Value is read, because .Value would otherwise throw
            // InvalidOperationException; the message shows nothing after the colon.
            if (aufgabenPeriode==null)
            {
                throw new HdbException("Messintervall ungültig: " + aufgabenPeriode);
            }
            // Only 0, 12, 24 and 36 are accepted, mapped in ascending order to Item0 through
            // Item3. For example, 24 gives Item2, while 6 or 48 throw.
            switch (aufgabenPeriode.Value)
            {
                case 0: return anlageTypeMessintervall.Item0;
                case 12: return anlageTypeMessintervall.Item1;
                case 24: return anlageTypeMessintervall.Item2;
                case 36: return anlageTypeMessintervall.Item3;
                default:
                    throw new HdbException("Messintervall ungültig: " + aufgabenPeriode);
            }
        }
        /// <summary>
        /// konvertiert die Brennerbetriebsweise
        /// </summary>
        /// <param name="betriebsweise"></param>
        /// <returns></returns>
        public static anlageDatenblattTypeBrennerBetriebsweise ConvertBrennerBetriebsweise(string betriebsweise)
        {
            // A null string lands in default, so null throws HdbException just as an unknown code
            // does. The writing overload emits the same "1", "2" and "3", so these codes survive a
            // round trip.
            switch(betriebsweise)
            {
                case "1": return anlageDatenblattTypeBrennerBetriebsweise.einstufig;
                case "2": return anlageDatenblattTypeBrennerBetriebsweise.mehrstufig;
                case "3": return anlageDatenblattTypeBrennerBetriebsweise.modulierend;
                default:
                    throw new HdbException("Brennerbetriebsweise ist ungültig: " + betriebsweise);
            }
        }
        /// <summary>
        /// gibt den Brennstofftyp als Array zurück
        /// </summary>
        /// <param name="brennstoffliste"></param>
        /// <param name="sonstigerBrennstoff">gibt den Sonstigenbrennstoff zurück</param>
        /// <returns></returns>
        public static energietraegerType[] ConvertBrennstoffliste(string brennstoffliste, out string sonstigerBrennstoff)
        {
            // The out parameter is assigned first so that it is set on every path, including the
            // early null return.
            sonstigerBrennstoff = null;
            // Null or empty input gives null, not an empty array.
            if (string.IsNullOrEmpty(brennstoffliste))
                return null;
            List<energietraegerType> list = new List<energietraegerType>();
            // RemoveEmptyEntries drops the pieces left by doubled or trailing separators, so
            // "SH;;EG;" yields two codes. Pieces are not trimmed, so " EG" with a space is treated
            // as an unknown code.
            string[] strArray = brennstoffliste.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in strArray)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    switch (str)
                    {
                        case "SH":
                            list.Add(energietraegerType.scheitholz);
                            break;
                        case "HS":
                            list.Add(energietraegerType.hackschnitzel);
                            break;
                        case "KK":
                            list.Add(energietraegerType.kohle);
                            break;
                        case "PL":
                            list.Add(energietraegerType.pellets);
                            break;
                        case "OH":
                            list.Add(energietraegerType.heizoelextraleicht);
                            break;
                        case "OS":
                            list.Add(energietraegerType.heizoelextraleichtschwefelfrei);
                            break;
                        case "HL":
                            list.Add(energietraegerType.heizoelleicht);
                            break;
                        case "EG":
                            list.Add(energietraegerType.erdgas);
                            break;
                        case "FL":
                            list.Add(energietraegerType.fluessiggas);
                            break;
                        // An explicit "SO" adds sonstiges without the duplicate check that the
                        // default branch uses, and it leaves sonstigerBrennstoff unchanged.
                        case "SO":
                            list.Add(energietraegerType.sonstiges);
                            break;
                        // Any unlisted code, including codes that ConvertBrennstoff knows such as
                        // "BD" or "PÖ", is treated as free text. This branch adds sonstiges at
                        // most once, but it overwrites sonstigerBrennstoff each time. For example,
                        // "SH;XY;ZZ" gives [scheitholz, sonstiges] with sonstigerBrennstoff "ZZ".
                        // The writing overload puts this text where "SO" would go.
                        default:
                            if (!list.Contains(energietraegerType.sonstiges))
                                list.Add(energietraegerType.sonstiges);
                            sonstigerBrennstoff = str;
                            break;
                    }
                }
            }
            // Codes keep their input order, and an input made only of separators gives an empty
            // array.
            return list.ToArray();
        }

        /// <summary>
        /// konvertiert die Wärmepumpenkennung in zwei Booleans
        /// </summary>
        /// <param name="waermePumpeKennung"></param>
        /// <param name="sonstige"></param>
        public static void ConvertWaermepumpe(string waermePumpeKennung, anlageDatenblattTypeSonstigeanlagen sonstige)
        {
            // The flag is cleared first, so an empty or unrecognised code leaves waermepumpe
            // false. In those cases the warm-water and heating flags and their Specified flags
            // keep whatever values sonstige already had.
            sonstige.waermepumpe = false;
            if (string.IsNullOrEmpty(waermePumpeKennung))
                return;
            // Order matters: "B" passes this block and the next one, so the second block
            // keeps warm water only for "B", so "B" ends with warm water and heating true. The
            // reverse overload maps warm water plus heating back to "B".
            if (waermePumpeKennung.Equals("W") || waermePumpeKennung.Equals("B"))
            {
                sonstige.waermepumpe = true;
                sonstige.waermepumpewarmwasser = true;
                sonstige.waermepumpewarmwasserSpecified = true;
                sonstige.waermepumpeheizung = false;
                sonstige.waermepumpeheizungSpecified = true;
            }
            if (waermePumpeKennung.Equals("H") || waermePumpeKennung.Equals("B"))
            {
                sonstige.waermepumpe = true;
                sonstige.waermepumpewarmwasser = waermePumpeKennung.Equals("B");
                sonstige.waermepumpewarmwasserSpecified = true;
                sonstige.waermepumpeheizung = true;
                sonstige.waermepumpeheizungSpecified = true;
            }
            // "J" means a heat pump with neither use. Both Specified flags are set, so the writing
            // overload sees two false flags and emits "J" again.
            if (waermePumpeKennung.Equals("J"))
            {
                sonstige.waermepumpe = true;
                sonstige.waermepumpewarmwasser = false;
                sonstige.waermepumpewarmwasserSpecified = true;
                sonstige.waermepumpeheizung = false;
                sonstige.waermepumpeheizungSpecified = true;
            }
        }
        /// <summary>
        /// konvertiert den Messanlass
        /// </summary>
        /// <returns></returns>
        public static anlassType ConvertMessAnlass(string anlass)
        {
            // Null or empty counts as a recurring check.
            if (string.IsNullOrEmpty(anlass))
                return anlassType.wiederkehrend;
            // Each test lower-cases the text with the current culture and matches by prefix, so
            // "Außerordentliche Prüfung" matches here and "Erstmalige Messung" matches the next
            // test. The tests run in this order and the first match wins.
            if (anlass.ToLower().StartsWith("außerordentlich"))
                return anlassType.ausserordentlich;
            if (anlass.ToLower().StartsWith("erst"))
                return anlassType.erstmalig;
            // Both the "nachkontrolle" and the "mängel" prefix map to maengel. Any other text, for
            // example "Wiederkehrend" or "Routine", falls back to wiederkehrend.
            if (anlass.ToLower().StartsWith("nachkontrolle"))
                return anlassType.maengel;
            if (anlass.ToLower().StartsWith("mängel"))
                return anlassType.maengel;
            return anlassType.wiederkehrend;
        }
        /// <summary>
        /// konvertiert das, was in der HDB "Brennstoffverbrauch" mit drei untergeordneten Decimals
        /// </summary>
        /// <param name="brennstoffliste"></param>
        /// <param name="verbrauch1"></param>
        /// <param name="verbrauch2"></param>
        /// <param name="verbrauch3"></param>
        /// <returns></returns>
        public static brennstoffverbrauchType[] ConvertBrennstoffVerbrauch(string brennstoffliste, string verbrauch1, string verbrauch2, string verbrauch3)
        {
            // A null or empty list gives null rather than an empty array, and the three
            // consumption strings are then not read.
            if (string.IsNullOrEmpty(brennstoffliste))
                return null;
            string[] stArray = brennstoffliste.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // The array has at most three entries, and fuel i pairs by position with verbrauch
            // i+1. "OH;PL;EG;SH" gives three entries and "SH" gets no slot. "OH" gives one entry,
            // and verbrauch2 and verbrauch3 are ignored.
            brennstoffverbrauchType[] brenn = new brennstoffverbrauchType[Math.Min(stArray.Length, 3)];
            if (stArray.Length >= 1)
            {
                // Each code goes through ConvertBrennstoff, so an unknown code becomes sonstiges,
                // whose unit is "*".
                brenn[0] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(stArray[0]) };
                // Any exception from parsing is caught here. The entry then stays in the array
                // with its fuel set, and verbrauch stays null or keeps a value set before the
                // failing parse.
                try { SetBrennstoffVerbrauch(brenn[0], verbrauch1); } catch { }
            }
            if (stArray.Length >= 2)
            {
                brenn[1] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(stArray[1]) };
                try { SetBrennstoffVerbrauch(brenn[1], verbrauch2); } catch { }
            }
            if (stArray.Length >= 3)
            {
                brenn[2] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(stArray[2]) };
                try { SetBrennstoffVerbrauch(brenn[2], verbrauch3); } catch { }
            }
            return brenn;

        }
        /// <summary>
        /// Expects a number, alone or followed by letters, for example "1500" or "1500l". The number
        /// before the first letter is kept and the letters are discarded. The unit written out
        /// comes from the fuel, not from those letters.
        /// </summary>
        static void SetBrennstoffVerbrauch(brennstoffverbrauchType brennstoff, string verbrauch)
        {
            // Null or empty leaves verbrauch unset, so the entry carries only its fuel.
            if (string.IsNullOrEmpty(verbrauch))
                return;
            // HDB-DAten haben keine Einheiten. Die Einheit wird aus dem Brennstoff bestimmt
            for (int i=0;i<verbrauch.Length;i++)
            {
                // There is no break after a match, so every letter reassigns the value. For
                // "1500kg", i=4 and i=5 both parse "1500", so the result is unchanged. A value
                // with no letter, such as "1500", is taken whole below.
                if (char.IsLetter(verbrauch[i]))
                {
                    // decimal.Parse reads with the current culture's number format. For "kg1500"
                    // the first letter is at i=0, Substring(0,0) is empty, and Parse throws
                    // FormatException to the caller. For "15a0b", i=2 stores 15, then i=4 throws
                    // on "15a0", and 15 remains because the assignment never runs.
                    brennstoff.verbrauch = new einheit_string()
                    {Value = decimal.Parse(verbrauch.Substring(0, i)),
                        einheit = ConvertEinheit(brennstoff.brennstoff)
                    };
                }
            }
            // Verbrauch is still null here only when no letter was found, so the whole string is
            // parsed. "1500" gives 1500, and text without letters that is still not a number, such
            // as "1,5,0", throws to the caller.
            if (brennstoff.verbrauch == null)
                brennstoff.verbrauch = new einheit_string() { Value = decimal.Parse(verbrauch), einheit = ConvertEinheit(brennstoff.brennstoff) };
        }
        /// <summary>
        /// The unit depends only on the fuel and never on the text. For example, heating oil "OH"
        /// (hel) with "1500kg" is stored as 1500 with unit "l". sonstiges and any value without a
        /// case give "*".
        /// </summary>
        static string ConvertEinheit(brennstoffverbrauchTypeBrennstoff brennstoff)
        {
            switch (brennstoff)
            {
                case brennstoffverbrauchTypeBrennstoff.biodiesel:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.biogas:
                    return "m3";
                case brennstoffverbrauchTypeBrennstoff.deponiegas:
                    return "m3";
                case brennstoffverbrauchTypeBrennstoff.diesel:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.erdgas:
                    return "m3";
                case brennstoffverbrauchTypeBrennstoff.fluessiggas:
                    return "kg";
                case brennstoffverbrauchTypeBrennstoff.hackgut:
                    return "srm";
                case brennstoffverbrauchTypeBrennstoff.hel:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.helschwefelarm:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.hl:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.holzgas:
                    return "m3";
                case brennstoffverbrauchTypeBrennstoff.klaergas:
                    return "m3";
                case brennstoffverbrauchTypeBrennstoff.kohle:
                    return "kg";
                case brennstoffverbrauchTypeBrennstoff.pellets:
                    return "kg";
                case brennstoffverbrauchTypeBrennstoff.pflanzenoel:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.stueckholz:
                    return "rm";
                case brennstoffverbrauchTypeBrennstoff.sonstiges:
                    return "*";
                default:
                    return "*";
            }
        }
        /// <summary>
        /// konvertiert den HdbBrennstoffCode
        /// </summary>
        /// <param name="brst"></param>
        /// <returns></returns>
        public static brennstoffverbrauchTypeBrennstoff ConvertBrennstoff(string brst)
        {
            // Codes are exact and case-sensitive, including the umlaut in "PÖ". Null and unknown
            // codes leave the switch and give sonstiges. This table knows codes that
            // ConvertBrennstoffliste treats as free text ("BD", "BG", "DG", "DI", "HG", "KG",
            // "PÖ"). It also maps "SH" and "HS" to stueckholz and hackgut.
            switch(brst)
            {
                case "OH":return brennstoffverbrauchTypeBrennstoff.hel;
                case "PL":return brennstoffverbrauchTypeBrennstoff.pellets;
                case "BD":return brennstoffverbrauchTypeBrennstoff.biodiesel;
                case "BG":return brennstoffverbrauchTypeBrennstoff.biogas;
                case "DG":return brennstoffverbrauchTypeBrennstoff.deponiegas;
                case "DI":return brennstoffverbrauchTypeBrennstoff.diesel;
                case "EG":return brennstoffverbrauchTypeBrennstoff.erdgas;
                case "FL":return brennstoffverbrauchTypeBrennstoff.fluessiggas;
                case "HS":return brennstoffverbrauchTypeBrennstoff.hackgut;
                case "OS":return brennstoffverbrauchTypeBrennstoff.helschwefelarm;
                case "HL":return brennstoffverbrauchTypeBrennstoff.hl;
                case "HG":return brennstoffverbrauchTypeBrennstoff.holzgas;
                case "KG": return brennstoffverbrauchTypeBrennstoff.klaergas;
                case "KK":return brennstoffverbrauchTypeBrennstoff.kohle;
                case "PÖ":return brennstoffverbrauchTypeBrennstoff.pflanzenoel;
                case "SO":return brennstoffverbrauchTypeBrennstoff.sonstiges;
                case "SH":return brennstoffverbrauchTypeBrennstoff.stueckholz;
            }
            return brennstoffverbrauchTypeBrennstoff.sonstiges;
        }
        /// <summary>
        /// konvertiert einen temperaturwert
        /// </summary>
        /// <param name="temperatur"></param>
        /// <returns></returns>
        public static einheit_gradcelsius ConvertTemperatur(float? temperatur)
        {
            // Null means the value was not measured and gives null; otherwise HdbConvert.ToDecimal
            // converts the value and it is wrapped in the degree unit.
            if (temperatur == null)
                return null;
            return new einheit_gradcelsius() { Value = HdbConvert.ToDecimal(temperatur) };
        }
        /// <summary>
        /// konvertiert einen Abgasverlust
        /// </summary>
        /// <param name="verlust"></param>
        /// <param name="grenzwert"></param>
        /// <returns></returns>
        public static pruefberichtTypeMesswerteAbgasverlust ConvertAbgasverlust(double? verlust, double? grenzwert)
        {
            // Only the measured loss decides whether an object is returned. The limit is passed to
            // HdbConvert.ToDecimal even when it is null, so there is a result whenever verlust has
            // a value.
            if (verlust==null)
                return null;
            return new pruefberichtTypeMesswerteAbgasverlust()
            {
                beurteilungswert = new einheit_prozent() { Value = HdbConvert.ToDecimal(verlust) },
                grenzwert = new einheit_prozent() { Value = HdbConvert.ToDecimal(grenzwert) }
            };
        }
        /// <summary>
        /// konvertiert einen Prozentwert
        /// </summary>
        /// <param name="proz"></param>
        /// <returns></returns>
        public static einheit_prozent ConvertProzent(float? proz)
        {
            // Same pattern as ConvertTemperatur: null gives null, and any other value is wrapped
            // in the percent unit.
            if (proz == null)
                return null;
            return new einheit_prozent() { Value = HdbConvert.ToDecimal(proz) };
        }

        /// <summary>
        /// PPM Wert konvertieren
        /// </summary>
        public static einheit_ppm ConvertPpm(float? coWert)
        {
            // Null gives null; any other value is wrapped in the ppm unit.
            if (coWert == null)
                return null;
            return new einheit_ppm() { Value = HdbConvert.ToDecimal(coWert) };
        }
        /// <summary>
        /// CO-Gehalt konvertieren
        /// </summary>
        public static pruefberichtTypeMesswerteCogehalt ConvertCoMmg(double? comg, double? comgGrenz)
        {
            // As with the exhaust loss, only the measured value decides between null and an
            // object; the limit is converted whatever it holds.
            if (comg == null)
                return null;
            einheit_mg_m3 beurt = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(comg) };
            einheit_mg_m3 grenz = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(comgGrenz) };
            return new pruefberichtTypeMesswerteCogehalt() { beurteilungswert = beurt, grenzwert = grenz };
        }
        /// <summary>
        /// gemessener CO-Gehalt bezogen auf 3 Vol% O2
        /// </summary>
        public static pruefberichtTypeMesswerteCogehaltbei3o2 ConvertCoBezug3(double? coBezug, double? grenzwert)
        {
            // The 3, 6 and 11 Vol% variants share one rule and differ only in result type: a null
            // measurement gives null, and the limit is converted whatever it holds.
            if (coBezug == null)
                return null;
            einheit_mg_m3 co = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(coBezug) };
            einheit_mg_m3 grenz = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(grenzwert) };
            return new pruefberichtTypeMesswerteCogehaltbei3o2() { beurteilungswert=co,grenzwert=grenz };
        }
        /// <summary>
        /// gemessener CO-Gehalt bezogen auf 6 Vol% O2
        /// </summary>
        public static pruefberichtTypeMesswerteCogehaltbei6o2 ConvertCoBezug6(double? coBezug, double? grenzwert)
        {
            // Same rule as ConvertCoBezug3, with the 6 Vol% result type.
            if (coBezug == null)
                return null;
            einheit_mg_m3 co = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(coBezug) };
            einheit_mg_m3 grenz = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(grenzwert) };
            return new pruefberichtTypeMesswerteCogehaltbei6o2() { beurteilungswert = co, grenzwert = grenz };
        }
        /// <summary>
        /// gemessener CO-Gehalt bezogen auf 11 Vol% O2
        /// </summary>
        public static pruefberichtTypeMesswerteCogehaltbei11o2 ConvertCoBezug11(double? coBezug, double? grenzwert)
        {
            // Same rule as ConvertCoBezug3, with the 11 Vol% result type.
            if (coBezug == null)
                return null;
            einheit_mg_m3 co = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(coBezug) };
            einheit_mg_m3 grenz = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(grenzwert) };
            return new pruefberichtTypeMesswerteCogehaltbei11o2() { beurteilungswert = co, grenzwert = grenz };
        }
        /// <summary>
        /// konvertiert einen physikalischen Druck
        /// </summary>
        public static einheit_pascal ConvertDruck(float? emDruck)
        {
            // Null gives null; any other value is wrapped in the pascal unit.
            if (emDruck == null)
                return null;
            return new einheit_pascal() { Value = HdbConvert.ToDecimal(emDruck) };
        }
        /// <summary>
        /// Rußzahl umrechnen, es kann auch null zurück gegeben werden
        /// </summary>
        public static pruefberichtTypeMesswerteRusszahl ConvertRusszahl(short? russ1, short? russ2, short? russ3)
        {
            // Null is returned only when all three readings are missing, so a single reading is
            // enough to build the object.
            if (russ1 == null && russ2 == null && russ3 == null)
                return null;
            // The mean always divides the sum of the three converted readings by 3, whether or not
            // some were null. For example, readings 1, 2 and 3 give 6 / 3 = 2.
            return new pruefberichtTypeMesswerteRusszahl()
            {
                messung1 = HdbConvert.ToDecimal(russ1),
                messung2 = HdbConvert.ToDecimal(russ2),
                messung3 = HdbConvert.ToDecimal(russ3),
                mittelwert = (HdbConvert.ToDecimal(russ1)+HdbConvert.ToDecimal(russ2)+HdbConvert.ToDecimal(russ3))/3
            };
        }
        /// <summary>
        /// Konvertiert den Heizungsbetrieb in den Betriebsstatus
        /// </summary>
        /// <param name="betrieb"></param>
        /// <returns></returns>
        public static statusType ConcvertBetriebsstatus(string betrieb)
        {
            // Null returns Item1, the same as the default for unknown codes.
            if (betrieb == null)
                return statusType.Item1;
            switch(betrieb)
            {
                // The codes "3" and "8" have no case and give Item1. After "9" the letters
                // continue the numbering: "A" gives Item10 and "B" gives Item11.
                case "1":
                    return statusType.Item1;
                case "2":
                    return statusType.Item2;
                case "4":
                    return statusType.Item4;
                case "5":
                    return statusType.Item5;
                case "6":
                    return statusType.Item6;
                case "7":
                    return statusType.Item7;
                case "9":
                    return statusType.Item9;
                case "A":
                    return statusType.Item10;
                case "B":
                    return statusType.Item11;
                default:
                    return statusType.Item1;
            }
        }
        /// <summary>
        /// konvertiert einen HDB-Boolean in einen XBoolean
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static boolean_nichtzutreffend ConvertXBoolean(string wert)
        {
            // The result matches ConvertHdbBooelan for every input. "X", null and empty are simply
            // named here as nichtzutreffend.
            if (string.IsNullOrEmpty(wert))
                return boolean_nichtzutreffend.nichtzutreffend;
            if ("X".Equals(wert))
                return boolean_nichtzutreffend.nichtzutreffend;
            if ("J".Equals(wert))
                return boolean_nichtzutreffend.@true;
            if ("N".Equals(wert))
                return boolean_nichtzutreffend.@false;
            return boolean_nichtzutreffend.nichtzutreffend;
        }
        internal static string ConvertBrennerTyp(anlageDatenblattTypeBrennerArt v)
        {
            // Only geblaese and atmosphaerisch have a code; any other value gives null.
            switch (v)
            {
                case anlageDatenblattTypeBrennerArt.geblaese: return "G";
                case anlageDatenblattTypeBrennerArt.atmosphaerisch: return "A";
            }
            return null;
        }
        /// <summary>
        /// Hardcodierung des XBooleanToStr für Steiermark. Extra-Funktion, falls es bei anderen Bundesländern
        /// andere Werte geben sollte.
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string XBooleanToStr(boolean_nichtzutreffend wert)
        {
            // nichtzutreffend becomes null rather than "X", so a value that was read from "X" is
            // written back as null.
            switch(wert)
            {
                case boolean_nichtzutreffend.nichtzutreffend: return null;
                case boolean_nichtzutreffend.@false: return "N";
                case boolean_nichtzutreffend.@true: return "J";
            }
            return null;
        }
        /// <summary>
        /// konvertiert die Brennstoffliste in Text für die HDB
        /// </summary>
        /// <param name="brennstoffliste"></param>
        /// <param name="sonstigerBrennstoff"></param>
        /// <returns></returns>
        public static string ConvertBrennstoffliste(energietraegerType[] brennstoffliste, string sonstigerBrennstoff)
        {
            StringBuilder sb = new StringBuilder();
            // Each entry gets a trailing ';', for example "SH;EG;". A null array throws. For
            // sonstiges, the free text is written in place of "SO", and a null or empty text
            // gives "SO;".
            foreach(energietraegerType et in brennstoffliste)
            {
                // Enum values without a case are skipped and add nothing. Every sonstiges entry
                // writes the same free text.
                switch(et)
                {
                    case energietraegerType.scheitholz:sb.Append("SH;");break;
                    case energietraegerType.hackschnitzel:sb.Append("HS;");break;
                    case energietraegerType.kohle: sb.Append("KK;"); break;
                    case energietraegerType.pellets:sb.Append("PL;");break;
                    case energietraegerType.heizoelextraleichtschwefelfrei: sb.Append("OS;"); break;
                    case energietraegerType.heizoelextraleicht: sb.Append("OH;"); break;
                    case energietraegerType.heizoelleicht:sb.Append("HL;");break;
                    case energietraegerType.erdgas: sb.Append("EG;"); break;
                    case energietraegerType.fluessiggas:sb.Append("FL;");break;
                    case energietraegerType.sonstiges: sb.Append((string.IsNullOrEmpty(sonstigerBrennstoff) ? "SO" : sonstigerBrennstoff) + ";"); break;
                }
            }            
            // An empty array gives an empty string.
            return sb.ToString();
        }
        /// <summary>
        /// konvertiert das KesselArtEnum in Text für die HDB
        /// </summary>
        /// <param name="kesselart"></param>
        /// <param name="artSonstiges"></param>
        /// <returns></returns>
        internal static string ConcvertHeizkesselType(heizkesselType kesselart, string artSonstiges)
        {
            // bhkw is always written as "Blockheizkraftwerk", which the reading overload maps back
            // to bhkw. For sonstiges the caller's free text is returned as given, even null;
            // values without a case give null.
            switch(kesselart)
            {
                case heizkesselType.bhkw: return "Blockheizkraftwerk";
                case heizkesselType.brennwert: return "Brennwertkessel";
                case heizkesselType.niedertemperatur: return "Niedertemperaturkessel";
                case heizkesselType.standardkessel: return "Standardkessel";
                case heizkesselType.wechselbrand: return "Wechsel od. Umstellbrandkessel";
                case heizkesselType.zweikammer: return "Zweikammerkessel";
                case heizkesselType.sonstiges: return artSonstiges;
            }
            return null;
        }
        /// <summary>
        /// konvertiert das enum in den HdbCode
        /// </summary>
        /// <param name="betriebsweise"></param>
        /// <returns></returns>
        public static string ConvertBrennerBetriebsweise(anlageDatenblattTypeBrennerBetriebsweise betriebsweise)
        {
            // Values without a case give null; the three codes read back to the same enum values
            // through the string overload.
            switch (betriebsweise)
            {
                case anlageDatenblattTypeBrennerBetriebsweise.einstufig: return "1";
                case anlageDatenblattTypeBrennerBetriebsweise.mehrstufig: return "2";
                case anlageDatenblattTypeBrennerBetriebsweise.modulierend: return "3";
            }
            return null;
        }
        /// <summary>
        /// konvertiert das enum in den HdbCode
        /// </summary>
        /// <param name="brennstoffliste"></param>
        /// <returns></returns>
        public static string ConvertBrennstoffTyp(energietraegerType[]brennstoffliste)
        {
            // Only the first element with a listed value decides, so [erdgas, pellets] gives "EG".
            // An empty array gives "SO", and a null array throws when it is enumerated. Unlike
            // ConvertBrennstoffliste, this method emits plain "SO" for sonstiges, with no free
            // text.
            foreach(energietraegerType e in brennstoffliste)
            {
                switch(e)
                {
                    case energietraegerType.scheitholz:return "SH";
                    case energietraegerType.hackschnitzel:return "HS";
                    case energietraegerType.kohle:return "KK";
                    case energietraegerType.pellets:return "PL";
                    case energietraegerType.heizoelextraleichtschwefelfrei: return "OS"; 
                    case energietraegerType.heizoelextraleicht: return "OH"; 
                    case energietraegerType.heizoelleicht: return "HL"; 
                    case energietraegerType.erdgas: return "EG";
                    case energietraegerType.fluessiggas: return "FL";
                    case energietraegerType.sonstiges: return "SO";
                }
            }
            return "SO";
        }
        /// <summary>
        /// konvertiert das Bolleans in die HDB-Waermepumpenkennung
        /// </summary>
        /// <param name="sonstige"></param>
        /// <returns></returns>
        public static string ConvertWaermepumpe(anlageDatenblattTypeSonstigeanlagen sonstige)
        {
            // When waermepumpe is false the result is null, whatever the other flags say. Past
            // this point, a use flag counts only together with its Specified flag: both uses give
            // "B", warm water alone gives "W", heating alone gives "H", and neither gives "J".
            // Each of these four codes from the reading overload comes back unchanged.
            if (!sonstige.waermepumpe)
                return null;
            if (sonstige.waermepumpewarmwasser && sonstige.waermepumpewarmwasserSpecified)
            {
                if (sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified)
                    return "B";
                return "W";
            }
            if (sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified)
                return "H";
            return "J";
        }
    }
}
