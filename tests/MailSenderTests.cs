/*
 * Each test gets a MailFixture with folders for waiting and sent PDFs, the data path, an FTP
 * folder and an outbox, plus settings and the mails it received. PDFs are added with a recipient
 * and a text whose lines give, among other things, the invoice number and the name. Tests drive
 * ControllerMailSender through HandleAction with numeric action ids, as the main window sends
 * them, and then check the handler's counters, the received mails and which folder each file ends
 * up in.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MAILEngine;
using MAILTypes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The jobs of the mail sender, through ControllerMailSender's actions as the main window
    /// sends them.
    /// </summary>
    public class MailSenderTests : IDisposable
    {
        /// <summary>
        /// A new fixture for every test, released in Dispose.
        /// </summary>
        private readonly MailFixture fx = new MailFixture();

        public void Dispose() => fx.Dispose();

        /// <summary>
        /// Returns the first PDF of the group keyed by the given objekt; RE_Hof_3.pdf is grouped
        /// under "Hof" and RE_Haus_A_1.pdf under "Haus_A".
        /// </summary>
        private static PdfInfo First(MAILController.ControllerMailSender ctrl, string objekt) =>
            ctrl.MailHandler.GetErstelltList().Single(g => g.Key == objekt).First();

        /// <summary>
        /// Three PDFs form two groups, Haus_A with two and Hof with one, and the name Huber comes
        /// from the third line of the Hof PDF's text.
        /// </summary>
        [Fact]
        public void ListsWaitingPdfsGroupedByObjekt()
        {
            fx.AddPdf("RE_Haus_A_1.pdf", "a@example.com", "R1\nHerr\nMeier");
            fx.AddPdf("RE_Haus_A_2.pdf", "a@example.com", "R2\nHerr\nMeier");
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            using (var ctrl = fx.NewController())
            {
                var groups = ctrl.MailHandler.GetErstelltList().ToDictionary(g => g.Key, g => g.Count());
                Assert.Equal(2, groups["Haus_A"]);
                Assert.Equal(1, groups["Hof"]);
                Assert.Equal("Huber", First(ctrl, "Hof").Name);
            }
        }

        /// <summary>
        /// Selecting the Hof PDF (action 1) and sending (action 6) gives one mail to its recipient
        /// with subject "Rechnung R3" and the file attached, and moves the PDF from Erstellt to
        /// Gesendet.
        /// </summary>
        [Fact]
        public void SendSelectedPdfMailsItAndMovesItToGesendet()
        {
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            using (var ctrl = fx.NewController())
            {
                ctrl.HandleAction(1, First(ctrl, "Hof"));
                ctrl.HandleAction(6, null);
                Assert.Equal(1, ctrl.MailHandler.CntOk);
            }
            var mail = Assert.Single(fx.Mails());
            Assert.Contains("To: b@example.com", mail);
            Assert.Contains("Subject: Rechnung R3", mail);
            Assert.Contains("RE_Hof_3.pdf", mail);
            Assert.True(File.Exists(Path.Combine(fx.Gesendet, "RE_Hof_3.pdf")));
            Assert.False(File.Exists(Path.Combine(fx.Erstellt, "RE_Hof_3.pdf")));
        }

        /// <summary>
        /// Haus_A's two PDFs go as one mail, while Hof's PDFs, whose texts carry Syntax=X:1, go as
        /// one mail each, so three mails result.
        /// </summary>
        [Fact]
        public void SelectedGroupGoesAsOneMailUnlessSyntaxAsksForOneMailEach()
        {
            fx.AddPdf("RE_Haus_A_1.pdf", "a@example.com", "R1\nHerr\nMeier");
            fx.AddPdf("RE_Haus_A_2.pdf", "a@example.com", "R2\nHerr\nMeier");
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber\nRef\nIntern\nSyntax=X:1");
            fx.AddPdf("RE_Hof_4.pdf", "b@example.com", "R4\nFrau\nHuber\nRef\nIntern\nSyntax=X:1");
            using (var ctrl = fx.NewController())
            {
                foreach (var objekt in new[] { "Haus_A", "Hof" })
                {
                    var group = ctrl.MailHandler.GetErstelltList().Single(g => g.Key == objekt);
                    ctrl.HandleAction(1, group.First());
                    ctrl.HandleAction(3, group);
                    ctrl.HandleAction(6, null);
                }
            }
            var mails = fx.Mails();
            Assert.Equal(3, mails.Length);
            Assert.Single(mails, m => m.Contains("RE_Haus_A_1.pdf") && m.Contains("RE_Haus_A_2.pdf"));
        }

        [Fact]
        public void AClosedWindowTakesNoMoreNotifications()
        {
            using (var ctrl = fx.NewController())
            {
                // Counts the handlers on ControllerBase's non-public OnNotifyChange field; the
                // form adds one while open and removes it when disposed.
                var handlers = typeof(WNClassLibrary.ControllerBase).GetField("OnNotifyChange", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                int Count() => ((Delegate)handlers.GetValue(ctrl))?.GetInvocationList().Length ?? 0;
                int before = Count();
                using (new MAIL.View.FormMailSender(ctrl))
                    Assert.True(Count() > before);
                Assert.Equal(before, Count());
            }
        }

        /// <summary>
        /// The second send after the first finds nothing selected, so only one mail goes out; the
        /// sent PDF stays in Gesendet and the unselected Haus_A PDF stays in Erstellt.
        /// </summary>
        [Fact]
        public void ASecondSendAfterTheWindowReloadedSendsNothingAndKeepsTheArchivedPdf()
        {
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            fx.AddPdf("RE_Haus_A_1.pdf", "a@example.com", "R1\nHerr\nMeier");
            using (var ctrl = fx.NewController())
            using (new MAIL.View.FormMailSender(ctrl))
            {
                ctrl.HandleAction(1, First(ctrl, "Hof"));
                ctrl.HandleAction(6, null);
                ctrl.HandleAction(6, null);
            }
            Assert.Single(fx.Mails());
            Assert.True(File.Exists(Path.Combine(fx.Gesendet, "RE_Hof_3.pdf")));
            Assert.True(File.Exists(Path.Combine(fx.Erstellt, "RE_Haus_A_1.pdf")));
        }

        [Fact]
        public void TestSendGoesToTheSenderAndKeepsTheFile()
        {
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            using (var ctrl = fx.NewController())
            {
                ctrl.HandleAction(1, First(ctrl, "Hof"));
                ctrl.HandleAction(8, null);
            }
            Assert.Contains("To: buero@example.com", Assert.Single(fx.Mails()));
            Assert.True(File.Exists(Path.Combine(fx.Erstellt, "RE_Hof_3.pdf")));
        }

        /// <summary>
        /// With a provider limit of 1 and two waiting PDFs, action 7 sends one, raises OverLimit
        /// and leaves one group waiting.
        /// </summary>
        [Fact]
        public void SendAllStopsAtTheProviderLimit()
        {
            fx.AddPdf("RE_Haus_A_1.pdf", "a@example.com", "R1\nHerr\nMeier");
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            fx.Settings.ProviderLimit = 1;
            using (var ctrl = fx.NewController())
            {
                bool overLimit = false;
                ctrl.OnNotifyChange += (s, e) => overLimit |= e.ChangeId == (int)MailParams.NotifyChangeId.OverLimit;
                ctrl.HandleAction(7, null);
                Assert.True(overLimit);
                Assert.Single(ctrl.MailHandler.GetErstelltList());
            }
            Assert.Single(fx.Mails());
        }

        /// <summary>
        /// Action 12 deletes the selected RE_Hof_3.pdf, so RE_Hof_4.pdf is the only PDF left in the
        /// Hof group.
        /// </summary>
        [Fact]
        public void DeleteRemovesTheSelectedPdf()
        {
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            fx.AddPdf("RE_Hof_4.pdf", "b@example.com", "R4\nFrau\nHuber");
            using (var ctrl = fx.NewController())
            {
                var pdf = ctrl.MailHandler.GetErstelltList().Single().First(p => p.Filename == "RE_Hof_3.pdf");
                ctrl.HandleAction(1, pdf);
                ctrl.HandleAction(12, null);
                Assert.Equal("RE_Hof_4.pdf", ctrl.MailHandler.GetErstelltList().Single().Single().Filename);
            }
        }

        /// <summary>
        /// The stored wrong password is used by the next send: one error is counted with a message,
        /// no mail arrives, and the PDF stays in Erstellt.
        /// </summary>
        [Fact]
        public void ChangedSettingsAreUsedForTheNextSendAndAWrongPasswordIsReported()
        {
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            using (var ctrl = fx.NewController())
            {
                fx.Settings.Passwort = "falsch";
                fx.Settings.StoreSettings();
                ctrl.HandleAction(1, First(ctrl, "Hof"));
                ctrl.HandleAction(6, null);
                Assert.Equal(1, ctrl.MailHandler.CntErr);
                Assert.False(string.IsNullOrEmpty(ctrl.MailHandler.ErrorMessage));
                Assert.Contains("<Passwort>falsch</Passwort>", File.ReadAllText(fx.Settings.XmlFileName));
            }
            Assert.Empty(fx.Mails());
            Assert.True(File.Exists(Path.Combine(fx.Erstellt, "RE_Hof_3.pdf")));
        }

        /// <summary>
        /// An added attachment is written to the settings XML and sent with the mail; deleting it
        /// removes it from the XML again.
        /// </summary>
        [Fact]
        public void ExtraAttachmentsGoWithTheMailAndAreKeptInTheSettings()
        {
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            var agb = Path.Combine(fx.Root, "AGB.txt");
            File.WriteAllText(agb, "Bedingungen");
            using (var ctrl = fx.NewController())
            {
                ctrl.MailHandler.AddAttachment(new FileInfo(agb));
                Assert.Contains(agb, File.ReadAllText(fx.Settings.XmlFileName));
                ctrl.HandleAction(1, First(ctrl, "Hof"));
                ctrl.HandleAction(6, null);
                ctrl.MailHandler.DeleteAttachment(ctrl.MailHandler.AdditionalAttachments.Single());
                Assert.DoesNotContain(agb, File.ReadAllText(fx.Settings.XmlFileName));
            }
            Assert.Contains("AGB.txt", Assert.Single(fx.Mails()));
        }

        [Fact]
        public void DmsAndSupportFilesAreUploadedAndMovedToGesendet()
        {
            // The files are written after the controller exists; action 14 with 1 uploads the DMS
            // folder and with 2 the support folder.
            var dms = Path.Combine(fx.DataPath, "DMS", "ERSTELLT");
            var support = Path.Combine(fx.DataPath, "SUPPORT", "ERSTELLT");
            using (var ctrl = fx.NewController())
            {
                File.WriteAllText(Path.Combine(dms, "Befund.pdf"), "%PDF-1.4");
                File.WriteAllText(Path.Combine(support, "log.txt"), "Protokoll");
                ctrl.HandleAction(14, 1);
                ctrl.HandleAction(14, 2);
                Assert.Equal(1, ctrl.Dms.CntOk);
                Assert.Equal(1, ctrl.Support.CntOk);
            }
            // The uploads land in the FTP folder's dms and support folders; the DMS file is moved
            // to GESENDET and the support folder is left empty.
            Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(fx.FtpDir, "dms", "Befund.pdf")));
            Assert.Equal("Protokoll", File.ReadAllText(Path.Combine(fx.FtpDir, "support", "log.txt")));
            Assert.True(File.Exists(Path.Combine(fx.DataPath, "DMS", "GESENDET", "Befund.pdf")));
            Assert.Empty(Directory.GetFiles(support));
        }

        [Fact]
        public void WithOutlookTheSettingsOfferItsAccountsAndTheChosenOneSends()
        {
            fx.AddPdf("RE_Hof_3.pdf", "b@example.com", "R3\nFrau\nHuber");
            using (var ctrl = fx.NewController())
            {
                using (var form = new MAIL.View.FormMailSettings(ctrl))
                {
                    form.Show();
                    var absender = (ComboBox)form.Controls.Find("cbAbsender", true)[0];
                    Assert.Empty(absender.Items);
                    absender.Parent.Controls.OfType<ComboBox>().First().SelectedItem = EmailTyp.Outlook;
                    Assert.Equal(new[] { "buero@example.com", "info@example.com" }, absender.Items.Cast<string>());
                    absender.SelectedItem = "info@example.com";
                    form.AcceptButton.PerformClick();
                }
                ctrl.HandleAction(4, null);
                ctrl.HandleAction(1, First(ctrl, "Hof"));
                ctrl.HandleAction(6, null);
                Assert.Equal(1, ctrl.MailHandler.CntOk);
            }
            var mail = File.ReadAllText(Assert.Single(Directory.GetFiles(fx.Outbox)));
            Assert.Contains("From: info@example.com", mail);
            Assert.Contains("To: b@example.com", mail);
            Assert.True(File.Exists(Path.Combine(fx.Gesendet, "RE_Hof_3.pdf")));
        }
    }
}
