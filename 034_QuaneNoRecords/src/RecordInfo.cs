/*
 * Holds an info text attached to an object, with a numeric type that Typtext turns into a label.
 * The three setters share one pattern: the field changes only when the value differs and Changed
 * accepts it.
 */
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    /// <summary>
    /// Klasse für die Daten eines Infotextes 
    /// </summary>
    public class RecordInfo : RecordId
    {
        string objekt;
        string text;
        short typ;

        public string Objekt
        {
            get { return objekt; }
            set
            {
                // Changed gets the property name and new value before the field is written, so the
                // field keeps its old value when Changed returns false.
                if (!MhFunctions.IsEqual(objekt, value))
                {
                    if (Changed("Objekt", value, true))
                    {
                        objekt = value;
                    }
                }
            }
        }
        public string Typtext
        {
            get
            {
                // 1, 2 and 3 map to their labels; 0 and any other value give "Text".
                if (typ == 1)
                    return "Kehrbuchtext";
                if (typ == 2)
                    return "Vereinbarung";
                if (typ == 3)
                    return "Info";
                return "Text";
            }
        }
        public string Text
        {
            get { return text; }
            set
            {
                if (!MhFunctions.IsEqual(text, value))
                {
                    if (Changed("Text", value, true))
                    {
                        text = value;
                    }
                }
            }
        }
        public short Typ
        {

            get { return typ; }
            set {
                if (!MhFunctions.IsEqual(typ, value))
                {
                    if (Changed("Typ", value, true))
                    {
                        typ = value;
                    }
                }
            }
        }
    }
}
