// Stand-in for NetOffice.OutlookApi.MailItem, Attachments, Recipients and Recipient of NetOffice
// (Outlook is a host program, not here): Send raises SendEvent and, unless cancelled, writes the
// mail as an .eml file into the profile's outbox folder (NetOffice.OutlookProfile, MimeKit); Display
// shows nothing.
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;
using NetOffice.OutlookApi.Enums;

namespace NetOffice.OutlookApi
{
    public delegate void MailItem_SendEventHandler(ref bool Cancel);

    public class MailItem
    {
        private readonly string outboxFolder;

        internal MailItem(string outboxFolder)
        {
            this.outboxFolder = outboxFolder;
        }

        public event MailItem_SendEventHandler SendEvent;

        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";
        public string HTMLBody { get; set; } = "";
        public OlBodyFormat BodyFormat { get; set; }
        public bool ReadReceiptRequested { get; set; }
        public Account SendUsingAccount { get; set; }
        public string SentOnBehalfOfName { get; set; }
        public Attachments Attachments { get; } = new Attachments();
        public Recipients Recipients { get; } = new Recipients();

        /// <summary>
        /// Shows no window in this stub, whereas Outlook opens the item in an inspector window,
        /// modal when asked.
        /// </summary>
        public void Display(bool modal)
        {
        }

        /// <summary>
        /// In this stub a mail that is not cancelled is written as an .eml file into the profile's
        /// outbox folder, not handed to Outlook's Outbox to be sent through an account.
        /// </summary>
        public void Send()
        {
            bool cancel = false;
            SendEvent?.Invoke(ref cancel);
            if (cancel)
                return;
            Directory.CreateDirectory(outboxFolder);
            string file = Path.Combine(outboxFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml");
            ToMime().WriteTo(file);
        }

        private MimeMessage ToMime()
        {
            var mime = new MimeMessage();
            string from = SendUsingAccount?.DisplayName ?? SentOnBehalfOfName;
            if (!string.IsNullOrEmpty(from) && MailboxAddress.TryParse(from, out var sender))
                mime.From.Add(sender);
            foreach (var recipient in Recipients.Items)
                mime.To.AddRange(InternetAddressList.Parse(recipient.Address.Replace(';', ',')));
            mime.Subject = Subject;
            if (ReadReceiptRequested && mime.From.Count > 0)
                mime.Headers.Add("Disposition-Notification-To", mime.From.ToString());
            var body = new BodyBuilder();
            if (BodyFormat == OlBodyFormat.olFormatHTML)
                body.HtmlBody = HTMLBody;
            else
                body.TextBody = Body;
            foreach (var attachment in Attachments.Items)
            {
                var part = (MimePart)body.Attachments.Add(attachment.Path);
                if (!string.IsNullOrEmpty(attachment.DisplayName))
                    part.FileName = attachment.DisplayName;
            }
            mime.Body = body.ToMessageBody();
            return mime;
        }
    }

    public class Attachments
    {
        internal List<(string Path, string DisplayName)> Items { get; } = new List<(string, string)>();

        public void Add(string source, OlAttachmentType type, int position)
        {
            Add(source, type, position, null);
        }

        /// <summary>Attaches the file; the position in the body is not kept.</summary>
        public void Add(string source, OlAttachmentType type, int position, string displayName)
        {
            Items.Add((source, displayName));
        }
    }

    public class Recipients
    {
        internal List<Recipient> Items { get; } = new List<Recipient>();

        public Recipient Add(string name)
        {
            var recipient = new Recipient(name);
            Items.Add(recipient);
            return recipient;
        }
    }

    public class Recipient
    {
        public Recipient(string address)
        {
            Address = address;
        }

        public string Address { get; }

        /// <summary>True when the text is a mail address.</summary>
        public bool Resolve()
        {
            // Outlook resolves the name against its address books; this stub only checks that the
            // text parses as a list of mail addresses.
            return InternetAddressList.TryParse(Address ?? "", out _);
        }
    }
}
