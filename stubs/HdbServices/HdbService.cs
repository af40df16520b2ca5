// Stand-in for the regional heating databases (Niederösterreich rfk 3.0 with HTTP Basic,
// Salzburg and Steiermark rfk 2.0 with HTTP Digest), which cannot be had here: a small SOAP 1.1
// server on 127.0.0.1 (HttpListener) over the contracts of 026_HDBEngine (ServiceRefNoe,
// ServiceRefSbg, hdbServiceReference). It keeps the plants, data sheets and measurements it is
// sent, answers anlage (search by number, customer number or address), anlageSpeichern (new
// number, GIS check against the addresses it knows, existing entries), anlageDatenblatt(Speichern),
// abgasmessung, updates, nogis and (Niederösterreich) agwr from what it holds, checks the
// credentials and answers errors as errorType {code, description, details}.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace HdbServices
{
    public class HdbService : IDisposable
    {
        public enum Region { Noe, Sbg, Stmk }

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Realm = "Heizungsdatenbank";

        /// <summary>A plant as the service holds it.</summary>
        public class Anlage
        {
            public XElement Daten;
            public XElement Datenblatt;
            public readonly List<XElement> Messungen = new List<XElement>();
            public DateTime Zeitpunkt;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly object sync = new object();
        private readonly HashSet<string> nonces = new HashSet<string>();
        private readonly List<XElement> gisAdressen = new List<XElement>();
        private readonly List<XElement> gebaeude = new List<XElement>();
        private int naechsteNr = 1;

        public HdbService(Region region, string user, string password, int port = 0)
        {
            Bereich = region;
            User = user;
            Password = password;
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + (region == Region.Noe ? "/api/rfk/3.0/" : "/api/rfk/2.0/");
            listener.Prefixes.Add(Url);
        }

        public Region Bereich { get; }
        public string User { get; }
        public string Password { get; set; }
        public string Url { get; }

        /// <summary>The plants by number.</summary>
        public Dictionary<string, Anlage> Anlagen { get; } = new Dictionary<string, Anlage>();

        /// <summary>The operations in the order they came, e.g. "anlageSpeichern".</summary>
        public List<string> Aufrufe { get; } = new List<string>();

        /// <summary>An address of the GIS register: a plant there gets its codes; another house number of the street is a suggestion.</summary>
        public void AddGisAdresse(string plz, string ort, string strasse, string hausnummer, string giscode, string gemeindekennziffer, string eigenschaftkennziffer = "01")
        {
            lock (sync)
                gisAdressen.Add(new XElement("adresse", new XElement("giscode", giscode), new XElement("plz", plz),
                    new XElement("gemeindekennziffer", gemeindekennziffer), new XElement("ort", ort), new XElement("strasse", strasse),
                    new XElement("hausnummer", hausnummer), new XElement("eigenschaftkennziffer", eigenschaftkennziffer)));
        }

        /// <summary>A building of the register (Niederösterreich agwr) with its units "laufnummer;tuer;stock;lage;nutzungsart;nutzflaeche".</summary>
        public void AddGebaeude(string plz, string strasse, string hausnummer, string objektnummer, params string[] einheiten)
        {
            lock (sync)
                gebaeude.Add(new XElement("gebaeude", new XAttribute("plz", plz), new XAttribute("strasse", strasse), new XAttribute("hausnummer", hausnummer),
                    new XElement("objektnummer", objektnummer), new XElement("subcode", "001"),
                    einheiten.Select(e => e.Split(';')).Select(f => new XElement("nutzungseinheiten",
                        new XElement("laufnummer", f[0]), new XElement("tuer", f[1]), new XElement("stock", f[2]), new XElement("lage", f[3]),
                        new XElement("nutzungsart", f[4]), new XElement("nutzflaeche", f[5])))));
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
            HttpListenerContext ctx;
            try
            {
                ctx = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception) { return; }
            try
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                if (!Angemeldet(ctx.Request))
                {
                    ctx.Response.StatusCode = 401;
                    if (Bereich == Region.Noe)
                        ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + Realm + "\"");
                    else
                    {
                        string nonce = Guid.NewGuid().ToString("N");
                        lock (sync) nonces.Add(nonce);
                        ctx.Response.AddHeader("WWW-Authenticate", "Digest realm=\"" + Realm + "\", nonce=\"" + nonce + "\", qop=\"auth\", algorithm=MD5");
                    }
                    ctx.Response.Close();
                    return;
                }
                var request = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First();
                XElement answer;
                lock (sync) answer = Answer(request);
                if (Antwortfolge.TryGetValue(answer.Name.LocalName, out var folge))
                    answer.ReplaceNodes(answer.Elements().OrderBy(x => Array.IndexOf(folge, x.Name.LocalName)).ToList());
                // The answer is in the namespace the request came in (the generated clients differ in that by runtime).
                XNamespace ns = request.Name.Namespace;
                answer.Name = ns + answer.Name.LocalName;
                var envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer)));
                var bytes = Encoding.UTF8.GetBytes(envelope.Declaration + envelope.ToString(SaveOptions.DisableFormatting));
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception)
            {
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
            }
        }

        #region Credentials

        private bool Angemeldet(HttpListenerRequest req)
        {
            string auth = req.Headers["Authorization"];
            if (string.IsNullOrEmpty(auth))
                return false;
            if (Bereich == Region.Noe)
                return auth.StartsWith("Basic ") && Encoding.ASCII.GetString(Convert.FromBase64String(auth.Substring(6).Trim())) == User + ":" + Password;
            if (!auth.StartsWith("Digest "))
                return false;
            var p = auth.Substring(7).Split(',').Select(s => s.Trim().Split(new[] { '=' }, 2)).Where(s => s.Length == 2)
                .ToDictionary(s => s[0], s => s[1].Trim('"'));
            string Get(string k) => p.TryGetValue(k, out var v) ? v : null;
            lock (sync)
                if (Get("nonce") == null || !nonces.Contains(Get("nonce")))
                    return false;
            if (Get("username") != User)
                return false;
            string ha1 = Md5(User + ":" + Realm + ":" + Password);
            string ha2 = Md5(req.HttpMethod + ":" + Get("uri"));
            string expected = Get("qop") == null ? Md5(ha1 + ":" + Get("nonce") + ":" + ha2)
                : Md5(ha1 + ":" + Get("nonce") + ":" + Get("nc") + ":" + Get("cnonce") + ":" + Get("qop") + ":" + ha2);
            return expected == Get("response");
        }

        private static string Md5(string s)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        #endregion

        #region Operations

        private XElement Answer(XElement request)
        {
            string op = request.Name.LocalName.EndsWith("Request") ? request.Name.LocalName.Substring(0, request.Name.LocalName.Length - 7) : request.Name.LocalName;
            Aufrufe.Add(op);
            switch (op)
            {
                case "anlage": return Suchen(request);
                case "anlageSpeichern": return Speichern(request);
                case "anlageDatenblatt": return Datenblatt(request);
                case "anlageDatenblattSpeichern": return DatenblattSpeichern(request);
                case "abgasmessung": return Abgasmessung(request);
                case "updates": return Updates(request, "updates", "updated", false);
                case "nogis": return Updates(request, "nogis", "nogis", true);
                case "agwr" when Bereich == Region.Noe: return Agwr(request);
                default: return Fehler(op + "Response", "invalidRequest", "Unbekannte Operation", op);
            }
        }

        private static string V(XElement e, string name) => e?.Element(name)?.Value;

        private static bool Gleich(string a, string b) => string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);

        private static XElement Ok(string name, params object[] inhalt) => new XElement(name, new XElement("success", "true"), inhalt);

        private static XElement Fehler(string name, string code, string description, string details = null, params object[] inhalt) =>
            new XElement(name, new XElement("success", "false"),
                new XElement("error", new XElement("code", code), new XElement("description", description), details == null ? null : new XElement("details", details)), inhalt);

        private static XElement Kopie(XElement e, string name)
        {
            var c = new XElement(e) { Name = name };
            c.Element("client")?.Remove();
            return c;
        }

        private XElement Suchen(XElement rq)
        {
            IEnumerable<Anlage> treffer;
            string nr = V(rq, "anlagennummer");
            if (!string.IsNullOrEmpty(nr))
            {
                if (!Anlagen.TryGetValue(nr, out var a))
                    return Fehler("anlageResponse", "notFound", "Anlage nicht gefunden", nr);
                treffer = new[] { a };
            }
            else if (!string.IsNullOrEmpty(V(rq, "kundennummer")))
                treffer = Anlagen.Values.Where(a => Gleich(V(a.Daten, "kundennummer"), V(rq, "kundennummer")));
            else
                treffer = Anlagen.Values.Where(a =>
                {
                    var s = a.Daten.Element("standort");
                    return Gleich(V(s, "plz"), V(rq, "plz")) && Gleich(V(s, "strasse"), V(rq, "strasse")) && Gleich(V(s, "hausnummer"), V(rq, "hausnummer"))
                        && (string.IsNullOrEmpty(V(rq, "brennstoff")) || Gleich(V(a.Daten, "brennstoff"), V(rq, "brennstoff")));
                });
            var liste = treffer.ToList();
            if (!liste.Any())
                return Fehler("anlageResponse", "notFound", "Anlage nicht gefunden", V(rq, "kundennummer") ?? V(rq, "strasse") + " " + V(rq, "hausnummer"));
            return Ok("anlageResponse", liste.Select(a => Kopie(a.Daten, "anlage")));
        }

        private XElement Speichern(XElement rq)
        {
            var anlage = Kopie(rq, "anlage");
            var standort = anlage.Element("standort");
            if (standort == null || string.IsNullOrEmpty(V(standort, "plz")))
                return Fehler("anlageSpeichernResponse", "invalidRequest", "Standort fehlt", "Die Anlage hat keinen Standort mit Postleitzahl");
            string nr = V(anlage, "anlagennummer");
            // A plant number given by the company is taken as it is; without one the service gives one.
            if (string.IsNullOrEmpty(nr) && !string.IsNullOrEmpty(V(anlage, "kundennummer")) && string.IsNullOrEmpty(V(anlage, "partneranlagennummer")))
            {
                var bestand = Anlagen.Values.Where(a => Gleich(V(a.Daten, "kundennummer"), V(anlage, "kundennummer"))
                    && Gleich(V(a.Daten, "kehrgebiet"), V(anlage, "kehrgebiet"))).ToList();
                if (bestand.Any())
                    return Fehler("anlageSpeichernResponse", "existingEntry", "Anlage bereits vorhanden. ", V(bestand[0].Daten, "anlagennummer"),
                        bestand.Select(a => Kopie(a.Daten, "bestand")));
            }

            // The GIS check, asked for unless adresscheck=false is sent: an address of the register
            // gives its codes; another is refused with the register's addresses of that street.
            if (V(standort, "adresscheck") != "false" && string.IsNullOrEmpty(V(standort, "giscode")))
            {
                var strasse = gisAdressen.Where(g => Gleich(V(g, "plz"), V(standort, "plz")) && Gleich(V(g, "strasse"), V(standort, "strasse"))).ToList();
                var haus = strasse.FirstOrDefault(g => Gleich(V(g, "hausnummer"), V(standort, "hausnummer")));
                if (haus == null)
                    return Fehler("anlageSpeichernResponse", "gischeckFailed", "Die Adresse wurde im GIS nicht gefunden. ", V(standort, "strasse") + " " + V(standort, "hausnummer"),
                        strasse.Select(g => new XElement(g)));
                foreach (var code in new[] { "giscode", "gemeindekennziffer", "eigenschaftkennziffer" })
                    Setze(standort, code, V(haus, code));
            }
            // adresscheck asks for this save only; the plant is kept without it.
            standort.Element("adresscheck")?.Remove();
            if (string.IsNullOrEmpty(nr))
            {
                nr = (Bereich == Region.Noe ? "9999-" : Bereich == Region.Sbg ? "S-" : "ST-") + (naechsteNr++).ToString("D4");
                Setze(anlage, "anlagennummer", nr);
            }
            Setze(anlage, "url", V(anlage, "url") ?? Url + "anlage/" + nr);
            if (!Anlagen.TryGetValue(nr, out var neu))
                Anlagen[nr] = neu = new Anlage();
            neu.Daten = anlage;
            neu.Zeitpunkt = DateTime.Now;
            return Ok("anlageSpeichernResponse", new XElement(anlage));
        }

        // The element order of the contracts (a plant and its site), where the service adds a value.
        private static readonly string[] Reihenfolge = ("url kehrgebiet anlagennummer partneranlagennummer kundennummer stichtag standort " +
            "gwrcode adresscode subcode objektnummer giscode adresscheck plz bezirk bezirkkennziffer gemeinde gemeindekennziffer ort ortkennziffer " +
            "bestimmungsort hofname strasse strassekennziffer hausnummer stiege tuer hauptadresse objektfunktionkennziffer objektfunktion " +
            "eigenschaftkennziffer eigenschaft verfuegungsberechtigter eigentuemer nutzungseinheitenlaufnummer").Split(' ');

        // Answers whose members the contracts order otherwise than success, error, ...
        private static readonly Dictionary<string, string[]> Antwortfolge = new Dictionary<string, string[]>
        {
            { "agwrResponse", new[] { "error", "gebaeude", "success" } },
            { "abgasmessungResponse", new[] { "anlagennummer", "error", "pdf", "success", "url" } },
            { "anlageDatenblattSpeichernResponse", new[] { "anlagedatenblatt", "error", "success" } },
        };

        /// <summary>Sets a child value, adding the element where the contract orders it.</summary>
        private static void Setze(XElement e, string name, string value)
        {
            if (value == null) return;
            var c = e.Element(name);
            if (c != null)
            {
                c.Value = value;
                return;
            }
            int pos = Array.IndexOf(Reihenfolge, name);
            var danach = e.Elements().FirstOrDefault(x => Array.IndexOf(Reihenfolge, x.Name.LocalName) > pos);
            if (danach != null) danach.AddBeforeSelf(new XElement(name, value));
            else e.Add(new XElement(name, value));
        }

        private XElement Datenblatt(XElement rq)
        {
            string nr = V(rq, "anlagennummer");
            if (nr == null || !Anlagen.TryGetValue(nr, out var a))
                return Fehler("anlageDatenblattResponse", "notFound", "Anlage nicht gefunden", nr);
            return Ok("anlageDatenblattResponse", new XElement("kehrgebiet", V(a.Daten, "kehrgebiet")), new XElement("anlagennummer", nr),
                new XElement("kundennummer", V(a.Daten, "kundennummer")), a.Datenblatt == null ? null : Kopie(a.Datenblatt, "anlagedatenblatt"));
        }

        private XElement DatenblattSpeichern(XElement rq)
        {
            string nr = V(rq, "anlagennummer");
            if (nr == null || !Anlagen.TryGetValue(nr, out var a))
                return Fehler("anlageDatenblattSpeichernResponse", "invalidRequest", "Anlage nicht gefunden", nr);
            a.Datenblatt = Kopie(rq, "anlagedatenblatt");
            a.Zeitpunkt = DateTime.Now;
            return Ok("anlageDatenblattSpeichernResponse", Bereich == Region.Noe ? new XElement(a.Datenblatt) : null);
        }

        private XElement Abgasmessung(XElement rq)
        {
            string nr = V(rq, "anlagennummer");
            if (nr == null || !Anlagen.TryGetValue(nr, out var a))
                return Fehler("abgasmessungResponse", "invalidRequest", "Anlage nicht gefunden", nr);
            if (rq.Element("pruefbericht") == null)
                return Fehler("abgasmessungResponse", "invalidRequest", "Prüfbericht fehlt");
            a.Messungen.Add(new XElement(rq.Element("pruefbericht")));
            return Ok("abgasmessungResponse", Bereich == Region.Noe ? new XElement("anlagennummer", nr) : null, new XElement("url", Url + "messung/" + nr + "/" + a.Messungen.Count));
        }

        private XElement Updates(XElement rq, string op, string liste, bool nurOhneGis)
        {
            if (!DateTime.TryParse(V(rq, "zeitpunkt"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var ab))
                return Fehler(op + "Response", "invalidRequest", "Zeitpunkt fehlt");
            int.TryParse(V(rq, "offset"), out int offset);
            var liste2 = Anlagen.Values.Where(a => a.Zeitpunkt >= ab && (!nurOhneGis || string.IsNullOrEmpty(V(a.Daten.Element("standort"), "giscode"))))
                .OrderBy(a => a.Zeitpunkt).Skip(offset).Take(500);
            return Ok(op + "Response", liste2.Select(a => new XElement(liste, new XElement("kehrgebiet", V(a.Daten, "kehrgebiet")),
                new XElement("anlagennummer", V(a.Daten, "anlagennummer")), new XElement("zeitpunkt", a.Zeitpunkt.ToString("yyyy-MM-ddTHH:mm:ss.fff")))));
        }

        private XElement Agwr(XElement rq)
        {
            string nr = V(rq, "anlagennummer");
            if (nr == null || !Anlagen.TryGetValue(nr, out var a))
                return Fehler("agwrResponse", "notFound", "Anlage nicht gefunden", nr);
            var s = a.Daten.Element("standort");
            var g = gebaeude.Where(b => Gleich((string)b.Attribute("plz"), V(s, "plz")) && Gleich((string)b.Attribute("strasse"), V(s, "strasse"))
                && Gleich((string)b.Attribute("hausnummer"), V(s, "hausnummer"))).ToList();
            if (!g.Any())
                return Fehler("agwrResponse", "notFound", "Kein Gebäude im AGWR an dieser Adresse", V(s, "strasse") + " " + V(s, "hausnummer"));
            return Ok("agwrResponse", g.Select(b => new XElement("gebaeude", b.Elements())));
        }

        #endregion
    }
}
