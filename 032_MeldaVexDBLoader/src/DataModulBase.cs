using System;
using MeldaVex.DBConnection;
using WNClassLibrary;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// A module working for a controller.
    /// </summary>
    public abstract class CtrlBaseModul : IDataModul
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

        /// <summary>The next id of this user's id range.</summary>
        protected int GetNextId(IDataTransaction trans)
        {
            return DevInfo.DbLoader.GetNextId(trans);
        }

        /// <summary>The next value of a database generator.</summary>
        protected int GetGenerator(IDataTransaction trans, string generator)
        {
            return Convert.ToInt32(trans.ExecuteScalar("SELECT GEN_ID(" + generator + ", 1) FROM RDB$DATABASE"));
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

        /// <summary>Sends a data change to the views (the controller's notification).</summary>
        protected void InvokeDataChange(int changeId, object param)
        {
            Ctrl.InvokeNotifyChange(this, changeId, param);
        }
    }
}
