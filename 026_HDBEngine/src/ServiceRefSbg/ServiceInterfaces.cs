/*
 * Partial classes fit the generated XML-serialized service types to the engine's service-neutral
 * interfaces through explicit interface members, which map enums and cast interface arguments back
 * to the generated classes.
 */
using System;
using System.ComponentModel;
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.ServiceRefSbg
{
	// The service-neutral interfaces of the generated types (HdbInterfaces/HdbResults.cs).

	public partial class anlageType
	{
		IStandortType IAnlageType.Standort
		{
			get { return standort; }
			// A value that is not a standortType is stored as null through the as cast.
			set { standort = value as standortType; }
		}

		BrstType IAnlageType.brennstoff
		{
			get { return SbgHelper.GetBrstType(brennstoff); }
		}

		StatType IAnlageType.status
		{
			// Maps by member name, so statusType.Item4 needs a StatType member named Item4, or
			// Enum.Parse throws.
			get { return (StatType)Enum.Parse(typeof(StatType), status.ToString()); }
		}

		ITermineType IAnlageType.termine
		{
			get { return termine; }
		}

		ITermineType IAnlageType.heizanlageninspektiontermine
		{
			get { return heizanlageninspektiontermine; }
		}

		public string ToBrennstoffText()
		{
			return brennstoff.ToString();
		}
	}

	public partial class standortType
	{
		IKontaktType IStandortType.verfuegungsberechtigter
		{
			get { return verfuegungsberechtigter; }
			set { verfuegungsberechtigter = value as kontaktType; }
		}

		IKontaktType IStandortType.eigentuemer
		{
			get { return eigentuemer; }
			set { eigentuemer = value as kontaktType; }
		}

		/// <summary>The address as one line: "Strasse Hausnummer, Plz Ort".</summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Adresse
		{
			// Null parts concatenate as empty; with every part empty, ", " remains and the final
			// Trim reduces it to "".
			get { return ((strasse + " " + hausnummer).Trim() + ", " + (plz + " " + ort).Trim()).Trim(' ', ','); }
		}

		/// <summary>A new site to be sent: the address check is not asked for.</summary>
		public void Initialize()
		{
			adresscheck = false;
			// With the Specified flag false, XmlSerializer omits the adresscheck element entirely.
			adresscheckSpecified = false;
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	public partial class kontaktType
	{
		IKontaktTypeAktualisierung IKontaktType.aktualisierung
		{
			get { return aktualisierung; }
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
