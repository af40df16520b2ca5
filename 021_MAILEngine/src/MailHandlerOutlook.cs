/*
 * Builds Outlook mail items through NetOffice automation, one mail per group of PDFs.
 * OpenMailServer starts the Outlook Application object once, and PrepareEmail then uses it.
 * PrepareEmail takes the subject, recipient and body from the group's first PDF, attaches every
 * PDF of the group plus the configured extra files, picks the sender account and wraps the result
 * in an OutlookMailItem. Failures are reported through SetErrorMessage and a null result, and some
 * paths also write the exception to the shared error logger. Dispose releases the Outlook object.
 */
using System;
using System.IO;
using System.Linq;
using MAILTypes;
using MHSingleton;
using NetOffice;
using NetOffice.OutlookApi;
using NetOffice.OutlookApi.Enums;
using Application = NetOffice.OutlookApi.Application;

namespace MAILEngine
{
    public class MailHandlerOutlook : AbstactMailHandler
    {
        private Application oApp;
        private readonly EmailSettings settings;
        public MailHandlerOutlook(EmailSettings settings) : base(settings)
        {
            this.settings = settings;
        }

        protected override bool OpenMailServer()
        {
            try
            {
                // The Application object is reused across calls, so only the first successful call
                // starts automation; PrepareEmail relies on oApp being set here, and if it is
                // still null the CreateItem call throws and falls into its catch.
                if (oApp == null)
                {
                    oApp = new Application();
                }

                return true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex.Message);
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
                return false;
            }
        }

        protected override void CloseMailServer()
        {
        }

        protected override IMailItem PrepareEmail(IGrouping<string, PdfInfo> pdfGroup)
        {
            // Declared outside the try so the catch can choose its message; if the active-instance
            // check itself throws, it stays false and the 'Outlook not started' text is shown.
            bool wasOpen = false;

            try
            {
                wasOpen = Application.GetActiveInstance(false) != null;

                MailItem newMail = (MailItem)oApp.CreateItem(OlItemType.olMailItem);
                newMail.ReadReceiptRequested = settings.Lesebestaetigung;
                // The attachment position comes from the new item's body length before any body
                // text is assigned.
                int pos = 1 + newMail.Body.Length;
                bool subjectIsSet = false;
                BodyLoader.BodyType bodyType = BodyLoader.BodyType.NotAvailable;
                string mailTo = null;
                int raNr = 0;
                string attname = settings.AttachmentName;

                foreach (PdfInfo pdf in pdfGroup)
                {
                    // raNr counts the PDFs: the first keeps the template, and each later one
                    // prefixes its number to the previous name, so the template Rechnung yields
                    // Rechnung, 2_Rechnung, 3_2_Rechnung.
                    if (raNr++ > 0)
                    {
                        attname = raNr + "_" + attname;
                    }
                    string attachName = BodyLoader.GetAttachmentName(attname, pdf);

                    // Subject and recipient come from the group's first PDF only; a subject
                    // failure aborts the mail with a null result and no log entry.
                    if (!subjectIsSet)
                    {
                        try
                        {
                            newMail.Subject = BodyLoader.GetSubjectText(settings.Subject, pdf);
                        }
                        catch (Exception ex)
                        {
                            SetErrorMessage("Fehler beim Schreiben der Betreffzeile:\n" + ex.Message);
                            return null;
                        }

                        mailTo = pdf.Email;
                        subjectIsSet = true;
                    }

                    try
                    {
                        // The body is chosen once, from the first PDF's Firma and Ertragsgruppe,
                        // and reading these loads that PDF's metadata.
                        if (bodyType == BodyLoader.BodyType.NotAvailable)
                        {
                            bodyType = BodyLoader.GetBodyType(pdf.Firma, pdf.Ertragsgruppe);

                            if (bodyType == BodyLoader.BodyType.Html)
                            {
                                newMail.BodyFormat = OlBodyFormat.olFormatHTML;
                                newMail.HTMLBody = BodyLoader.GetBodyText(pdf);
                            }
                            else if (bodyType == BodyLoader.BodyType.Text)
                            {
                                newMail.BodyFormat = OlBodyFormat.olFormatPlain;
                                newMail.Body = BodyLoader.GetBodyText(pdf);
                            }

                            else // Defaultbody
                            {
                                // Any type other than Html or Text, NotAvailable included, falls
                                // back to the configured body line and is marked Text, so bodyType
                                // never stays NotAvailable after the first PDF.
                                bodyType = BodyLoader.BodyType.Text;
                                newMail.BodyFormat = OlBodyFormat.olFormatPlain;
                                newMail.Body = BodyLoader.GetBodyLine(settings.Body, pdf);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SetErrorMessage("Fehler beim Schreiben des Mailtextes:\n" + ex.Message);
                        return null;
                    }

                    // Every PDF of the group is attached by value under its computed name.
                    newMail.Attachments.Add(pdf.FileInfo.FullName, OlAttachmentType.olByValue, pos, attachName);
                }
                // Reached only when the group was empty, since the first loop pass always sets
                // bodyType; the raw setting is used without placeholders.
                if (bodyType == BodyLoader.BodyType.NotAvailable) // DefaultBody2
                {
                    newMail.BodyFormat = OlBodyFormat.olFormatPlain;
                    newMail.Body = settings.Body;
                }

                // Extra attachments that no longer exist are skipped without a message; their
                // positions continue from raNr, which equals the PDF count after the loop, so 2
                // PDFs give positions 2 and 3.
                foreach (string file in settings.AdditionalAttachments)
                {
                    if (File.Exists(file))
                    {
                        newMail.Attachments.Add(file, OlAttachmentType.olByValue, raNr++);
                    }
                }

                // A display-name match selects the account to send from; otherwise a value
                // containing '@' is used as the on-behalf-of sender, and any other value leaves
                // the default account.
                if (!string.IsNullOrEmpty(settings.Absender))
                {
                    Account sender = oApp.Session.Accounts.FirstOrDefault(p => p.DisplayName.Equals(settings.Absender)) as Account;
                    if (sender != null)
                    {
                        newMail.SendUsingAccount = sender;
                    }
                    else if (settings.Absender.Contains("@"))
                    {
                        newMail.SentOnBehalfOfName = settings.Absender;
                    }
                }

                // In Testmode the mail goes to the configured sender instead of the PDF's address,
                // and OutlookMailItem receives null instead of OutputPfad.
                var mr = newMail.Recipients.Add(Testmode ? settings.Absender : mailTo);
                mr.Resolve();

                return new OutlookMailItem(newMail, Testmode ? null : OutputPfad, pdfGroup);
            }

            catch (Exception ex)
            {
                // Without an active Outlook instance the user is told to start Outlook instead of
                // seeing the raw exception, and nothing is logged.
                if (!wasOpen)
                {
                    SetErrorMessage("Outlook nicht gestartet!\nBitte öffnen Sie Outlook, damit die Mails gesendet werden können!");
                }
                else
                {
                    SetErrorMessage(ex.Message);
                    SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
                }
                return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting oApp to null lets a later OpenMailServer create a fresh instance.
                if (oApp != null)
                {
                    CloseMailServer();

                    oApp.Dispose();
                    oApp = null;
                }
            }
        }
    }
}
