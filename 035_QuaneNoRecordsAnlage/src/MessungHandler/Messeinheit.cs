/*
 * Pairs a numeric unit code with its unit name and display text, as listed in ZivMessungen.
 */
namespace QuaneNo.Records.Anlage.MessungHandler
{
	public class Messeinheit
	{
		public Messeinheit(int qrcode, string ziv, string einheit)
		{
			QRCodeNummer = qrcode;
			ZIVName = ziv;
			Einheit = einheit;
		}

		public int QRCodeNummer { get; set; }
		public string ZIVName { get; set; }
		public string Einheit { get; set; }
	}
}
