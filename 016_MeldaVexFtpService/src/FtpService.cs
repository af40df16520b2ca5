/*
 * Adds no behaviour of its own. Both constructors pass their arguments unchanged to AtpService.
 */
namespace MeldaVex.FtpService
{
    public class FtpService : AtpService
    {
        public FtpService(string configFile, string password, bool isServer)
            :base( configFile, password, isServer )
        {
        }

        public FtpService(FtpParams ftpParams, bool isServer)
            :base( ftpParams, isServer )
        {
        }

    }
}
