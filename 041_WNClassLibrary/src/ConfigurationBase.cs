/*
 * Base for a program configuration. The properties have private setters, so a subclass fills them
 * in ReadConfiguration through the protected Set methods. ReloadConfiguration only runs
 * ReadConfiguration again, so any value the subclass does not set again keeps its earlier state.
 * Settings calls GetSettings on every access and is null unless a subclass overrides it.
 */
using System.Collections.Generic;

namespace WNClassLibrary
{
    /// <summary>
    /// Holds the paths, names and settings of a program; a subclass reads them in
    /// ReadConfiguration.
    /// </summary>
    public abstract class ConfigurationBase : IConfiguration
    {
        /// <summary>
        /// Holds one value per name; setting a name a second time replaces its earlier value.
        /// </summary>
        private readonly Dictionary<string, object> userProperties = new Dictionary<string, object>();

        public string IniPath { get; private set; }
        public string DataPath { get; private set; }
        public string DeviceName { get; private set; }
        public string ApplicationName { get; private set; }
        public bool IsPc { get; private set; }

        public ISettings Settings => GetSettings();

        /// <summary>
        /// The system temp folder, taken from the system on each access and not from
        /// ReadConfiguration.
        /// </summary>
        public string TempPath => System.IO.Path.GetTempPath();

        public void ReloadConfiguration()
        {
            ReadConfiguration();
        }

        protected abstract void ReadConfiguration();

        protected virtual ISettings GetSettings()
        {
            return null;
        }

        protected void SetUserProperty(string name, object value)
        {
            userProperties[name] = value;
        }

        protected void SetIniPath(string value) => IniPath = value;
        protected void SetDataPath(string value) => DataPath = value;
        protected void SetDeviceName(string value) => DeviceName = value;
        protected void SetApplicationName(string value) => ApplicationName = value;
        protected void SetIsPc(bool value) => IsPc = value;
    
        public string DeviceId { get; private set; }
        protected void SetDeviceId(string value) => DeviceId = value;
    }
}
