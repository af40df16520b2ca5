using System.Data;

using WNClassLibrary;

using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	public class RecordTarif:RecordId, IRecKennung, ISelectable
	{
		#region Properties

		private short jahresmodus;
		/// <summary>
		/// 0 --> Kehrzeitpunkt bezieht sich auf volles Kehrjahr, kann im vierten oder fünften 
		/// Jahr gemacht werden (z. B. Tarif 3)
		/// 1 --> Kehrzeitpunkt bezieht sich auf volles Kehrjahr, muss aber im vierten statt 
		/// im fünften Jahr gemacht werden
		/// 2 --> Kehrzeitpunkt muss im dritten Jahr gemacht werden
		/// 4 - Wie 0, aber muss im dritten oder vierten Jahr gemacht werden
		/// 5 - Wie 0, aber muss im ersten, dritten oder fünften Jahr gemacht werden, sonst wie 0 (E(3))
		/// 6 - Wie 0, aber muss im zweiten, dritten, vierten oder fünften Jahr gemacht werden
		/// </summary>
		public short Jahresmodus
		{
			get { return jahresmodus; }
			// Setters only store the new value when it differs and Changed(...) accepts it, so
			// assigning the same value never marks the record as modified.
			set { if (!MhFunctions.IsEqual(jahresmodus, value) && Changed("Jahresmodus", value)) jahresmodus = value; }
		}

		private string name;
		public string Name
		{
			get { return name; }
			set { if (!MhFunctions.IsEqual(name, value) && Changed("Name", value)) name = value; }
		}

		private string namekehrbuch;
		public string Namekehrbuch
		{
			get { return namekehrbuch; }
			set { if (!MhFunctions.IsEqual(namekehrbuch, value) && Changed("Namekehrbuch", value)) namekehrbuch = value; }
		}
		private string tarifnr;
		public string Tarifnr
		{
			get { return tarifnr; }
			set { if (!MhFunctions.IsEqual(tarifnr, value) && Changed("Tarifnr", value)) tarifnr = value; }
		}
		private string formular;
		public string Formular
		{
			get { return formular; }
		}
		#endregion Properties

		#region IRecKennung
		/// <summary>
		/// Unsaved records without an Id report -1.
		/// </summary>
		public int RecId()
		{
			return Id ?? -1;
		}

		public string Kurz()
		{
			return Tarifnr;
		}

		public string Lang()
		{
			return Name;
		}

		public override string ToString()
		{
			return Tarifnr;
		}
		#endregion IRecKennung

		/// <summary>
		/// Column names arrive upper-case; unknown columns fall through to the base so Id and
		/// shared fields still load. Returns true once the column is consumed.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch (propName)
			{
				case "TARIFNR":
					// TARIFNR is read without a null check, so a NULL tariff number in the
					// database throws here.
					tarifnr = reader.GetString(index);
					break;
				case "NAME":
					// NULL names load as "" so Lang() and display code never see null.
					name = reader.IsDBNull(index) ? "" : reader.GetString(index);
					break;
				case "NAMEKEHRBUCH":
					namekehrbuch = reader.IsDBNull(index) ? "" : reader.GetString(index);
					break;
				case "JAHRESMODUS":
					jahresmodus = reader.GetInt16(index);
					break;
				case "FORMULAR":
					// FORMULAR stays null when absent, unlike the name columns, and can only be
					// set by loading.
					formular = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				default:
					return base.LoadProperty(reader, propName, index);
			}
			return true;
		}

	}
}
