/*
 * Extends a billed service line with a stored total and tax fields, and derives rounded money
 * figures from them. LoadProperty fills these fields from a data reader by column name, and
 * SetPauschalLeistung builds a single flat-rate line for an object billing. The computed
 * properties build on each other: Netto comes from Summe, Brutto and Ust from Netto and the tax
 * rate, and the unit prices from Netto and the quantity. Surcharge figures are split off by
 * dividing out the Zuschlag percentage.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using ValreVio;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Rechnung.EntityEnhanced
{
    public class RecordLeistungsabrechnung : ELeistungsabrechnung
    {
        private double? summe;

        public double? Summe
        {
            get { return summe; }
        }

        /// <summary>
        /// Turns this line into one net flat-rate item for the object billing's Betrag, with
        /// quantity 1 and line number 1, linked to the same invoice and object. Reading
        /// objektabrechnung.Leistungsabrechnung can load that billing's lines from the database
        /// first. The tax settings are copied from its first line, so the flat item is taxed like
        /// the existing ones. If the billing has no lines, the tax fields keep whatever values they
        /// already had.
        /// </summary>
        public void SetPauschalLeistung(RecordObjektabrechnung objektabrechnung, string pauschalText, short? vonMonat, short? bisMonat)
        {
            summe = objektabrechnung.Betrag;
            Stk = 1;
            Anzahl = 1;
            Tarifbez = pauschalText;
            Hlpreis = objektabrechnung.Betrag;
            summe = objektabrechnung.Betrag;
            Vonmonat = vonMonat;
            Bismonat = bisMonat;
            Rechnung = objektabrechnung.Rechnung;
            Objekt = objektabrechnung.Objekt;
            Gm = 0.0F;
            Isbrutto = 0; //netto
            Lfdnr = 1;
            Extraleistung = false;
            Tariftyp = 0;

            if (objektabrechnung.Leistungsabrechnung.Any())
            {
                ust_proz = objektabrechnung.Leistungsabrechnung[0].Ust_proz;
                taxcode = objektabrechnung.Leistungsabrechnung[0].Taxcode;
                zusatz_proz = objektabrechnung.Leistungsabrechnung[0].Zusatz_proz;
                rctyp = objektabrechnung.Leistungsabrechnung[0].Rctyp;
                stgrundlage = objektabrechnung.Leistungsabrechnung[0].Stgrundlage;
                verrechnungsart = objektabrechnung.Leistungsabrechnung[0].Verrechnungsart;
            }
        }

        private float? ust_proz;
        private float? zusatz_proz;
        private string taxcode;
        private string rctyp;
        private string stgrundlage;
        private short? verrechnungsart;

        public float? Ust_proz
        {
            get { return ust_proz; }
        }

        public float? Zusatz_proz
        {
            get { return zusatz_proz; }
        }

        public string Taxcode
        {
            get { return taxcode; }
        }

        public string Rctyp
        {
            get { return rctyp; }
        }

        public string Stgrundlage
        {
            get { return stgrundlage; }
        }

        public short? Verrechnungsart
        {
            get { return verrechnungsart; }
        }

        public decimal Netto
        {
            // A null Summe converts to 0, so Netto is 0.00 rather than throwing.
            get { return Math.Round(Convert.ToDecimal(Summe), 2); }
        }

        /// <summary>
        /// Example: Summe 100 and Ust_proz 19 give 1.19 × 100 = 119.00. If either value is null,
        /// the nullable product is null and converts to 0.
        /// </summary>
        public decimal Brutto
        {
            get { return Math.Round(Convert.ToDecimal((1 + Ust_proz / 100d) * Summe), 2); }
        }

        public decimal Ust
        {
            get { return Brutto - Netto; }
        }

        /// <summary>
        /// Example: Anzahl 3 and Stk 2 give 6. When Anzahl is 0, Stk alone is used.
        /// </summary>
        public decimal Stueck
        {
            get { return Convert.ToDecimal(Anzahl != 0 ? Anzahl * Stk : Stk); }
        }

        public decimal Einzelpreis
        {
            // A quantity of 0 returns Netto itself, which avoids division by zero. Example: Netto
            // 100 over Stueck 6 gives 16.6667.
            get { return Math.Round(Stueck != 0 ? Netto / Stueck : Netto, 4); }
        }

        public decimal EinzelpreisOhneZuschlag
        {
            // A surcharge of -100 is excluded because 1 + (-100 / 100) is 0 and would divide by
            // zero. Example: Einzelpreis 16.6667 with Zuschlag 10 gives 16.6667 / 1.1 = 15.1515.
            get { return Math.Round(Zuschlag != null && Zuschlag != -100 ? Einzelpreis / (decimal)(1 + Zuschlag.Value / 100d) : Einzelpreis, 4); }
        }

        public decimal EinzelpreisZuschlagBetrag
        {
            get { return Math.Round(Einzelpreis - EinzelpreisOhneZuschlag, 4); }
        }

        public decimal NettoOhneZuschlag
        {
            // Uses the same rule at invoice precision. Example: Netto 110.00 with Zuschlag 10
            // gives 100.00, so ZuschlagBetrag is 10.00.
            get { return Math.Round(Zuschlag != null && Zuschlag != -100 ? Netto / (decimal)(1 + Zuschlag.Value / 100d) : Netto, 2); }
        }

        public decimal ZuschlagBetrag
        {
            get { return Netto - NettoOhneZuschlag; }
        }

        /// <summary>
        /// Column names are matched exactly and case-sensitively. Unmatched names fall through to
        /// the base loader, and returning true tells the caller the column was consumed. The
        /// zusatz_proz field is fed from the column "ZUSATZPROZ".
        /// </summary>
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "SUMME":
                    summe = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
                    return true;
                case "TAXCODE":
                    taxcode = (string)(reader.IsDBNull(index) ? null : reader.GetString(index));
                    return true;
                case "RCTYP":
                    rctyp = (string)(reader.IsDBNull(index) ? null : reader.GetString(index));
                    return true;
                case "STGRUNDLAGE":
                    stgrundlage = (string)(reader.IsDBNull(index) ? null : reader.GetString(index));
                    return true;
                case "UST_PROZ":
                    this.ust_proz = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    return true;
                case "ZUSATZPROZ":
                    this.zusatz_proz = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    return true;
                case "VERRECHNUNGSART":
                    this.verrechnungsart = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
