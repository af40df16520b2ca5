using QuaneNo.Records.Anlage.CalcHandler;
using ValreVio;

namespace QuaneNo.Records.Anlage.EntityEnhanced
{
    /// <summary>
    /// A measurement of a boiler (EMISSION) with its tester (sub-record PRUEFER) and the values
    /// computed from it and its boiler's fuel.
    /// </summary>
    public class RecordMessung : EEmission
    {
        private MessungCalc calcValue;

        public RecordKessel Kessel => OwnerRecord as RecordKessel;

        public EVwAdrbuch AdrPruefer => GetSubRecord("PRUEFER") as EVwAdrbuch;

        public MessungCalc CalcValue => calcValue ?? (calcValue = new MessungCalc(this));

        /// <summary>A CO value in ppm as mg/m³ (the form scripts' unit change).</summary>
        public double? EinheitenUmrechner(float ppm) => ((double?)ppm).CoToMg();

        /// <summary>The measured CO in ppm at the reference O2 o2.</summary>
        public double? GetCo(float o2) => CalcValue.CoBezug(o2);

        /// <summary>Empties the measured values before an analyser import.</summary>
        public void ClearMesswerte()
        {
            Em_abgastemp = null;
            Em_heizraumtemp = null;
            Em_co2 = null;
            Em_o2 = null;
            Em_co = null;
            Em_nox = null;
            Em_counverd = null;
            Em_nounverd = null;
            Em_russzahl = null;
            Em_h2otemp = null;
            Em_druck = null;
            Russ1 = null;
            Russ2 = null;
            Russ3 = null;
            Verlust = null;
            CalcValue.COBez = null;
            CalcValue.COBezMg = null;
            CalcValue.NoxMg = null;
        }

        /// <summary>The diluted CO; unit 0 = ppm, 1 = mg/m³ (stored as ppm).</summary>
        public void SetCo(float? wert, int unit)
        {
            Em_co = ToPpm(wert, unit, EmissionConvert.CoFaktor);
        }

        public void SetNox(float? wert, int unit)
        {
            Em_nox = ToPpm(wert, unit, EmissionConvert.NoxFaktor);
        }

        public void SetCoUnv(float? wert, int unit)
        {
            Em_counverd = ToPpm(wert, unit, EmissionConvert.CoFaktor);
        }

        public void SetNoUnv(float? wert, int unit)
        {
            Em_nounverd = ToPpm(wert, unit, EmissionConvert.NoxFaktor);
        }

        private static float? ToPpm(float? wert, int unit, double faktor)
        {
            if (wert == null || unit != 1)
                return wert;
            return (float)System.Math.Round(wert.Value / faktor, 1);
        }
    }
}
