/*
 * Sets up the FTP upload for the SUPPORT subfolder: every file matches the mask, each one is
 * wrapped as an FtpInfo, and the connection settings come from their own XML config file.
 */
using WNClassLibrary;

namespace MAILEngine;

public class SupportHandler : FtpHandlerBase
{
    public SupportHandler(ControllerBase cont) : base(cont)
    {
    }

    protected override string GetSubPath()
    {
        return "SUPPORT";
    }

    protected override string GetSubFileMask()
    {
        return "*.*";
    }

    protected override IFtpItem CreateFtpItem(System.IO.FileInfo fileInfo)
    {
        return new FtpInfo(fileInfo);
    }

    protected override string GetConfigFileName()
    {
        return "BeldadexSupport.xml";
    }
}
