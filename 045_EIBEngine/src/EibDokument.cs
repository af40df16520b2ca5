/*
 * Turns an invoice record and its company record into an e-invoice XML document for Austria
 * (ebInterface) or Italy (FatturaPA). Both builders first call CheckRechnung, which collects the
 * lines of all objects through GetPositionen and throws EibDokumentException when a required field
 * is missing or the amounts disagree. They then check the company fields they need and build the
 * tree with LINQ to XML, where null content is simply left out. DataModuleEib calls these builders
 * per invoice, catches the exception to set status 1, and uses GetFatturaPaName with the same
 * running number it passes to CreateFatturaPa.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using QuaneNo.Records;
using QuaneNo.Records.Rechnung.EntityEnhanced;

namespace EIB.Engine
{
    /// <summary>
    /// A required field of the e-invoice is missing or the amounts do not agree; the invoice gets
    /// status 1 with this message.
    /// </summary>
    public class EibDokumentException : Exception
    {
        /// <summary>
        /// Thrown by CheckRechnung, GetAnhaenge and both builders; Process in DataModuleEib catches
        /// it, so its message becomes the details of a "document incomplete" status instead of
        /// aborting the sync.
        /// </summary>
        public EibDokumentException(string message) : base(message)
        {
        }
    }

    /// <summary>A file that goes with an invoice (its PDF, extra attachments).</summary>
    public class EibAnhang
    {
        /// <summary>
        /// Keeps the name and the byte array it is given; CreateFatturaPa takes the format from the
        /// extension of Name and embeds Daten as Base64.
        /// </summary>
        public EibAnhang(string name, byte[] daten)
        {
            Name = name;
            Daten = daten;
        }

        public string Name { get; }

        public byte[] Daten { get; }
    }

    /// <summary>One line of the e-invoice, from a service line of an object of the invoice.</summary>
    public class EibPosition
    {
        /// <summary>
        /// The amounts are taken from the service line as they are: Netto, Ust and Brutto are not
        /// recomputed from Menge, Einzelpreis and UstProz.
        /// </summary>
        public string Beschreibung { get; set; }
        public decimal Menge { get; set; }
        public decimal Einzelpreis { get; set; }
        public decimal Netto { get; set; }
        public decimal UstProz { get; set; }
        public decimal Ust { get; set; }
        public decimal Brutto { get; set; }
    }

    /// <summary>
    /// Builds the e-invoice documents from the invoice records: ebInterface 6.1 for the Austrian
    /// federal e-invoice service, FatturaPA 1.2 (FPR12) for Italy.
    /// </summary>
    public static class EibDokument
    {
        public const string NsEbInterface = "http://www.ebinterface.at/schema/6p1/";
        public const string NsFatturaPa = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2";

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static string Betrag(decimal value) => value.ToString("0.00", Inv);

        /// <summary>
        /// The lines of all objects of the invoice, in the order of the objects and their lines.
        /// </summary>
        public static IList<EibPosition> GetPositionen(RecordRechnung rechnung)
        {
            var result = new List<EibPosition>();
            // Objects and their service lines are walked in the order of the record lists, which
            // fixes the line numbers of both document formats.
            foreach (var objekt in rechnung.Objektabrechnung)
            {
                foreach (var leistung in objekt.Leistungsabrechnung)
                {
                    // The description falls back from Tarifbez to Rechnungstext to "Objekt" plus
                    // the object number, so no line is written without text.
                    var text = string.IsNullOrEmpty(leistung.Tarifbez) ? leistung.Rechnungstext : leistung.Tarifbez;
                    // A null Ust_proz counts as 0 and the rate is rounded to two places, e.g.
                    // 19.999 becomes 20.00; lines are later grouped by this rounded rate.
                    result.Add(new EibPosition
                    {
                        Beschreibung = string.IsNullOrEmpty(text) ? "Objekt " + objekt.Objekt : text,
                        Menge = leistung.Stueck,
                        Einzelpreis = leistung.Einzelpreis,
                        Netto = leistung.Netto,
                        UstProz = Math.Round(Convert.ToDecimal(leistung.Ust_proz ?? 0), 2),
                        Ust = leistung.Ust,
                        Brutto = leistung.Brutto
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// The lines, checked against the invoice: number, date, at least one line and the
        /// invoice amount equal to the sum of the lines' gross amounts.
        /// </summary>
        private static IList<EibPosition> CheckRechnung(RecordRechnung rechnung)
        {
            // Number and date are checked before anything else because both builders read
            // Datum.Value and print the number.
            if (rechnung.Rechnr == null)
                throw new EibDokumentException("Rechnungsnummer fehlt");
            if (rechnung.Datum == null)
                throw new EibDokumentException("Rechnungsdatum fehlt");
            var positionen = GetPositionen(rechnung);
            // An invoice without any service line is rejected here, so the sums and groupings
            // below never work on an empty list.
            if (positionen.Count == 0)
                throw new EibDokumentException("Rechnung ohne Positionen");
            var brutto = positionen.Sum(p => p.Brutto);
            // A null Rechnungsbetrag skips the comparison; otherwise a difference of up to one
            // cent passes, e.g. 120.00 against lines totalling 120.01 passes, against 120.02 it
            // throws.
            if (rechnung.Rechnungsbetrag != null && Math.Abs(brutto - Convert.ToDecimal(rechnung.Rechnungsbetrag.Value)) > 0.01m)
                throw new EibDokumentException($"Rechnungsbetrag {Betrag(Convert.ToDecimal(rechnung.Rechnungsbetrag.Value))} ungleich Summe der Positionen {Betrag(brutto)}");
            return positionen;
        }

        /// <summary>The company's name: title, first name and name of its person.</summary>
        private static string Firmenname(RecordFirma firma)
        {
            // Blank parts are dropped and the others trimmed, e.g. Titel "", Vorname " A. ", Name1
            // "B" gives "A. B".
            return string.Join(" ", new[] { firma.Titel, firma.Vorname, firma.Name1 }.Where(t => !string.IsNullOrWhiteSpace(t)).Select(t => t.Trim()));
        }

        public static string GetRechnungsnummer(RecordRechnung rechnung)
        {
            // With Renr empty and Rechnr null this gives an empty string, since a null nullable
            // formats as "".
            return string.IsNullOrEmpty(rechnung.Renr) ? rechnung.Rechnr.ToString() : rechnung.Renr;
        }

        /// <summary>The order reference of the recipient: the first order number of the objects.</summary>
        public static string GetAuftragsreferenz(RecordRechnung rechnung)
        {
            // Null when no object has a non-blank Bestellung1; CreateEbInterface rejects the
            // invoice then.
            return rechnung.Objektabrechnung.Select(o => o.Bestellung1).FirstOrDefault(b => !string.IsNullOrWhiteSpace(b));
        }

        #region ebInterface (AT)

        /// <summary>
        /// The ebInterface invoice. Needs the supplier id the federal service gave the company
        /// (EibLieferid) and an order reference (Bestellung1 of an object).
        /// </summary>
        public static XDocument CreateEbInterface(RecordRechnung rechnung, RecordFirma firma)
        {
            // Invoice checks come first, so an invoice with wrong amounts reports that before any
            // missing company setting.
            var positionen = CheckRechnung(rechnung);
            if (string.IsNullOrWhiteSpace(firma.EibLieferid))
                throw new EibDokumentException("Liefer-Id der Firma fehlt (Einstellungen)");
            var auftrag = GetAuftragsreferenz(rechnung);
            if (auftrag == null)
                throw new EibDokumentException("Auftragsreferenz (Bestellnummer) fehlt");

            XNamespace eb = NsEbInterface;
            // The same date is used for InvoiceDate and the delivery date.
            var datum = rechnung.Datum.Value.ToString("yyyy-MM-dd");
            var nr = 0;
            // The numbering relies on the lazy query being enumerated exactly once, when ItemList
            // takes it as content; enumerating items a second time would continue counting past
            // the line count.
            var items = positionen.Select(p => new XElement(eb + "ListLineItem",
                new XElement(eb + "PositionNumber", ++nr),
                new XElement(eb + "Description", p.Beschreibung),
                new XElement(eb + "Quantity", new XAttribute("Unit", "C62"), p.Menge.ToString("0.####", Inv)),
                new XElement(eb + "UnitPrice", p.Einzelpreis.ToString("0.00##", Inv)),
                TaxItem(eb, p.Netto, p.UstProz, p.Ust),
                new XElement(eb + "LineItemAmount", Betrag(p.Netto))));
            // One TaxItem per rounded rate with the summed net and tax amounts, e.g. two lines at
            // 20 with net 100 and 50 give one TaxItem 150.00 at 20.
            var steuern = positionen.GroupBy(p => p.UstProz)
                .Select(g => TaxItem(eb, g.Sum(p => p.Netto), g.Key, g.Sum(p => p.Ust)));
            // Both totals are the sum of the line gross amounts, not Rechnungsbetrag, which
            // CheckRechnung only compared within one cent.
            var brutto = positionen.Sum(p => p.Brutto);

            var invoice = new XElement(eb + "Invoice",
                new XAttribute("GeneratingSystem", "Beldadex EIB"),
                new XAttribute("DocumentType", "Invoice"),
                new XAttribute("InvoiceCurrency", "EUR"),
                new XAttribute("Language", "ger"),
                new XElement(eb + "InvoiceNumber", GetRechnungsnummer(rechnung)),
                new XElement(eb + "InvoiceDate", datum),
                new XElement(eb + "Delivery", new XElement(eb + "Date", datum)),
                new XElement(eb + "Biller",
                    new XElement(eb + "VATIdentificationNumber", string.IsNullOrEmpty(firma.Uidnr) ? "00000000" : firma.Uidnr),
                    new XElement(eb + "InvoiceRecipientsBillerID", firma.EibLieferid),
                    Adresse(eb, Firmenname(firma), firma.StrAdresse, firma.Plz, firma.Ort, firma.Email)),
                new XElement(eb + "InvoiceRecipient",
                    new XElement(eb + "VATIdentificationNumber", string.IsNullOrEmpty(rechnung.Kundeuidnr) ? "00000000" : rechnung.Kundeuidnr),
                    new XElement(eb + "OrderReference", new XElement(eb + "OrderID", auftrag)),
                    new XElement(eb + "BillersInvoiceRecipientID", rechnung.Kunde),
                    Adresse(eb, rechnung.KundeTitelname, rechnung.KundeStrAdresse, rechnung.Kundeplz, rechnung.Kundeort, null)),
                new XElement(eb + "Details", new XElement(eb + "ItemList", items)),
                new XElement(eb + "Tax", steuern),
                new XElement(eb + "TotalGrossAmount", Betrag(brutto)),
                new XElement(eb + "PayableAmount", Betrag(brutto)));
            // The bank account is read only when the invoice names a bank; PaymentMethod is added
            // only with an IBAN, and BIC is left out when empty.
            var konto = rechnung.Bank == null ? null : rechnung.Bankkonto;
            if (!string.IsNullOrEmpty(konto?.Iban))
            {
                invoice.Add(new XElement(eb + "PaymentMethod",
                    new XElement(eb + "UniversalBankTransaction",
                        new XElement(eb + "BeneficiaryAccount",
                            string.IsNullOrEmpty(konto.Bic) ? null : new XElement(eb + "BIC", konto.Bic),
                            new XElement(eb + "IBAN", konto.Iban)))));
            }
            return new XDocument(new XDeclaration("1.0", "UTF-8", null), invoice);
        }

        private static XElement TaxItem(XNamespace eb, decimal netto, decimal prozent, decimal ust)
        {
            // Used both per line and per rate group; a rate of 0 gets category "E", any other "S",
            // and TaxPercent drops trailing zeros, e.g. 20.00 gives "20" and 10.50 gives "10.5".
            return new XElement(eb + "TaxItem",
                new XElement(eb + "TaxableAmount", Betrag(netto)),
                new XElement(eb + "TaxPercent", new XAttribute("TaxCategoryCode", prozent == 0 ? "E" : "S"), prozent.ToString("0.##", Inv)),
                new XElement(eb + "TaxAmount", Betrag(ust)));
        }

        private static XElement Adresse(XNamespace eb, string name, string strasse, string plz, string ort, string email)
        {
            // The country is written as AT for biller and recipient alike; Email is added only
            // when given, and the recipient always passes null.
            return new XElement(eb + "Address",
                new XElement(eb + "Name", name),
                new XElement(eb + "Street", strasse),
                new XElement(eb + "Town", ort),
                new XElement(eb + "ZIP", plz),
                new XElement(eb + "Country", new XAttribute("CountryCode", "AT"), "Österreich"),
                string.IsNullOrEmpty(email) ? null : new XElement(eb + "Email", email));
        }

        #endregion

        #region FatturaPA (IT)

        /// <summary>
        /// The file name the exchange system takes: IT, the sender's tax code, "_" and the running
        /// number in base 36 (5 digits).
        /// </summary>
        public static string GetFatturaPaName(RecordFirma firma, int lfdNr)
        {
            // The number is written in base 36 with its lowest digit last, e.g. 37 gives "00011",
            // so the name is "IT" plus Frei1 plus "_00011.xml".
            const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            var code = "";
            // Exactly five digits are produced: small numbers get leading zeros, and from 36^5 =
            // 60,466,175 on only the lowest five digits remain.
            for (int i = 0; i < 5; i++, lfdNr /= 36)
                code = digits[lfdNr % 36] + code;
            return "IT" + firma.Frei1 + "_" + code + ".xml";
        }

        /// <summary>
        /// The FatturaPA invoice. Needs the company's tax code (Frei1) and VAT number and the
        /// customer's tax id; the attachments are embedded (Allegati).
        /// </summary>
        public static XDocument CreateFatturaPa(RecordRechnung rechnung, RecordFirma firma, int lfdNr, IList<EibAnhang> anhaenge)
        {
            // Invoice checks run first, then company tax code, company VAT number and customer id,
            // so the first missing item is the one reported.
            var positionen = CheckRechnung(rechnung);
            if (string.IsNullOrWhiteSpace(firma.Frei1))
                throw new EibDokumentException("Codice fiscale der Firma fehlt (Einstellungen)");
            if (string.IsNullOrWhiteSpace(firma.Uidnr))
                throw new EibDokumentException("Partita IVA (UID) der Firma fehlt");
            if (string.IsNullOrWhiteSpace(rechnung.Kundeuidnr))
                throw new EibDokumentException("Steuernummer des Kunden fehlt");

            XNamespace p = NsFatturaPa;
            var nr = 0;
            var brutto = positionen.Sum(x => x.Brutto);
            // The REA registration is added only with a REA number in Frei2; its office is the
            // company's province (Bezirk).
            var rea = string.IsNullOrWhiteSpace(firma.Frei2) ? null : new XElement("IscrizioneREA",
                new XElement("Ufficio", firma.Bezirk),
                new XElement("NumeroREA", firma.Frei2),
                new XElement("StatoLiquidazione", "LN"));
            // The trimmed customer id is an Italian VAT number when it is exactly 11 digits, e.g.
            // "01234567890"; anything else, such as an id with letters, is written as
            // CodiceFiscale.
            var kundeId = rechnung.Kundeuidnr.Trim();
            var kundeIstPartitaIva = kundeId.All(char.IsDigit) && kundeId.Length == 11;
            var konto = rechnung.Bank == null ? null : rechnung.Bankkonto;

            // ProgressivoInvio carries the same running number as the file name from
            // GetFatturaPaName, since Process passes one value to both; Frei1 identifies the
            // sender.
            var header = new XElement("FatturaElettronicaHeader",
                new XElement("DatiTrasmissione",
                    new XElement("IdTrasmittente", new XElement("IdPaese", "IT"), new XElement("IdCodice", firma.Frei1)),
                    new XElement("ProgressivoInvio", lfdNr),
                    new XElement("FormatoTrasmissione", "FPR12"),
                    new XElement("CodiceDestinatario", "0000000"),
                    string.IsNullOrEmpty(firma.Email) ? null : new XElement("ContattiTrasmittente", new XElement("Email", firma.Email))),
                new XElement("CedentePrestatore",
                    new XElement("DatiAnagrafici",
                        new XElement("IdFiscaleIVA", new XElement("IdPaese", "IT"), new XElement("IdCodice", PartitaIva(firma.Uidnr))),
                        new XElement("CodiceFiscale", firma.Frei1),
                        new XElement("Anagrafica", new XElement("Denominazione", Firmenname(firma))),
                        new XElement("RegimeFiscale", "RF01")),
                    Sede(firma.StrAdresse, firma.Plz, firma.Ort, firma.Bezirk),
                    rea),
                new XElement("CessionarioCommittente",
                    new XElement("DatiAnagrafici",
                        kundeIstPartitaIva ? new XElement("IdFiscaleIVA", new XElement("IdPaese", "IT"), new XElement("IdCodice", kundeId)) : null,
                        kundeIstPartitaIva ? null : new XElement("CodiceFiscale", kundeId),
                        new XElement("Anagrafica", new XElement("Denominazione", rechnung.KundeTitelname))),
                    Sede(rechnung.KundeStrAdresse, rechnung.Kundeplz, rechnung.Kundeort, null)));

            // Each line, each VAT summary and each attachment becomes its own element;
            // DatiRiepilogo groups by the rounded rate as in the Austrian Tax section, and the
            // payment amount is the full gross sum.
            var body = new XElement("FatturaElettronicaBody",
                new XElement("DatiGenerali",
                    new XElement("DatiGeneraliDocumento",
                        new XElement("TipoDocumento", "TD01"),
                        new XElement("Divisa", "EUR"),
                        new XElement("Data", rechnung.Datum.Value.ToString("yyyy-MM-dd")),
                        new XElement("Numero", GetRechnungsnummer(rechnung)),
                        new XElement("ImportoTotaleDocumento", Betrag(brutto)))),
                new XElement("DatiBeniServizi",
                    positionen.Select(x => new XElement("DettaglioLinee",
                        new XElement("NumeroLinea", ++nr),
                        new XElement("Descrizione", x.Beschreibung),
                        new XElement("Quantita", x.Menge.ToString("0.00######", Inv)),
                        new XElement("PrezzoUnitario", x.Einzelpreis.ToString("0.00######", Inv)),
                        new XElement("PrezzoTotale", Betrag(x.Netto)),
                        new XElement("AliquotaIVA", Betrag(x.UstProz)))),
                    positionen.GroupBy(x => x.UstProz).Select(g => new XElement("DatiRiepilogo",
                        new XElement("AliquotaIVA", Betrag(g.Key)),
                        new XElement("ImponibileImporto", Betrag(g.Sum(x => x.Netto))),
                        new XElement("Imposta", Betrag(g.Sum(x => x.Ust))),
                        new XElement("EsigibilitaIVA", "I")))),
                new XElement("DatiPagamento",
                    new XElement("CondizioniPagamento", "TP02"),
                    new XElement("DettaglioPagamento",
                        new XElement("ModalitaPagamento", "MP05"),
                        new XElement("ImportoPagamento", Betrag(brutto)),
                        string.IsNullOrEmpty(konto?.Iban) ? null : new XElement("IBAN", konto.Iban))),
                anhaenge.Select(a => new XElement("Allegati",
                    new XElement("NomeAttachment", a.Name),
                    new XElement("FormatoAttachment", System.IO.Path.GetExtension(a.Name).TrimStart('.').ToUpperInvariant()),
                    new XElement("Attachment", Convert.ToBase64String(a.Daten)))));

            // Only the root element is in the namespace (prefix p); header and body were built
            // with plain names and so have no namespace.
            return new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement(p + "FatturaElettronica", new XAttribute("versione", "FPR12"),
                    new XAttribute(XNamespace.Xmlns + "p", NsFatturaPa), header, body));
        }

        private static string PartitaIva(string uid)
        {
            // Strips a leading "IT" in any case, e.g. "it01234567890" gives "01234567890"; other
            // values pass unchanged apart from trimming.
            var text = uid.Trim();
            return text.StartsWith("IT", StringComparison.OrdinalIgnoreCase) ? text.Substring(2) : text;
        }

        private static XElement Sede(string strasse, string plz, string ort, string provinz)
        {
            // The province is added only when given, so the customer's Sede, built with null,
            // never has one; the country is always IT.
            return new XElement("Sede",
                new XElement("Indirizzo", strasse),
                new XElement("CAP", plz),
                new XElement("Comune", ort),
                string.IsNullOrEmpty(provinz) ? null : new XElement("Provincia", provinz),
                new XElement("Nazione", "IT"));
        }

        #endregion
    }
}
