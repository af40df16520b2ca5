/*
 * Adds a nullable Messgeraet1 value to the EMitarbeiter record, written through SetPropValue and
 * loaded from the reader column that CheckPrefix maps to MESSGERAET1.
 */
using System.Data;
using ValreVio;

namespace QuaneNo.Records.Anlage.EntityEnhanced
{
	public class RecMitarbeiterMessgeraet : EMitarbeiter
	{
		private int? messgeraet1;

		public int? Messgeraet1
		{
			get => messgeraet1;
			set => messgeraet1 = this.SetPropValue("Messgeraet1", messgeraet1, value, true);
		}

		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			if (CheckPrefix(propName) == "MESSGERAET1")
			{
				// A database NULL loads as null.
				messgeraet1 = !reader.IsDBNull(index) ? (int?)reader.GetInt32(index) : null;
				return true;
			}
			return base.LoadProperty(reader, propName, index);
		}
	}
}
