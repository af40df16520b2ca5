using System;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace QuaneNo.Records.Anlage.CalcHandler
{
    /// <summary>
    /// The values computed from a measurement and the coefficients of its boiler's fuel: the
    /// reference O2, CO and NOx at a reference O2, the flue-gas loss (Siegert).
    /// </summary>
    public class MessungCalc
    {
        private readonly RecordMessung messung;

        public MessungCalc(RecordMessung messung)
        {
            this.messung = messung;
        }

        private BrennstoffKoeffizienten Koeffizienten => messung.Kessel?.Koeffizienten;

        /// <summary>CO at the reference O2 in ppm, when the analyser sent it directly.</summary>
        public float? COBez { get; set; }

        /// <summary>CO at the reference O2 in mg/m³, when the analyser sent it directly.</summary>
        public float? COBezMg { get; set; }

        /// <summary>NOx in mg/m³, when the analyser sent it directly.</summary>
        public float? NoxMg { get; set; }

        public float? Co2Max => Koeffizienten?.Co2Max;

        /// <summary>The reference O2 of the measurement, else that of the fuel.</summary>
        public float? O2Bezug => messung.O2_bezug ?? Koeffizienten?.O2Bezug;

        /// <summary>The measured (diluted) CO in ppm.</summary>
        public float? CoVerduennt => messung.Em_co;

        /// <summary>The measured O2, else the O2 from CO2 and CO2max: 21 * (1 - CO2 / CO2max).</summary>
        public double? O2
        {
            get
            {
                if (messung.Em_o2.HasValue)
                    return messung.Em_o2;
                if (messung.Em_co2.HasValue && Co2Max.HasValue && Co2Max > 0)
                    return 21.0 * (1 - messung.Em_co2.Value / Co2Max.Value);
                return null;
            }
        }

        /// <summary>CO in ppm at the reference o2: CO * (21 - o2) / (21 - O2).</summary>
        public double? CoBezug(double o2)
        {
            if (COBez.HasValue && O2Bezug == o2)
                return COBez;
            return ToBezug(messung.Em_co, o2);
        }

        /// <summary>NOx in ppm at the reference o2.</summary>
        public double? NoxBezug(double o2)
        {
            return ToBezug(messung.Em_nox, o2);
        }

        private double? ToBezug(double? wert, double o2)
        {
            var o2Gemessen = O2;
            if (!wert.HasValue || !o2Gemessen.HasValue || o2Gemessen >= 21)
                return null;
            return Math.Round(wert.Value * (21 - o2) / (21 - o2Gemessen.Value), 1);
        }

        /// <summary>
        /// Flue-gas loss in %: (flue-gas - room temperature) * (A2 / (21 - O2) + B), or with CO2
        /// (A1 / CO2 + B) when no O2 was measured.
        /// </summary>
        public double? Verlust
        {
            get
            {
                var k = Koeffizienten;
                if (k == null || !messung.Em_abgastemp.HasValue || !messung.Em_heizraumtemp.HasValue)
                    return null;
                double dt = messung.Em_abgastemp.Value - messung.Em_heizraumtemp.Value;
                double? faktor = null;
                if (messung.Em_o2.HasValue && messung.Em_o2 < 21 && k.A2.HasValue)
                    faktor = k.A2.Value / (21 - messung.Em_o2.Value) + (k.B ?? 0);
                else if (messung.Em_co2 > 0 && k.A1.HasValue)
                    faktor = k.A1.Value / messung.Em_co2.Value + (k.B ?? 0);
                return faktor.HasValue ? Math.Round(dt * faktor.Value, 1) : (double?)null;
            }
        }
    }
}
