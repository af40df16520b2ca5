/*
 * Sends PDFs by email through a connection and a message builder that subclasses supply, and
 * counts successes and failures while raising progress events. Each send method opens the server
 * once, calls PrepareEmail and IMailItem.Send for every mail, and closes the server in a finally
 * block, so subclasses must accept a close after a partial run. cntOk and cntErr are shared by all
 * send methods and reset at the start of each call. Subclasses report readable failures through
 * SetErrorMessage, and that message stays until it is overwritten.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MHSingleton;
using MAILTypes;
using MeldaVex.FtpService;

namespace MAILEngine;

public abstract class AbstactMailHandler : IMailHandler, IDisposable
{
    private readonly BodyLoader bodyLoader;
    private readonly string outputPfad;
    private string errorMessage;

    private int cntOk;
    private int cntErr;

    protected AbstactMailHandler(EmailSettings settings)
    {
        CompProLicence.Register();
        // Sent PDFs go to PdfPfad\GESENDET\ followed by today's date in yyyy.MM.dd form. The date
        // is fixed at construction, so a handler kept past midnight keeps the earlier folder.
        outputPfad = Path.Combine(Path.Combine(settings.PdfPfad, "GESENDET"),
          DateTime.Today.ToString("yyyy.MM.dd"));
        bodyLoader = new BodyLoader(settings);
    }

    public event MailProgressEventHandler OnMailProgress;

    public void InvokeMailProgress(MailProgressEventArgs e)
    {
        OnMailProgress?.Invoke(this, e);
    }

    protected BodyLoader BodyLoader
    {
        get { return bodyLoader; }
    }

    protected string OutputPfad
    {
        get { return outputPfad; }
    }

    public string ErrorMessage
    {
        get { return errorMessage; }
    }

    public bool ShowBeforeSend { get; set; }

    public bool Testmode { get; set; }

    /// <summary>
    /// Sends one PDF as its own mail and raises no progress events. cntErr starts at 1, so a failed
    /// connection or send leaves CntOk 0 and CntErr 1; only a successful send swaps them to 1 and
    /// 0.
    /// </summary>
    public bool SendPdf(PdfInfo pdf)
    {
        cntOk = 0;
        cntErr = 1;
        if (!OpenMailServer())
            return false;
        try
        {
            if (SendEmail(pdf))
            {
                cntErr = 0;
                cntOk = 1;
                return true;
            }

            return false;
        }
        finally
        {
            CloseMailServer();
        }
    }

    public bool SendGroupList(IEnumerable<IGrouping<string, PdfInfo>> groupedFiles)
    {
        cntOk = 0;
        cntErr = 1;
        // The groups are materialised once because they are counted and then enumerated, and a
        // lazy query would otherwise run twice.
        var grouped = groupedFiles as IList<IGrouping<string, PdfInfo>> ?? groupedFiles.ToList();
        var max = grouped.Count();
        // An empty list returns true without any event or connection.
        if (max == 0) return true;

        InvokeMailProgress(new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Start, max, 0, 0));
        // If the server cannot be opened, false is returned after the Start event but with no
        // Finished event, and CntErr stays 1.
        if (!OpenMailServer()) return false;

        try
        {
            cntErr = 0;
            foreach (var eg in grouped)
            {
                bool separatePdf = false;
                // A group with more than one PDF sends one mail per PDF, counting each, when its
                // first entry has JedeRechnungExtra set; otherwise the whole group is one mail.
                // Counts can therefore exceed max: two groups, the first with three separate PDFs
                // all sent and the second one mail, give max 2 and CntOk 4.
                if (eg.Count() > 1)
                {
                    PdfInfo e1 = eg.FirstOrDefault();
                    if ((e1 != null) && e1.JedeRechnungExtra)
                    {
                        separatePdf = true;
                        foreach (var pd in eg)
                        {
                            if (SendEmail(pd))
                                cntOk++;
                            else
                                cntErr++;
                        }
                    }
                }
                if (!separatePdf)
                {
                    IMailItem mailItem = PrepareEmail(eg);
                    if ((mailItem != null) && mailItem.Send(ShowBeforeSend))
                        cntOk++;
                    else
                        cntErr++;
                }
                InvokeMailProgress(new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Running, max, cntOk, cntErr));
            }
        }
        finally
        {
            CloseMailServer();
            InvokeMailProgress(new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Finished, max, cntOk, cntErr));
        }

        // Returns true once the connection opened, whatever the individual mails did; callers read
        // CntOk and CntErr for the outcome.
        return true;
    }

    /// <summary>
    /// Works like one pass of SendGroupList for a single group, which always goes out as one mail,
    /// with max 1.
    /// </summary>
    public bool SendGroup(IGrouping<string, PdfInfo> groupedFiles)
    {
        cntOk = 0;
        cntErr = 1;
        InvokeMailProgress(new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Start, 1, 0, 0));
        if (!OpenMailServer()) return false;

        try
        {
            cntErr = 0;
            IMailItem mailItem = PrepareEmail(groupedFiles);
            if ((mailItem != null) && mailItem.Send(ShowBeforeSend))
                cntOk++;
            else
                cntErr++;
            InvokeMailProgress(new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Running, 1, cntOk, cntErr));
        }
        finally
        {
            CloseMailServer();
            InvokeMailProgress(new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Finished, 1, cntOk, cntErr));
        }
        return true;
    }

    protected void SetErrorMessage(string mess)
    {
        errorMessage = mess;
    }

    /// <summary>
    /// Wraps one PDF in a one-element grouping keyed by Objekt, so PrepareEmail gets the same input
    /// shape as for real groups.
    /// </summary>
    private IGrouping<string, PdfInfo> MakeGroup(PdfInfo pdfInfo)
    {
        var grouped = new List<PdfInfo> { pdfInfo }.GroupBy(p => p.Objekt);
        return grouped.FirstOrDefault();
    }

    private bool SendEmail(PdfInfo pdfInfo)
    {
        IMailItem mailItem = PrepareEmail(MakeGroup(pdfInfo));
        if ((mailItem != null) && mailItem.Send(ShowBeforeSend))
            return true;
        return false;
    }

    public int CntOk
    {
        get { return cntOk; }
    }

    public int CntErr
    {
        get { return cntErr; }
    }

    #region Vererbung

    protected abstract IMailItem PrepareEmail(IGrouping<string, PdfInfo> pdfGroup);

    protected abstract bool OpenMailServer();

    protected abstract void CloseMailServer();

    #endregion

    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~AbstactMailHandler()
    {
        Dispose(false);
    }

    /// <summary>
    /// Empty here; subclasses override it to release their connection.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }
    #endregion
}
