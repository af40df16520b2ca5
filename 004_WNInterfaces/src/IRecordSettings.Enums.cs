/*
 * Option enums used as types of the IRecordSettings properties SortierungLeistung, ZusatzLeistung1
 * and ZusatzLeistung2, and for object sort choices.
 */
namespace WNInterfaces
{
	public enum EnumSortLeistung
	{
		LfdNr,
		RfgNr,
		TarifNr,
		SortierungTarif,
		RfgNrSortierungTarif,
		LfdNrSortierungTarif
	}

	public enum EnumSortObjekt
	{
		Objekt,
		Kehrbuch,
		Adresse,
	}

	public enum EnumZusatzLeistung
	{
		Rauchfang,
		TarifNr,
		TarifNrGm,
		Brennstoff,
		LetzteKehrung,
		Kehrstelle,
		Partei,
		Fangquerschnitt,
		Kehrbuchtext,
		LageKtPt,
	}
}
