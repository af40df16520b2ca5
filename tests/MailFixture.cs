/*
 * Builds a throwaway mail-sending environment for tests. It creates a unique temp root holding the
 * PDF data tree, and starts a local SMTP server script and a pyftpdlib FTP server as python3 child
 * processes on free loopback ports. It also writes FTP parameter files and a mail profile file
 * that an environment variable points to. The constructor creates the folders, starts both
 * servers, waiting until each port accepts connections, writes the files and then builds the
 * EmailSettings that the nested Configuration returns from GetSettings. NewController wires a
 * ControllerMailSender through the nested Adapter. Tests add PDFs with AddPdf and read delivered
 * mails with Mails, and Dispose kills both servers and deletes the root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MAILController;
using MAILTypes;
using PdfSharp.Pdf;
using WNClassLibrary;

namespace Tests
{
    /// <summary>
    /// A mail sender as the program joins it (ControllerMailSender with its engine), on a
    /// configuration in a temp folder, with an SMTP server (login beldadex/beldadex) and an FTP
    /// server on 127.0.0.1.
    /// </summary>
    public sealed class MailFixture : IDisposable
    {
        private readonly Process smtp;
        private readonly Process ftp;

        /// <summary>
        /// Root is fixed once per fixture. The GUID in N format is 32 hex digits without dashes, so
        /// parallel fixtures never share a folder, and every other path is derived from it.
        /// </summary>
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "mail" + Guid.NewGuid().ToString("N"));
        public string DataPath => Path.Combine(Root, "PDF");
        public string Erstellt => Path.Combine(DataPath, "ERSTELLT");
        /// <summary>
        /// Recomputed on each read from today's date in year.month.day form, so a read after
        /// midnight names a different folder than one made before.
        /// </summary>
        public string Gesendet => Path.Combine(DataPath, "GESENDET", DateTime.Today.ToString("yyyy.MM.dd"));
        public string MailDir => Path.Combine(Root, "mail");
        public string FtpDir => Path.Combine(Root, "ftp");
        public string Outbox => Path.Combine(Root, "outlook");
        public EmailSettings Settings { get; }

        public MailFixture()
        {
            // Creating ERSTELLT also creates Root and PDF. The mail folder and both FTP subfolders
            // must exist before the servers start and before the config files name them.
            foreach (var dir in new[] { Erstellt, Path.Combine(DataPath, "CONFIG"), MailDir, Path.Combine(FtpDir, "dms"), Path.Combine(FtpDir, "support") })
                Directory.CreateDirectory(dir);
            int smtpPort = FreePort(), ftpPort = FreePort();
            // The SMTP script is taken from a tools folder beside the test binaries and gets
            // address, port, mail folder and login as arguments.
            smtp = StartServer(smtpPort, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "smtp_server.py") + $" 127.0.0.1 {smtpPort} {MailDir} beldadex beldadex");
            // The pyftpdlib flags give interface, port, write permission, root folder, user and
            // password.
            ftp = StartServer(ftpPort, $"-m pyftpdlib -i 127.0.0.1 -p {ftpPort} -w -d {FtpDir} -u beldadex -P beldadex");
            // Both FTP parameter files share server, login and port and differ only in FtpRootDir,
            // which matches the dms and support subfolders created above.
            foreach (var name in new[] { "Dms.xml", "BeldadexSupport.xml" })
                File.WriteAllText(Path.Combine(Root, name), $"<FtpParams><Username>beldadex</Username><Password>beldadex</Password><FtpServer>ftp://127.0.0.1</FtpServer><FtpRootDir>{(name == "Dms.xml" ? "dms" : "support")}</FtpRootDir><Port>{ftpPort}</Port></FtpParams>");
            // The Outlook stand-in's profile: two accounts, sent mails into Outbox.
            File.WriteAllText(Path.Combine(Root, "Outlook.xml"), $"<OutlookProfile><Accounts><Account>buero@example.com</Account><Account>info@example.com</Account></Accounts><OutboxFolder>{Outbox}</OutboxFolder></OutlookProfile>");
            // The variable is process-wide, so the fixture constructed last decides what any
            // reader of it sees.
            Environment.SetEnvironmentVariable("OUTLOOK_PROFILE", Path.Combine(Root, "Outlook.xml"));
            // Subject and Body carry bracket placeholders such as [ReNr] and [Name]. PdfPfad is
            // DataPath, the parent of ERSTELLT.
            Settings = new EmailSettings
            {
                Typ = EmailTyp.Mime, Server = "127.0.0.1", Port = smtpPort, User = "beldadex", Passwort = "beldadex",
                Absender = "buero@example.com", Subject = "Rechnung [ReNr]", Body = "Guten Tag [Name]", PdfPfad = DataPath,
                XmlFileName = Path.Combine(Root, "email.xml")
            };
        }

        public ControllerMailSender NewController()
        {
            // Each call makes a fresh Adapter and view generator, so controllers share only the
            // fixture's files and servers.
            return new ControllerMailSender(new Adapter(this), new SilentViewGenerator());
        }

        /// <summary>
        /// A PDF in ERSTELLT named TYP_OBJEKT_NR.pdf whose Subject is the recipient and whose
        /// Keywords are the lines the mail sender reads.
        /// </summary>
        public string AddPdf(string name, string email, string keywords)
        {
            var doc = new PdfDocument();
            doc.AddPage();
            doc.Info.Subject = email;
            doc.Info.Title = name;
            doc.Info.Keywords = keywords;
            // The given name is used as the file name and, above, as the document Title.
            var path = Path.Combine(Erstellt, name);
            doc.Save(path);
            return path;
        }

        public string[] Mails()
        {
            // Only files in the new subfolder count. Before that folder exists the result is an
            // empty array rather than an exception.
            var dir = Path.Combine(MailDir, "new");
            return Directory.Exists(dir) ? Array.ConvertAll(Directory.GetFiles(dir), File.ReadAllText) : new string[0];
        }

        public void Dispose()
        {
            // Kill errors, for example on a process that has already exited, are swallowed so the
            // folder delete still runs. That delete is best-effort too.
            foreach (var p in new[] { smtp, ftp })
            {
                try { p.Kill(); } catch { }
            }
            try { Directory.Delete(Root, true); } catch { }
        }

        internal static int FreePort()
        {
            // Binding to port 0 lets the OS choose an unused loopback port. The listener is then
            // stopped so the caller can bind that number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        internal static Process StartServer(int port, string args)
        {
            var p = Process.Start(new ProcessStartInfo("/usr/bin/python3", args) { UseShellExecute = false });
            // Polls up to 100 times with a 100 ms sleep after each refused connect, roughly 10
            // seconds in total. The probe connection is closed at once by the using.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return p;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("server on port " + port + " did not start");
        }

        private class Adapter : AbstractPlattformAdapter
        {
            private readonly MailFixture fixture;
            /// <summary>
            /// The field is assigned before Initialize, because the CreateConfiguration override
            /// reads it.
            /// </summary>
            public Adapter(MailFixture fixture) { this.fixture = fixture; Initialize(); }
            protected override IConfiguration CreateConfiguration() => new Configuration(fixture);
        }

        private class Configuration : ConfigurationBase
        {
            private readonly MailFixture fixture;
            /// <summary>
            /// The same ordering applies here: fixture must be set before ReadConfiguration, whose
            /// override reads it.
            /// </summary>
            public Configuration(MailFixture fixture) { this.fixture = fixture; ReadConfiguration(); }
            protected override ISettings GetSettings() => fixture.Settings;
            protected override void ReadConfiguration()
            {
                // Both paths get a trailing separator, so the root "/tmp/mailX" becomes
                // "/tmp/mailX/". The ini path is the root holding the XML files.
                SetIniPath(fixture.Root + Path.DirectorySeparatorChar);
                SetDataPath(fixture.DataPath + Path.DirectorySeparatorChar);
            }
        }
    }

    /// <summary>
    /// The view generator of a run without windows: messages are collected, not shown.
    /// </summary>
    public class SilentViewGenerator : ViewGeneratorBase
    {
        /// <summary>
        /// Holds only the most recent message; earlier ones are overwritten.
        /// </summary>
        public string LastMessage { get; private set; }
        public override void RunApplication(object dm) { }
        public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
        {
            LastMessage = message;
            // Every message counts as confirmed, so nothing waits on a user.
            return true;
        }
    }
}
