/*
 * Appointment-type record for selection lists: it has no short text and uses Kategorie as its long
 * text.
 */
using WNClassLibrary;

using ValreVio;

using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	public class RecordTermintyp: ETermintypen, IRecKennung, ISelectable
	{
		#region IRecKennung
		public int RecId()
		{
			// An unsaved record with no Id reports -1.
			return this.Id ?? -1;
		}

		public string Kurz()
		{
			return "";
		}

		public string Lang()
		{
			return Kategorie;
		}
		#endregion IRecKennung
	}
}
