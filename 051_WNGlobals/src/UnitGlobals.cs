using System.Collections.Generic;

namespace WNGlobals
{
    /// <summary>Values shared by the programs.</summary>
    public static partial class UnitGlobals
    {
        /// <summary>The analyser makers and the names their devices report (umlauts spelled out).</summary>
        public static readonly Dictionary<string, List<string>> MESSGERAETEHERSTELLER = new Dictionary<string, List<string>>
        {
            { "Testo", new List<string> { "Testo" } },
            { "Woehler", new List<string> { "Woehler", "Wohler" } },
            { "MRU", new List<string> { "MRU" } },
            { "Afriso", new List<string> { "Afriso", "Eurowatt" } },
            { "Seitron", new List<string> { "Seitron" } },
        };

        /// <summary>The device codes and model names of each analyser maker.</summary>
        public static readonly Dictionary<string, Dictionary<int, string>> VERFUEGBAREMESSGERAETE = new Dictionary<string, Dictionary<int, string>>
        {
            { "Testo", new Dictionary<int, string> { { 1, "330" }, { 2, "327" }, { 3, "340" } } },
            { "Woehler", new Dictionary<int, string> { { 11, "A 450" }, { 12, "A 550" }, { 13, "A 600" } } },
            { "MRU", new Dictionary<int, string> { { 21, "Optima" }, { 22, "Delta" } } },
            { "Afriso", new Dictionary<int, string> { { 31, "Multilyzer" }, { 32, "Maxilyzer" } } },
            { "Seitron", new Dictionary<int, string> { { 41, "Chemist" } } },
        };
    }
}
