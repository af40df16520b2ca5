/*
 * Five sync outcomes, numbered by declaration order from 0 (Cancel) to 4 (Unchanged).
 */
namespace HDB.Engine.HdbClients
{
    public enum HdbSyncResult
    {
        Cancel,
        Ok,
        Hdb,
        Beldadex,
        Unchanged,
    }
}
