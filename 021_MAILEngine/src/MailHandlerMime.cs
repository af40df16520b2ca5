/*
 * Sends mails over SMTP with the ComponentPro Smtp client. OpenMailServer connects and logs in,
 * and PrepareEmail turns a PDF group into a MailMessage with subject, body and attachments. The
 * returned MimeMailItem sends on the same client, so the connection must be open before Send. The
 * client is created once and reused across opens until Dispose.
 */
using System;
using System.IO;
using System.Linq;
using WNClassLibrary;
using ComponentPro.Net;
using ComponentPro.Net.Mail;
using MAILTypes;
using MHSingleton;

namespace MAILEngine;

internal class MailHandlerMime : AbstactMailHandler
{
    private EmailSettings settings;
    private Smtp client;

    public MailHandlerMime(EmailSettings settings) : base(settings)
    {
        this.settings = settings;
    }

    protected override bool OpenMailServer()
    {
        try
        {
            client ??= new Smtp();
            // Without a port the client's default is used and Ssl is not applied; with a port, Ssl
            // selects explicit TLS.
            if (!settings.Port.HasValue)
                client.Connect(settings.Server);
            else if (settings.Ssl)
                client.Connect(settings.Server, settings.Port.Value, SslSecurityMode.Explicit);
            else
                client.Connect(settings.Server, settings.Port.Value);
            // Authentication runs on every open. Any failure during connect or login sets
            // ErrorMessage, is logged and gives false.
            client.Authenticate(settings.User, settings.Passwort);
            return true;
        }
        catch (Exception e)
        {
            SetErrorMessage(e.Message);
            SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
            return false;
        }
    }

    protected override void CloseMailServer()
    {
        if ((client != null) && client.IsConnected)
            client.Disconnect();
    }

    protected override IMailItem PrepareEmail(IGrouping<string, PdfInfo> pdfGroup)
    {
        try
        {
            var ma = new MailMessage();
            ma.From.Add(settings.Absender);
            bool aress = false;
            var bType = BodyLoader.BodyType.NotAvailable;
            foreach (var e in pdfGroup)
            {
                // Subject and recipient come from the first PDF only; in test mode the mail goes
                // to the sender address instead.
                if (!aress)
                {
                    try
                    {
                        ma.Subject = BodyLoader.GetSubjectText(settings.Subject, e);
                    }
                    catch (Exception e1)
                    {
                        // Subject errors return null with their own message and are not logged.
                        SetErrorMessage("Fehler beim Schreiben der Betreffzeile:\n" + e1.Message);
                        return null;
                    }
                    ma.To.Add(Testmode ? settings.Absender : e.Email);
                    aress = true;
                }
                // The body is built once, from the first PDF's Firma and Ertragsgruppe. With no
                // template, the settings body is expanded with that PDF's placeholders and bType
                // becomes Text, so later PDFs do not rebuild it.
                if (bType == BodyLoader.BodyType.NotAvailable)
                {
                    try
                    {
                        bType = BodyLoader.GetBodyType(e.Firma, e.Ertragsgruppe);
                        if (bType == BodyLoader.BodyType.Html)
                            ma.BodyHtml = BodyLoader.GetBodyText(e);
                        else if (bType == BodyLoader.BodyType.Text)
                            ma.BodyText = BodyLoader.GetBodyText(e);
                        else
                        {
                            bType = BodyLoader.BodyType.Text;
                            ma.BodyText = BodyLoader.GetBodyLine(settings.Body, e);
                        }
                    }
                    catch (Exception e1)
                    {
                        // Body errors return null with their own message and are not logged.
                        SetErrorMessage("Fehler beim Schreiben des Mailtextes:\n" + e1.Message);
                        return null;
                    }
                }
                ma.Attachments.Add(e.FileInfo.FullName);
            }
            // This is reached only for an empty group, which gets the raw settings body and no PDF
            // attachments.
            if (bType == BodyLoader.BodyType.NotAvailable)
                ma.BodyText = settings.Body;

            foreach (string path in settings.AdditionalAttachments)
            {
                // Additional attachments that do not exist are skipped without notice.
                if (File.Exists(path))
                    ma.Attachments.Add(path);
            }
            if (settings.Lesebestaetigung)
                ma.Headers.Add("Disposition-Notification-To", settings.Absender);
            // In test mode the output path is null, so sent PDFs stay where they are.
            return new MimeMailItem(client, ma, Testmode ? null : OutputPfad, pdfGroup);
        }
        catch (Exception ex)
        {
            SetErrorMessage(ex.Message);
            SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            return null;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (client != null))
        {
            CloseMailServer();
            client.Dispose();
            client = null;
        }
    }
}
