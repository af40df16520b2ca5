using System;
using System.Collections.Generic;
using System.Linq;
using ValreVio;

namespace QuaneNo.Records.Anlage.CalcHandler
{
    /// <summary>
    /// The combustion coefficients and limits of one fuel: CO2max, the Siegert coefficients A1
    /// (with CO2), A2 (with O2) and B, the reference O2 and the limits CO, NOx (mg/m³ at the
    /// reference O2), flue-gas loss (%) and soot number.
    /// </summary>
    public class BrennstoffKoeffizienten
    {
        public BrennstoffKoeffizienten(EBrennstoff b)
        {
            Kennung = b.Kennung?.Trim();
            Co2Max = b.Co2max;
            A1 = b.A1;
            A2 = b.A2;
            B = b.B;
            O2Bezug = b.O2bezug;
            CoMg = b.Comg;
            NoxMg = b.Noxmg;
            Verlust = b.Verlust;
            Russ = b.Russ;
        }

        public string Kennung { get; }
        public float? Co2Max { get; }
        public float? A1 { get; }
        public float? A2 { get; }
        public float? B { get; }
        public float? O2Bezug { get; }
        public float? CoMg { get; }
        public float? NoxMg { get; }
        public float? Verlust { get; }
        public short? Russ { get; }

        /// <summary>A value at this fuel's reference O2 converted to the reference o2.</summary>
        public double? ToBezug(double? wert, int o2)
        {
            if (wert == null || O2Bezug == null || O2Bezug >= 21)
                return wert;
            return Math.Round(wert.Value * (21 - o2) / (21 - O2Bezug.Value), 1);
        }
    }

    /// <summary>Finds the coefficients of a fuel by its code among the loaded fuels.</summary>
    public class BrennstoffKoeffizientenLoader
    {
        private readonly Dictionary<string, BrennstoffKoeffizienten> koeffizienten;

        public BrennstoffKoeffizientenLoader(IEnumerable<EBrennstoff> brennstoffe)
        {
            koeffizienten = brennstoffe.Where(b => !string.IsNullOrWhiteSpace(b.Kennung))
                .GroupBy(b => b.Kennung.Trim(), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => new BrennstoffKoeffizienten(g.First()), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Null for an unknown fuel.</summary>
        public BrennstoffKoeffizienten GetKoeffizienten(string brennstoffkennung)
        {
            if (brennstoffkennung == null)
                return null;
            koeffizienten.TryGetValue(brennstoffkennung.Trim(), out var k);
            return k;
        }
    }

    /// <summary>ppm to mg/m³: CO with 1.25, NOx (as NO2) with 2.05.</summary>
    public static class EmissionConvert
    {
        public const double CoFaktor = 1.25;
        public const double NoxFaktor = 2.05;

        public static double? CoToMg(this double? ppm)
        {
            return ppm.HasValue ? Math.Round(ppm.Value * CoFaktor, 1) : (double?)null;
        }

        public static float? NoxToMg(float? ppm)
        {
            return ppm.HasValue ? (float)Math.Round(ppm.Value * NoxFaktor, 1) : (float?)null;
        }

        public static double? NoxToMg(this double? ppm)
        {
            return ppm.HasValue ? Math.Round(ppm.Value * NoxFaktor, 1) : (double?)null;
        }
    }
}
