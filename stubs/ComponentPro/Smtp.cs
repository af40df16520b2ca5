// Stand-in for ComponentPro.Net.Mail.Smtp of the ComponentPro libraries (paid, not served here):
// an SMTP client, handing on to MailKit/MimeKit.
using System;
using System.Collections.Generic;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace ComponentPro.Net.Mail
{
    public class Smtp : IDisposable
    {
        private readonly SmtpClient client = new SmtpClient();

        public bool IsConnected => client.IsConnected;

        /// <summary>Plain connect to port 25.</summary>
        public void Connect(string host)
        {
            Connect(host, 25);
        }

        /// <summary>Plain connect.</summary>
        public void Connect(string host, int port)
        {
            client.Connect(host, port, SecureSocketOptions.None);
        }

        /// <summary>
        /// The mode argument is not read: every call connects plain and then upgrades with
        /// STARTTLS, which is what Explicit means. The ComponentPro class also takes an implicit
        /// mode, in which TLS starts as soon as the connection opens.
        /// </summary>
        public void Connect(string host, int port, SslSecurityMode mode)
        {
            client.Connect(host, port, SecureSocketOptions.StartTls);
        }

        /// <summary>
        /// Logs in. A server that offers no login (a relay on this machine) takes mail without it,
        /// so then nothing is sent.
        /// </summary>
        public void Authenticate(string userName, string password)
        {
            if (client.Capabilities.HasFlag(SmtpCapabilities.Authentication))
                client.Authenticate(userName ?? "", password ?? "");
        }

        public void Send(MailMessage message)
        {
            client.Send(ToMime(message));
        }

        public void Disconnect()
        {
            client.Disconnect(true);
        }

        public void Dispose()
        {
            client.Dispose();
        }

        private static MimeMessage ToMime(MailMessage message)
        {
            var mime = new MimeMessage();
            AddAddresses(mime.From, message.From);
            AddAddresses(mime.To, message.To);
            mime.Subject = message.Subject ?? "";
            var body = new BodyBuilder
            {
                TextBody = message.BodyText,
                HtmlBody = message.BodyHtml,
            };
            foreach (string path in message.Attachments)
                body.Attachments.Add(path);
            mime.Body = body.ToMessageBody();
            foreach (string name in message.Headers.AllKeys)
            {
                foreach (string value in message.Headers.GetValues(name))
                    mime.Headers.Add(name, value);
            }
            return mime;
        }

        private static void AddAddresses(InternetAddressList list, IEnumerable<string> addresses)
        {
            foreach (string text in addresses)
            {
                foreach (string part in (text ?? "").Split(';'))
                {
                    if (part.Trim().Length > 0)
                        list.AddRange(InternetAddressList.Parse(part));
                }
            }
        }
    }
}
