/*
 * Wraps an EFeuerstaette row for selection and display and exposes its inspection dates under
 * measurement names. LetzteMessung, NaechsteMessung and Intervall route through virtual getters
 * and setters that by default map to Letztepruefung, Naechstepruefung and Pruefintervall, so a
 * derived class can redirect them. LoadFromRecord fills these from a linked appointment record,
 * and JetztGeprueft and PruefungFaellig compare them with the current date.
 */
using System;
using ValreVio;
using WNClassLibrary;
using MeldaVex.DBConnection;
using WNInterfaces;
using System.Data;

namespace QuaneNo.Records
{
    /// <summary>
    /// Zeile aus EFeuerstaette
    /// </summary>
    public class RecordFeuer : ValreVio.EFeuerstaette, IRecKennung, ISelectable
    {
        /// <summary>
        /// Kesselhersteller and W_type are joined and trimmed, so a missing part leaves no outer
        /// spaces.
        /// </summary>
        public string Kesseltype => (Kesselhersteller + " " + W_type).Trim();
        /// <summary>
        /// A maximum of 24 gives "24 kW"; no value gives an empty string.
        /// </summary>
        public string Leistung => Nennleistung_max != null ? Nennleistung_max.ToString() + " kW" : "";
        #region ISelectable

        public override object GetKey()
        {
            return Bezeichnung;
        }
        public override object GetName()
        {
            return Bezeichnung;
        }
        #endregion

        #region IRecKennung

        public int RecId()
        {
            return Id ?? -1;
        }

        public string Kurz()
        {
            return Bezeichnung;
        }

        public string Lang()
        {
            return Typbezeichnung;
        }

        public override string ToString()
        {
            return Bezeichnung;
        }
        /// <summary>
        /// Only appointment records are used: the appointment's Periode goes through SetPropValue
        /// against the current Intervall into Ditem.Pruefintervall, and its last execution and due
        /// date become the last and next measurement. Any other record is ignored.
        /// </summary>
        public override void LoadFromRecord(RecordBase chainedRec)
        {
            if (chainedRec is IRecTermin termin)
            {
                Ditem.Pruefintervall = SetPropValue(nameof(Pruefintervall), Intervall, termin.Periode, false);
                LetzteMessung = termin.Letztedurchfuehrung;
                NaechsteMessung = termin.Faelligbis;
            }
        }
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // LETZTEPRUEFUNG is always reported as handled, whatever the base returns; other
            // columns pass the base result on.
            if (propName == nameof(Letztepruefung).ToUpper())
            {
                base.LoadProperty(reader, propName, index);
                return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
        #endregion

        public DateTime? LetzteMessung
        {
            get { return GetLetzteMessung(); }
            set { SetLetzteMessung(value); }
        }
        #region
        public DateTime? NaechsteMessung
        {
            get { return GetNaechsteMessung(); }
            set { SetNaechsteMessung(value); }
        }
        #endregion
        #region
        public short? Intervall
        {
            get { return GetIntervall(); }
            set { SetIntervall(value); }
        }
        #endregion
        #region
        protected virtual DateTime? GetLetzteMessung()
        {
            return Letztepruefung;
        }
        #endregion
        #region
        protected virtual void SetLetzteMessung(DateTime? value)
        {
            Letztepruefung = value;
        }
        #endregion
        #region
        protected virtual DateTime? GetNaechsteMessung()
        {
            return Naechstepruefung;
        }
        #endregion
        #region
        protected virtual void SetNaechsteMessung(DateTime? value)
        {
            Naechstepruefung = value;
        }
        #endregion
        #region
        protected virtual short? GetIntervall()
        {
            return Pruefintervall;
        }
        #endregion
        #region
        protected virtual void SetIntervall(short? value)
        {
            Pruefintervall = value;
        }
        #endregion


        /// <summary>	True wenn letzte Messung in den letzten 2 Tagen erfolgt ist </summary>
        public bool JetztGeprueft
        {
            // Counts from midnight two days before today, so a measurement at that midnight still
            // counts; a null date gives false.
            get { return LetzteMessung != null && LetzteMessung >= DateTime.Today.AddDays(-2); }
        }

        /// <summary>	True wenn innerhalb von 3 Monaten die Messung faellig ist </summary>
        public bool PruefungFaellig
        {
            // Overdue dates also count, since any date up to three months from now passes; a null
            // next date makes the lifted comparison false.
            get { return (Intervall != null && NaechsteMessung <= DateTime.Now.AddMonths(3)); }
        }
    }
}
