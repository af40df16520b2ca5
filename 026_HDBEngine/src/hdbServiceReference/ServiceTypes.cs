using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.hdbServiceReference
{
	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageSpeichernRequest : anlageType, IAnlageSpeichernRequest
	{
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattRequest
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string anlagennummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string kehrgebiet { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattSpeichernRequest : anlageDatenblattType
	{
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattSpeichernResponse
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public errorType error { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public bool success { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class abgasmessungRequest
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string anlagennummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public clientType client { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string kehrgebiet { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public pruefberichtType pruefbericht { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class abgasmessungResponse
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public errorType error { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string pdf { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public bool success { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string url { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class updatesRequest
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public System.DateTime zeitpunkt { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class nogisRequest
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public System.DateTime zeitpunkt { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageType : IAnlageType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string url { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string kehrgebiet { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string anlagennummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string partneranlagennummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public string kundennummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 5)]
		public DateTime stichtag { get; set; }

		[XmlIgnore]
		public bool stichtagSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public standortType standort { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public brennstoffType brennstoff { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public statusType status { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public termineType termine { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public termineType heizanlageninspektiontermine { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public bool bhkw { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public clientType client { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 13)]
		public string heizanlageninspektionmessintervall { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 14)]
		public DateTime heizanlageninspektionstichtag { get; set; }

		[XmlIgnore]
		public bool heizanlageninspektionstichtagSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 15)]
		public anlageTypeMessintervall messintervall { get; set; }

		[XmlIgnore]
		public bool messintervallSpecified { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class standortType : IStandortType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string gwrcode { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string adresscode { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string subcode { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string objektnummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public string giscode { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public bool adresscheck { get; set; }

		[XmlIgnore]
		public bool adresscheckSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public string plz { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public string bezirk { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public string bezirkkennziffer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public string gemeinde { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public string gemeindekennziffer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public string ort { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public string ortkennziffer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 13)]
		public string bestimmungsort { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 14)]
		public string hofname { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 15)]
		public string strasse { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 16)]
		public string strassekennziffer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 17)]
		public string hausnummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 18)]
		public string stiege { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 19)]
		public string tuer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 20)]
		public bool hauptadresse { get; set; }

		[XmlIgnore]
		public bool hauptadresseSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 21)]
		public string objektfunktionkennziffer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 22)]
		public string objektfunktion { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 23)]
		public string eigenschaftkennziffer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 24)]
		public string eigenschaft { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 25)]
		public kontaktType verfuegungsberechtigter { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 26)]
		public kontaktType eigentuemer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 27)]
		public string nutzungseinheitenlaufnummer { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class kontaktType : IKontaktType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string anrede { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string vorname { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string nachname { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string firma { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public string telefon { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public string email { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public string plz { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public string ort { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public string strasse { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public string hausnummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public string stiege { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public string tuer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public kontaktTypeAktualisierung aktualisierung { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class kontaktTypeAktualisierung : IKontaktTypeAktualisierung
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string name { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string rolle { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public DateTime zeitpunkt { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class termineType : ITermineType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string messintervall { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 1)]
		public DateTime stichtag { get; set; }

		[XmlIgnore]
		public bool stichtagSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 2)]
		public DateTime pruefdatum { get; set; }

		[XmlIgnore]
		public bool pruefdatumSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 3)]
		public DateTime faellig { get; set; }

		[XmlIgnore]
		public bool faelligSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 4)]
		public DateTime ueberpruefungvon { get; set; }

		[XmlIgnore]
		public bool ueberpruefungvonSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 5)]
		public DateTime ueberpruefungbis { get; set; }

		[XmlIgnore]
		public bool ueberpruefungbisSpecified { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class clientType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string Value { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string version { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public anlassType anlass { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public brennstoffverbrauchType[] brennstoffe { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public funktionsueberpruefungType funktionsueberpruefung { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public pruefberichtTypeMaengel maengel { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public string messgeraetnummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public pruefberichtTypeMesswerte messwerte { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public System.DateTime pruefdatum { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public string pruefnummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public string prueforgan { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMesswerte
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public einheit_gradcelsius abgastemperatur { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public pruefberichtTypeMesswerteAbgasverlust abgasverlust { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public einheit_prozent co2gehalt { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public pruefberichtTypeMesswerteCogehalt cogehalt { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public pruefberichtTypeMesswerteCogehaltbei11o2 cogehaltbei11o2 { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public pruefberichtTypeMesswerteCogehaltbei3o2 cogehaltbei3o2 { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public pruefberichtTypeMesswerteCogehaltbei6o2 cogehaltbei6o2 { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public einheit_ppm cogehaltppm { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public einheit_pascal foerderdruckfang { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public einheit_gradcelsius kesseltemperatur { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public einheit_ppm noxgehalt { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public einheit_prozent o2gehalt { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public pruefberichtTypeMesswerteRusszahl russzahl { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 13)]
		public einheit_gradcelsius verbrennungslufttemperatur { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMaengel
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string beschreibung { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public System.DateTime frist { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public bool meldepflichtig { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class funktionsueberpruefungType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public boolean_nichtzutreffend abgasfuehrung { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public boolean_nichtzutreffend abgasklappe { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public boolean_nichtzutreffend lagerung { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public boolean_nichtzutreffend luftzufuhr { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public boolean_nichtzutreffend rostfunktion { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public boolean_nichtzutreffend verbindungsstueck { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public boolean_nichtzutreffend zugregler { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public boolean_nichtzutreffend zulaessigerbrennstoff { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class brennstoffverbrauchType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public brennstoffverbrauchTypeBrennstoff brennstoff { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public einheit_string verbrauch { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMesswerteAbgasverlust
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public einheit_prozent beurteilungswert { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public einheit_prozent grenzwert { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMesswerteCogehalt
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public einheit_mg_m3 beurteilungswert { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public einheit_mg_m3 grenzwert { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMesswerteCogehaltbei3o2
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public einheit_mg_m3 beurteilungswert { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public einheit_mg_m3 grenzwert { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMesswerteCogehaltbei6o2
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public einheit_mg_m3 beurteilungswert { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public einheit_mg_m3 grenzwert { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMesswerteCogehaltbei11o2
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public einheit_mg_m3 beurteilungswert { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public einheit_mg_m3 grenzwert { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class pruefberichtTypeMesswerteRusszahl
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal messung1 { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public decimal messung2 { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public decimal messung3 { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public decimal mittelwert { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattTypeHeizkessel
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public heizkesselType art { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string artsonstiges { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string baujahr { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public decimal beheizbarenutzflaeche { get; set; }

		[XmlIgnore]
		public bool beheizbarenutzflaecheSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public energietraegerType[] brennstoffe { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public string brennstoffsonstige { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public decimal brennstoffwaermeleistung { get; set; }

		[XmlIgnore]
		public bool brennstoffwaermeleistungSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public bool elektronischessteuersystem { get; set; }

		[XmlIgnore]
		public bool elektronischessteuersystemSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public string fabrikat { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public bool fabrikatnichtfeststellbar { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public string herstellernummer { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public decimal leistungvon { get; set; }

		[XmlIgnore]
		public bool leistungvonSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public decimal nennwaermeleistung { get; set; }

		[XmlIgnore]
		public bool nennwaermeleistungSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 13)]
		public anlageDatenblattTypeHeizkesselPufferspeicher pufferspeicher { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 14)]
		public bool typenschild { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattTypeHeizkesselPufferspeicher
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public boolean_nichtzutreffend ausreichend { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public decimal volumen { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattTypeBrenner
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public anlageDatenblattTypeBrennerArt art { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string baujahr { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public anlageDatenblattTypeBrennerBetriebsweise betriebsweise { get; set; }

		[XmlIgnore]
		public bool betriebsweiseSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public energietraegerType[] brennstoffe { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public string brennstoffsonstige { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public string fabrikat { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public bool fabrikatnichtfeststellbar { get; set; }

		[XmlIgnore]
		public bool fabrikatnichtfeststellbarSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public decimal leistungbis { get; set; }

		[XmlIgnore]
		public bool leistungbisSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public decimal leistungvon { get; set; }

		[XmlIgnore]
		public bool leistungvonSpecified { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattTypeEinbau
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string anschrift { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string bemerkungen { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public DateTime datum { get; set; }

		[XmlIgnore]
		public bool datumSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string firma { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattTypeSonstigeanlagen
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal beheiztenutzflaeche { get; set; }

		[XmlIgnore]
		public bool beheiztenutzflaecheSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public bool einzelofen { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string einzelofenbrennstoff { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public bool elektroheizung { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public bool kachelofen { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public bool reserveanlage { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public bool solaranlage { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public decimal solaranlagekollektorflaeche { get; set; }

		[XmlIgnore]
		public bool solaranlagekollektorflaecheSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public bool sonstigesheizsystem { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public string sonstigesheizsystembeschreibung { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public bool waermepumpe { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public bool waermepumpeheizung { get; set; }

		[XmlIgnore]
		public bool waermepumpeheizungSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public bool waermepumpewarmwasser { get; set; }

		[XmlIgnore]
		public bool waermepumpewarmwasserSpecified { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattTypeAenderung
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string anschrift { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string bemerkungen { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public DateTime datum { get; set; }

		[XmlIgnore]
		public bool datumSpecified { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string firma { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattTypeBemerkungen
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string anschrift { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string bemerkungen { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string firma { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class einheit_gradcelsius
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal Value { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class einheit_prozent
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal Value { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class einheit_pascal
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal Value { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class einheit_ppm
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal Value { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class einheit_mg_m3
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal Value { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class einheit_kw
	{
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class einheit_string
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public decimal Value { get; set; }

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string einheit { get; set; }
	}

	public partial class anlageDatenblattType
	{
		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public clientType client { get; set; }
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public enum dreiwertige_logik
	{
		ja,
		nein,
		unbekannt,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/", AnonymousType = true)]
	public enum energieeffizienzinspektionTypeEmpfehlungen
	{
		keine,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public enum anlassType
	{
		erstmalig,
		wiederkehrend,
		maengel,
		ausserordentlich,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public enum boolean_nichtzutreffend
	{
		@true,
		@false,
		nichtzutreffend,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public enum brennstoffType
	{
		fest,
		fluessig,
		gasfoermig,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public enum energietraegerType
	{
		heizoelleicht,
		heizoelextraleicht,
		heizoelextraleichtschwefelfrei,
		fluessiggas,
		erdgas,
		scheitholz,
		pellets,
		hackschnitzel,
		kohle,
		sonstiges,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public enum heizkesselType
	{
		standardkessel,
		niedertemperatur,
		brennwert,
		wechselbrand,
		zweikammer,
		sonstiges,
		bhkw,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public enum statusType
	{
		[XmlEnum("1")]
		Item1,
		[XmlEnum("2")]
		Item2,
		[XmlEnum("4")]
		Item4,
		[XmlEnum("5")]
		Item5,
		[XmlEnum("6")]
		Item6,
		[XmlEnum("7")]
		Item7,
		[XmlEnum("9")]
		Item9,
		[XmlEnum("10")]
		Item10,
		[XmlEnum("11")]
		Item11,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/", AnonymousType = true)]
	public enum brennstoffverbrauchTypeBrennstoff
	{
		heizoelleicht,
		heizoelextraleicht,
		heizoelextraleichtschwefelfrei,
		fluessiggas,
		erdgas,
		scheitholz,
		pellets,
		hackschnitzel,
		kohle,
		sonstiges,
		biodiesel,
		biogas,
		deponiegas,
		diesel,
		hackgut,
		hel,
		helschwefelarm,
		hl,
		holzgas,
		klaergas,
		pflanzenoel,
		stueckholz,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/", AnonymousType = true)]
	public enum anlageDatenblattTypeBrennerArt
	{
		atmosphaerisch,
		geblaese,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/", AnonymousType = true)]
	public enum anlageDatenblattTypeBrennerBetriebsweise
	{
		einstufig,
		mehrstufig,
		modulierend,
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/", AnonymousType = true)]
	public enum anlageTypeMessintervall
	{
		[XmlEnum("0")]
		Item0,
		[XmlEnum("1")]
		Item1,
		[XmlEnum("2")]
		Item2,
		[XmlEnum("3")]
		Item3,
	}
}
