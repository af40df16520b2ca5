/*
 * Completion record for an appointment. It exposes the inherited Terminid under the name TerminId
 * and passes the three signature byte arrays through explicit IRecTerminErledigt members that read
 * and write the inherited properties.
 */
using WNClassLibrary;

using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	public class RecordTerminErledigt : RecTermin, IRecTerminErledigt
	{
		/// <summary>
		/// The appointment's id, the loaded TERMINID column.
		/// </summary>
		public int? TerminId { get => Terminid; set => Terminid = value; }

		#region IRecTerminErledigt

		byte[] IRecTerminErledigt.Unterschrift
		{
			get { return Unterschrift; }
			set { Unterschrift = value; }
		}

		byte[] IRecTerminErledigt.Unterschrift2
		{
			get { return Unterschrift2; }
			set { Unterschrift2 = value; }
		}

		byte[] IRecTerminErledigt.Unterschrift3
		{
			get { return Unterschrift3; }
			set { Unterschrift3 = value; }
		}
		#endregion IRecTerminErledigt
	}
}
