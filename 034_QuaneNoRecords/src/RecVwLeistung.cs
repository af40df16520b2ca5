using ValreVio;

namespace QuaneNo.Records
{
	/// <inheritdoc cref="EVwLeistung" />
	public class RecVwLeistung : EVwLeistung
	{
	}
}
