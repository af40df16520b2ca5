/*
 * LoadProperty fills Server and Pfad from the SERVER and PFAD columns, converted to upper case,
 * and passes every other column to the base class. Login is a new DbParams per record, and nothing
 * in this class fills it.
 */
using System.Data;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    public class RecordArchivDb : RecordId
    {
        private string server;
        private string pfad;

        public RecordArchivDb()
        {
            Login = new DbParams();
        }

        public string Server => server;

        public string Pfad => pfad;

        /// <summary>
        /// Gets the interface to the sdata source.
        /// </summary>
        public DbParams Login { get; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "SERVER":
                    server = reader.GetString(index).ToUpper();
                    return true;
                case "PFAD":
                    pfad = reader.GetString(index).ToUpper();
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
