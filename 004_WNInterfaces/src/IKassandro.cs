/*
 * Read-only view of a status, a JSON string and optional amount.
 */
namespace WNInterfaces
{
	public interface IKassandro
	{
		KassandroStatus Status { get; }

		string Json { get; }

		double? Barbetrag { get; }
	}
}
