using WNClassLibrary;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// The configuration of a database program.
    /// </summary>
    public interface IDbConfiguration : IConfiguration
    {
        DbParams DbParams { get; }

        string DeviceId { get; }

        /// <summary>The name the configuration was started with (registry key).</summary>
        string ConfigurationName { get; }

        /// <summary>The TCP port of the remote service.</summary>
        int JalvoroPort { get; }

        void PrepareStart();
    }
}
