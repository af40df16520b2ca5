/*
 * Sends one prepared MailMessage on an Smtp client that the handler owns and has already
 * connected, and then moves the group's PDFs to the sent folder. Files are moved only after a
 * successful send. Any failure is logged and reported as false, so the caller counts it as an
 * error.
 */
using System;
using System.Linq;
using ComponentPro.Net.Mail;
using MHSingleton;

namespace MAILEngine;

public class MimeMailItem : ActractMailItem, IMailItem
{
    private readonly MailMessage mailItem;
    private Smtp mailClient;

    public MimeMailItem(Smtp mailClient, MailMessage mailItem, string sendedPath, IGrouping<string, PdfInfo> pdfGroup) : base(sendedPath, pdfGroup)
    {
        this.mailItem = mailItem;
        this.mailClient = mailClient;
    }

    public bool Send(bool showBeforeSend)
    {
        try
        {
            mailClient.Send(mailItem);
            MoveToSended();
            return true;
        }
        catch (Exception e)
        {
            SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
            return false;
        }
    }

    public void Display(bool modal)
    {
    }
}
