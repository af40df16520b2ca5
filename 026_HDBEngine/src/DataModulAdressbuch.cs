/*
 * Loads the address book view once at construction and resolves a name to the id of the first
 * entry whose Bezeichnung, Name1 or Titelname equals it.
 */
using System;
using System.Linq;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.TablesEnhanced;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace HDB.Engine
{
    public class DataModulAdressbuch : DataModulBase
    {
        RecordList<EVwAdrbuch> Adressbuch { get; }
        public DataModulAdressbuch(DbController cont) : base(cont)
        {
            Adressbuch = new RecordList<EVwAdrbuch>(DbConn, TableFactoryBeldadex.GetAdressbuch());
            Adressbuch.Load();
        }

        public int? FindByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            // Entries are checked in list order, so the first match wins; if nothing matches, the
            // null-conditional yields null instead of throwing.
            return Adressbuch.FirstOrDefault(p => name.Equals(p.Bezeichnung) || name.Equals(p.Name1)||name.Equals(p.Titelname))?.Id;
        }
    }
}
