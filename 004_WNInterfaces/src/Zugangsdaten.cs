/*
 * Bundles login data and derives a country code and a normalized Kehrgebiet from the Kehrgebiet
 * text. The constructor stores the plain values, then CalcLand sets Kehrgebiet as a side effect
 * and returns the code.
 */
using WNClassLibrary;

namespace WNInterfaces
{
	public class Zugangsdaten
	{
		public Zugangsdaten(int defaultLand, string user, string password, string kehrgebiet, string firma, string adresse)
		{
			User = user;
			Password = password;
			Firma = firma;
			Adresse = adresse;

			Land = CalcLand(kehrgebiet);
			// CalcLand returns -1 only for a null or empty letter prefix, so only then does
			// defaultLand apply.
			if (Land == -1)
			{
				Land = defaultLand;
			}
		}

		public string User { get; }

		public string Password { get; }

		public string Kehrgebiet { get; private set; }

		public string Firma { get; }

		public string Adresse { get; }

		public int Land { get; }

		private int CalcLand(string kehrgebiet)
		{
			Kehrgebiet = kehrgebiet;
			var prefix = kehrgebiet.GetAlphaPart()?.ToUpperInvariant();
			var num = kehrgebiet.GetNumPart();
			// Kehrgebiet keeps only the numeric part when that part parses as an int, unless a
			// later branch overwrites it.
			if (int.TryParse(num, out _))
			{
				Kehrgebiet = num;
			}

			if (string.IsNullOrEmpty(prefix))
			{
				return -1;
			}

			if (prefix.StartsWith("N"))
			{
				return 1; // Deutschland
			}

			if (prefix.StartsWith("O"))
			{
				return 2; // Oesterreich
			}

			if (prefix.StartsWith("B"))
			{
				return 6; // Bosnien
			}

			// Same code 6 as B, but Kehrgebiet is reset to the full input, letters included.
			if (prefix.StartsWith("R"))
			{
				Kehrgebiet = kehrgebiet;
				return 6; // Bosnien
			}

			if (prefix.StartsWith("T"))
			{
				return 4; // Tschechien
			}

			if (prefix.StartsWith("K"))
			{
				return 8; // Kosovo
			}

			if (prefix.StartsWith("V"))
			{
				return 5; // Südtirol
			}

			if (prefix.StartsWith("I"))
			{
				return 0; // CH
			}

			if (prefix.StartsWith("ST"))
			{
				return 7; // Slowakei
			}

			// Kehrgebiet takes the numeric part here even when it did not parse as an int.
			if (prefix.StartsWith("SB"))
			{
				Kehrgebiet = num;
				return 3;
			}

			// Any other non-empty prefix, including S prefixes other than ST and SB, gives 1.
			return 1;
		}
	}
}
