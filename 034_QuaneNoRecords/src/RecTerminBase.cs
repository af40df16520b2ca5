/*
 * Holds one appointment row on top of EVwTermin, with columns read through LoadProperty and edits
 * passing through change-tracked setters. LoadProperty writes the backing fields directly, so
 * loading a row never calls Changed. The Periode, Basisdatum and NaechsterTermin setters, and
 * Faelligbis through SetFaellig, store a value only when it differs and Changed accepts it.
 * Setting LetzteDurchfuehrung also recomputes Faelligbis from Periode, counted in months, and
 * Basisdatum. GetChangeInfo and ParteiName turn the loaded party and location fields into display
 * text.
 */
using System;
using System.Data;
using System.Text;
using WNClassLibrary;
using ValreVio;

namespace QuaneNo.Records
{
	public class RecTerminBase : EVwTermin
	{

        /// <summary>
        /// Backing fields that LoadProperty fills without change tracking; Stiege, Geschoss, Wgsnr,
        /// titel and vorname have no setter at all.
        /// </summary>
        private DateTime? basisdatum;
        private DateTime? faelligbis;
        private DateTime? letzteDurchfuehrung;
        private DateTime? naechsterTermin;
        private short? periode;
        private string titel;
        private string vorname;
        private string stiege;
        private string geschoss;
        private string wgsnr;


        public string Name1 { get; set; }


        public short? Lfdnr { get; set; }


        public string Stiege => stiege;

        /// <summary>
        ///     Geschoss
        /// </summary>
        public string Geschoss => geschoss;

        /// <summary>
        ///     WSG Nummer
        /// </summary>
        public string Wgsnr => wgsnr;

        /// <summary>
        ///     Person, die den Termin wahrnehmen soll
        /// </summary>
        public string ParteiName
        {
            get
            {
                // Gives an empty string when no Parteiid is set; Trim drops the gaps left by empty
                // parts, e.g. titel "" plus vorname "A" plus Name1 "B" gives "A B".
                if (Parteiid.HasValue)
                {
                    string temp = (titel + " " + vorname + " " + Name1).Trim();

                    return temp;
                }
                return "";
            }
        }

		/// <inheritdoc cref="RecTerminBase"/>
		public short? Periode
		{
			get
			{
				return periode;
			}
			set
			{
                if (!MhFunctions.IsEqual(periode, value))
                    if (Changed(nameof(Periode), value))
                    {
						periode = value;
					}
			}
		}

		public string TextTermintyp { get; set; }

		public bool Fixtermin { get; set; }

		/// <inheritdoc cref="RecTerminBase"/>
		public DateTime? Basisdatum
		{
			get
			{
				return basisdatum;
			}
			set
			{
                if (!MhFunctions.IsEqual(basisdatum, value))
                    if (Changed(nameof(Basisdatum), value))
                    {
						basisdatum = value;
					}
			}
		}

		/// <inheritdoc cref="RecTerminBase"/>
		public DateTime? Faelligbis
		{
			get
			{
				return faelligbis;
			}
			set
			{
                if (!MhFunctions.IsEqual(faelligbis, value))
                    if (Changed(nameof(Faelligbis), value, false))
                    {
                        SetFaellig(value);
                    }
            }
        }

        /// <summary>
        ///     nächster Termin
        /// </summary>
        public DateTime? NaechsterTermin
		{
			get
			{
				return naechsterTermin;
			}
			set
			{
                if (!MhFunctions.IsEqual(naechsterTermin, value))
                    if (Changed(nameof(NaechsterTermin), value, false))
                    {
						naechsterTermin = value;
                    }
            }
        }

