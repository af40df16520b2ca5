/*
 * A mail backend that sends a single PDF, a group of PDFs keyed by a string, or a list of such
 * groups. It keeps ok and error counters and an error message, and raises progress events while it
 * sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MAILEngine
{
    public interface IMailHandler : IDisposable
    {
        string ErrorMessage { get; }
        bool ShowBeforeSend { get; set; }
        bool Testmode { get; set; }
        int CntOk { get; }
        int CntErr { get; }

        bool SendPdf(PdfInfo pdf);
        bool SendGroup(IGrouping<string, PdfInfo> objektFiles);
        bool SendGroupList(IEnumerable<IGrouping<string, PdfInfo>> objektFiles);

        event MailProgressEventHandler OnMailProgress;
    }
}
