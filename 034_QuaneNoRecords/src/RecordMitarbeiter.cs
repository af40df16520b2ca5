/*
 * Extends RecPerson with a plain Bezeichnung string that is filled from the BEZEICHNUNG column
 * while loading.
 */
using System.Text;
using System.Data;
using WNClassLibrary;
using ValreVio;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordMitarbeiter : RecPerson
    {
        string bezeichnung;

        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The Bezeichnung setter stores without calling Changed; other column names go to the
            // base.
            if(propName == "BEZEICHNUNG")
            {
                bezeichnung = reader.GetString(index);
                return true;
            }
             return base.LoadProperty(reader, propName, index);
        }
    }
}
