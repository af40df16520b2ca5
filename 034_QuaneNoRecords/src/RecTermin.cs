/*
 * Appointment record that adds a Termintext field, read from the TERMINTEXT column, and forwards
 * the IRecTermin members to the inherited properties.
 */
using System;
using System.Data;

using WNClassLibrary;

using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	public class RecTermin : RecTerminBase, IRecTermin
	{
		private string termintext;

		public string Termintext
		{
			get { return termintext; }
			// The field changes only when the value differs and Changed returns true. Otherwise
			// the old text stays.
			set { if (!MhFunctions.IsEqual(termintext, value) && Changed("Termintext", value)) termintext = value; }
		}

		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			if (propName == "TERMINTEXT")
			{
				// A database null becomes an empty string, so Termintext is never null after
				// loading.
				termintext = reader.IsDBNull(index) ? "" : reader.GetString(index);
				return true;
			}
			// Every other column is left to the base class.
			return base.LoadProperty(reader, propName, index);
		}

		/// <summary>
		/// Second name for LetzteDurchfuehrung; both read and write the same value.
		/// </summary>
		public DateTime? Letztedurchfuehrung { get => LetzteDurchfuehrung; set => LetzteDurchfuehrung = value; }

		#region IRecTermin

		string IRecTermin.Objekt
		{
			get { return Objekt; }
			set { Objekt = value; }
		}

		string IRecTermin.Mitarbeiter
		{
			get { return Mitarbeiter; }
			set { Mitarbeiter = value; }
		}

		string IRecTermin.Bezeichnung
		{
			get { return Bezeichnung; }
			set { Bezeichnung = value; }
		}

		string IRecTermin.Text
		{
			get { return Text; }
			set { Text = value; }
		}

		string IRecTermin.Formular
		{
			get { return Formular; }
			set { Formular = value; }
		}

		string IRecTermin.Referenz
		{
			get { return Referenz; }
			set { Referenz = value; }
		}

		int? IRecTermin.Statusid
		{
			get { return Statusid; }
			set { Statusid = value; }
		}

		string IRecTermin.Tarif
		{
			// The interface offers Tarif for reading only.
			get { return Tarif; }
		}
		#endregion IRecTermin
	}
}
