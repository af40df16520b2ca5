using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.hdbServiceReference
{
	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageRequest : IAnlageRequest, INotifyPropertyChanged
	{
		private string kehrgebietField;

		private string anlagennummerField;

		private string kundennummerField;

		private brennstoffType brennstoffField;

		private bool brennstoffFieldSpecified;

		private string plzField;

		private string ortField;

		private string strasseField;

		private string hausnummerField;

		private string vornameField;

		private string nachnameField;

		private string firmaField;

		BrstType IAnlageRequest.brennstoff
		{
			get
			{
				return StmkHelper.GetBrstType(this.brennstoff);
			}
			set
			{
				this.brennstoff = StmkHelper.SetBrstType(value);
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string kehrgebiet
		{
			get
			{
				return kehrgebietField;
			}
			set
			{
				kehrgebietField = value;
				RaisePropertyChanged("kehrgebiet");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string anlagennummer
		{
			get
			{
				return anlagennummerField;
			}
			set
			{
				anlagennummerField = value;
				RaisePropertyChanged("anlagennummer");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string kundennummer
		{
			get
			{
				return kundennummerField;
			}
			set
			{
				kundennummerField = value;
				RaisePropertyChanged("kundennummer");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public brennstoffType brennstoff
		{
			get
			{
				return brennstoffField;
			}
			set
			{
				brennstoffField = value;
				RaisePropertyChanged("brennstoff");
			}
		}

		[XmlIgnore]
		public bool brennstoffSpecified
		{
			get
			{
				return brennstoffFieldSpecified;
			}
			set
			{
				brennstoffFieldSpecified = value;
				RaisePropertyChanged("brennstoffSpecified");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer", Order = 4)]
		public string plz
		{
			get
			{
				return plzField;
			}
			set
			{
				plzField = value;
				RaisePropertyChanged("plz");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public string ort
		{
			get
			{
				return ortField;
			}
			set
			{
				ortField = value;
				RaisePropertyChanged("ort");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public string strasse
		{
			get
			{
				return strasseField;
			}
			set
			{
				strasseField = value;
				RaisePropertyChanged("strasse");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public string hausnummer
		{
			get
			{
				return hausnummerField;
			}
			set
			{
				hausnummerField = value;
				RaisePropertyChanged("hausnummer");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public string vorname
		{
			get
			{
				return vornameField;
			}
			set
			{
				vornameField = value;
				RaisePropertyChanged("vorname");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public string nachname
		{
			get
			{
				return nachnameField;
			}
			set
			{
				nachnameField = value;
				RaisePropertyChanged("nachname");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public string firma
		{
			get
			{
				return firmaField;
			}
			set
			{
				firmaField = value;
				RaisePropertyChanged("firma");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageResponse : IAnlageResponse, INotifyPropertyChanged
	{
		private bool successField;

		private errorType errorField;

		private anlageType[] anlageField;

		IErrorType IAnlageResponse.error
		{
			get
			{
				return this.error;
			}
		}

		IAnlageType[] IAnlageResponse.anlage
		{
			get
			{
				return this.anlage.Cast<IAnlageType>().ToArray();
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public bool success
		{
			get
			{
				return successField;
			}
			set
			{
				successField = value;
				RaisePropertyChanged("success");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public errorType error
		{
			get
			{
				return errorField;
			}
			set
			{
				errorField = value;
				RaisePropertyChanged("error");
			}
		}

		[XmlElement("anlage", Form = XmlSchemaForm.Unqualified, Order = 2)]
		public anlageType[] anlage
		{
			get
			{
				return anlageField;
			}
			set
			{
				anlageField = value;
				RaisePropertyChanged("anlage");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageDatenblattResponse : IAnlageDatenblattResponse, INotifyPropertyChanged
	{
		private bool successField;

		private errorType errorField;

		private string kehrgebietField;

		private string anlagennummerField;

		private string kundennummerField;

		private anlageDatenblattType anlagedatenblattField;

		IErrorType IAnlageDatenblattResponse.error
		{
			get
			{
				return this.error;
			}
		}

		IAnlageDatenblattType IAnlageDatenblattResponse.anlagedatenblatt
		{
			get
			{
				return this.anlagedatenblatt;
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public bool success
		{
			get
			{
				return successField;
			}
			set
			{
				successField = value;
				RaisePropertyChanged("success");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public errorType error
		{
			get
			{
				return errorField;
			}
			set
			{
				errorField = value;
				RaisePropertyChanged("error");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string kehrgebiet
		{
			get
			{
				return kehrgebietField;
			}
			set
			{
				kehrgebietField = value;
				RaisePropertyChanged("kehrgebiet");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string anlagennummer
		{
			get
			{
				return anlagennummerField;
			}
			set
			{
				anlagennummerField = value;
				RaisePropertyChanged("anlagennummer");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public string kundennummer
		{
			get
			{
				return kundennummerField;
			}
			set
			{
				kundennummerField = value;
				RaisePropertyChanged("kundennummer");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public anlageDatenblattType anlagedatenblatt
		{
			get
			{
				return anlagedatenblattField;
			}
			set
			{
				anlagedatenblattField = value;
				RaisePropertyChanged("anlagedatenblatt");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class anlageSpeichernResponse : IAnlageSpeichernResponse, INotifyPropertyChanged
	{
		private bool successField;

		private errorType errorField;

		private anlageType anlageField;

		private anlageType[] bestandField;

		private standortType[] adresseField;

		IErrorType IAnlageSpeichernResponse.error
		{
			get
			{
				return this.error;
			}
		}

		IAnlageType IAnlageSpeichernResponse.anlage
		{
			get
			{
				return this.anlage;
			}
		}

		IAnlageType[] IAnlageSpeichernResponse.bestand
		{
			get
			{
				return bestand.Cast<IAnlageType>().ToArray();
			}
		}

		IStandortType[] IAnlageSpeichernResponse.adresse
		{
			get
			{
				return adresse?.Cast<IStandortType>().ToArray() ?? new IStandortType[0];
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public bool success
		{
			get
			{
				return successField;
			}
			set
			{
				successField = value;
				RaisePropertyChanged("success");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public errorType error
		{
			get
			{
				return errorField;
			}
			set
			{
				errorField = value;
				RaisePropertyChanged("error");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public anlageType anlage
		{
			get
			{
				return anlageField;
			}
			set
			{
				anlageField = value;
				RaisePropertyChanged("anlage");
			}
		}

		[XmlElement("bestand", Form = XmlSchemaForm.Unqualified, Order = 3)]
		public anlageType[] bestand
		{
			get
			{
				return bestandField;
			}
			set
			{
				bestandField = value;
				RaisePropertyChanged("bestand");
			}
		}

		[XmlElement("adresse", Form = XmlSchemaForm.Unqualified, Order = 4)]
		public standortType[] adresse
		{
			get
			{
				return adresseField;
			}
			set
			{
				adresseField = value;
				RaisePropertyChanged("adresse");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class updatedAnlageType : IUpdatedAnlageType, INotifyPropertyChanged
	{
		private string kehrgebietField;

		private string anlagennummerField;

		private DateTime zeitpunktField;

		private string offsetField;

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string kehrgebiet
		{
			get
			{
				return kehrgebietField;
			}
			set
			{
				kehrgebietField = value;
				RaisePropertyChanged("kehrgebiet");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string anlagennummer
		{
			get
			{
				return anlagennummerField;
			}
			set
			{
				anlagennummerField = value;
				RaisePropertyChanged("anlagennummer");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public DateTime zeitpunkt
		{
			get
			{
				return zeitpunktField;
			}
			set
			{
				zeitpunktField = value;
				RaisePropertyChanged("zeitpunkt");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer", Order = 3)]
		public string offset
		{
			get
			{
				return offsetField;
			}
			set
			{
				offsetField = value;
				RaisePropertyChanged("offset");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class updatesResponse : IUpdatesResponse, IResponse, INotifyPropertyChanged
	{
		private bool successField;

		private errorType errorField;

		private updatedAnlageType[] updatedField;

		IUpdatedAnlageType[] IUpdatesResponse.updated
		{
			get
			{
				return updated.Cast<IUpdatedAnlageType>().ToArray();
			}
		}

		IErrorType IResponse.error
		{
			get
			{
				return this.error;
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public bool success
		{
			get
			{
				return successField;
			}
			set
			{
				successField = value;
				RaisePropertyChanged("success");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public errorType error
		{
			get
			{
				return errorField;
			}
			set
			{
				errorField = value;
				RaisePropertyChanged("error");
			}
		}

		[XmlElement("updated", Form = XmlSchemaForm.Unqualified, Order = 2)]
		public updatedAnlageType[] updated
		{
			get
			{
				return updatedField;
			}
			set
			{
				updatedField = value;
				RaisePropertyChanged("updated");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class nogisResponse : IUpdatesResponse, IResponse, INotifyPropertyChanged
	{
		private bool successField;

		private errorType errorField;

		private updatedAnlageType[] nogisField;

		IUpdatedAnlageType[] IUpdatesResponse.updated
		{
			get
			{
				return nogisField.Cast<IUpdatedAnlageType>().ToArray();
			}
		}

		IErrorType IResponse.error
		{
			get
			{
				return this.error;
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public bool success
		{
			get
			{
				return successField;
			}
			set
			{
				successField = value;
				RaisePropertyChanged("success");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public errorType error
		{
			get
			{
				return errorField;
			}
			set
			{
				errorField = value;
				RaisePropertyChanged("error");
			}
		}

		[XmlElement("nogis", Form = XmlSchemaForm.Unqualified, Order = 2)]
		public updatedAnlageType[] nogis
		{
			get
			{
				return nogisField;
			}
			set
			{
				nogisField = value;
				RaisePropertyChanged("nogis");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://stmk.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class energieeffizienzinspektionType : INotifyPropertyChanged
	{
		private dreiwertige_logik umwaelzpumpeField;

		private dreiwertige_logik waermeverteilungField;

		private dreiwertige_logik ueberdimensionierungField;

		private energieeffizienzinspektionTypeEmpfehlungen empfehlungenField;

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public dreiwertige_logik umwaelzpumpe
		{
			get
			{
				return umwaelzpumpeField;
			}
			set
			{
				umwaelzpumpeField = value;
				RaisePropertyChanged("umwaelzpumpe");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public dreiwertige_logik waermeverteilung
		{
			get
			{
				return waermeverteilungField;
			}
			set
			{
				waermeverteilungField = value;
				RaisePropertyChanged("waermeverteilung");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public dreiwertige_logik ueberdimensionierung
		{
			get
			{
				return ueberdimensionierungField;
			}
			set
			{
				ueberdimensionierungField = value;
				RaisePropertyChanged("ueberdimensionierung");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public energieeffizienzinspektionTypeEmpfehlungen empfehlungen
		{
			get
			{
				return empfehlungenField;
			}
			set
			{
				empfehlungenField = value;
				RaisePropertyChanged("empfehlungen");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
