/*
 * Talks to one region's SOAP registry service through a WCF client. Connect builds that client
 * with Basic credentials taken from an encrypted stored login, so Connect must run before any
 * service call. Each call then stamps the client version where the request has one, dumps the
 * request and the response as numbered XML files when a debug mode is set, and forwards the
 * request to the service. In the read-only modes the three write calls return a made-up success
 * without sending anything, while the read calls reach the service in every mode.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Net;
using System.ServiceModel.Channels;
using System.ServiceModel;
using HDB.Engine.ServiceRefNoe;
using HDB.Engine.HdbInterfaces;
using HDB.Engine.HdbChecker;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNInterfaces;

namespace HDB.Engine
{
    /// <summary>
    /// Holds one connection at a time: the login it was built for, the WCF client, and a counter
    /// that numbers the debug dumps.
    /// </summary>
    public class HclNoe : IHclGizmo, IHcl, IDisposable
    {       
        #region CONST members

        /// <summary>
        /// Passphrase handed to the crypto service in Decrypt to turn stored passwords back into
        /// plain text.
        /// </summary>
        const string KO_PWLICENCE = "<crypto-passphrase>";

        #endregion

        /// <summary>
        /// Login last passed to Connect; a later Connect with the same Kehrgebiet returns it and
        /// keeps the existing client.
        /// </summary>
        private Zugangsdaten currentlyConnected;
        private readonly string debugPath;
        /// <summary>
        /// Shared by every dump of this instance, so file names follow call order, e.g.
        /// HDB_1_Anlage_Request.xml and then HDB_2_Anlage_Response.xml.
        /// </summary>
        private int cnt;
        /// <summary>
        /// Created only in Connect, so it is null until the first Connect.
        /// </summary>
        private HeizungsDatenbankApiRfkPortTypeClient hdbClient;
        /// <summary>
        /// Stamped as req.client on the write requests; filled once in the constructor.
        /// </summary>
        private readonly clientType versionInfo;
        /// <summary>
        /// NoDebug turns dumps off; ReadOnly and HdbReadOnly also keep the three write calls from
        /// reaching the service; any other value dumps and sends.
        /// </summary>
        private HdbClients.HdbBase.DebugModeType debugMode;

        #region CTOR / DTOR

        /// <summary>
        /// Constructor for a HDB access class
        /// </summary> 
        /// <param name="version">Client informations</param>
        /// <param name="debugPath">Path for debug informations</param>
        public HclNoe(string version, string debugPath)
        {
            this.debugPath = debugPath;

            versionInfo = new clientType();
            InitalizeVersion(version);
        }

        public void SetDebugMode(HdbClients.HdbBase.DebugModeType debugmode)
        {
            this.debugMode = debugmode;
        }

        #endregion
        #region IHdb

        public bool CheckRecord(RecordKessel d)
        {
            var engine = new HclCheckNoe();
            return engine.CheckRecord(d);
        }

        public Zugangsdaten Connect(Zugangsdaten zugangsdaten)
        {
            // A login for the same Kehrgebiet returns the current one unchanged, even if its user
            // or password differ; any other Kehrgebiet rebuilds the client below.
            if (currentlyConnected != null && currentlyConnected.Kehrgebiet.Equals(zugangsdaten.Kehrgebiet)) return currentlyConnected;

            this.currentlyConnected = zugangsdaten;

            Uri u = new Uri(HdbEndpoints.Noe);

            var un = this.currentlyConnected.User;
            // The stored password is encrypted and is decrypted with the fixed passphrase before
            // use.
            var pw = this.Decrypt(this.currentlyConnected.Password);

            var b = new BasicHttpBinding();
            // Transport security sends the Basic credentials only inside the HTTPS connection; an
            // http address (a service on this machine) sends them without TLS.
            b.Security.Mode = u.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly;
            // Basic is the challenge scheme; the user name and password set below answer it.
            b.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;

            hdbClient = new HeizungsDatenbankApiRfkPortTypeClient(b, new EndpointAddress(u));

            
            // Without a credentials object there is nothing to log in with, and the caller gets
            // null instead of a login.
            if (hdbClient.ClientCredentials == null) return null;
            hdbClient.ClientCredentials.UserName.UserName = un;
            hdbClient.ClientCredentials.UserName.Password = pw;

            // The scope makes the client's channel the current operation context, so the header
            // property added below goes out with messages sent from this thread.
            OperationContextScope scope = new OperationContextScope(hdbClient.InnerChannel);
            HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
            // The header is "Basic " plus Base64 of the ASCII text user:password; user a with
            // password b gives "Basic YTpi". Encoding.ASCII turns any non-ASCII character into
            // '?'.
            httpRequestProperty.Headers[HttpRequestHeader.Authorization] =
            "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(un + ":" + pw));
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] =
            httpRequestProperty;

            return this.currentlyConnected;
        }

        public abgasmessungResponse Abgasmessung(abgasmessungRequest req)
        {
            // The caller's request object is changed in place.
            req.client = this.versionInfo;

            StoreXmlDebugData(req, "Abgasmessung_Request");

            // The made-up answer echoes the request's anlagennummer and carries DEBUGGING as its
            // error description.
            if (debugMode == HdbClients.HdbBase.DebugModeType.ReadOnly || debugMode == HdbClients.HdbBase.DebugModeType.HdbReadOnly)
                return new abgasmessungResponse() { success = true, error = new errorType() { description = "DEBUGGING" }, anlagennummer = req.anlagennummer };

            var resp = hdbClient.abgasmessung(req);

            this.StoreXmlDebugData(resp, "Abgasmessung_Response");

            return resp;
        }

        public IAnlageSpeichernResponse AnlageSpeichern(IAnlageType anlage)
        {
            // Only an anlageSpeichernRequest can be sent; any other IAnlageType is dumped under an
            // InternalError name and null is returned.
            var req = anlage as anlageSpeichernRequest;
            if (req == null)
            {
                StoreXmlDebugData(anlage, "AnlageSpeichern_Request_InternalError");
                return null;
            }
            req.client = this.versionInfo;

            this.StoreXmlDebugData(req, "AnlageSpeichern_Request");
            

            if (debugMode == HdbClients.HdbBase.DebugModeType.ReadOnly || debugMode == HdbClients.HdbBase.DebugModeType.HdbReadOnly)
                return new anlageSpeichernResponse() { success = true, error = new errorType() { description = "DEBUGGING" }, anlage = (anlage as anlageType) };

            var resp = hdbClient.anlageSpeichern(req);

            this.StoreXmlDebugData(resp, "AnlageSpeichern_Response");

            return resp;
        }

        public anlageDatenblattSpeichernResponse AnlageDatenblattSpeichern(anlageDatenblattSpeichernRequest req)
        {
            req.client = this.versionInfo;

            this.StoreXmlDebugData(req, "AnlageDatenblattSpeichern_Request");

            if (debugMode == HdbClients.HdbBase.DebugModeType.ReadOnly || debugMode == HdbClients.HdbBase.DebugModeType.HdbReadOnly)
                return new anlageDatenblattSpeichernResponse() { success = true, error = new errorType() { description = "DEBUGGING" }, anlagedatenblatt = req };

            var resp = hdbClient.anlageDatenblattSpeichern(req);

            this.StoreXmlDebugData(resp, "AnlageDatenblattSpeichern_Response");

            return resp;
        }

        public anlageResponse Anlage(anlageRequest req)
        {
            // Forwarded as given, with no version stamp and no read-only check.
            this.StoreXmlDebugData(req, "Anlage_Request");

            var resp = hdbClient.anlage(req);

            this.StoreXmlDebugData(resp, "Anlage_Response");

            return resp;
        }

        public IAnlageType GetAnlage(string anlagennummer, string kehrgebietnr)
        {
            var req = new anlageRequest()
            {
                kehrgebiet = kehrgebietnr,
                anlagennummer = anlagennummer
            };
            this.StoreXmlDebugData(req, "Anlage_Request");

            var resp = hdbClient.anlage(req);

            this.StoreXmlDebugData(resp, "Anlage_Response");

            // Null stands for no response, a failed response or an empty list; otherwise only the
            // first entry is returned, even if several came back.
            if (resp == null) return null;
            if (!resp.success) return null;
            if (!resp.anlage.Any()) return null;
            var a = resp.anlage[0];

            return a;
        }

        public IAnlageDatenblattResponse AnlageDatenblatt(string anlagennummer, string kehrgebiet)
        {
            // Only the number goes into the request; the kehrgebiet parameter is not sent.
            var req = new anlageDatenblattRequest()
            {
                anlagennummer = anlagennummer
            };

            this.StoreXmlDebugData(req, "AnlageDatenblatt_Request");

            var resp = hdbClient.anlageDatenblatt(req);

            this.StoreXmlDebugData(resp, "AnlageDatenblatt_Response");

            return resp;
        }

        public IUpdatesResponse Updates(DateTime abDatum, decimal blockNr)
        {
            // Only the date is sent; blockNr is not used.
            var req = new updatesRequest()
            {
                zeitpunkt = abDatum
            };

            this.StoreXmlDebugData(req, "Updates_Request");

            var resp = hdbClient.updates(req);

            this.StoreXmlDebugData(resp, "Updates_Response");

            return resp;
        }

        public IUpdatesResponse NoGis(DateTime abDatum)
        {
            var req = new nogisRequest()
            {
                zeitpunkt = abDatum
            };

            this.StoreXmlDebugData(req, "NoGis_Request");

            var resp = hdbClient.nogis(req);

            this.StoreXmlDebugData(resp, "NoGis_Response");

            return resp;
        }

        public agwrResponse Agwr(string anlagennr)
        {
            var req = new agwrRequest()
            {
                anlagennummer = anlagennr
            };

            this.StoreXmlDebugData(req, "Agwr_Request");

            var resp = hdbClient.agwr(req);

            this.StoreXmlDebugData(resp, "Agwr_Response");

            return resp;
        }



        #endregion

        public void CopyStandort(IStandortType destStandort, IStandortType sourceStandort)
        {
            // The copy happens only when a destination exists; a source that is not a standortType
            // reaches CopyFrom as null.
            if (destStandort != null)
                Engine.ServiceRefNoe.ServiceExtensions.CopyFrom(destStandort, sourceStandort as standortType);
        }


        #region Helper
        private string Decrypt(string pw)
        {
            // A new crypto service is built on each call, always with the same fixed passphrase.
            MeldaVex.GZip.CryptoService cryptoServ = new MeldaVex.GZip.CryptoService(KO_PWLICENCE);
            return cryptoServ.Decrypt(pw);
        }

        /// <summary>
        /// Sets the version infotmation to the provider
        /// </summary>
        /// <param name="version"></param>
        private void InitalizeVersion(string version)
        {
            // Fixed client name; only the version comes from the caller.
            this.versionInfo.Value = "Beldadex";
            this.versionInfo.version = version;
        }

        #endregion

        /// <summary>
        /// Only for DEBUG to store xml files from webservice
        /// </summary>
        /// <param name="req"></param>
        /// <param name="name"></param>
        private void StoreXmlDebugData(object req, string name)
        {
            // NoDebug returns before any file access, so debugPath is not used at all in that
            // mode.
            if (debugMode == HdbClients.HdbBase.DebugModeType.NoDebug) return;
            

            if (!Directory.Exists(debugPath)) Directory.CreateDirectory(debugPath);

            StreamWriter stream = null;
            XmlSerializer s = new XmlSerializer(req.GetType());
            // The pre-increment numbers the first file 1. A file with the same name is
            // overwritten, e.g. by a second instance that writes to the same folder and counts
            // from 1 again.
            using (stream = new StreamWriter(Path.Combine(debugPath, "HDB_" + ++cnt + "_" + name + ".xml")))
            {
                s.Serialize(stream, req);
            }
        }

        #region IDisposable members
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, so it leaves the managed client alone.
        /// </summary>
        ~HclNoe()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closing ends the channel in an orderly way; with no client there is nothing to
                // close.
                if (this.hdbClient != null) this.hdbClient.Close();
            }
        }
        #endregion
    }

   
}
