/*
 * Declares the contract for record-handling settings: flags, texts, numbers and the enums from
 * IRecordSettings.Enums.cs, all readable and writable, plus Copy. Implementations must accept
 * assignment of every property. It also inherits the members of ISettings from WNClassLibrary.
 */
using WNClassLibrary;

namespace WNInterfaces
{
	public interface IRecordSettings : ISettings
	{
		bool FormulareImHochformat { get; set; }
		bool WarnungPflichtfelder { get; set; }
		/// <summary>
		/// Typed as short rather than bool, so it can hold more than two behaviours; the meaning of
		/// each value is set by the code that reads it.
		/// </summary>
		short VerhaltenPflichtfelder { get; set; }
		bool FormulareAutomatischOeffnen { get; set; }
		bool Nachholkehrung { get; set; }   // Nachholkehrungen verarbeiten
		bool LeerObjekteLaden { get; set; }   // Feuerungsanlagenlose Objekte immer laden
		bool NachDatumVorsortieren { get; set; }
		SortOption Sortierung { get; set; }
		bool LeereObjekte { get; set; }
		bool NichtFaelligeObjekte { get; set; }
		bool ErledigteTermine { get; set; }
		bool TextInArbeitsliste { get; set; }
		bool AnzahlKehrgaengeAnzeigen { get; set; }
		EnumSortLeistung SortierungLeistung { get; set; }
		EnumZusatzLeistung ZusatzLeistung1 { get; set; }
		EnumZusatzLeistung ZusatzLeistung2 { get; set; }
		bool KehrschemaInErsterZeile { get; set; }
		string Mitarbeiter { get; set; }   // kompakte Liste der MA-Nr
		string Ausfuehrender { get; set; }
		string ExklusiveTermintypen { get; set; }
		string Username { get; set; }
		bool KehrbuchtextVerwenden { get; set; }
		bool FangStattStk { get; set; }
		bool LeistungenZweizeilig { get; set; }
		bool NichtFaelligeLeistungenAusblenden { get; set; }
		/// <summary>
		/// Typed as object, so any value, including null, can be stored; readers must cast it to
		/// whatever type the implementation uses.
		/// </summary>
		object PoolId { get; set; }
		int VorgabeTermintyp { get; set; }
		string VorgabeUeberprText { get; set; }
		bool AlleMitarbeiter { get; set; }
		int Listentyp { get; set; }
		string SmsText { get; set; }
		string Tarifkategorie { get; set; }
		bool SuchcodeAnzeigen { get; set; }
		bool UnterschriftUnterLeistungen { get; set; }
		bool UnterschriftQuer { get; set; }
		bool DreiUnterschriften { get; set; }
		int BildQualitaet { get; set; }
		bool KehrbuchNr { get; set; }
		bool SwapKbNr { get; set; }
		bool PreiseBrutto { get; set; }
		bool ArbeitszeitAnzeigen { get; set; }
		bool ShowPreise { get; set; }
		bool EditPreise { get; set; }
		bool NurLieferscheine { get; set; }
		bool Barinkasso { get; set; } // Geld direkt kassieren, nicht auf die Rechnung setzen
		bool EditAdresse { get; set; }
		bool EditLeistung { get; set; }
		bool HidePlanleistung { get; set; }
		/// <summary>
		/// A plain string, so any parsing of the filter is up to the code that reads it.
		/// </summary>
		string FilterNrTarife { get; set; }
		bool BerechtigungenExternGesetzt { get; set; }
		bool UnterschriftEingrenzen { get; set; }
		string XmlFileName { get; set; }
		string MaskeRauchfang { get; set; }
		string MaskeMessung { get; set; }
		string MaskeFeuerstaette { get; set; }
		short FaelligkeitstypSonderarbeiten { get; set; }
		short AuswahlMessdatum { get; set; }
		bool AltanlagenAnzeigen { get; set; }
		bool MaengelMitBeanstandung { get; set; }
		/// <summary>
		/// Nullable, so null can stand for no value chosen, apart from every short value.
		/// </summary>
		short? Farbanzeige { get; set; }
		bool QuittierteNotizen { get; set; }

		/// <summary>
		/// Returns another IRecordSettings; whether later changes to the copy affect this instance
		/// depends on the implementation.
		/// </summary>
		IRecordSettings Copy();
	}

	/// <summary>
	/// Type of Sortierung; it shares the names Objekt, Kehrbuch and Adresse with EnumSortObjekt and
	/// adds Name and None.
	/// </summary>
	public enum SortOption
	{
		Objekt,
		Kehrbuch,
		Adresse,
		Name,
		None
	}
}
