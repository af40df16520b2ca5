using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Records;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using WNClassLibrary;

namespace EIB.Engine
{
    /// <summary>
    /// Loads the invoices of a company and year by e-invoice status and one range (date, customer
    /// or invoice number) and turns them into e-invoices: for Austria (Land != 0) ebInterface,
    /// sent at once to the federal web service or written as files; for Italy (Land 0) FatturaPA
    /// files, written into a zip or as single files. The result goes into Eibstatus/Eibmessage
    /// of the invoice and is saved. The sync runs on the caller's thread; StopSync, called from
    /// a notification handler, ends it after the current invoice.
    /// </summary>
    public class DataModuleEib : DataModulBase, IViewModel
    {
        public const int NotifyViewModel = 10001;
        public const int NotifyStatus = 40002;
        public const int NotifyStart = 40003;
        public const int NotifyFinish = 40004;
        public const int NotifyRechnung = 40005;
        public const int NotifyError = 40006;

        /// <summary>Eibstatus: 0 new, 1 document incomplete, 2 sending failed or rejected, 3 created, 4 sent.</summary>
        public const short StatusNeu = 0, StatusDokumentFehler = 1, StatusSendeFehler = 2, StatusErstellt = 3, StatusGesendet = 4;

        private const int MaxMessage = 1000;

        private readonly DataModulEibStamm eibStamm;
        private readonly RecordList<RecordRechnung> rechnungen;
        private bool geladen;
        private bool running;
        private bool debug;
        private short jahr = (short)DateTime.Today.Year;
        private short firma;

        public DataModuleEib(DbController cont) : base(cont)
        {
            eibStamm = (DataModulEibStamm)Controller.DataProvider.GetDataModul("EibStamm");
            rechnungen = new RecordList<RecordRechnung>(DbConn, TablesEib.GetTableRechnung());
        }

        public int Land => DevInfo.DbLoader.DbVersion.Land;

        public IList<short> GetFirmenliste => eibStamm.GetFirmenliste;

        /// <summary>The statuses to load; empty loads none.</summary>
        public List<int> LoadEibStatus { get; } = new List<int>();

        public short Jahr
        {
            get => jahr;
            set { jahr = value; geladen = false; }
        }

        public short Firma
        {
            get => firma;
            set { firma = value; geladen = false; }
        }

        public DateTime? VonDatum { get; set; }
        public DateTime? BisDatum { get; set; }
        public string VonKunde { get; set; }
        public string BisKunde { get; set; }
        public int? VonRechNr { get; set; }
        public int? BisRechNr { get; set; }

        /// <summary>AT: send to the web service; otherwise the documents are written as files.</summary>
        public bool SendImmediately { get; set; }

        /// <summary>IT: the files go into one zip per sync.</summary>
        public bool StoreToZip { get; set; }

        /// <summary>The invoice's PDF goes with it (DataPath\RECHNUNG\&lt;Kundendaten&gt;.pdf).</summary>
        public bool AttachmentRequired { get; set; }

        /// <summary>The web service address: OPTIONS EIB_URL, else the federal service.</summary>
        public string ServiceUrl
        {
            get
            {
                var url = ((IDataOptionen)Controller.DataProvider.GetDataModul("Optionen")).GetStrOption("EIB_URL");
                return string.IsNullOrEmpty(url) ? EibWebService.KO_URL : url;
            }
        }

        /// <summary>The data folder without the trailing backslash the configuration gives it.</summary>
        private string DataPath => (((IConfiguration)DevInfo.Config).DataPath ?? "").TrimEnd('\\', '/');

        /// <summary>Where the created documents and zips are written.</summary>
        public string AusgabePfad => Path.Combine(DataPath, "EIB");

        public string PdfPfad => Path.Combine(DataPath, "RECHNUNG");

        /// <summary>The invoices of the filters; read after a filter change loads them anew.</summary>
        public IList<RecordRechnung> Rechnungen
        {
            get
            {
                if (!geladen)
                    LoadRechnungen();
                return rechnungen;
            }
        }

        /// <summary>Drops the loaded invoices and the range filters.</summary>
        public void Clear()
        {
            geladen = false;
            rechnungen.Clear();
            VonDatum = BisDatum = null;
            VonKunde = BisKunde = null;
            VonRechNr = BisRechNr = null;
        }

