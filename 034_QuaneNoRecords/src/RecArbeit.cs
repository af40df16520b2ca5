/*
 * Computes prices for a work record: the net unit price is Nlpreis × Gm plus Hlpreis, an optional
 * percentage Zuschlag raises it, Stk multiplies it into Netto, and Ustproz turns amounts into
 * gross values. Each derived price is recomputed from the stored fields on every read, so nothing
 * is cached. IsBrutto is set by the HlPreisBrutto setter or by ConvertToBruttoPreis, and it
 * decides whether Netto is rounded. Ustproz goes through virtual accessors, so a subclass can keep
 * the rate somewhere else.
 */
using System;
using System.Collections.Generic;
using WNClassLibrary;

namespace QuaneNo.Records
{
    public class RecArbeit : ValreVio.EArbeit, IBruttoNetto
    {
        public bool IsBrutto { get; set; }

        public int? Tarifid { get; set; }

        public double EinzelpreisOhneZuschlag 
        {
            get
            {
                // If Nlpreis or Gm is null, the product is null and counts as 0. For example,
                // Nlpreis 10, Gm 2 and Hlpreis 5 give 10 × 2 + 5 = 25.
                return (this.Nlpreis * (double?)this.Gm).GetValueOrDefault() + this.Hlpreis.GetValueOrDefault();
            }
        }

        public double Einzelpreis 
        {
            get
            {
                if (this.Zuschlag.HasValue)
                    return EinzelpreisOhneZuschlag * (1 + (this.Zuschlag ?? 0) / 100.0);
                return EinzelpreisOhneZuschlag;
            }
        }

        public double EinzelpreisBrutto 
        {
            get { return ToBrutto(Einzelpreis); }
        }

        public double EinzelpreisOhneZuschlagBrutto 
        {
            get { return ToBrutto(EinzelpreisOhneZuschlag); }
        }

        public double Netto  
        {
            get
            {
                // Stays unrounded while IsBrutto is set. Otherwise it is rounded to 2 places with
                // Math.Round's default to-even mode. Example: Stk 3 × 30 = 90, and a null Stk
                // gives 0.
                return IsBrutto ? (this.Stk ?? 0) * Einzelpreis : Math.Round((this.Stk ?? 0) * Einzelpreis, 2);
            }
        }

        public double Brutto 
        {
            get 
            {
              // Example: Netto 90 at Ustproz 20 gives 90 × 1.2 = 108 before ToCurrency.
              return (Netto * (1 + (Ustproz ?? 0) / 100.0)).ToCurrency();
            }
        }

        public double HlPreisBrutto
        {
            get { return ToBrutto(this.Hlpreis ?? 0); }
            // Marks the record gross and stores the net Hlpreis, so 12 at Ustproz 20 gives 10. The
            // current rate is used, so Ustproz must be set first.
            set
            {
                IsBrutto = true;
                Hlpreis = value / (1 + (Ustproz ?? 0) / 100.0);
            }
        }

        public double ZuschlagAbsolut 
        {
            // Yields 0 when Zuschlag is null; otherwise the result is rounded to 2 places.
            get { return Math.Round(Brutto * (this.Zuschlag ?? 0) / 100.0, 2); }
        }

        public float? Ustproz 
        {
            get
            {
                return GetUstProz();
            }

            set 
            { 
                SetUstProz(value); 
            }
        }

        public double ToBrutto(double betrag) => (betrag * (1 + (Ustproz ?? 0) / 100.0)).ToCurrency();

        public void ConvertToBruttoPreis()
        {
            var stk = this.Stk ?? 0;

            // A Zuschlag of -100 would make the divisor below zero, and a quantity of 0 or less
            // returns without converting.
            if ((Zuschlag.GetValueOrDefault() == -100f) || (stk <= 0.0))
                return;

            // Removing the surcharge from Einzelpreis and subtracting Nlpreis × Gm leaves the
            // current Hlpreis, which is then divided by the VAT factor. For example, Hlpreis 5 at
            // Ustproz 20 becomes 4.1666…, passed through ToCurrency.
            this.Hlpreis = ((Einzelpreis / (1 + (Zuschlag ?? 0) / 100.0) - (this.Nlpreis * (double?)this.Gm).GetValueOrDefault()) / (1 + (Ustproz ?? 0) / 100.0)).ToCurrency();

            // zuerst : EP = Nlpreis * GM + Hlpreis netto
            // auf Brutto gerechnet : (Nlpreis * GM + Hlpreis) * (1 + UstProz/100) - mit UST wird auf 2 Stellen gerundet
            // somit Brutto-Basispreis = EP - Nlpreis * GM
            // zurückgerechnet Hlpreis = (Brutto-Basispreis) / ( 1 + UstProz/100)

            IsBrutto = true;    // bestimmt Berechnung des Nettopreises 
        }

        protected virtual void SetUstProz(float? value)
        {
            ustproz = value;
        }

        protected virtual float? GetUstProz()
        {
            return ustproz;
        }

        /// <summary>
        /// Erzeugen eines langen Strings zur Änderungsprotokollierung. Mit Preis.
        /// </summary>
        /// <returns>String</returns>
        public override string GetChangeInfo()
        {
            // Brutto is formatted with the current culture's currency format.
            return base.GetChangeInfo() + " " + $"{Brutto:c}";
        }

        float? ustproz = null;
    }
}
