/*
 * Builds a Google platform adapter on the database adapter base; the factory initializes it, and
 * initialization reloads configuration only after the base setup has run.
 */
using WNClassLibrary;
using JALVORO.Config;

namespace GOOGLESync.PlattformAdapter
{    class GoogleConfiguration : BeldadexConfiguration
    {
        public GoogleConfiguration()
            : base()
        {
        }
    }

    public sealed class PlattformAdapterGoogle : MeldaVex.DBLoader.PlattformAdapterDb
    {
        public static PlattformAdapterGoogle NewInstance()
        {
            PlattformAdapterGoogle pa = new PlattformAdapterGoogle();
            pa.Initialize();
            return pa;
        }

        public override void Initialize()
        {
            base.Initialize();
            // The reload comes after base.Initialize, so it acts on the configuration that the
            // base setup left in place.
            this.Configuration.ReloadConfiguration();
        }

        protected override IConfiguration CreateConfiguration()
        {
            return new GoogleConfiguration();
        }
    }
}
