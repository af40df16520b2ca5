/*
 * Status type of IKassandro.Status; KeineAktion is the default value.
 */
namespace WNInterfaces
{
	public enum KassandroStatus
	{
		KeineAktion,
		Positiv,
		Negativ
	}
}
