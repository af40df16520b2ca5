using System;
using System.IO;
using System.Xml.Serialization;

namespace WNClassLibrary
{
    /// <summary>
    /// Settings kept as an XML file: the public properties of the subclass, read and written by
    /// name and stored with the XmlSerializer in XmlFileName.
    /// </summary>
    [Serializable]
    public abstract class BaseSettings : ISettings
    {
        [XmlIgnore]
        public string XmlFileName { get; set; }

        public object GetProperty(string name)
        {
            return GetType().GetProperty(name)?.GetValue(this);
        }

        public void SetProperty(string name, object value)
        {
            var property = GetType().GetProperty(name);
            if (property == null)
            {
                return;
            }
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            property.SetValue(this, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
        }

        public void StoreSettings()
        {
            var serializer = new XmlSerializer(GetType());
            using (var writer = new StreamWriter(XmlFileName))
            {
                serializer.Serialize(writer, this);
            }
        }
    }
}
