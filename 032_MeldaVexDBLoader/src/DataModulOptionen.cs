using System;
using System.Linq;
using MeldaVex.DBConnection;
using ValreVio;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// Program options: the OPTIONS table (NAME, WERT).
    /// </summary>
    public interface IDataOptionen
    {
        string GetStrOption(string name);

        bool GetBoolOption(string name);
    }

    public class DataModulOptionen : DataModulBase, IDataOptionen
    {
        private RecordList<EOptions> optionen;

        public DataModulOptionen(DbController cont) : base(cont)
        {
        }

        private RecordList<EOptions> Optionen
        {
            get
            {
                if (optionen == null)
                {
                    optionen = new RecordList<EOptions>(DbConn, new TableDescription("Options") { SqlSelect = "SELECT NAME, WERT FROM OPTIONS" });
                    optionen.Load();
                }
                return optionen;
            }
        }

        public string GetStrOption(string name)
        {
            return Optionen.FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase))?.Wert;
        }

        /// <summary>'J' is true.</summary>
        public bool GetBoolOption(string name)
        {
            return GetStrOption(name) == "J";
        }
    }
}
