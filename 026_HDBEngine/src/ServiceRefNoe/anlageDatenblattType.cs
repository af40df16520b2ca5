using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.ServiceRefNoe
{
	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://noe.anlagendatenbank.net/api/rfk/3.0/")]
	public partial class anlageDatenblattType : IAnlageDatenblattType, INotifyPropertyChanged
	{
		private string urlField;

		private string kehrgebietField;

		private string anlagennummerField;

		private string kundennummerField;

		private DateTime standField;

		private anlageDatenblattTypeHeizkessel heizkesselField;

		private bool brennergetrenntField;

		private anlageDatenblattTypeBrenner brennerField;

		private anlageDatenblattTypeEinbau einbauField;

		private anlageDatenblattTypeSonstigeanlagen sonstigeanlagenField;

		private anlageDatenblattTypeAenderung aenderungField;

		private anlageDatenblattTypeBemerkungen bemerkungenField;

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string url
		{
			get
			{
				return urlField;
			}
			set
			{
				urlField = value;
				RaisePropertyChanged("url");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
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

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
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

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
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

		[XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 4)]
		public DateTime stand
		{
			get
			{
				return standField;
			}
			set
			{
				standField = value;
				RaisePropertyChanged("stand");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public anlageDatenblattTypeHeizkessel heizkessel
		{
			get
			{
				return heizkesselField;
			}
			set
			{
				heizkesselField = value;
				RaisePropertyChanged("heizkessel");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public bool brennergetrennt
		{
			get
			{
				return brennergetrenntField;
			}
			set
			{
				brennergetrenntField = value;
				RaisePropertyChanged("brennergetrennt");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public anlageDatenblattTypeBrenner brenner
		{
			get
			{
				return brennerField;
			}
			set
			{
				brennerField = value;
				RaisePropertyChanged("brenner");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public anlageDatenblattTypeEinbau einbau
		{
			get
			{
				return einbauField;
			}
			set
			{
				einbauField = value;
				RaisePropertyChanged("einbau");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public anlageDatenblattTypeSonstigeanlagen sonstigeanlagen
		{
			get
			{
				return sonstigeanlagenField;
			}
			set
			{
				sonstigeanlagenField = value;
				RaisePropertyChanged("sonstigeanlagen");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public anlageDatenblattTypeAenderung aenderung
		{
			get
			{
				return aenderungField;
			}
			set
			{
				aenderungField = value;
				RaisePropertyChanged("aenderung");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public anlageDatenblattTypeBemerkungen bemerkungen
		{
			get
			{
				return bemerkungenField;
			}
			set
			{
				bemerkungenField = value;
				RaisePropertyChanged("bemerkungen");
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
