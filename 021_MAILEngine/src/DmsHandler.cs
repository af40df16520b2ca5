/*
 * Sets up the FTP upload for PDFs: it works in the DMS subfolder, takes only *.pdf files, wraps
 * each file as a PdfInfo and reads its connection settings from Dms.xml.
 */
using WNClassLibrary;

namespace MAILEngine;

public class DmsHandler : FtpHandlerBase
{
    public DmsHandler(ControllerBase cont) : base(cont)
    {
    }

    protected override string GetSubPath()
    {
        return "DMS";
    }

    protected override string GetSubFileMask()
    {
        return "*.pdf";
    }

    protected override IFtpItem CreateFtpItem(System.IO.FileInfo fileInfo)
    {
        return new PdfInfo(fileInfo);
    }

    protected override string GetConfigFileName()
    {
        return "Dms.xml";
    }
}
