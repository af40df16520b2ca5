/*
 * Packs an ebInterface invoice and its attachments into one upload request, posts it to the
 * e-invoice web service and turns the reply into an EibServiceResult. CreateRequest uses ToText
 * for the invoice and Base64 for its content. Upload sends the request as UTF-8 with Basic
 * credentials, and ReadResult parses the reply. An HTTP error that comes with a response, a failed
 * connection and a reply that is not XML all come back as a result that is not accepted, not as an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace EIB.Engine
{
    /// <summary>The answer of the federal e-invoice service to one upload.</summary>
    public class EibServiceResult
    {
        /// <summary>
        /// True only when the reply's root has Accepted exactly "true"; the error results built
        /// here leave it false.
        /// </summary>
        public bool Accepted { get; set; }
        public string Message { get; set; }
        public string Details { get; set; }
    }

    /// <summary>
    /// Uploads an ebInterface invoice with its attachments to the federal e-invoice web service
    /// ("an den Bund"): one XML request (invoice and attachments Base64), the company's login as
    /// HTTP Basic authentication; the answer says accepted or rejected and why.
    /// </summary>
    public class EibWebService
    {
        /// <summary>The service address used when OPTIONS has no EIB_URL.</summary>
        public const string KO_URL = "https://txm.portal.at/at.gv.bmf.erb/V2";

        public EibWebService(string url)
        {
            Url = url;
        }

        public string Url { get; }

        /// <summary>
        /// Milliseconds, handed to HttpWebRequest.Timeout; 60000 is one minute.
        /// </summary>
        public int Timeout { get; set; } = 60000;

        public static XDocument CreateRequest(XDocument invoice, IEnumerable<EibAnhang> anhaenge)
        {
            // The invoice goes in as the Base64 of its UTF-8 text, XML declaration included. Each
            // attachment becomes an Attachment element with a Name attribute and Base64 content.
            return new XDocument(new XElement("Upload",
                new XElement("Invoice", Convert.ToBase64String(Encoding.UTF8.GetBytes(ToText(invoice)))),
                anhaenge.Select(a => new XElement("Attachment", new XAttribute("Name", a.Name), Convert.ToBase64String(a.Daten)))));
        }

        public static string ToText(XDocument doc)
        {
            using (var writer = new Utf8StringWriter())
            {
                doc.Save(writer);
                return writer.ToString();
            }
        }

        /// <summary>
        /// A plain StringWriter reports UTF-16, so XDocument.Save would declare encoding="utf-16".
        /// Overriding Encoding makes the declaration say utf-8, matching the bytes Upload sends.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }

        /// <summary>
        /// Sends the request; a rejected login, document or a failed connection come back as not
        /// accepted with the reason.
        /// </summary>
        public EibServiceResult Upload(string user, string password, XDocument request)
        {
            var body = Encoding.UTF8.GetBytes(ToText(request));
            var http = (HttpWebRequest)WebRequest.Create(Url);
            http.Method = "POST";
            http.ContentType = "text/xml; charset=utf-8";
            http.Timeout = Timeout;
            // The value is the Base64 of "user:password" in UTF-8, with null parts taken as empty;
            // user "a" with a null password encodes "a:".
            http.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes((user ?? "") + ":" + (password ?? "")));
            try
            {
                using (var stream = http.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                using (var response = (HttpWebResponse)http.GetResponse())
                    return ReadResult(response);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                // GetResponse throws WebException for error status codes such as 401 or 500. When
                // a response came with it, its body is still read so the service's reason reaches
                // the caller.
                using (response)
                {
                    // A 401 gets a message that points to the settings but keeps whatever Details
                    // the body carries.
                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                        return new EibServiceResult { Message = "Anmeldung am Webservice abgelehnt - Benutzer und Passwort prüfen (Einstellungen)", Details = ReadResult(response).Details };
                    return ReadResult(response);
                }
            }
            catch (WebException ex)
            {
                // No response at all, such as a timeout or a refused connection; the exception
                // text becomes the details.
                return new EibServiceResult { Message = "Keine Verbindung zum Webservice " + Url, Details = ex.Message };
            }
        }

        private static EibServiceResult ReadResult(HttpWebResponse response)
        {
            string text;
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                text = reader.ReadToEnd();
            // A body that does not parse as XML, for example an HTML error page, is kept whole as
            // Details, with the HTTP status code in the message.
            try
            {
                var root = XDocument.Parse(text).Root;
                // A missing Message or Details element gives null.
                return new EibServiceResult
                {
                    Accepted = (string)root.Attribute("Accepted") == "true",
                    Message = (string)root.Element("Message"),
                    Details = (string)root.Element("Details")
                };
            }
            catch (System.Xml.XmlException)
            {
                return new EibServiceResult { Message = "Unbekannte Antwort des Webservice (HTTP " + (int)response.StatusCode + ")", Details = text };
            }
        }
    }
}
