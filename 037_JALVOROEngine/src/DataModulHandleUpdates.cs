/*
 * Reads the user name from the OPTIONS table and caches it in a static field shared by all
 * instances, so only the first successful lookup queries the database. It also reports a fixed
 * version string.
 */
using WNClassLibrary;
using QuaneNo.Entities;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    internal class DataModulHandleUpdates : DbConnectionBase {
    	private readonly TableCollection tableDefinition;
      private static string _username;

    	public DataModulHandleUpdates(DbController cont) : base(cont) {
    		tableDefinition = new TablesChanges(DevInfo.Config.IsPc);
    	}

    	public string GetUsername() {
    	  // An empty name stored in OPTIONS leaves the cache empty, so every later call queries
    	  // again.
    	  if (string.IsNullOrEmpty(_username)) {
    	    RecordList<RecordKennung> kv = new RecordList<RecordKennung>();
    	    kv.Clear();
    	    DbConn.QuickFill(tableDefinition.GetTableDescription("OPTIONS"), kv);

    	    foreach (RecordKennung d in kv) {
    	      if (d.Kennung.Equals("USERNAME")) {
    	        _username = d.Name;
    	        return d.Name;
    	      }
    	    }
    	  }

    	  // Returns null or empty when no row has the USERNAME key.
    	  return _username;
    	}

    	public string GetCurrentVersion() {
    	  return "3.3.5";
    	}
    } // class
} // namespace
