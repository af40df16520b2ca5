/*
 * Appointment record extended with a State value from the STATE column and with the RecPerson
 * sub-record captured when the base class registers it.
 */
using System.Data;

using WNClassLibrary;

using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	public class RecordTerminAdr : RecTermin
	{
		// Record
		private string state;
		public string State
		{
			get { return state; }
			set { state = SetPropValue("State", state, value, true); }
		}
		// Person
		private RecPerson person;
		public RecPerson Person
		{
			get { return person; }
		}
		protected override void RegisterSubRecord(string name, IRecBase subRec)
		{
			base.RegisterSubRecord(name, subRec);
			// Other sub-records are only registered with the base. If several RecPerson records
			// are registered, the last one is kept.
			if (subRec is RecPerson)
				person = subRec as RecPerson;
		}

		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			// The column name goes through CheckPrefix before it is compared, so STATE is still
			// matched when the name carries a prefix that CheckPrefix handles.
			if (CheckPrefix(propName) == "STATE")
			{
				state = reader.IsDBNull(index) ? null : reader.GetString(index);
				return true;
			}

			return base.LoadProperty(reader, propName, index);
		}
	}
}
