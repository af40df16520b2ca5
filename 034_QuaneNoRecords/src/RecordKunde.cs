/*
 * Holds a customer record with bank and payment data and reports what changed. Most setters go
 * through SetPropValue with the property name; Iban and Bic are plain auto-properties.
 * LoadProperty fills the fields from upper-case columns, and GetChangeInfo builds the change text
 * from Kunde, Titelname and whether MandatId is among the changed records.
 */
using System;
using System.Linq;
using System.Data;
using MeldaVex.DBConnection;
using WNClassLibrary;
using ValreVio;

namespace QuaneNo.Records
{
    /// <summary>
    /// Eine Klasse zur Verwaltung eines Kundendatensatzes
    /// </summary>
    public class RecordKunde : RecPerson, IRecChangeInfo
    {

        private string kunde;
        private int? mandatId;
        private int? person;
        private float? rabatt;
        private float? saldo;
        private byte zahlungsart;

        public string Kunde
        {
            get { return kunde; }
            set
            {
                kunde = SetPropValue("Kunde",kunde, value);
            }
        }

        /// <summary>
        /// No SetPropValue here, so setting Iban or Bic does not pass through the change handling
        /// of the other setters.
        /// </summary>
        public string Iban { get; set; }

        public string Bic { get; set; }

        public int? MandatId
        {
            get { return mandatId; }
            set {
                mandatId = SetPropValue("MandatId", mandatId, value);
            }
        }
        public float? Rabatt
        {
            get { return rabatt; }
            set
            {
                rabatt = SetPropValue("Rabatt",rabatt, value);
            }
        }
        public float? Saldo
        {
            get { return saldo; }
            set
            {
                saldo = SetPropValue("Saldo", saldo, value);
            }
        }
        public byte Zahlungsart
        {
            get { return zahlungsart; }
            set
            {
                zahlungsart = SetPropValue("Zahlungsart", zahlungsart, value);
            }
        }

        public int? Person
        {
            get { return person; }
            set
            {
                person = SetPropValue("Person", person, value);
            }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                // KUNDE and ZAHLUNGSART are read without an IsDBNull check.
                case "KUNDE": kunde = reader.GetString(index); return true;
                case "ZAHLUNGSART": zahlungsart = reader.GetByte(index); return true;
                case "PERSON": person = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index); return true;
                // A null IBAN or BIC loads as an empty string.
                case "IBAN": Iban = reader.IsDBNull(index) ? "" : reader.GetString(index); return true;
                case "BIC": Bic = reader.IsDBNull(index) ? "" : reader.GetString(index); return true;
                // A null discount or balance loads as 0, not null, while PERSON and MANDATID keep
                // null.
                case "RABATT": rabatt = reader.IsDBNull(index) ? 0 : reader.GetFloat(index); return true;
                case "SALDO": saldo = reader.IsDBNull(index) ? 0 : reader.GetFloat(index); return true;
                case "MANDATID": mandatId = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index); return true;
                default: return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Always null for customers.
        /// </summary>
        public string Objekt => null;

        public override string GetChangeInfo()
        {
            // Kunde "100" and Titelname "T" give "100 T Kundendaten geändert: ", or the SEPA text
            // when MandatId changed; the text ends with a colon and a space.
            return Kunde + " " + Titelname + " " + (ChangedRecords.Contains(nameof(MandatId)) ? "SEPA-Lastschrift erstellt/geändert: " : "Kundendaten geändert: ");
        }
    }
}
