/*
 * Adds no members to EAdresse; all behaviour comes from that class.
 */
using WNClassLibrary;
using ValreVio;

namespace QuaneNo.Records
{
	public class RecordAdresse : EAdresse
	{
	}
}
