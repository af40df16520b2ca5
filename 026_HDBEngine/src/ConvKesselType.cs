/*
 * Splits a boiler designation into a manufacturer or type prefix and the rest of the text, using a
 * fixed list of known prefixes. The list is checked in order and the first prefix that the
 * designation starts with wins, so earlier entries take precedence over later overlapping ones.
 */
using System;

namespace HDB.Engine
{
    internal class ConvKesselType
    {
        static public string[] KesselBez2Type(string kesselBez)
        {
            var kbs = new string[] { "Atmos", "Aufsatzherd", "Austro Flamm", "Backofen", "Brötje", "Buderus",
               "Bösch", "CTC", "Celsus", "Celus", "Centrometal", "De Dietrich", "DeDietrich", "ETA", "Eder", "Einzelfeuerstätte", "Elco", "Elektra Bregenz",
               "Fireplace", "Fischer Guntamatic", "Fröhling", "Fröling", "Gesetzter Kachelofen", "Gilles", "Greithwald", "Guntamatic", "Haas + Sohn", "Haas&Sohn", "Haas+Sohn", "Hargassner", "Harreither", "Heizbösch", "Heizomat", "Herz", "Hoval",
               "ID", "Ideal Standard", "Ideal Stelrad", "Junkers", "KWB", "Kachelofen", "Kaminofen", "Klöckner", "Krobath", "Künzel", "Lohberger",
                "Oertli", "Olymp", "Oranier", "Perhofer", "Rega", "Rendl", "Riello", "Rika", "Schwedenofen", "Selch", "Sieger", "Solarfocus", "Sommerauer Lindner",
               "Sommerauer-Lindne", "Spartherm", "Stadler", "Standard", "Stelrad", "Strebel", "Thermostrom", "Tirolia", "Ultratherm", "Unical",
               "Vaillant", "Viessmann", "Vissmann", "Wamsler", "Weishaupt", "Windhager", "Wolf"
            };

            var arr = new string[2];
            foreach (var ka in kbs)
            {
                // The match is a plain prefix test, so "Wolfgang" would also match "Wolf".
                if (kesselBez.StartsWith(ka))
                {
                    arr[0] = ka;
                    // One character after the prefix is skipped as a separator. For "Viessmann
                    // Vitola 200", 9 + 1 = 10 < 20, so the remainder is "Vitola 200". If the
                    // designation is exactly the prefix, arr[1] stays null rather than "".
                    if (ka.Length + 1 < kesselBez.Length)
                        arr[1] = kesselBez.Substring(ka.Length + 1).Trim();
                    return arr;
                }
            }

            // If no prefix matches, the whole designation is returned as the type and the
            // remainder is empty.
            arr[0] = kesselBez;
            arr[1] = "";
            return arr;
        }
    }
}
