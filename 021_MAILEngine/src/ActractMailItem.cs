/*
 * Base for sendable mail items: it keeps the PDF group and the sent folder, and MoveToSended moves
 * every PDF there, doing nothing when the path is null or empty, as in test mode.
 */
using System.Linq;
using MHSingleton;

namespace MAILEngine;

public abstract class ActractMailItem
{
    private readonly IGrouping<string, PdfInfo> pdfGroup;
    private readonly string sendedPath;

    protected ActractMailItem(string sendedPath, IGrouping<string, PdfInfo> pdfGroup)
    {
        this.pdfGroup = pdfGroup;
        this.sendedPath = sendedPath;
    }

    protected void MoveToSended()
    {
        if (string.IsNullOrEmpty(sendedPath)) return;
        foreach (var e in pdfGroup)
            e.MoveToSended(sendedPath);
    }
}
