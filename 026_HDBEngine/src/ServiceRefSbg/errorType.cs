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

namespace HDB.Engine.ServiceRefSbg
{
	[GeneratedCode("System.Xml", "4.8.9037.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "https://sbg.heizungsdatenbank.net/api/rfk/2.0/")]
	public partial class errorType : IErrorType, INotifyPropertyChanged
	{
		private string codeField;

		private string descriptionField;

		private string detailsField;

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string code
		{
			get
			{
				return codeField;
			}
			set
			{
				codeField = value;
				RaisePropertyChanged("code");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string description
		{
			get
			{
				return descriptionField;
			}
			set
			{
				descriptionField = value;
				RaisePropertyChanged("description");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string details
		{
			get
			{
				return detailsField;
			}
			set
			{
				detailsField = value;
				RaisePropertyChanged("details");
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
