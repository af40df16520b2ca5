/*
 * Translates between the HDB field encodings (short string codes, month counts, nullable numbers)
 * and the service reference types used for the Sbg data exchange, in both directions. The
 * string-to-type methods turn HDB records into service values. The type-to-string overloads
 * further down write service data back as HDB codes. Several pairs round-trip, though some
 * collapse values, for example a "B" burner comes back as "G". Unknown codes either throw
 * HdbException or fall back to a default such as sonstiges, depending on the method, and the class
 * holds no state.
 */
using WNClassLibrary.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HDB.Engine;
using System.ServiceModel;

namespace HDB.Engine.ServiceRefSbg
{
    static class HdbConvertSbg
    {
        /// <summary>
        /// Brennstoffart: Mapping aus HDB-Format nach Sbg-Format
        /// </summary>
        internal static brennstoffType ConvertBrennstoffArt(string v)
        {
            // Codes are matched exactly and case-sensitively. Null, an empty string or any other
            // code throws HdbException rather than falling back to a default.
            if (v == "F") return brennstoffType.fest;
            else if (v == "G") return brennstoffType.gasfoermig;
            else if (v == "Ö") return brennstoffType.fluessig;
            else throw new HdbException("Brennstoffangabe ungültig: " + v);
        }
        /// <summary>
        /// Unlike the fuel kind, unknown codes never throw: "B" joins "G" as geblaese, and every
        /// other value, null included, becomes atmosphaerisch. The reverse overload writes geblaese
        /// as "G", so a stored "B" comes back as "G".
        /// </summary>
        internal static anlageDatenblattTypeBrennerArt ConvertBrennerTyp(string v)
        {
            if (v == "G") return anlageDatenblattTypeBrennerArt.geblaese;
            else if (v == "A") return anlageDatenblattTypeBrennerArt.atmosphaerisch;
            else if (v == "B") return anlageDatenblattTypeBrennerArt.geblaese; // Bluebrenner
            else return anlageDatenblattTypeBrennerArt.atmosphaerisch;
        }
        /// <summary>
        /// Konvertiert den Wert eines HDB-String-Feldes (mit den möglichen Werten J, N, leer) in einen Wert des ServiceRef-Types.
        /// </summary>
        internal static boolean_nichtzutreffend ConvertHdbBooelan(string v)
        {
            // Only exact uppercase "J" and "N" count; "j", null or any other text gives
            // nichtzutreffend.
            if (v == "J") return boolean_nichtzutreffend.@true;
            else if (v == "N") return boolean_nichtzutreffend.@false;
            else return boolean_nichtzutreffend.nichtzutreffend;
        }
        /// <summary>
        /// Compares the full descriptive text exactly, so any difference in case or spacing yields
        /// sonstiges. Two spellings map to bhkw, and the reverse overload always writes
        /// "Blockheizkraftwerk".
        /// </summary>
        internal static heizkesselType ConcvertHeizkesselType(string kesselart)
        {
            if (kesselart == "BHKW") return heizkesselType.bhkw;
            if (kesselart == "Blockheizkraftwerk") return heizkesselType.bhkw;
            if (kesselart == "Brennwertkessel") return heizkesselType.brennwert;
            if (kesselart == "Niedertemperaturkessel") return heizkesselType.niedertemperatur;
            if (kesselart == "Standardkessel") return heizkesselType.standardkessel;
            if (kesselart == "Wechsel od. Umstellbrandkessel") return heizkesselType.wechselbrand;
            if (kesselart == "Zweikammerkessel") return heizkesselType.zweikammer;
            return heizkesselType.sonstiges;
        }
        /// <summary>
        /// Konvertiert das Prüfintervall von einem HDB-Prüfintervall (in Monaten: 0, 12, 24, 36) in einen Wert des ServiceRef-Types.
        /// </summary>
        public static anlageTypeMessintervall ConvertMessintervall(short? aufgabenPeriode)
        {
            // A null period and any value other than the four listed month counts, e.g. 18, both
            // reach the throw below; there is no rounding to the nearest interval.
            if (aufgabenPeriode != null)
            {
                switch (aufgabenPeriode.Value)
                {
                    case 0: return anlageTypeMessintervall.Item0;
                    case 12: return anlageTypeMessintervall.Item1;
                    case 24: return anlageTypeMessintervall.Item2;
                    case 36: return anlageTypeMessintervall.Item3;
                }
            }
            throw new HdbException("Messintervall ungültig: " + aufgabenPeriode);
        }
        /// <summary>
        /// Konvertiert den Brennerbetriebswert (Einstufig 1, Mehrstufig 2, Modulierend 3) in einen Betriebsart vom ServiceRef-Type
        /// </summary>
        public static anlageDatenblattTypeBrennerBetriebsweise ConvertBrennerBetriebsweise(string betriebsweise)
        {
            // A null string matches no case and also throws.
            switch (betriebsweise)
            {
                case "1": return anlageDatenblattTypeBrennerBetriebsweise.einstufig;
                case "2": return anlageDatenblattTypeBrennerBetriebsweise.mehrstufig;
                case "3": return anlageDatenblattTypeBrennerBetriebsweise.modulierend;
                default: throw new HdbException("Brennerbetriebsweise ist ungültig: " + betriebsweise);
            }
        }
        /// <summary>
        /// Konvertiert die HDB-Brennstoffliste (SH, HS, KK, PL, OH, OS, HL, EG, FL, SO) in eine Sbg-Brennstoffliste (Array mit Brennstofftypen)
        /// </summary>
        public static energietraegerType[] ConvertBrennstoffliste(string brennstoffliste, out string sonstigerBrennstoff)
        {
            // The out parameter is cleared first, so it is null whenever no unknown code is seen,
            // including on a null or empty list.
            sonstigerBrennstoff = null;
            // Null or empty input yields null, whereas a list made only of separators such as ";"
            // yields an empty array.
            if (string.IsNullOrEmpty(brennstoffliste)) return null;
            var liste = new List<energietraegerType>();
            // Codes are separated by ';' and matched exactly; "EG;OH" gives [erdgas,
            // heizoelextraleicht] in input order.
            foreach (var item in brennstoffliste.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.IsNullOrEmpty(item)) continue;
                switch (item)
                {
                    case "SH": liste.Add(energietraegerType.scheitholz); break;
                    case "HS": liste.Add(energietraegerType.hackschnitzel); break;
                    case "KK": liste.Add(energietraegerType.kohle); break;
                    case "PL": liste.Add(energietraegerType.pellets); break;
                    case "OH": liste.Add(energietraegerType.heizoelextraleicht); break;
                    case "OS": liste.Add(energietraegerType.heizoelextraleichtschwefelfrei); break;
                    case "HL": liste.Add(energietraegerType.heizoelleicht); break;
                    case "EG": liste.Add(energietraegerType.erdgas); break;
                    case "FL": liste.Add(energietraegerType.fluessiggas); break;
                    case "SO": liste.Add(energietraegerType.sonstiges); break;
                    // Any unrecognised code is treated as free text for sonstiges. The enum value
                    // is added only if not already present, and the out text is overwritten, so
                    // "XY;ZZ" gives one sonstiges and the text "ZZ".
                    default: 
                        if (!liste.Contains(energietraegerType.sonstiges)) liste.Add(energietraegerType.sonstiges);
                        sonstigerBrennstoff = item;
                        break;
                }
            }
            return liste.ToArray();
        }
        public static void ConvertWaermepumpe(string waermePumpeKennung, anlageDatenblattTypeSonstigeanlagen sonstige)
        {
            // Reset first so an empty or unrecognised code leaves the flag false; in that case the
            // two detail flags and their Specified markers stay as they were.
            sonstige.waermepumpe = false; // default ist false
            if (string.IsNullOrEmpty(waermePumpeKennung)) return;
            if(waermePumpeKennung.Equals("W") || waermePumpeKennung.Equals("B"))
            {
                // Warmwasser oder beides
                sonstige.waermepumpe = true;
                sonstige.waermepumpewarmwasser = true;
                sonstige.waermepumpewarmwasserSpecified = true;
                sonstige.waermepumpeheizung = false;
                sonstige.waermepumpeheizungSpecified = true;
            }
            // For "B" both blocks run: the first sets warmwasser and clears heizung, then this one
            // sets heizung and keeps warmwasser true because the code is "B". For "H" warmwasser
            // is set to false.
            if (waermePumpeKennung.Equals("H") || waermePumpeKennung.Equals("B"))
            {
                // Heizung oder beides
                sonstige.waermepumpe = true;
                sonstige.waermepumpewarmwasser = waermePumpeKennung.Equals("B");
                sonstige.waermepumpewarmwasserSpecified = true;
                sonstige.waermepumpeheizung = true;
                sonstige.waermepumpeheizungSpecified = true; 
            }
            // "J" marks a heat pump without a stated use, so both detail flags are sent as
            // explicitly false.
            if (waermePumpeKennung.Equals("J"))
            {
                sonstige.waermepumpe = true;
                sonstige.waermepumpewarmwasser = false;
                sonstige.waermepumpewarmwasserSpecified = true;
                sonstige.waermepumpeheizung = false;
                sonstige.waermepumpeheizungSpecified = true;
            }
        }
        public static anlassType ConvertMessAnlass(string anlass)
        {
            if (string.IsNullOrEmpty(anlass)) return anlassType.wiederkehrend; // default ist wiederkehrend
            // The text is lowercased with the current culture and matched by prefix in this order,
            // so "Erstmaliger Befund" gives erstmalig. Text that matches none of the prefixes
            // falls back to wiederkehrend, like empty input.
            if(anlass.ToLower().StartsWith("wiederkehrend")) return anlassType.wiederkehrend;
            if (anlass.ToLower().StartsWith("außerordentlich")) return anlassType.ausserordentlich;
            if (anlass.ToLower().StartsWith("erst")) return anlassType.erstmalig; // erstmalig, erstmaliger
            if (anlass.ToLower().StartsWith("nachkontrolle")) return anlassType.maengel; // Nachkontrolle, nachkontrollierte
            if (anlass.ToLower().StartsWith("mängel")) return anlassType.maengel; // Mängel, Mängelüberprüfung
            return anlassType.wiederkehrend;
        }
        public static brennstoffverbrauchType[] ConvertBrennstoffVerbrauch(string brennstoffliste, string verbrauch1, string verbrauch2, string verbrauch3)
        {
            // A null or empty list yields null.
            if (string.IsNullOrEmpty(brennstoffliste)) return null;
            // Only the first three fuel codes are used, each paired by position with verbrauch1 to
            // verbrauch3. For "EG;OH;PL;KK" the array has three entries and KK is dropped; a list
            // of two codes gives a two-element array and verbrauch3 is ignored.
            var list = brennstoffliste.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            brennstoffverbrauchType[] retVal = new brennstoffverbrauchType[Math.Min(list.Length, 3)];
            if (list.Length >= 1)
            {
                // Unknown codes map to sonstiges in ConvertBrennstoff and never throw.
                retVal[0] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(list[0]) };
                // Exceptions from parsing the consumption text are swallowed, so the entry is
                // still returned with its fuel set even when its quantity cannot be read.
                try { SetBrennstoffVerbrauch(retVal[0], verbrauch1); } catch { }
            }
            if (list.Length >= 2)
            {
                retVal[1] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(list[1]) };
                try { SetBrennstoffVerbrauch(retVal[1], verbrauch2); } catch { }
            }
            if (list.Length >= 3)
            {
                retVal[2] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(list[2]) };
                try { SetBrennstoffVerbrauch(retVal[2], verbrauch3); } catch { }
            }
            return retVal;
        }
        private static void SetBrennstoffVerbrauch(brennstoffverbrauchType brennstoff, string verbrauch)
        {
            // A value with no letter at all, e.g. "120", is taken whole. The unit always comes from
            // the fuel type, never from the letters in the text. decimal.Parse uses the current
            // culture, so the decimal separator depends on it.
            if (string.IsNullOrEmpty(verbrauch)) return;
            // Every letter found reassigns verbrauch from the text before that letter. For "120l"
            // the letter sits at index 3, so "120" is parsed. A parse exception is not caught here
            // and goes to the caller.
            for (int index = 0; index < verbrauch.Length; index++)
            {
                if (char.IsLetter(verbrauch[index]))
                {
                    brennstoff.verbrauch = new einheit_string() { Value = decimal.Parse(verbrauch.Substring(0, index)), einheit = ConvertEinheit(brennstoff.brennstoff) };
                }
            }
            // verbrauch is still null here only when no letter was found, because every letter
            // either sets it or throws.
            if (brennstoff.verbrauch == null)
                brennstoff.verbrauch = new einheit_string() { Value = decimal.Parse(verbrauch), einheit = ConvertEinheit(brennstoff.brennstoff) };
        }
        /// <summary>
        /// The unit depends only on the fuel: liquids in l, gases in m3 except fluessiggas in kg,
        /// pellets and kohle in kg, hackgut in srm and stueckholz in rm. sonstiges and any other
        /// value get "*".
        /// </summary>
        private static string ConvertEinheit(brennstoffverbrauchTypeBrennstoff brennstoff)
        {
            switch (brennstoff)
            {
                case brennstoffverbrauchTypeBrennstoff.biodiesel: return "l";
                case brennstoffverbrauchTypeBrennstoff.biogas: return "m3";
                case brennstoffverbrauchTypeBrennstoff.deponiegas: return "m3";
                case brennstoffverbrauchTypeBrennstoff.diesel: return "l";
                case brennstoffverbrauchTypeBrennstoff.erdgas: return "m3";
                case brennstoffverbrauchTypeBrennstoff.fluessiggas: return "kg";
                case brennstoffverbrauchTypeBrennstoff.hackgut: return "srm";
                case brennstoffverbrauchTypeBrennstoff.hel: return "l";
                case brennstoffverbrauchTypeBrennstoff.helschwefelarm: return "l";
                case brennstoffverbrauchTypeBrennstoff.hl: return "l";
                case brennstoffverbrauchTypeBrennstoff.holzgas: return "m3";
                case brennstoffverbrauchTypeBrennstoff.klaergas: return "m3";
                case brennstoffverbrauchTypeBrennstoff.kohle: return "kg";
                case brennstoffverbrauchTypeBrennstoff.pellets: return "kg";
                case brennstoffverbrauchTypeBrennstoff.pflanzenoel: return "l";
                case brennstoffverbrauchTypeBrennstoff.stueckholz: return "rm";
                case brennstoffverbrauchTypeBrennstoff.sonstiges: return "*";
                default: return "*";
            }
        }
        /// <summary>
        /// Uses a wider code set than ConvertBrennstoffliste (e.g. "BD", "PÖ") and a different
        /// target enum: "SH" becomes stueckholz and "HS" hackgut. Unknown codes, null included,
        /// give sonstiges, whose unit is "*".
        /// </summary>
        public static brennstoffverbrauchTypeBrennstoff ConvertBrennstoff(string brst)
        {
            switch (brst)
            {
                case "OH": return brennstoffverbrauchTypeBrennstoff.hel;
                case "PL": return brennstoffverbrauchTypeBrennstoff.pellets;
                case "BD": return brennstoffverbrauchTypeBrennstoff.biodiesel;
                case "BG": return brennstoffverbrauchTypeBrennstoff.biogas;
                case "DG": return brennstoffverbrauchTypeBrennstoff.deponiegas;
                case "DI": return brennstoffverbrauchTypeBrennstoff.diesel;
                case "EG": return brennstoffverbrauchTypeBrennstoff.erdgas;
                case "FL": return brennstoffverbrauchTypeBrennstoff.fluessiggas;
                case "HS": return brennstoffverbrauchTypeBrennstoff.hackgut;
                case "OS": return brennstoffverbrauchTypeBrennstoff.helschwefelarm;
                case "HL": return brennstoffverbrauchTypeBrennstoff.hl;
                case "HG": return brennstoffverbrauchTypeBrennstoff.holzgas;
                case "KG": return brennstoffverbrauchTypeBrennstoff.klaergas;
                case "KK": return brennstoffverbrauchTypeBrennstoff.kohle;
                case "PÖ": return brennstoffverbrauchTypeBrennstoff.pflanzenoel;
                case "SO": return brennstoffverbrauchTypeBrennstoff.sonstiges;
                case "SH": return brennstoffverbrauchTypeBrennstoff.stueckholz;
                default: return brennstoffverbrauchTypeBrennstoff.sonstiges;
            }
        }
        public static einheit_gradcelsius ConvertTemperatur(Single? temperatur)
        {
            // Null means not measured and yields no element. Single values are widened to double?
            // before HdbConvert.ToDecimal, as in the other Single-based converters.
            if (temperatur == null) return null;
            return new einheit_gradcelsius() { Value = HdbConvert.ToDecimal((double?)temperatur) };
        }
        public static pruefberichtTypeMesswerteAbgasverlust ConvertAbgasverlust(double? verlust, double? grenzwert)
        {
            // Only the measured loss decides whether the element exists; grenzwert is converted
            // whatever its value.
            if (verlust == null) return null;
            return new pruefberichtTypeMesswerteAbgasverlust() { beurteilungswert = new einheit_prozent { Value = HdbConvert.ToDecimal(verlust) }, grenzwert = new einheit_prozent { Value = HdbConvert.ToDecimal(grenzwert) } };
        }
        public static einheit_prozent ConvertProzent(Single? proz)
        {
            if (proz == null) return null;
            return new einheit_prozent() { Value = HdbConvert.ToDecimal((double?)proz) };
        }
        public static einheit_ppm ConvertPpm(Single? coWert)
        {
            if (coWert == null) return null;
            return new einheit_ppm() { Value = HdbConvert.ToDecimal((double?)coWert) };
        }
        public static pruefberichtTypeMesswerteCogehalt ConvertCoMmg(double? comg, double? comgGrenz)
        {
            // The measured value alone decides whether a result is built, and the limit is
            // converted alongside it; the three ConvertCoBezug methods below follow the same
            // pattern.
            if (comg == null) return null;
            var beurteilungswert = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(comg) };
            var grenzwert = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(comgGrenz) };
            return new pruefberichtTypeMesswerteCogehalt() { beurteilungswert = beurteilungswert, grenzwert = grenzwert };
        }
        public static pruefberichtTypeMesswerteCogehaltbei3o2 ConvertCoBezug3(double? coBezug, double? grenzwert)
        {
            if (coBezug == null) return null;
            var beurteilungswert = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(coBezug) };
            var grenzw = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(grenzwert) };
            return new pruefberichtTypeMesswerteCogehaltbei3o2() { beurteilungswert = beurteilungswert, grenzwert = grenzw };
        }
        public static pruefberichtTypeMesswerteCogehaltbei6o2 ConvertCoBezug6(double? coBezug, double? grenzwert)
        {
            if (coBezug == null) return null;
            var beurteilungswert = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(coBezug) };
            var grenzw = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(grenzwert) };
            return new pruefberichtTypeMesswerteCogehaltbei6o2() { beurteilungswert = beurteilungswert, grenzwert = grenzw };
        }
        public static pruefberichtTypeMesswerteCogehaltbei11o2 ConvertCoBezug11(double? coBezug, double? grenzwert)
        {
            if (coBezug == null) return null;
            var beurteilungswert = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(coBezug) };
            var grenzw = new einheit_mg_m3() { Value = HdbConvert.ToDecimal(grenzwert) };
            return new pruefberichtTypeMesswerteCogehaltbei11o2() { beurteilungswert = beurteilungswert, grenzwert = grenzw };
        }
        public static einheit_pascal ConvertDruck(Single? emDruck)
        {
            if (emDruck == null) return null;
            return new einheit_pascal() { Value = HdbConvert.ToDecimal((double?)emDruck) };
        }
        public static pruefberichtTypeMesswerteRusszahl ConvertRusszahl(Int16? russ1, Int16? russ2, Int16? russ3)
        {
            // A result is built as soon as any one of the three readings exists.
            if (russ1 == null && russ2 == null && russ3 == null) return null;
            var erg = new pruefberichtTypeMesswerteRusszahl();
            erg.messung1 = HdbConvert.ToDecimal((double?)russ1);
            erg.messung2 = HdbConvert.ToDecimal((double?)russ2);
            erg.messung3 = HdbConvert.ToDecimal((double?)russ3);
            // The mean always divides the sum of the three converted readings by 3; readings 1, 2
            // and 3 give 2.
            erg.mittelwert = (HdbConvert.ToDecimal((double?)russ1) + HdbConvert.ToDecimal((double?)russ2) + HdbConvert.ToDecimal((double?)russ3)) / 3;
            return erg;
        }

        /// <summary>
        /// Konvertiert den Betriebstatus aus HDB-Format in Sbg-Format
        /// </summary>
        public static statusType ConcvertBetriebsstatus(string betrieb)
        {
            // Codes "3" and "8" have no case. They and any other unrecognised value, null
            // included, fall back to Item1, while the letters "A" and "B" map to Item10 and
            // Item11.
            if (betrieb == "1") return statusType.Item1;
            if (betrieb == "2") return statusType.Item2;
            if (betrieb == "4") return statusType.Item4;
            if (betrieb == "5") return statusType.Item5;
            if (betrieb == "6") return statusType.Item6;
            if (betrieb == "7") return statusType.Item7;
            if (betrieb == "9") return statusType.Item9;
            if (betrieb == "A") return statusType.Item10;
            if (betrieb == "B") return statusType.Item11;
            return statusType.Item1;
        }
        public static boolean_nichtzutreffend ConvertXBoolean(string wert)
        {
            // Both an empty value and "X" mean not applicable, so only "J" and "N" carry a yes/no
            // answer.
            if (string.IsNullOrEmpty(wert)) return boolean_nichtzutreffend.nichtzutreffend;
            if ("X".Equals(wert)) return boolean_nichtzutreffend.nichtzutreffend;
            if ("J".Equals(wert)) return boolean_nichtzutreffend.@true;
            if ("N".Equals(wert)) return boolean_nichtzutreffend.@false;
            return boolean_nichtzutreffend.nichtzutreffend;
        }
        public static string XBooleanToStr(boolean_nichtzutreffend wert)
        {
            // nichtzutreffend becomes null rather than "X", so an "X" read by ConvertXBoolean is
            // written back as null.
            if (wert == boolean_nichtzutreffend.nichtzutreffend) return null;
            if (wert == boolean_nichtzutreffend.@false) return "N";
            if (wert == boolean_nichtzutreffend.@true) return "J";
            return null;
        }
        /// <summary>
        /// Only "G" or "A" is written; any other enum value gives null.
        /// </summary>
        internal static string ConvertBrennerTyp(anlageDatenblattTypeBrennerArt v)
        {
            if (v == anlageDatenblattTypeBrennerArt.geblaese) return "G";
            else if (v == anlageDatenblattTypeBrennerArt.atmosphaerisch) return "A";
            else return null;
        }

        /// <summary>
        /// Writes each known fuel as its code followed by ';', in array order. An empty array gives
        /// an empty string, while null gives null, and enum values without a case are skipped.
        /// </summary>
        public static string ConvertBrennstoffliste(energietraegerType[] brennstoffliste, string sonstigerBrennstoff)
        {
            if (brennstoffliste == null) return null;
            var sb = new StringBuilder();
            foreach (var item in brennstoffliste)
            {
                switch (item)
                {
                    case energietraegerType.scheitholz: sb.Append("SH;"); break;
                    case energietraegerType.hackschnitzel: sb.Append("HS;"); break;
                    case energietraegerType.kohle: sb.Append("KK;"); break;
                    case energietraegerType.pellets: sb.Append("PL;"); break;
                    case energietraegerType.heizoelextraleichtschwefelfrei: sb.Append("OS;"); break;
                    case energietraegerType.heizoelextraleicht: sb.Append("OH;"); break;
                    case energietraegerType.heizoelleicht: sb.Append("HL;"); break;
                    case energietraegerType.erdgas: sb.Append("EG;"); break;
                    case energietraegerType.fluessiggas: sb.Append("FL;"); break;
                    // sonstiges writes the free text, not "SO". [erdgas, sonstiges] with "XY"
                    // gives "EG;XY;", which ConvertBrennstoffliste(string) reads back to the same
                    // array. A null or empty text writes "SO".
                    case energietraegerType.sonstiges: sb.Append((string.IsNullOrEmpty(sonstigerBrennstoff) ? "SO" : sonstigerBrennstoff) + ";"); break;
                    default: break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reverse of the string overload; for sonstiges the free text is returned as is, which may
        /// be null.
        /// </summary>
        internal static string ConcvertHeizkesselType(heizkesselType kesselart, string artSonstiges)
        {
            switch (kesselart)
            {
                case heizkesselType.bhkw: return "Blockheizkraftwerk";
                case heizkesselType.brennwert: return "Brennwertkessel";
                case heizkesselType.niedertemperatur: return "Niedertemperaturkessel";
                case heizkesselType.standardkessel: return "Standardkessel";
                case heizkesselType.wechselbrand: return "Wechsel od. Umstellbrandkessel";
                case heizkesselType.zweikammer: return "Zweikammerkessel";
                case heizkesselType.sonstiges: return artSonstiges; 
                default: return null;
            }
        }

        /// <summary>
        /// Values outside the three listed give null instead of throwing, unlike the string
        /// overload.
        /// </summary>
        public static string ConvertBrennerBetriebsweise(anlageDatenblattTypeBrennerBetriebsweise betriebsweise)
        {
            switch (betriebsweise)
            {
                case anlageDatenblattTypeBrennerBetriebsweise.einstufig: return "1";
                case anlageDatenblattTypeBrennerBetriebsweise.mehrstufig: return "2";
                case anlageDatenblattTypeBrennerBetriebsweise.modulierend: return "3";
                default: return null;
            }
        }

        /// <summary>
        /// Returns the code of the first array element that has a case. An empty array, or one with
        /// no listed value, yields "SO", while a null array yields null.
        /// </summary>
        public static string ConvertBrennstoffTyp(energietraegerType[] brennstoffliste)
        {
            if (brennstoffliste == null) return null;
            foreach (var item in brennstoffliste)
            {
                switch (item)
                {
                    case energietraegerType.scheitholz: return "SH";
                    case energietraegerType.hackschnitzel: return "HS";
                    case energietraegerType.kohle: return "KK";
                    case energietraegerType.pellets: return "PL";
                    case energietraegerType.heizoelextraleichtschwefelfrei: return "OS";
                    case energietraegerType.heizoelextraleicht: return "OH";
                    case energietraegerType.heizoelleicht: return "HL";
                    case energietraegerType.erdgas: return "EG";
                    case energietraegerType.fluessiggas: return "FL";
                    case energietraegerType.sonstiges: return "SO";
                    default: break;
                }
            }
            return "SO"; // Sonstiges ist Default
        }
        public static string ConvertWaermepumpe(anlageDatenblattTypeSonstigeanlagen sonstige)
        {
            // Reverse of the other ConvertWaermepumpe overload. A detail flag counts only when its
            // Specified marker is also set, so the codes J, W, H and B written by that method come
            // back unchanged.
            if (sonstige.waermepumpe == false) return null;
            if (sonstige.waermepumpewarmwasser && sonstige.waermepumpewarmwasserSpecified)
            {
                if (sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified) return "B";
                else return "W";
            }
            if (sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified)
                return "H";
            return "J";
        }
        public static string ConvertMessIntervall(short? aufgabePeriode)
        {
            // 12, 24 and 36 become "1" to "3". Any other period is divided by 12 with integer
            // division, so 0 gives "0", 48 gives "4" and 18 gives "1".
            if (aufgabePeriode == null) return null;
            if (aufgabePeriode == 12) return "1";
            if (aufgabePeriode == 24) return "2";
            if (aufgabePeriode == 36) return "3";
            return (aufgabePeriode.Value/12).ToString("D"); // andere
        }
    }
}
