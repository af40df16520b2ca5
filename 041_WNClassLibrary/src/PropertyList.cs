using System.Collections.Generic;

namespace WNClassLibrary
{
    /// <summary>A key with its text, e.g. a document property ("/ID" = "417;") or a choice of a field.</summary>
    public class PropertyItem
    {
        public PropertyItem()
        {
        }

        public PropertyItem(PropertyItem other)
        {
            Key = other.Key;
            Value = other.Value;
        }

        public string Key { get; set; }

        public string Value { get; set; }
    }

    /// <summary>Named texts in their order (document properties, export values of a field).</summary>
    public class PropertyList
    {
        public List<PropertyItem> Items { get; set; } = new List<PropertyItem>();

        public void Add(string key, string value)
        {
            Items.Add(new PropertyItem { Key = key, Value = value });
        }
    }

    /// <summary>An entry of a list or combo box: the text shown, its value and the object behind it.</summary>
    public class DataItem
    {
        public DataItem(string text, object value, object tag = null)
        {
            Text = text;
            Value = value;
            Tag = tag;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public object Tag { get; set; }

        /// <summary>The value the item stands for.</summary>
        public object Data => Value;

        /// <summary>The record the item shows, if any.</summary>
        public MeldaVex.DBConnection.IRec Rec => Tag as MeldaVex.DBConnection.IRec;

        public override string ToString() => Text;
    }
}

namespace WNClassLibrary.Data { }
namespace WNClassLibrary.Scripts { }
