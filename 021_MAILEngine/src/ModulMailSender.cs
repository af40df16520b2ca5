/*
 * Drives the mail module for a controller. It loads the PDFs waiting in the ERSTELLT folder and
 * those sent today, exposes them grouped or sorted for display, and sends the selected item or
 * group, or a batch of groups, through an IMailHandler chosen from the EmailSettings. The
 * handler's progress events update the counters and are forwarded to the controller as
 * notifications, as are selection, attachment and send-finished changes. Extra attachments are
 * kept as FileInfo objects and written back to the settings on every change. SendAll applies a
 * per-run provider limit and a five-minute pause after large runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MAILTypes;
using MHSingleton;
using WNClassLibrary;

namespace MAILEngine
{
    public class ModulMailSender : IPdfHolder, IDisposable
    {
        /// <summary>
        /// Set by casting the constructor argument and used everywhere without a null check, so the
        /// argument must implement IMailController.
        /// </summary>
        private readonly IMailController controller;
        private IMailHandler mailHandler;
        private int cntOk;
        private int cntErr;
        private int cntAll;
        private readonly List<PdfInfo> pdfList;
        /// <summary>
        /// The selected single item and group are kept independently, and sending and deleting
        /// prefer the group when one is set.
        /// </summary>
        private IFtpItem currentItem;
        private IGrouping<string, PdfInfo> currentGroup;
        private string errorMessage;

        public int CntOk
        {
            get { return cntOk; }
        }
        public int CntErr
        {
            get { return cntErr; }
        }
        public int CntAll
        {
            get { return cntAll; }
        }

        public IFtpItem CurrentItem
        {
            get { return currentItem; }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
        }

        /// <summary>
        /// Order matters: the attachment list is created before LoadAttachments fills it.
        /// </summary>
        public ModulMailSender(ControllerBase cont)
        {
            controller = cont as IMailController;
            pdfList = new List<PdfInfo>();
            additionalAttachments = new List<FileInfo>();
            LoadPdfList();

            PrepareMailHandler();
            LoadAttachments();
        }

        public void PrepareMailHandler()
        {
            // Runs only for EmailSettings, and otherwise keeps the current handler; the old
            // handler is unsubscribed first so that a replaced one no longer updates the counters.
            if (controller.Configuration.Settings is EmailSettings settings)
            {
                if (mailHandler != null)
                {
                    mailHandler.OnMailProgress -= mailHandler_OnMailProgress;
                }

                if (settings.Typ == EmailTyp.Outlook)
                {
                    mailHandler = new MailHandlerOutlook(settings);
                }
                else if (settings.Typ == EmailTyp.Mime)
                {
                    mailHandler = new MailHandlerMime(settings);
                }
                else mailHandler = null;

                if (mailHandler != null)
                {
                    mailHandler.OnMailProgress += mailHandler_OnMailProgress;
                }
            }
        }

        /// <summary>
        /// Backing list for the extra attachments; ChangeSettings mirrors it into the settings as
        /// full paths.
        /// </summary>
        private readonly List<FileInfo> additionalAttachments;

        public List<FileInfo> AdditionalAttachments
        {
            get { return additionalAttachments; }
        }

        public void AddAttachment(FileInfo fileinfo)
        {
            AdditionalAttachments.Add(fileinfo);
            controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.AttachmentsChanged, fileinfo);
            ChangeSettings();
        }

        public void DeleteAttachment(FileInfo fileInfo)
        {
            // FileInfo does not override Equals, so only the very instance held in the list is
            // removed.
            AdditionalAttachments.Remove(fileInfo);
            controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.AttachmentsChanged);
            ChangeSettings();
        }

        private void ChangeSettings()
        {
            if (controller.Configuration.Settings is EmailSettings settings)
            {
                // The settings list is rebuilt from scratch and stored, so after each add or
                // delete the stored settings match the in-memory list.
                settings.AdditionalAttachments.Clear();
                foreach (FileInfo item in AdditionalAttachments)
                {
                    settings.AdditionalAttachments.Add(item.FullName);
                }

                settings.StoreSettings();
            }
        }

        private void LoadAttachments()
        {
            if (controller.Configuration.Settings is EmailSettings settings && settings.AdditionalAttachments != null)
            {
                foreach (string file in settings.AdditionalAttachments)
                {
                    FileInfo fileInfo = new FileInfo(file);
                    // Files that no longer exist are dropped here, and the next ChangeSettings
                    // removes them from the stored settings as well.
                    if (fileInfo.Exists)
                    {
                        AdditionalAttachments.Add(fileInfo);
                    }
                }

                controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.AttachmentsChanged);
            }
        }

        private void LoadPdfList()
        {
            pdfList.Clear();

            // Waiting PDFs come from the ERSTELLT folder under DataPath, which must exist or
            // GetFiles throws.
            DirectoryInfo di = new DirectoryInfo(Path.Combine(controller.Configuration.DataPath, "ERSTELLT"));

            foreach (FileInfo fileInfo in di.GetFiles("*.pdf"))
            {
                PdfInfo pdfInfo = new PdfInfo(fileInfo);
                pdfList.Add(pdfInfo);
            }

            // Sent PDFs are read only from today's subfolder of GESENDET, named in yyyy.MM.dd
            // form; older sent folders are not listed, and a missing folder simply ends the load.
            string s = Path.Combine(Path.Combine(controller.Configuration.DataPath, "GESENDET"), DateTime.Today.ToString("yyyy.MM.dd"));
            if (!Directory.Exists(s)) return;

            DirectoryInfo di2 = new DirectoryInfo(s);
            foreach (FileInfo fileInfo in di2.GetFiles("*.pdf"))
            {
                PdfInfo pdfInfo = new PdfInfo(fileInfo);
                pdfList.Add(pdfInfo);
            }
        }

        /// <summary>
        /// Deferred query: each enumeration re-reads pdfList, so results follow the latest
        /// LoadPdfList; groups are keyed by Objekt in order of first appearance.
        /// </summary>
        public IEnumerable<IGrouping<string, PdfInfo>> GetErstelltList()
        {
            return from file in pdfList
                   where !file.Gesendet
                   group file by file.Objekt;
        }

        public IOrderedEnumerable<PdfInfo> GetGesendetList()
        {
            return from file in pdfList
                   where file.Gesendet
                   orderby file.Objekt
                   select file;
        }

        /// <summary>
        /// A non-PdfInfo item sets the selection to null, and the controller is notified either
        /// way.
        /// </summary>
        public void SetSelectedItem(bool gesendet, Object item)
        {
            currentItem = item as PdfInfo;
            controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.SelectionChanged, currentItem);
        }

        public void SetSelectedGroup(bool gesendet, Object item)
        {
            // Any object that is not a group clears the group selection.
            currentGroup = item as IGrouping<string, PdfInfo>;
        }

        public bool SendSingle(bool test)
        {
            // The stop notification is always sent; the one-second wait happens only if a preview
            // was open before it.
            bool isOpen = controller.PreviewIsOpen;
            controller.InvokeNotifyChange((int)OtherEvents.Stoppen);
            if (isOpen) Thread.Sleep(1000);
            bool b = SendCurrentPdf(test, false);
            controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.SendFinished);
            return b;
        }

        public void SendAll()
        {
            bool isOpen = controller.PreviewIsOpen;
            controller.InvokeNotifyChange((int)OtherEvents.Stoppen);
            if (isOpen) Thread.Sleep(1000);

            MhErrorLogger logger = SingletonProvider<MhErrorLogger>.Instance;

            try
            {
                // Counters are reset per run; cntOk and cntErr are then updated only by the
                // handler's progress events.
                cntAll = 0;
                cntOk = 0;
                cntErr = 0;
                errorMessage = null;

                // A large run within the last five minutes blocks this run entirely; lastSent
                // starts at DateTime.MinValue, so the first run is never blocked.
                if (lastSent > DateTime.Now.AddMinutes(-5))
                {
                    controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.OverLimit);
                }
                else if (mailHandler != null)
                {
                    // Batch runs never show mails first and never use test mode.
                    mailHandler.ShowBeforeSend = false;
                    mailHandler.Testmode = false;

                    // ProviderLimit counts mails, that is groups, not PDFs; a missing, non-numeric
                    // or zero setting gives 300.
                    int providerLimit = 300;
                    if (int.TryParse(controller.Configuration.Settings.GetProperty("ProviderLimit")?.ToString(), out int n))
                        providerLimit = n;

                    if (providerLimit == 0) providerLimit = 300;
                    IEnumerable<IGrouping<string, PdfInfo>> mails = GetErstelltList().Take(providerLimit);
                    // The Take result is materialised once, so counting and sending use the same
                    // groups.
                    var mlist = mails as IList<IGrouping<string, PdfInfo>> ?? mails.ToList();
                    cntAll += mlist.Count();
                    mailHandler.SendGroupList(mlist);

                    errorMessage = mailHandler.ErrorMessage;

                    // With a limit of 300, a run of 200 or more mails starts the five-minute
                    // pause, and reaching the full 300 also reports OverLimit because further
                    // groups may remain.
                    if (CntAll >= providerLimit-100) lastSent = DateTime.Now;

                    if (cntAll >= providerLimit) controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.OverLimit);
                }

                controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.SendFinished);
            }
            catch (Exception ex)
            {
                logger.Add(ex, MhLogEntry.MessageStatus.Error);
            }

            // The log is saved whether or not the run threw.
            logger.SaveToFile();
        }

        private bool SendCurrentPdf(bool test, bool display)
        {
            if (mailHandler != null)
            {
                mailHandler.ShowBeforeSend = display;
                mailHandler.Testmode = test;

                // cntAll is 1 even when a whole group is sent.
                cntAll = 1;

                // Nothing is sent unless a PdfInfo is selected, even if a group is selected.
                if (!(CurrentItem is PdfInfo pdf)) return false;

                bool ok = false;
                // When the selected PDF's metadata has JedeRechnungExtra set, every PDF of the
                // group goes out as its own mail, and ok then reflects only the last send.
                if (pdf.JedeRechnungExtra && currentGroup != null)
                {
                    foreach (var p in currentGroup)
                    {
                        ok = mailHandler.SendPdf(p);
                    }
                }
                else
                {
                    // Otherwise the selected group goes out as one mail, or the single PDF when no
                    // group is selected.
                    ok = currentGroup != null ? mailHandler.SendGroup(currentGroup) : mailHandler.SendPdf(pdf);
                }

                cntOk = mailHandler.CntOk;
                cntErr = mailHandler.CntErr;
                errorMessage = mailHandler.ErrorMessage;

                controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.SendFinished);

                return ok;
            }
            errorMessage = "Mailserver wurde noch nicht konfiguriert.";
            return false;
        }

        public void OpenMail()
        {
            // Sends the current selection for real with ShowBeforeSend on, not in test mode.
            SendCurrentPdf(false, true);
        }

        public void Delete(bool b)
        {
            // Files are removed from disk and the list is reloaded; currentGroup and currentItem
            // still point to the old PdfInfo objects afterwards.
            if (currentGroup != null)
            {
                foreach (var p in currentGroup)
                {
                    p.FileInfo.Delete();
                }
            }
            else
            {
                CurrentItem?.FileInfo.Delete();
            }

            LoadPdfList();
            controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.SendFinished);
        }

        /// <summary>
        /// Time of the last run that reached the limit minus 100; SendAll reads it.
        /// </summary>
        private DateTime lastSent = DateTime.MinValue;
        /// <summary>
        /// The counters are copied on every event. The states are passed on as 0 (Start), 1
        /// (Running) and 2 (Finished).
        /// </summary>
        private void mailHandler_OnMailProgress(object sender, MailProgressEventArgs e)
        {
            cntErr = e.CntErr;
            cntOk = e.CntOk;

            if (e.State == MailProgressEventArgs.ProgressState.Start)
            {
                controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.ProgressState, 0);
            }
            else if (e.State == MailProgressEventArgs.ProgressState.Running)
            {
                controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.ProgressState, 1);
            }
            else if (e.State == MailProgressEventArgs.ProgressState.Finished)
            {
                controller.InvokeNotifyChange((int)MailParams.NotifyChangeId.ProgressState, 2);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer path does nothing, so the handler, and with it any Outlook object, is
        /// released only by an explicit Dispose.
        /// </summary>
        ~ModulMailSender()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && mailHandler != null)
            {
                mailHandler.Dispose();
                mailHandler = null;
            }
        }
    }
}
