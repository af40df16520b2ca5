using System;
using System.Collections.Generic;
using System.Data;
using WNClassLibrary;
using ValreVio;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	public class RecPerson : EPerson, IRecPerson
	{
		#region Properties
		private IList<RecordTelNr> telNrs;

		/// <summary>
		///     Straße + Hausnummer, Postleitzahl Ort
		/// </summary>
		public string Anschrift => StrAdresse + ", " + Plz + " " + Ort;

		private string strasse;
		/// <summary>
		///     Straßenname
		/// </summary>
		public string Strasse
		{
			get
			{
				return strasse;
			}
			set
			{
                if (!MhFunctions.IsEqual(strasse, value))
                    if (Changed("Strasse", value))
                    {
						strasse = value;
					}
			}
		}
		private int? ortId;
		/// <summary>
		///     Id des Ortes
		/// </summary>
		public int? OrtId
		{
			get
			{
				return ortId;
			}
			set
			{
                if (!MhFunctions.IsEqual(ortId, value))
                    if (Changed("OrtId", value))
                    {
						ortId = value;
					}
			}
		}

		/// <summary>
		///     Straße + Hausnummer
		/// </summary>
		public string StrAdresse => ($"{strasse} {Hausnr}").Trim();


		private string plz;
		/// <summary>
		///     Postleitzahl
		/// </summary>
		public string Plz
		{
			get
			{
				return plz;
			}
			set
			{
                if (!MhFunctions.IsEqual(plz, value))
                    if (Changed("Plz", value))
                    {
						plz = value;
					}
			}
		}

		private string ort;
		/// <summary>
		///     Ort
		/// </summary>
		public string Ort
		{
			get
			{
				return ort;
			}
			set
			{
                if (!MhFunctions.IsEqual(ort, value))
                    if (Changed("Ort", value))
                    {
						ort = value;
					}
			}
		}
		private string vorwahl;
		/// <summary>
		///     Vorwahl
		/// </summary>
		public string Vorwahl
		{
			get
			{
				return vorwahl;
			}
			set
			{
                if (!MhFunctions.IsEqual(vorwahl, value))
                    if (Changed("Vorwahl", value))
                    {
						vorwahl = value;
					}
			}
		}

		private string staat;
		/// <summary>
		///     Staat für die Telefonnummer
		/// </summary>
		public string Staat => staat;

		private string bezirk;
        /// <summary>
        /// Bezirk des Ortes
        /// Muss im Client geladen werden
        /// </summary>
        public string Bezirk 
        {
            get
            {
                return bezirk;
            }
            set
            {
                // Unlike the other address fields, this setter does no change tracking.
                bezirk = value;
            }
        }

        /// <summary>
        ///     Prüft, ob eine der Telefonnummern eine Mobile ist und liefert die richtige Nummer im internationalen Format
        /// </summary>

        public string Mobile
        {
            get
            {
                // Tel1, Tel2 and Tel3 are checked in this order, and the first mobile number found
                // wins.
                if (this.Tel1.IsMobile())
                {
                    return this.Tel1.ToPhoneNumber();
                }
                if (this.Tel2.IsMobile())
                {
                    return this.Tel2.ToPhoneNumber();
                }
                if (this.Tel3.IsMobile())
                {
                    return this.Tel3.ToPhoneNumber();
                }
                return null;
            }
        }

        /// <summary>
        ///     Liefert die beste Telefonnummer im internationalen Format, bevorzugt eine Mobile
        /// </summary>
        public string Telefon
        {
            get
            {
                // A mobile number is preferred; otherwise the first non-empty of Tel1, Tel2 and
                // Tel3 is returned, and null if all are empty.
                string mobile = Mobile;
                if (!string.IsNullOrEmpty(mobile))
                {
                    return mobile;
                }
                
                if (!string.IsNullOrEmpty(this.Tel1))
                {
                    return this.Tel1.ToPhoneNumber();
                }
                if (!string.IsNullOrEmpty(this.Tel2))
                {
                    return this.Tel2.ToPhoneNumber();
                }
                if (!string.IsNullOrEmpty(this.Tel3))
                {
                    return this.Tel3.ToPhoneNumber();
                }
                return null;
            }
        } 
		#endregion


		/// <inheritdoc/>
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			// Values are written straight to the fields and bypass Changed, so loading does not
			// register changes. NULL text becomes "" and a NULL ORTID becomes null.
			switch (propName)
			{
				case "STRASSE":
					{
						strasse = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "PLZ":
					{
						plz = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "ORT":
					{
						ort = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "STAAT":
					{
						staat = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "VORWAHL":
					{
						vorwahl = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "BEZIRK":
					{
						bezirk = reader.IsDBNull(index) ? "" : reader.GetString(index);
						return true;
					}

				case "ORTID":
					{
						ortId = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
                        return true;
					}
				default:
					return base.LoadProperty(reader, propName, index);
			}
		}
		/// <summary>
		/// Assigns through the setters so change tracking applies. Vorwahl, Staat and Bezirk are
		/// not copied.
		/// </summary>
		public void CopyPerson(IRecPerson record)
		{
			Anrede = record.Anrede;
			Titel = record.Titel;
			Vorname = record.Vorname;
			Name1 = record.Name1;
			Name2 = record.Name2;
			Name3 = record.Name3;
			Tel1 = record.Tel1;
			Tel2 = record.Tel2;
			Tel3 = record.Tel3;
			Smsindex = record.Smsindex;
			Fax = record.Fax;
			Email = record.Email;
			Email2 = record.Email2;
			Emailpermission = record.Emailpermission;
			Www = record.Www;
			Strasse = record.Strasse;
			Hnr = record.Hnr;
			Hnrtxt = record.Hnrtxt;
			Plz = record.Plz;
			Ort = record.Ort;
			Adresse = record.Adresse;
			OrtId = record.OrtId;
		}

		/// <summary>
		///     Lädt für die Anschrift verwendete Properties, kann zum Laden von "dynamischen" Properties verwenden werden
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="propName"></param>
		/// <param name="index"></param>
		public void ExternalLoadProperty(IDataReader reader, string propName, int index)
		{
			LoadProperty(reader, propName, index);
		}

		/// <summary>
		///     erzeugt die Liste der verfügbaren Telefonnummern von Tel1 und Tel2
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.IList<RecordTelNr> GetTelList()
		{
			// The list is built once and cached. Later changes to Tel1, Tel2 or Tel3 are not
			// reflected. Entries come from Tel1, Tel2 and Tel3 in that order.
			if (telNrs == null)
			{
				telNrs = new RecordList<RecordTelNr>();

                if (!string.IsNullOrEmpty(this.Tel1))
				{
					StrToTelList(Vorwahl, this.Tel1, telNrs);
				}
                if (!string.IsNullOrEmpty(this.Tel2))
				{
					StrToTelList(Vorwahl, this.Tel2, telNrs);
				}
                if (!string.IsNullOrEmpty(this.Tel3))
				{
					StrToTelList(Vorwahl, this.Tel3, telNrs);
				}
			}
			return telNrs;
		}

        /// <summary>
        ///     Wandelt einen String mit Telefonnummern in eine Liste von RecordTelNr
        /// </summary>
        /// <param name="vorwahl"></param>
        /// <param name="telNr"></param>
        /// <param name="list"></param>
        public static void StrToTelList(string vorwahl, string telNr, IList<RecordTelNr> list)
		{
			// Four spaces in a row become the letters "NR", so a wide gap counts as a text run and
			// can end a number block the same way a label does.
			string temp = telNr.Replace("    ", "NR");
			string nr = "";
			string name = "";
			bool digitInBlock = false;
			bool letterInBlock = false;
			int lastType = 0;
			bool newBlock = false;

			foreach (var ch in temp)
			{
				if (ch == '+' || char.IsNumber(ch))
				{
					// Only a digit coming after letters closes the block, and only when the block
					// already has both kinds. "Max 0664" therefore stays one entry, with the label
					// placed before the number.
					if (digitInBlock && letterInBlock && lastType != 1)
					{
						newBlock = true;
					}
					digitInBlock = true;
					lastType = 1;
				}
				else if (char.IsLetter(ch))
				{
					if (digitInBlock && letterInBlock && lastType != 2)
					{
						newBlock = true;
					}
					letterInBlock = true;
					lastType = 2;
				}
				if (newBlock)
				{
					list.Add(new RecordTelNr { Vorwahl = vorwahl, Telefon = nr, Name = name });
					nr = "";
					name = "";
					newBlock = false;
					digitInBlock = false;
					letterInBlock = false;
				}
				if (ch == '+')
				{
					nr += ch;
				}
				else if (char.IsNumber(ch))
				{
					nr += ch;
				}
				else if (char.IsLetter(ch))
				{
					name += ch;
				}
			}
			// A trailing block with letters but no digits is discarded, and an empty or digit-free
			// input adds nothing.
			if (!string.IsNullOrEmpty(nr))
			{
				list.Add(new RecordTelNr { Vorwahl = vorwahl, Telefon = nr, Name = name });
			}
		}

        /// <summary>
        ///     Wandelt einen String mit Telefonnummern in eine mit Vorwahl und ohne Text aus.
        ///     die erste gültige Nummer wird geliefert
        /// </summary>
        /// <param name="vorwahl"></param>
        /// <param name="telNr"></param>
        /// <returns></returns>
        public static string ToTel(string vorwahl, string telNr)
		{
			// Returns the dialable form of the first parsed entry only, or null when the text
			// contains no digits.
			var dummy = new System.Collections.Generic.List<RecordTelNr>();
			StrToTelList(vorwahl, telNr, dummy);
			if (dummy.Count > 0)
			{
				return dummy[0].Endnummer;
			}
			return null;
		}
	}

	public class RecordTelNr : RecordBase, IRecKennung, ISelectable
	{
		/// <summary>
		///     Telefonnummer
		/// </summary>
		public string Telefon { get; set; }

		/// <summary>
		///     Vorwahl
		/// </summary>
		public string Vorwahl { get; set; }

		/// <summary>
		///     Bezeichnung der Nummer
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///     Art der Nummer "Telefon", "Fax"
		/// </summary>
		public string Art { get; set; }

		/// <summary>
		///     erzeugt die richtige Rufnummer aus Vorwahl und Telefon
		/// </summary>
		public string Endnummer
		{
			// Throws if Telefon is null. A number starting with "0" is taken as complete and
			// ignores Vorwahl. Otherwise the digits of Vorwahl are put in front: "1234" with
			// Vorwahl "01" gives "011234".
			get
			{
				string nr = RetainDigits(Telefon.Trim());
				if (!nr.StartsWith("0"))
				{
					nr = (string.IsNullOrEmpty(Vorwahl) ? "" : RetainDigits(Vorwahl)) + nr;
				}
				return nr;
			}
		}

		public object GetKey()
		{
			return Telefon;
		}


		public object GetName()
		{
			return Name;
		}


		public int RecId()
		{
			// Always 0, so entries cannot be told apart by id; GetKey uses Telefon instead.
			return 0;
		}


		public string Kurz()
		{
			return Name;
		}


		public string Lang()
		{
			return Endnummer;
		}

		/// <summary>
		///     lässt nur Ziffern übrig
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private static string RetainDigits(string str)
		{
			string result = "";
			string temp = str.Trim();
			// Only a leading '+' triggers the swap, but then every '+' becomes "00". For example,
			// "+43 1 234" gives "00431234".
			if (temp.StartsWith("+"))
			{
				temp = temp.Replace("+", "00");
			}
			foreach (char ch in temp)
			{
				if (char.IsDigit(ch))
				{
					result += ch;
				}
			}
			return result;
		}
	}

	public class RecordTel : RecordBase
	{
		public string Objekt { get; set; }

		public string Telefon { get; set; }

		public string Name { get; set; }

		public string Adresse { get; set; }

		/// <summary>
		///     Art der Nummer "Telefon", "Fax"
		/// </summary>
		public string Art { get; set; }


		public string GetName()
		{
			return Name;
		}

		public string GetObjekt()
		{
			return Objekt;
		}

		public string GetAdresse()
		{
			return Adresse;
		}

		/// <summary>
		///     Setzt den Parameter für "Details in Kalendar anzeigen"
		/// </summary>
		public void SetDatum(DateTime datum)
		{
		}
	}
}
