/*
 * Subclass of RecTermin that adds no members of its own.
 */
using WNClassLibrary;

using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	public class RecordTermin : RecTermin
	{
	}
}
