/*
 * Describes one measurement type: its QR code number, the Geraet letters it applies to, its field
 * name, its label and an optional unit name.
 */
namespace QuaneNo.Records.Anlage.MessungHandler
{
	public class Messtyp
	{
		public Messtyp(int qrcode, string geraet ,string ziv, string typ, string unit = null)
		{
			QRCodeNummer = qrcode;
			ZIVName = ziv;
			Typ = typ;
			Unit = unit;
			Geraet = geraet;
		}

		public int QRCodeNummer { get; private set; }
		public string ZIVName { get; private set; }
		public string Typ { get; private set; }
		public string Unit { get; private set; }
		public string Geraet { get; private set; }
	}
}
