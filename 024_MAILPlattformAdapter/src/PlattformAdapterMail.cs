/*
 * Provides the mail platform adapter. Because the constructor is private, NewInstance is the way
 * to get an instance, and it runs Initialize before returning it. Initialize runs the base setup
 * and then reloads the configuration that CreateConfiguration supplies as a MailConfiguration.
 */
using WNClassLibrary;
using System.Runtime;

namespace MAILPlattformAdapter
{
    public sealed class PlattformAdapterMail : AbstractPlattformAdapter
    {
        /// <summary>
        /// Erzeugt eine neue, initialisierte Instanz der PlattformAdapterMail
        /// </summary>
        /// <seealso cref="Initialize"/>
        public static PlattformAdapterMail NewInstance()
        {
            PlattformAdapterMail adapter = new PlattformAdapterMail();
            adapter.Initialize();
            return adapter;
        }

        private PlattformAdapterMail()
        {
        }

        /// <summary>
        /// Initialisiert die PlattformAdapterMail
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            this.Configuration.ReloadConfiguration();
        }

        protected override IConfiguration CreateConfiguration()
        {
            return new MailConfiguration();
        }
    }
}
