// Stand-in for the federal e-invoice web service ("E-Rechnung an den Bund"), which cannot be had
// here: a small HTTP server on 127.0.0.1 (HttpListener) that takes an upload as EIB.Engine sends
// it (<Upload><Invoice>Base64 ebInterface</Invoice><Attachment Name="..">Base64</Attachment>),
// checks the login (HTTP Basic), the document (required fields, amounts, duplicates) and the
// attachments, and answers <UploadResult Accepted="true|false"><Message/><Details/>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ERechnungBund
{
    public class ERechnungService : IDisposable
    {
        private static readonly string[] Beilagentypen = { ".pdf", ".png", ".jpg", ".jpeg", ".tif", ".tiff", ".xls", ".xlsx", ".doc", ".docx", ".odt", ".ods", ".txt", ".xml" };
        private const int MaxBeilagen = 15 * 1024 * 1024;

        private readonly HttpListener listener = new HttpListener();
        private readonly string user;
        private readonly string password;
        private readonly HashSet<string> eingebracht = new HashSet<string>();
        private int protokoll;

        /// <param name="prefix">e.g. http://127.0.0.1:8731/</param>
        public ERechnungService(string prefix, string user, string password)
        {
            listener.Prefixes.Add(prefix);
            this.user = user;
            this.password = password;
        }

        /// <summary>The invoices taken so far, as "supplier id/invoice number".</summary>
        public IList<string> Eingebracht
        {
            get { lock (eingebracht) return eingebracht.ToList(); }
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Dispose()
        {
            try { listener.Close(); } catch (ObjectDisposedException) { }
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                return;
            }
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Answer(context, 500, false, "Interner Fehler", ex.Message);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST")
            {
                Answer(context, 405, false, "Nur Uploads (POST) werden angenommen", null);
                return;
            }
            if (!LoginOk(context.Request.Headers["Authorization"]))
            {
                Answer(context, 401, false, "Anmeldung fehlgeschlagen", "Benutzer oder Passwort ungültig");
                return;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            XElement upload, invoice;
            try
            {
                upload = XDocument.Parse(body).Root;
                var invoiceText = Encoding.UTF8.GetString(Convert.FromBase64String((string)upload?.Element("Invoice") ?? ""));
                invoice = XDocument.Parse(invoiceText).Root;
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException)
            {
                Answer(context, 400, false, "Rechnung abgelehnt", "Das Dokument ist kein gültiges XML: " + ex.Message);
                return;
            }
            var fehler = CheckInvoice(invoice);
            var beilagen = upload.Elements("Attachment").ToList();
            fehler.AddRange(CheckAttachments(beilagen));
            if (fehler.Count > 0)
            {
                Answer(context, 200, false, "Rechnung abgelehnt", string.Join("; ", fehler));
                return;
            }
            var ns = invoice.Name.Namespace;
            var key = Value(invoice, ns + "Biller", ns + "InvoiceRecipientsBillerID") + "/" + Value(invoice, ns + "InvoiceNumber");
            int nr;
            lock (eingebracht)
            {
                if (!eingebracht.Add(key))
                {
                    Answer(context, 200, false, "Rechnung abgelehnt", "Rechnungsnummer " + Value(invoice, ns + "InvoiceNumber") + " wurde bereits eingebracht");
                    return;
                }
                nr = ++protokoll;
            }
            Answer(context, 200, true, "Rechnung angenommen, Protokoll " + nr.ToString("000000"), beilagen.Count + " Beilage(n)");
        }

        private bool LoginOk(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return false;
            try
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                var i = pair.IndexOf(':');
                return i > 0 && pair.Substring(0, i) == user && pair.Substring(i + 1) == password;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static string Value(XElement root, params XName[] path)
        {
            XElement e = root;
            foreach (var name in path)
                e = e?.Element(name);
            return e == null ? null : e.Value.Trim();
        }

        private static decimal? Amount(string text)
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : (decimal?)null;
        }

        /// <summary>
        /// The rules of an ebInterface invoice to the federal government: the required fields,
        /// at least one line, and line amounts plus tax equal to the total.
        /// </summary>
        public static List<string> CheckInvoice(XElement invoice)
        {
            var fehler = new List<string>();
            var ns = invoice.Name.Namespace;
            if (invoice.Name.LocalName != "Invoice" || !ns.NamespaceName.StartsWith("http://www.ebinterface.at/schema/"))
            {
                fehler.Add("Kein ebInterface-Dokument");
                return fehler;
            }
            if (string.IsNullOrEmpty(Value(invoice, ns + "InvoiceNumber")))
                fehler.Add("Rechnungsnummer fehlt");
            if (!DateTime.TryParseExact(Value(invoice, ns + "InvoiceDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                fehler.Add("Rechnungsdatum fehlt oder ist ungültig");
            if (string.IsNullOrEmpty(Value(invoice, ns + "Biller", ns + "InvoiceRecipientsBillerID")))
                fehler.Add("Lieferantennummer fehlt");
            if (string.IsNullOrEmpty(Value(invoice, ns + "Biller", ns + "Address", ns + "Name")))
                fehler.Add("Name des Rechnungsstellers fehlt");
            if (string.IsNullOrEmpty(Value(invoice, ns + "InvoiceRecipient", ns + "OrderReference", ns + "OrderID")))
                fehler.Add("Auftragsreferenz fehlt");
            var lines = invoice.Descendants(ns + "ListLineItem").ToList();
            if (lines.Count == 0)
                fehler.Add("Keine Rechnungszeilen");
            var total = Amount(Value(invoice, ns + "TotalGrossAmount"));
            var payable = Amount(Value(invoice, ns + "PayableAmount"));
            if (total == null || payable == null)
            {
                fehler.Add("Gesamtbetrag fehlt");
                return fehler;
            }
            var sum = lines.Sum(l => Amount(Value(l, ns + "LineItemAmount")) ?? 0)
                      + invoice.Elements(ns + "Tax").Elements(ns + "TaxItem").Sum(t => Amount(Value(t, ns + "TaxAmount")) ?? 0);
            if (Math.Abs(sum - total.Value) > 0.01m)
                fehler.Add($"Gesamtbetrag {total.Value.ToString(CultureInfo.InvariantCulture)} ungleich Zeilen und Steuer {sum.ToString(CultureInfo.InvariantCulture)}");
            return fehler;
        }

        private static IEnumerable<string> CheckAttachments(IList<XElement> beilagen)
        {
            long size = 0;
            foreach (var beilage in beilagen)
            {
                var name = (string)beilage.Attribute("Name") ?? "";
                byte[] data;
                try { data = Convert.FromBase64String(beilage.Value); }
                catch (FormatException) { data = new byte[0]; }
                size += data.Length;
                if (!Beilagentypen.Contains(Path.GetExtension(name).ToLowerInvariant()))
                    yield return "Beilage " + name + ": Dateityp nicht erlaubt";
                else if (data.Length == 0)
                    yield return "Beilage " + name + " ist leer";
            }
            if (size > MaxBeilagen)
                yield return "Beilagen größer als 15 MB";
        }

        private static void Answer(HttpListenerContext context, int status, bool accepted, string message, string details)
        {
            var doc = new XElement("UploadResult", new XAttribute("Accepted", accepted ? "true" : "false"),
                new XElement("Message", message), details == null ? null : new XElement("Details", details));
            var data = Encoding.UTF8.GetBytes(doc.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
