/*
 * Caches one data module per name and creates a missing one on first request through the
 * subclass's CreateDataModul. Lookup, creation and insertion all happen under dictionaryLock, so
 * concurrent callers for the same name share one instance. A null result is returned but not
 * cached, so creation is tried again on the next call. UsedDataModul is a separate settable slot.
 */
using System.Collections.Generic;
using WNClassLibrary;

namespace MeldaVex.DBLoader
{
  public abstract class DataModulProviderBase : IDataModulProvider
  {
    private readonly Dictionary<string, IDataModul> datamoduls = new Dictionary<string, IDataModul>();

    protected readonly object dictionaryLock = new object();

    protected DataModulProviderBase(DbController controller)
    {
      Controller = controller;
    }

    protected DbController Controller { get; }
    public abstract IDataModul CreateDataModul(string moduleName);

        public IDataModul GetDataModul(string moduleName)
    {
      IDataModul dataModul;
      lock (dictionaryLock)
      {
        if (!datamoduls.TryGetValue(moduleName, out dataModul))
        {
          dataModul = RegisterDataModul(moduleName);
        }
      }

      return dataModul;
    }

    public IDataModul UsedDataModul { get; set; }

    private IDataModul RegisterDataModul(string moduleName)
    {
      IDataModul newModul = CreateDataModul(moduleName);

      if (newModul != null)
      {
        datamoduls.Add(moduleName, newModul);
      }

      return newModul;
    }
  }
}
