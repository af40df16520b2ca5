/*
 * Holds one parsed measurement field as strings: name, value, unit, error code and a description.
 * The constructors fill unset strings with empty text, except the parameterless one, which leaves
 * them null. The copy constructor keeps every value but renames the field.
 */
namespace QuaneNo.Records.Anlage.MessungHandler
{
	public class MessdatenDataField
	{
		public MessdatenDataField(string name, string value)
		{
			Name = name;
			Value = value;
			Error = string.Empty;
			Unit = string.Empty;
			Bezeichnung = string.Empty;
		}

		public MessdatenDataField(Messtyp messtyp, string value)
		{
			Name = messtyp.ZIVName;
			Unit = messtyp.Unit;
			Value = value;
			Error = string.Empty;
			Bezeichnung = string.Empty;
		}

		public MessdatenDataField(string name, MessdatenDataField copy)
		{
			Name = name;
			Value = copy.Value;
			Error = copy.Error;
			Unit = copy.Unit;
			Bezeichnung = copy.Bezeichnung;
		}

		public MessdatenDataField() { }

		public string Name { get; set; }
		public string Value { get; set; }
		public string Bezeichnung { get; set; }
		public string Error { get; set; }
		public string Unit { get; set; }
	}
}
