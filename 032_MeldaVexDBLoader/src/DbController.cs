/*
 * Controller whose platform adapter is the database adapter; it exposes that adapter's device info
 * and database connection. If the connection reports the database as locked, construction passes
 * action 362 to HandleAction with no argument.
 */
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    public class DbController : ControllerBase
    {
        #region Constructors

        protected new IDbPlattformAdapter PlattformAdapter => base.PlattformAdapter as IDbPlattformAdapter;

        public DbController(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
        {
            if (pfAdapter.DbConn.DataBaseLocked)
            {
              HandleAction(362, null);
            }
        }
        #endregion

        #region Public Properties
        public IDevInfo DevInfo => PlattformAdapter.DevInfo;

        public IDbConnectionModul DbConnection => PlattformAdapter.DbConn;

        public string Objekt { get; set; }
        #endregion
    }
}
