/*
 * Keeps the OPTIONS table in a RecordList that is loaded on first access and then serves every
 * option read and write from memory. Name lookups ignore case. Setting an unknown name appends an
 * entry with an upper-cased name and no id, and SaveOptions numbers those entries after the
 * table's current maximum id before posting the list in the caller's transaction.
 */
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

        void SetStrOption(string name, string value);

        /// <summary>Writes the changed and new options in the given transaction.</summary>
        bool SaveOptions(IDataTransaction trans);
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
                // The list loads once; later calls reuse it and do not re-read the table.
                if (optionen == null)
                {
                    optionen = new RecordList<EOptions>(DbConn, new TableDescription("Options")
                    {
                        SqlSelect = "SELECT ID, NAME, WERT FROM OPTIONS",
                        SqlInsert = "INSERT INTO OPTIONS (ID, NAME, WERT) VALUES (@Id, @Name, @Wert)",
                        SqlUpdate = "UPDATE OPTIONS SET WERT=@Wert WHERE ID=@Id"
                    });
                    optionen.Load();
                }
                return optionen;
            }
        }

        public string GetStrOption(string name)
        {
            // Returns null when no option has the name.
            return Optionen.FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase))?.Wert;
        }

        /// <summary>'J' is true.</summary>
        public bool GetBoolOption(string name)
        {
            // Only an exact upper-case J counts; "j", a missing option or any other value gives
            // false.
            return GetStrOption(name) == "J";
        }

        /// <summary>Sets an option; one not yet stored is added (written by SaveOptions).</summary>
        public void SetStrOption(string name, string value)
        {
            var opt = Optionen.FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase));
            if (opt == null)
            {
                opt = new EOptions { Name = name.ToUpper() };
                Optionen.Add(opt);
            }
            opt.Wert = value;
        }

        /// <summary>New options get the next free id of the table.</summary>
        public bool SaveOptions(IDataTransaction trans)
        {
            // Example: with MAX(ID) 7 and two new options, they get ids 8 and 9; an empty table
            // starts at 1.
            int next = Convert.ToInt32(trans.ExecuteScalar("SELECT COALESCE(MAX(ID), 0) FROM OPTIONS"));
            foreach (var opt in Optionen.Where(o => o.Id == null))
                opt.Id = ++next;
            return Optionen.Post(trans, true);
        }
    }
}