        private void LoadRechnungen()
        {
            var table = rechnungen.Table;
            var where = new List<string> { "FIRMA=@Firma", "JAHR=@Jahr" };
            table.GetParameterByName("@Firma").Value = Firma;
            table.GetParameterByName("@Jahr").Value = Jahr;
            var status = LoadEibStatus.Distinct().ToList();
            for (int i = 0; i < status.Count; i++)
                table.GetParameterByName("@Status" + i).Value = status[i];
            where.Add(status.Count == 0 ? "1=0" : "COALESCE(EIBSTATUS,0) IN (" + string.Join(", ", status.Select((s, i) => "@Status" + i)) + ")");
            if (VonDatum != null && BisDatum != null)
            {
                where.Add("DATUM>=@VonDatum AND DATUM<@BisDatum");
                table.GetParameterByName("@VonDatum").Value = VonDatum.Value.Date;
                table.GetParameterByName("@BisDatum").Value = BisDatum.Value.Date.AddDays(1);
            }
            else if (VonKunde != null && BisKunde != null)
            {
                where.Add("KUNDE>=@VonKunde AND KUNDE<=@BisKunde");
                table.GetParameterByName("@VonKunde").Value = VonKunde;
                table.GetParameterByName("@BisKunde").Value = BisKunde;
            }
            else if (VonRechNr != null && BisRechNr != null)
            {
                where.Add("RECHNR>=@VonRechNr AND RECHNR<=@BisRechNr");
                table.GetParameterByName("@VonRechNr").Value = VonRechNr;
                table.GetParameterByName("@BisRechNr").Value = BisRechNr;
            }
            table.SqlCondition = "WHERE " + string.Join(" AND ", where);
            rechnungen.Load();
            geladen = true;
        }

        public void StopSync()
        {
            running = false;
        }

        /// <summary>With debug on, each document and each answer of the service is kept in DataPath\ERR.</summary>
        public void SetDebug(bool on)
        {
            debug = on;
        }

        /// <summary>
        /// Turns the loaded invoices into e-invoices that the status filters still select (an
        /// invoice synced alone since may have left them); an accepted invoice is not sent again.
        /// </summary>
        public void SyncToEib()
        {
            Sync(Rechnungen.Where(r => r.Eibstatus != StatusGesendet && LoadEibStatus.Contains(r.Eibstatus ?? StatusNeu)).ToList());
        }

        /// <summary>Turns one invoice into an e-invoice.</summary>
        public void SyncToEib(RecordRechnung rechnung)
        {
            Sync(new List<RecordRechnung> { rechnung });
        }

        private void Sync(IList<RecordRechnung> liste)
        {
            running = true;
            ZipArchive zip = null;
            string zipName = null;
            int ok = 0, fehler = 0;
            Ctrl.InvokeNotifyChange(NotifyStart, null);
            try
            {
                Ctrl.InvokeNotifyChange(NotifyStatus, new EibSyncState(1, liste.Count + " Rechnungen zu übertragen"));
                foreach (var rechnung in liste)
                {
                    if (!running)
                    {
                        Ctrl.InvokeNotifyChange(NotifyStatus, new EibSyncState(2, "Abbruch!"));
                        break;
                    }
                    Ctrl.InvokeNotifyChange(NotifyRechnung, rechnung);
                    try
                    {
                        var state = Process(rechnung, () =>
                        {
                            if (StoreToZip && zip == null)
                            {
                                Directory.CreateDirectory(AusgabePfad);
                                zipName = Path.Combine(AusgabePfad, $"EIB_{Firma}_{DateTime.Now:yyyyMMdd_HHmmss}.zip");
                                zip = ZipFile.Open(zipName, ZipArchiveMode.Create);
                            }
                            return zip;
                        });
                        rechnungen.Post();
                        if (state.MessId > 0) ok++; else fehler++;
                        Ctrl.InvokeNotifyChange(state.MessId > 0 ? NotifyStatus : -NotifyStatus, state);
                    }
                    catch (Exception ex)
                    {
                        fehler++;
                        Ctrl.InvokeNotifyChange(NotifyError, $"Rechnung {EibDokument.GetRechnungsnummer(rechnung)}: {ex.Message}");
                    }
                }
                zip?.Dispose();
                zip = null;
                if (zipName != null)
                    Ctrl.InvokeNotifyChange(NotifyStatus, new EibSyncState(3, "Zip-Datei erstellt: " + zipName));
                Ctrl.InvokeNotifyChange(NotifyStatus, new EibSyncState(4, $"Fertig: {ok} erfolgreich, {fehler} fehlerhaft"));
            }
            finally
            {
                zip?.Dispose();
                running = false;
                Ctrl.InvokeNotifyChange(NotifyViewModel, this);
                Ctrl.InvokeNotifyChange(NotifyFinish, null);
            }
        }

