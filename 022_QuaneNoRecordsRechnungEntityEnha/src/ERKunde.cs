/*
 * Extends the customer record so a "WWW" column, matched on the name that CheckPrefix returns, is
 * read into a read-only field; every other column goes to the base loader.
 */
using System.Data;
using System.Text;
using ValreVio;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Rechnung.EntityEnhanced
{
    public class ERKunde : EKunde
    {
        private string www;
        public string Www
        {
            get { return www; }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            if (CheckPrefix(propName) == "WWW")
            {
                // A database NULL becomes null instead of making GetString throw.
                www = reader.IsDBNull(index) ? null : reader.GetString(index);
                return true;
            }

            return base.LoadProperty(reader, propName, index);
        }
    }
}
