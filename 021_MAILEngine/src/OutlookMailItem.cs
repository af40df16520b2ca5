/*
 * Wraps a NetOffice Outlook MailItem and moves the PDFs only when Outlook has raised its send
 * event. With showBeforeSend the mail is shown modally, and the user may send it or close it. Send
 * returns true whenever no exception occurs, so a mail closed without sending still counts as
 * sent, but its files stay in place.
 */
using System;
using System.Linq;
using MHSingleton;
using NetOffice.OutlookApi;

namespace MAILEngine;

public class OutlookMailItem : ActractMailItem, IMailItem
{
    private readonly MailItem mailItem;
    private bool isSent;

    public OutlookMailItem(MailItem mailItem, string sendedPath, IGrouping<string, PdfInfo> pdfGroup) : base(sendedPath, pdfGroup)
    {
        this.mailItem = mailItem;
        mailItem.SendEvent += new MailItem_SendEventHandler(mailItem_SendEvent);
    }

    private void mailItem_SendEvent(ref bool Cancel)
    {
        isSent = true;
    }

    public bool Send(bool showBeforeSend)
    {
        try
        {
            if (showBeforeSend)
                mailItem.Display(true);
            else
                mailItem.Send();
            if (isSent)
                MoveToSended();
            return true;
        }
        catch (Exception e)
        {
            SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
            return false;
        }
    }
}