        /// <summary>
        /// Builds, sends or writes one invoice and sets its status and message; an Italian file goes
        /// into the zip that getZip gives (opened with the first file), or none.
        /// </summary>
        private EibSyncState Process(RecordRechnung rechnung, Func<ZipArchive> getZip)
        {
            var nr = EibDokument.GetRechnungsnummer(rechnung);
            var firmaRec = rechnung.Firma == null ? null : eibStamm.GetFirma(rechnung.Firma.Value);
            try
            {
                if (firmaRec == null)
                    throw new EibDokumentException("Firma " + rechnung.Firma + " nicht gefunden");
                var anhaenge = GetAnhaenge(rechnung);
                if (Land == 0)
                {
                    var lfdNr = firmaRec.Eiblfdnr + 1;
                    var doc = EibDokument.CreateFatturaPa(rechnung, firmaRec, lfdNr, anhaenge);
                    var name = EibDokument.GetFatturaPaName(firmaRec, lfdNr);
                    var text = EibWebService.ToText(doc);
                    Debug(name, text);
                    var zip = getZip();
                    if (zip != null)
                    {
                        using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
                            writer.Write(text);
                    }
                    else
                    {
                        WriteFile(name, text);
                    }
                    eibStamm.NextLfdNr(firmaRec);
                    return SetStatus(rechnung, StatusErstellt, 3, $"Rechnung {nr}: {name} erstellt", null);
                }
                var invoice = EibDokument.CreateEbInterface(rechnung, firmaRec);
                if (!SendImmediately)
                {
                    var name = "ebInterface_" + rechnung.Kundendaten + ".xml";
                    WriteFile(name, EibWebService.ToText(invoice));
                    return SetStatus(rechnung, StatusErstellt, 3, $"Rechnung {nr}: {name} erstellt", null);
                }
                var request = EibWebService.CreateRequest(invoice, anhaenge);
                Debug("ebInterface_" + rechnung.Kundendaten + ".xml", EibWebService.ToText(invoice));
                var result = new EibWebService(ServiceUrl).Upload(firmaRec.Eibuser, eibStamm.GetPasswort(firmaRec), request);
                Debug("Antwort_" + rechnung.Kundendaten + ".txt", result.Message + Environment.NewLine + result.Details);
                if (result.Accepted)
                    return SetStatus(rechnung, StatusGesendet, 5, $"Rechnung {nr}: {result.Message}", result.Details);
                return SetStatus(rechnung, StatusSendeFehler, -2, $"Rechnung {nr}: {result.Message}", result.Details);
            }
            catch (EibDokumentException ex)
            {
                return SetStatus(rechnung, StatusDokumentFehler, -1, $"Rechnung {nr} unvollständig", ex.Message);
            }
        }

        /// <summary>
        /// The invoice's PDF when required (missing: the document is incomplete) and its extra
        /// attachments.
        /// </summary>
        private IList<EibAnhang> GetAnhaenge(RecordRechnung rechnung)
        {
            var result = new List<EibAnhang>();
            if (AttachmentRequired)
            {
                var pdf = new FileInfo(Path.Combine(PdfPfad, rechnung.Kundendaten + ".pdf"));
                if (!pdf.Exists)
                    throw new EibDokumentException("PDF der Rechnung fehlt: " + pdf.FullName);
                result.Add(new EibAnhang(pdf.Name, File.ReadAllBytes(pdf.FullName)));
            }
            if (rechnung.AdditionalAttachments != null)
            {
                foreach (var file in rechnung.AdditionalAttachments)
                {
                    if (!file.Exists)
                        throw new EibDokumentException("Anhang fehlt: " + file.FullName);
                    result.Add(new EibAnhang(file.Name, File.ReadAllBytes(file.FullName)));
                }
            }
            return result;
        }

        private static EibSyncState SetStatus(RecordRechnung rechnung, short status, int messId, string message, string details)
        {
            var text = string.IsNullOrEmpty(details) ? message : message + ": " + details;
            rechnung.Eibstatus = status;
            rechnung.Eibmessage = text.Length > MaxMessage ? text.Substring(0, MaxMessage) : text;
            return new EibSyncState(messId, message, details);
        }

        private void WriteFile(string name, string text)
        {
            Directory.CreateDirectory(AusgabePfad);
            File.WriteAllText(Path.Combine(AusgabePfad, name), text);
        }

        private void Debug(string name, string text)
        {
            if (!debug)
                return;
            var path = Path.Combine(DataPath, "ERR");
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, name), text ?? "");
        }
    }
}
