using WNClassLibrary;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// A module working for a controller.
    /// </summary>
    public abstract class CtrlBaseModul
    {
        protected CtrlBaseModul(ControllerBase cont)
        {
            Ctrl = cont;
        }

        public ControllerBase Ctrl { get; }

        public DbController Controller => Ctrl as DbController;

        public IDevInfo DevInfo => Controller?.DevInfo;

        public IDbConnectionModul DbConn => Controller?.DbConnection;
    }

    /// <summary>
    /// A module working on the controller's database.
    /// </summary>
    public abstract class DbConnectionBase : CtrlBaseModul
    {
        protected DbConnectionBase(DbController cont) : base(cont)
        {
        }
    }

    /// <summary>
    /// A data module of a database program (handed out by the DataModulProvider).
    /// </summary>
    public abstract class DataModulBase : DbConnectionBase, IDataModul
    {
        protected DataModulBase(DbController cont) : base(cont)
        {
        }
    }
}
