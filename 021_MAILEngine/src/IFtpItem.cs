/*
 * Common shape for wrapped files, implemented by FtpInfo and PdfInfo.
 */
using System.IO;

namespace MAILEngine
{
    public interface IFtpItem
    {
        FileInfo FileInfo { get; }
    }
}
