// Stand-in for ComponentPro.Net.Mail.MailMessage of the ComponentPro libraries (paid, not served
// here): the parts of a mail as 021 MailHandlerMime fills them; Smtp.Send turns it into MIME.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ComponentPro.Net.Mail
{
    public class MailMessage
    {
        /// <summary>Addresses as text: "a@b.c", "Name &lt;a@b.c&gt;", several split by ";" or ",".</summary>
        public List<string> From { get; } = new List<string>();

        public List<string> To { get; } = new List<string>();

        public string Subject { get; set; }

        public string BodyText { get; set; }

        public string BodyHtml { get; set; }

        /// <summary>Paths of the files to attach.</summary>
        public List<string> Attachments { get; } = new List<string>();

        /// <summary>Extra header lines.</summary>
        public NameValueCollection Headers { get; } = new NameValueCollection();
    }
}
