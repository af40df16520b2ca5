/*
 * Converts values in both directions between the engine's short codes and free text and the enum
 * and unit types of the ServiceRefNoe service classes. Most methods are independent lookups. The
 * fuel group shares one set of two-letter codes (SH, HS, KK, PL, OS, HL, EG, FL, SO): the list
 * parser reads them through ConvertBrennstoffTyp and the list writer emits the same codes.
 * Measurement converters return null when the reading is missing, and otherwise wrap it through
 * ToDecimal, which rounds to two places. Unknown inputs mostly fall back to a default; the fuel
 * kind is the one case that throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.ServiceRefNoe
{
    public static class HdbConvertNoe
    {
        /// <summary>
        /// Maps the single-letter fuel kind: F solid, G gaseous, Ö liquid. Matching is exact and
        /// case-sensitive, so "f", null or an empty string all reach the exception instead of a
        /// default.
        /// </summary>
        internal static brennstoffType ConvertBrennstoffArt(string v)
        {
            if (v == "F")
            {
                return brennstoffType.fest;
            }
            else if (v == "G")
            {
                return brennstoffType.gasfoermig;
            }
            else if (v == "Ö")
            {
                return brennstoffType.fluessig;
            }
            else
            {
                // The message carries the rejected value; a null value adds nothing after the
                // colon.
                throw new HdbException("Brennstoffangabe ungültig: " + v);
            }
        }

        /// <summary>
        /// G and B both yield geblaese. A and every other value, null included, yield
        /// atmosphaerisch, so this never fails. The reverse overload gives back only G or A, so a
        /// stored B is written out as G on a round trip.
        /// </summary>
        internal static anlageDatenblattTypeBrennerArt ConvertBrennerTyp(string v)
        {
            if (v == "G")
            {
                return anlageDatenblattTypeBrennerArt.geblaese;
            }
            else if (v == "A")
            {
                return anlageDatenblattTypeBrennerArt.atmosphaerisch;
            }
            else if (v == "B")
            {
                return anlageDatenblattTypeBrennerArt.geblaese;
            }
            else
            {
                return anlageDatenblattTypeBrennerArt.atmosphaerisch;
            }
        }

        /// <summary>
        /// Inverse of the string overload. An enum value outside the two handled members gives
        /// null, which callers receive as an absent code.
        /// </summary>
        internal static string ConvertBrennerTyp(anlageDatenblattTypeBrennerArt v)
        {
            if (v == anlageDatenblattTypeBrennerArt.geblaese)
            {
                return "G";
            }

            if (v == anlageDatenblattTypeBrennerArt.atmosphaerisch)
            {
                return "A";
            }

            return null;
        }

        /// <summary>
        /// J gives true and N gives false. Any other value, including null, empty or lowercase,
        /// counts as not applicable. XBooleanToStr reverses this.
        /// </summary>
        internal static boolean_nichtzutreffend ConvertHdbBooelan(string v)
        {
            if (v == "J")
            {
                return boolean_nichtzutreffend.@true;
            }
            else if (v == "N")
            {
                return boolean_nichtzutreffend.@false;
            }
            else
            {
                return boolean_nichtzutreffend.nichtzutreffend;
            }
        }

        /// <summary>
        /// Gives J or N for the two definite values and null otherwise, so passing the result back
        /// through ConvertHdbBooelan turns null into nichtzutreffend again.
        /// </summary>
        public static string XBooleanToStr(boolean_nichtzutreffend wert)
        {
            if (wert == boolean_nichtzutreffend.nichtzutreffend)
            {
                return null;
            }

            if (wert == boolean_nichtzutreffend.@false)
            {
                return "N";
            }

            if (wert == boolean_nichtzutreffend.@true)
            {
                return "J";
            }

            return null;
        }

        /// <summary>
        /// Matches the boiler name exactly and case-sensitively; the abbreviation BHKW and the full
        /// word both map to bhkw. Any unlisted name falls to sonstiges and the name itself is
        /// dropped, so a caller that needs the text must keep it separately.
        /// </summary>
        internal static heizkesselType ConcvertHeizkesselType(string kesselart)
        {
            if (kesselart == "BHKW")
            {
                return heizkesselType.bhkw;
            }
            else if (kesselart == "Blockheizkraftwerk")
            {
                return heizkesselType.bhkw;
            }
            else if (kesselart == "Brennwertkessel")
            {
                return heizkesselType.brennwert;
            }
            else if (kesselart == "Niedertemperaturkessel")
            {
                return heizkesselType.niedertemperatur;
            }
            else if (kesselart == "Standardkessel")
            {
                return heizkesselType.standardkessel;
            }
            else if (kesselart == "Wechsel od. Umstellbrandkessel")
            {
                return heizkesselType.wechselbrand;
            }
            else if (kesselart == "Zweikammerkessel")
            {
                return heizkesselType.zweikammer;
            }
            else
            {
                return heizkesselType.sonstiges;
            }
        }

        /// <summary>
        /// Writes the full German name for each kind, so bhkw always comes out as
        /// "Blockheizkraftwerk" and never as "BHKW". For sonstiges the caller's free text is
        /// returned as is and may be null.
        /// </summary>
        internal static string ConcvertHeizkesselType(heizkesselType kesselart, string artSonstiges)
        {
            switch (kesselart)
            {
                case heizkesselType.bhkw:
                    return "Blockheizkraftwerk";
                case heizkesselType.brennwert:
                    return "Brennwertkessel";
                case heizkesselType.niedertemperatur:
                    return "Niedertemperaturkessel";
                case heizkesselType.standardkessel:
                    return "Standardkessel";
                case heizkesselType.wechselbrand:
                    return "Wechsel od. Umstellbrandkessel";
                case heizkesselType.zweikammer:
                    return "Zweikammerkessel";
                case heizkesselType.sonstiges:
                    return artSonstiges;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Splits a semicolon-separated fuel code list into enum values. For example,
        /// "EG;HL;Biogas" gives erdgas, heizoelleicht and sonstiges, and sets sonstigerBrennstoff
        /// to "Biogas". A null or empty input returns null, not an empty array.
        /// </summary>
        public static energietraegerType[] ConvertBrennstoffliste(string brennstoffliste, out string sonstigerBrennstoff)
        {
            // The out value is cleared first, so it is null even on the early return.
            sonstigerBrennstoff = null;
            if (string.IsNullOrEmpty(brennstoffliste))
            {
                return null;
            }

            List<energietraegerType> list = new List<energietraegerType>();
            // RemoveEmptyEntries drops the gaps left by a trailing or doubled separator, so
            // "EG;;HL;" still yields two entries.
            string[] tokens = brennstoffliste.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string token in tokens)
            {
                if (string.IsNullOrEmpty(token))
                {
                    continue;
                }

                energietraegerType type = ConvertBrennstoffTyp(token);
                // Any token that maps to sonstiges, whether the literal SO or an unknown word,
                // overwrites the out value, so with several such tokens only the last one
                // survives. Each occurrence is still added to the list.
                if (type == energietraegerType.sonstiges)
                {
                    sonstigerBrennstoff = token;
                }

                list.Add(type);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Builds the list format the string overload parses, with each code followed by ";". For
        /// example, erdgas plus sonstiges with "Biogas" gives "EG;Biogas;", which parses back to
        /// the same two values and text. An empty array gives "".
        /// </summary>
        public static string ConvertBrennstoffliste(energietraegerType[] brennstoffliste, string sonstigerBrennstoff)
        {
            // Without a list, only the free-text fuel is returned, and that may itself be null.
            if (brennstoffliste == null)
            {
                return sonstigerBrennstoff;
            }

            StringBuilder b = new StringBuilder();

            foreach (energietraegerType bT in brennstoffliste)
            {
                switch (bT)
                {
                    case energietraegerType.erdgas:
                        b.Append("EG;");
                        break;
                    case energietraegerType.fluessiggas:
                        b.Append("FL;");
                        break;
                    case energietraegerType.hackschnitzel:
                        b.Append("HS;");
                        break;
                    case energietraegerType.heizoelextraleichtschwefelfrei:
                        b.Append("OS;");
                        break;
                    case energietraegerType.heizoelleicht:
                        b.Append("HL;");
                        break;
                    case energietraegerType.kohle:
                        b.Append("KK;");
                        break;
                    case energietraegerType.pellets:
                        b.Append("PL;");
                        break;
                    case energietraegerType.sonstiges:
                        // The free text stands in for the SO code; when it is empty, the plain
                        // code SO is written.
                        b.Append((string.IsNullOrEmpty(sonstigerBrennstoff) ? "SO" : sonstigerBrennstoff) + ";");
                        break;
                    case energietraegerType.scheitholz:
                        b.Append("SH;");
                        break;
                    // Enum members not listed above add nothing to the output.
                    default:
                        break;
                }

            }

            return b.ToString();

        }

        /// <summary>
        /// Returns the code of the first element only, because the loop body returns on its first
        /// pass. An empty array gives "SO" and a null array gives null.
        /// </summary>
        public static string ConvertBrennstoffTyp(energietraegerType[] brennstoffliste)
        {
            if (brennstoffliste == null)
            {
                return null;
            }

            foreach (energietraegerType element in brennstoffliste)
            {
                return ConvertBrennstoffTyp(element);
            }

            return "SO";
        }

        /// <summary>
        /// Maps the enum to its two-letter code; anything unlisted is reported as SO.
        /// </summary>
        public static string ConvertBrennstoffTyp(energietraegerType energietraegerType)
        {

            switch (energietraegerType)
            {
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.scheitholz:
                    return "SH";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.hackschnitzel:
                    return "HS";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.kohle:
                    return "KK";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.pellets:
                    return "PL";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.heizoelextraleichtschwefelfrei:
                    return "OS";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.heizoelleicht:
                    return "HL";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.erdgas:
                    return "EG";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.fluessiggas:
                    return "FL";
                case global::HDB.Engine.ServiceRefNoe.energietraegerType.sonstiges:
                    return "SO";
                default:
                    return "SO";
            }
        }

        /// <summary>
        /// Maps a two-letter code to the enum, exactly and case-sensitively. Null, lowercase or
        /// unknown codes all become sonstiges, which is how ConvertBrennstoffliste recognises
        /// free-text fuels.
        /// </summary>
        public static energietraegerType ConvertBrennstoffTyp(string brennstofftyp)
        {
            switch (brennstofftyp)
            {
                case "SH":
                    return energietraegerType.scheitholz;
                case "HS":
                    return energietraegerType.hackschnitzel;
                case "KK":
                    return energietraegerType.kohle;
                case "PL":
                    return energietraegerType.pellets;
                case "OS":
                    return energietraegerType.heizoelextraleichtschwefelfrei;
                case "HL":
                    return energietraegerType.heizoelleicht;
                case "EG":
                    return energietraegerType.erdgas;
                case "FL":
                    return energietraegerType.fluessiggas;
                case "SO":
                    return energietraegerType.sonstiges;
                default:
                    return energietraegerType.sonstiges;
            }
        }
        /// <summary>
        /// Uses the same codes and fallback as ConvertBrennstoffTyp but produces the consumption
        /// schema's fuel enum, which ConvertEinheit then turns into a unit.
        /// </summary>
        public static brennstoffverbrauchTypeBrennstoff ConvertBrennstoffVerbrauchTyp(string brennstofftyp)
        {

            switch (brennstofftyp)
            {
                case "SH":
                    return brennstoffverbrauchTypeBrennstoff.scheitholz;
                case "HS":
                    return brennstoffverbrauchTypeBrennstoff.hackschnitzel;
                case "KK":
                    return brennstoffverbrauchTypeBrennstoff.kohle;
                case "PL":
                    return brennstoffverbrauchTypeBrennstoff.pellets;
                case "OS":
                    return brennstoffverbrauchTypeBrennstoff.heizoelextraleichtschwefelfrei;
                case "HL":
                    return brennstoffverbrauchTypeBrennstoff.heizoelleicht;
                case "EG":
                    return brennstoffverbrauchTypeBrennstoff.erdgas;
                case "FL":
                    return brennstoffverbrauchTypeBrennstoff.fluessiggas;
                case "SO":
                    return brennstoffverbrauchTypeBrennstoff.sonstiges;
                default:
                    return brennstoffverbrauchTypeBrennstoff.sonstiges;
            }
        }
        /// <summary>
        /// A flag counts only when its Specified companion is also true. The parts end with ";" as
        /// the data sheet reads them back: solar plus other gives "Solaranlage;Sonstiges;Boiler".
        /// With nothing set the result is "".
        /// </summary>
        public static string ConvertWarmwasser(anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen warmwasser)
        {
            StringBuilder b = new StringBuilder();
            // A data sheet with warm-water preparation need not list its systems.
            if (warmwasser == null)
            {
                return "";
            }

            if (warmwasser.thermischesolaranlageSpecified && warmwasser.thermischesolaranlage)
            {
                b.Append("Solaranlage;");
            }

            if (warmwasser.brauchwasserwaermepumpeSpecified && warmwasser.brauchwasserwaermepumpe)
            {
                b.Append("Brauchwasserwärmepumpe;");
            }

            if (warmwasser.eheizpatroneSpecified && warmwasser.eheizpatrone)
            {
                b.Append("E-Heizpatrone;");
            }

            // The free text is checked last because it carries no closing ";", so it must end the
            // result.
            if (!string.IsNullOrEmpty(warmwasser.sonstiges))
            {
                b.Append("Sonstiges;" + warmwasser.sonstiges);
            }

            return b.ToString();

        }
        
        /// <summary>
        /// True only for the exact spellings J, JA and Ja; "ja", "j", null and empty all give
        /// false.
        /// </summary>
        public static System.Boolean ConvertBooelan(string b)
        {
            if (string.IsNullOrEmpty(b))
            {
                return false;
            }

            return (b.Equals("J") || b.Equals("JA") || b.Equals("Ja"));
        }
        
        /// <summary>
        /// Classifies the free-text reason by its prefix, testing the prefixes in order. For
        /// example, "Erstprüfung" and "Inbetriebnahme" both give inbetriebnahme, while
        /// "Nachkontrolle" and "Mängelbehebung" give maengel. Null, empty or unmatched text counts
        /// as a recurring check.
        /// </summary>
        public static anlassType ConvertMessAnlass(string anlass)
        {
            if (string.IsNullOrEmpty(anlass))
            {
                return global::HDB.Engine.ServiceRefNoe.anlassType.wiederkehrend;
            }

            // Lowercasing first lets capitalised and lowercase spellings match the same prefix.
            if (anlass.ToLower().StartsWith("außerordentlich"))
            {
                return global::HDB.Engine.ServiceRefNoe.anlassType.ausserordentlich;
            }
            if (anlass.ToLower().StartsWith("erst"))
            {
                return global::HDB.Engine.ServiceRefNoe.anlassType.inbetriebnahme;
            }
            if (anlass.ToLower().StartsWith("inbetrieb"))
            {
                return global::HDB.Engine.ServiceRefNoe.anlassType.inbetriebnahme;
            }
            if (anlass.ToLower().StartsWith("nachkontrolle"))
            {
                return global::HDB.Engine.ServiceRefNoe.anlassType.maengel;
            }
            if (anlass.ToLower().StartsWith("mängel"))
            {
                return global::HDB.Engine.ServiceRefNoe.anlassType.maengel;
            }
            if (anlass.ToLower().StartsWith("mangel"))
            {
                return global::HDB.Engine.ServiceRefNoe.anlassType.maengel;
            }

            return global::HDB.Engine.ServiceRefNoe.anlassType.wiederkehrend;
        }

        /// <summary>
        /// Einheit für den Brennstoffverbrauch
        /// </summary>
        private static string ConvertEinheit(brennstoffverbrauchTypeBrennstoff brennstoff)
        {
            // Erdgas is measured in m3, the two oils in litres, scheitholz in rm, and the other
            // solid fuels and liquefied gas in kg. Sonstiges and any unlisted value get "*" in
            // place of a unit.
            switch (brennstoff)
            {
                case brennstoffverbrauchTypeBrennstoff.erdgas:
                    return "m3";
                case brennstoffverbrauchTypeBrennstoff.fluessiggas:
                    return "kg";
                case brennstoffverbrauchTypeBrennstoff.kohle:
                    return "kg";
                case brennstoffverbrauchTypeBrennstoff.pellets:
                    return "kg";
                case brennstoffverbrauchTypeBrennstoff.sonstiges:
                    return "*";
                case brennstoffverbrauchTypeBrennstoff.heizoelextraleichtschwefelfrei:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.heizoelleicht:
                    return "l";
                case brennstoffverbrauchTypeBrennstoff.scheitholz:
                    return "rm";
                case brennstoffverbrauchTypeBrennstoff.hackschnitzel:
                    return "kg";
                default:
                    return "*";

            }
        }
        /// <summary>
        /// A missing temperature gives null instead of an object. A present one is rounded to two
        /// decimals, so 65.125 becomes 65.12.
        /// </summary>
        public static einheit_gradcelsius ConvertTemperatur(float? temperatur)
        {
            if (!temperatur.HasValue)
            {
                return null;
            }

            einheit_gradcelsius e = new einheit_gradcelsius();
            {
                e.Value = ToDecimal(temperatur);
            };

            return e;
        }

        /// <summary>
        /// Only a missing loss value gives null. A missing limit is not checked and ends up as a
        /// grenzwert of 0 through ToDecimal.
        /// </summary>
        public static pruefberichtTypeMesswerteAbgasverlust ConvertAbgasverlust(double? verlust, double? grenzwert)
        {
            if (!verlust.HasValue)
            {
                return null;
            }
            pruefberichtTypeMesswerteAbgasverlust a = new pruefberichtTypeMesswerteAbgasverlust()
            {
                beurteilungswert = new einheit_prozent()
                {
                    Value = ToDecimal(verlust)
                },
                grenzwert = new einheit_prozent()
                {
                    Value = ToDecimal(grenzwert)
                }
            };
            return a;
        }

        /// <summary>
        /// Follows the same pattern as ConvertTemperatur: null for a missing percentage, otherwise
        /// a value rounded to two places.
        /// </summary>
        public static einheit_prozent ConvertProzent(float? proz)
        {

            if (!proz.HasValue)
            {
                return null;
            }
            einheit_prozent e = new einheit_prozent();
            {
                e.Value = ToDecimal(proz);
            };

            return e;
        }

        /// <summary>
        /// Only the measured value decides whether a result exists; a missing limit gives a
        /// grenzwert of 0.
        /// </summary>
        public static pruefberichtTypeMesswerteNoxgehalt ConvertNoxmmg(float? noXWert, float? noXGrenzwert)
        {

            if (!noXWert.HasValue)
            {
                return null;
            }
            pruefberichtTypeMesswerteNoxgehalt m = new pruefberichtTypeMesswerteNoxgehalt();

            einheit_mg_m3 e = new einheit_mg_m3();
            {
                e.Value = ToDecimal(noXWert);
            };

            einheit_mg_m3 q = new einheit_mg_m3();
            {
                q.Value = ToDecimal(noXGrenzwert);
            };

            m.beurteilungswert = e;
            m.grenzwert = q;

            return m;
        }

        /// <summary>
        /// Carries only the measured dust value; no limit is set on the result here.
        /// </summary>
        public static pruefberichtTypeMesswerteStaubgehalt ConvertStaub(Single? staubWert)
        {
            if (!staubWert.HasValue)
            {
                return null;
            }
            pruefberichtTypeMesswerteStaubgehalt m = new pruefberichtTypeMesswerteStaubgehalt();

            einheit_mg_m3 e = new einheit_mg_m3();
            {
                e.Value = ToDecimal(staubWert);
            };


            m.beurteilungswert = e;

            return m;
        }

        /// <summary>
        /// Has the same shape as ConvertNoxmmg with double inputs: a missing reading gives null and
        /// a missing limit gives 0.
        /// </summary>
        public static pruefberichtTypeMesswerteCogehalt ConvertCoMmg(double? comg, double? comgGrenz)
        {
            if (!comg.HasValue)
            {
                return null;
            }
            einheit_mg_m3 e1 = new einheit_mg_m3();
            {
                e1.Value = ToDecimal(comg);
            };

            einheit_mg_m3 e2 = new einheit_mg_m3();
            {
                e2.Value = ToDecimal(comgGrenz);
            };

            pruefberichtTypeMesswerteCogehalt m = new pruefberichtTypeMesswerteCogehalt()
            {
                beurteilungswert = e1,
                grenzwert = e2
            };

            return m;
        }

        /// <summary>
        /// This and the two CO converters that follow differ only in their result type. Each
        /// returns null for a missing reading and 0 for a missing limit.
        /// </summary>
        public static pruefberichtTypeMesswerteCogehaltbei3o2 ConvertCoBezug3(double? coBezug, double? grenzwert)
        {
            if (!coBezug.HasValue)
            {
                return null;
            }
            einheit_mg_m3 e1 = new einheit_mg_m3()
            {
                Value = ToDecimal(coBezug)
            };


            einheit_mg_m3 e2 = new einheit_mg_m3()
            {
                Value = ToDecimal(grenzwert)
            };

            pruefberichtTypeMesswerteCogehaltbei3o2 m = new pruefberichtTypeMesswerteCogehaltbei3o2()
            {
                beurteilungswert = e1,
                grenzwert = e2
            };

            return m;
        }

        public static pruefberichtTypeMesswerteCogehaltbei6o2 ConvertCoBezug6(double? coBezug, double? grenzwert)
        {
            if (!coBezug.HasValue)
            {
                return null;
            }
            einheit_mg_m3 e1 = new einheit_mg_m3()
            {
                Value = ToDecimal(coBezug)
            };


            einheit_mg_m3 e2 = new einheit_mg_m3()
            {
                Value = ToDecimal(grenzwert)
            };

            pruefberichtTypeMesswerteCogehaltbei6o2 m = new pruefberichtTypeMesswerteCogehaltbei6o2()
            {
                beurteilungswert = e1,
                grenzwert = e2
            };

            return m;
        }

        public static pruefberichtTypeMesswerteCogehaltbei11o2 ConvertCoBezug11(double? coBezug, double? grenzwert)
        {
            if (!coBezug.HasValue)
            {
                return null;
            }
            einheit_mg_m3 e1 = new einheit_mg_m3()
            {
                Value = ToDecimal(coBezug)
            };


            einheit_mg_m3 e2 = new einheit_mg_m3()
            {
                Value = ToDecimal(grenzwert)
            };

            pruefberichtTypeMesswerteCogehaltbei11o2 m = new pruefberichtTypeMesswerteCogehaltbei11o2()
            {
                beurteilungswert = e1,
                grenzwert = e2
            };

            return m;
        }
        /// <summary>
        /// A missing pressure gives null; a present one is rounded to two places.
        /// </summary>
        public static einheit_pascal ConvertDruck(float? emDruck)
        {
            if (!emDruck.HasValue)
            {
                return null;
            }

            einheit_pascal e = new einheit_pascal();
            {
                e.Value = ToDecimal(emDruck);
            };

            return e;
        }

        /// <summary>
        /// The soot number is stored directly as a decimal on the result, not wrapped in a unit
        /// object. Whole numbers pass through the rounding unchanged.
        /// </summary>
        public static pruefberichtTypeMesswerteRusszahl ConvertRusszahl(short? russ1)
        {
            if (!russ1.HasValue)
            {
                return null;
            }
            pruefberichtTypeMesswerteRusszahl e = new pruefberichtTypeMesswerteRusszahl();
            {
                e.beurteilungswert = ToDecimal(russ1);
            };

            return e;
        }

        /// <summary>
        /// Null, "1", "2", "5" and every unlisted code give Item1, and "4", "9" and "B" share
        /// Item9. Matching is exact, so a lowercase "a" falls to Item1 instead of Item10.
        /// </summary>
        public static statusType ConcvertBetriebsstatus(string betrieb)
        {
            if (betrieb == null)
            {
                return statusType.Item1;

            }

            switch (betrieb)
            {
                case "1":   //	In Betrieb
                    return statusType.Item1;

                case "2":   //	Außer Betrieb
                    return statusType.Item1;

                case "4":   // Anlage neu in Datenbank erfasst
                    return statusType.Item9;

                case "5":   // BEST Fertigstellungsmeldung
                    return statusType.Item1;

                case "6":   // Mangelhaft
                    return statusType.Item6;

                case "7":   // Aktuell nicht in Betrieb
                    return statusType.Item7;

                case "9":   // Kontrolle erstellt, noch offen
                    return statusType.Item9;

                case "A":   // Anlage gesperrt: mangelhaft
                    return statusType.Item10;

                case "B":   // Anlage neu zur Kontrolle
                    return statusType.Item9;

                case "C":   // Anlage vom Kunden gelöscht
                    return statusType.Item12;

                default:
                    return statusType.Item1;

            }

        }
        /// <summary>
        /// Konvertiert einen Antwortstring aus dem Nö_Antwort-Schema zu einem boolean
        /// </summary>
        public static boolean_nichtzutreffend ConvertXBoolean(string wert)
        {
            // X is tested separately but gives the same result as the final fallback. Only exact J
            // and N yield a definite value.
            if (string.IsNullOrEmpty(wert))
            {
                return boolean_nichtzutreffend.nichtzutreffend;
            }

            if ("X".Equals(wert))
            {
                return boolean_nichtzutreffend.nichtzutreffend;
            }

            if ("J".Equals(wert))
            {
                return boolean_nichtzutreffend.@true;
            }

            if ("N".Equals(wert))
            {
                return boolean_nichtzutreffend.@false;
            }
            return boolean_nichtzutreffend.nichtzutreffend;
        }

        /// <summary>
        /// The nullable is boxed to object for Convert.ToDecimal, so null becomes 0 instead of
        /// throwing. The result is rounded to two places with the default to-even rule: 1.125 gives
        /// 1.12 and 1.375 gives 1.38. Float and short arguments widen to double first.
        /// </summary>
        private static decimal ToDecimal(double? value)
        {
            return Math.Round(Convert.ToDecimal(value), 2);
        }

        /// <summary>
        /// Unlike the measurement converters, this never returns null. A missing consumption
        /// becomes 0, and the unit comes from the fuel, so 1500.5 of pellets gives 1500.5 with
        /// "kg".
        /// </summary>
        public static einheit_string ConvertVerbrauch(float? dVerbrauch, brennstoffverbrauchTypeBrennstoff brstTyp)
        {
            einheit_string e = new einheit_string();
            {
                e.Value = ToDecimal(dVerbrauch);
                e.einheit = ConvertEinheit(brstTyp);
            };

            return e;
        }

        /// <summary>
        /// Always returns an object; a missing power becomes 0 kW.
        /// </summary>
        public static einheit_kw ConvertToLeistung(float? leistung)
        {
            einheit_kw e = new einheit_kw();
            {
                e.Value = ToDecimal(leistung);
                e.einheit = "kW";
            };

            return e;
        }

        /// <summary>
        /// Turns a period in months into years as text. 12, 24 and 36 give "1", "2" and "3"
        /// directly. Other values use integer division, so 48 gives "4", 18 gives "1" and 6 gives
        /// "0". A null period gives null.
        /// </summary>
        public static string ConvertMessIntervall(short? aufgabePeriode)
        {

            if (!aufgabePeriode.HasValue)
            {
                return null;
            }
            
            if (aufgabePeriode.Value == 12)
            {
                return "1";

            }
            if (aufgabePeriode.Value == 24)
            {
                return "2";
            }
            if (aufgabePeriode.Value == 36)
            {
                return "3";
            }
            return (aufgabePeriode.Value/12).ToString("D");
        }
    }
}
