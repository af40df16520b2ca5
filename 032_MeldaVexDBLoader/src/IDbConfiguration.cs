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

        void PrepareStart();
    }
}
