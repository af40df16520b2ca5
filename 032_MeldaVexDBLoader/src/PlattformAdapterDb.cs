using WNClassLibrary;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// Platform adapter of a database program: the configuration (an IDbConfiguration), the
    /// Firebird connection made from its DbParams and the device information.
    /// </summary>
    public abstract class PlattformAdapterDb : AbstractPlattformAdapter, IDbPlattformAdapter
    {
        public IDbConnectionModul DbConn { get; private set; }

        public IDevInfo DevInfo { get; private set; }

        public override void Initialize()
        {
            base.Initialize();
            var config = (IDbConfiguration)Configuration;
            DbConn = new DbConnectionModulFirebird(config.DbParams);
            DevInfo = new DevInfo(config, DbConn);
        }
    }
}