		/// <inheritdoc cref="RecTerminBase"/>
		public DateTime? LetzteDurchfuehrung
		{
			get
			{
				return letzteDurchfuehrung;
			}
			set
			{
                if (!MhFunctions.IsEqual(letzteDurchfuehrung, value))
                    if (Changed(nameof(LetzteDurchfuehrung), value, false))
                    {
						letzteDurchfuehrung = value;
                        if (value.HasValue)
                        {
                            // A null Periode fails this lifted comparison, so no recalculation
                            // happens.
                            if (Periode > 0)
                            {
                                if (basisdatum == null && Periode != null)
                                {
                                    // Without a Basisdatum the due date is simply the last
                                    // execution plus Periode months, and the Basisdatum loop below
                                    // is skipped.
                                    Faelligbis = letzteDurchfuehrung.Value.AddMonths((int)Periode);
                                    return;
                                }
                                // Steps Basisdatum forward by Periode, 2*Periode, … months, each
                                // through the Faelligbis setter, until the result is no earlier
                                // than now plus Periode/3 months (integer division). With Periode
                                // 12 the threshold is now plus 4 months; with Periode 2 it is now.
                                int time = 1;
                                if (Basisdatum != null)
                                    do
                                    {
                                        Faelligbis = ((DateTime)Basisdatum).AddMonths((int)(Periode * time++));
                                    } while (Faelligbis < DateTime.Now.AddMonths((int)(Periode / 3)));
                            }
                        }
                    }
            }
        }

		/// <inheritdoc cref="RecTerminBase"/>
		public TimeSpan StartZeit { get; set; }


        /// <summary>
        /// With a party the text is "Lfdnr:  Stiege/Geschoss/Wgsnr  ParteiName", a newline, then
        /// Text; without one it is only Text.
        /// </summary>
        public override string GetChangeInfo()
        {
            if (Parteiid.HasValue)
            {
                return Lfdnr.ToString() + ":  " + Stiege + "/" + Geschoss + "/" + Wgsnr + "  " + ParteiName + '\n' + Text;
            }
            return Text;
        }

		/// <summary>
		///     setzt das Datum der Betriebskosten Abrechnung, bei Fixterminen evtl. die passende Datum Basis
		/// </summary>
		/// <param name="value"></param>
		protected virtual void SetFaellig(DateTime? value)
		{
			faelligbis = value;
		}


		/// <summary>
		/// When "Datum" gets a value and Monat is null or 0, Monat takes that date's month first,
		/// e.g. a March date sets 3; every property still goes to the base implementation.
		/// </summary>
		protected override DateTime? SetPropValue(string propName, DateTime? oldValue, DateTime? newValue,
			bool changeState)
		{
			if (propName.Equals("Datum"))
			{
                if (newValue.HasValue && (Monat == null || Monat == 0))
				{
					Monat = (short) newValue.Value.Month;
				}
				return base.SetPropValue(propName, oldValue, newValue, changeState);
			}
			return base.SetPropValue(propName, oldValue, newValue, changeState);
		}

		protected override void AfterLoadedProperties(IDataReader reader)
		{
			base.AfterLoadedProperties(reader);
			// Runs once all columns are loaded; Fixtermin is true only for Pflichttermin exactly
			// "J".
			Fixtermin = Pflichttermin == "J";
		}

		/// <summary>
		/// Column names arrive upper case; DB nulls become "" for strings and null for numbers and
		/// dates. Returns true when handled here, otherwise defers to the base class.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch (propName)
			{
				case "PERIODE":
					{
						periode = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
						return true;
					}

				case "TEXTTERMINTYP":
					{
						TextTermintyp = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "BASISDATUM":
					{
						basisdatum = reader.IsDBNull(index) ? default(DateTime?) : reader.GetDateTime(index);
						return true;
					}

				case "FAELLIGBIS":
					{
						faelligbis = reader.IsDBNull(index) ? default(DateTime?) : reader.GetDateTime(index);
						return true;
					}

				case "NAECHSTERTERMIN":
					{
						naechsterTermin = reader.IsDBNull(index) ? default(DateTime?) : reader.GetDateTime(index);
						return true;
					}
				case "LETZTEDURCHFUEHRUNG":
					{
						letzteDurchfuehrung = reader.IsDBNull(index) ? default(DateTime?) : reader.GetDateTime(index);
						return true;
					}


				case "LFDNR":
					{
						Lfdnr = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
						return true;
					}

				case "STIEGE":
					{
						stiege = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "GESCHOSS":
					{
						geschoss = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "WGSNR":
					{
						wgsnr = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "TITEL":
					{
						titel = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "VORNAME":
					{
						vorname = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "NAME1":
					{
						Name1 = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}
				default:
					return base.LoadProperty(reader, propName, index);
			}
		}


	}
}
