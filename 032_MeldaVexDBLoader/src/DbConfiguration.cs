/*
 * Configuration with a DbParams object created once per instance and virtual defaults for
 * subclasses to override: a Standard name, port 0, and empty start and read steps.
 */
using WNClassLibrary;

namespace MeldaVex.DBLoader
{
    public class DbConfiguration : ConfigurationBase, IDbConfiguration
    {
        public DbParams DbParams { get; }
        public DbConfiguration()
        {
            DbParams = new DbParams();
        }

        public virtual string ConfigurationName => "Standard";

        public virtual int JalvoroPort => 0;

        public virtual void PrepareStart()
        {
        }

        protected override void ReadConfiguration()
        {
        }
    }
}
