/*
 * Wraps a generated SOAP client for the heating database behind the engine's HdbInterfaces
 * contracts. Connect must run first: it points the client at the Sbg endpoint, sets Digest and
 * user-name credentials from an encrypted password, and caches the credentials so repeat calls for
 * the same district reuse the open client. Every operation builds or receives a request, dumps it
 * as XML, calls the service and dumps the response. The three save operations stamp the client
 * version first and, in the two read-only debug modes, return a fake success instead of calling
 * the service.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.Xml.Serialization;
using static HDB.Engine.HdbClients.HdbBase;
using HDB.Engine.HdbInterfaces;
using HDB.Engine.ServiceRefSbg;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNInterfaces;
using MeldaVex.GZip;

namespace HDB.Engine
{
    /// <summary>
    /// Per-district client for the heating database service. One WCF client instance is kept per
    /// district, and every call can be dumped as XML when debug mode is on.
    /// </summary>
    public class HclSbg : IHclGizmo, IHcl, IDisposable
    {
        /// <summary>
        /// Key handed to CryptoService to decrypt the stored password in Connect.
        /// </summary>
        private const string KO_PWLICENCE = "CRYPTO_KEY_PLACEHOLDER";
        /// <summary>
        /// Credentials of the live connection; Connect compares only their Kehrgebiet to decide
        /// whether the client can be reused.
        /// </summary>
        private Zugangsdaten currentlyConnected;

        private readonly string debugPath;

        /// <summary>
        /// Running number for debug file names; it is per instance and never reset.
        /// </summary>
        private int cnt;

        /// <summary>
        /// Starts as a default client with no endpoint or credentials set until Connect runs.
        /// </summary>
        private HeizungsDatenbankApiRfkPortTypeClient hdbClient = new HeizungsDatenbankApiRfkPortTypeClient();

        /// <summary>
        /// Version stamp attached only to the save requests, never to the read requests.
        /// </summary>
        private readonly clientType versionInfo;


        private DebugModeType debugMode;

      

        public HclSbg(string version, string debugPath)
        {
            this.debugPath = debugPath;
            this.versionInfo = new clientType();
            InitalizeVersion(version);
        }


        public void SetDebugMode(DebugModeType debugmode)
        {
            this.debugMode = debugmode;
        }

        /// <summary>
        /// Builds a new HclCheckSbg checker on every call and returns its verdict.
        /// </summary>
        public bool CheckRecord(RecordKessel d)
        {
            if (new HDB.Engine.HdbChecker.HclCheckSbg().CheckRecord(d)) return true;
            return false;
        }

        /// <summary>
        /// Returns the cached credentials as they are for the same district, even if user or
        /// password differ. For a new district it closes and replaces the client first. It returns
        /// null if the client or its credential object is missing.
        /// </summary>
        public Zugangsdaten Connect(Zugangsdaten zugangsdaten)
        {
            if (currentlyConnected != null)
            {
                if (currentlyConnected.Kehrgebiet.Equals(zugangsdaten.Kehrgebiet)) return currentlyConnected;
                hdbClient?.Close();
                hdbClient = new HeizungsDatenbankApiRfkPortTypeClient();
            }

            if (hdbClient == null) return null;
            hdbClient.Endpoint.Address = new EndpointAddress(HdbEndpoints.Sbg);
         
            if (hdbClient.ClientCredentials == null) return null;
            hdbClient.ClientCredentials.HttpDigest.ClientCredential.UserName = zugangsdaten.User;
            // The password is kept encrypted in Zugangsdaten and decrypted only here.
            hdbClient.ClientCredentials.HttpDigest.ClientCredential.Password = Decrypt(zugangsdaten.Password);
            hdbClient.ClientCredentials.HttpDigest.AllowedImpersonationLevel = TokenImpersonationLevel.Delegation;
            // Mono's WCF answers the Digest challenge with the user name credentials.
            hdbClient.ClientCredentials.UserName.UserName = hdbClient.ClientCredentials.HttpDigest.ClientCredential.UserName;
            hdbClient.ClientCredentials.UserName.Password = hdbClient.ClientCredentials.HttpDigest.ClientCredential.Password;

            // These ServicePointManager settings are process-wide, so they also affect every other
            // HTTP connection in the process.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            currentlyConnected = zugangsdaten;
            return currentlyConnected;
        }
     

        public abgasmessungResponse Abgasmessung(abgasmessungRequest req)
        {
            req.client = this.versionInfo;
            StoreXmlDebugData(req,"Abgasmessung_Request");
            // The request is dumped before this check so read-only modes still show what would
            // have been sent; a made-up success marked "DEBUGGING" is returned.
            if (this.debugMode == DebugModeType.ReadOnly || this.debugMode == DebugModeType.HdbReadOnly)
                return new abgasmessungResponse() { success = true, error = new errorType() { description = "DEBUGGING" } };
            var response = this.hdbClient.abgasmessung(req);
            StoreXmlDebugData(response, "Abgasmessung_Response");
            return response;
        }

        /// <summary>
        /// Accepts only the concrete anlageSpeichernRequest. Any other IAnlageType is dumped as an
        /// internal error and yields null.
        /// </summary>
        public IAnlageSpeichernResponse AnlageSpeichern(IAnlageType anlage)
        {
            var req = anlage as anlageSpeichernRequest;
            if (req == null)
            {
                StoreXmlDebugData(anlage, "AnlageSpeichern_Request_InternalError");
                return null;
            }
                
            req.client = this.versionInfo;
            StoreXmlDebugData(req, "AnlageSpeichern_Request");
            if (this.debugMode == DebugModeType.ReadOnly || this.debugMode == DebugModeType.HdbReadOnly)
                return new anlageSpeichernResponse() { success = true, error = new errorType() { description = "DEBUGGING" }, anlage = req };
            var response = this.hdbClient.anlageSpeichern(req);
            StoreXmlDebugData(response, "AnlageSpeichern_Response");
            return response;
        }

        public anlageDatenblattSpeichernResponse AnlageDatenblattSpeichern(anlageDatenblattSpeichernRequest req)
        {
            req.client = this.versionInfo;
            StoreXmlDebugData(req,"AnlageDatenblattSpeichern_Request");
            if (this.debugMode == DebugModeType.ReadOnly || this.debugMode == DebugModeType.HdbReadOnly)
                return new anlageDatenblattSpeichernResponse() { success = true, error = new errorType() { description = "DEBUGGING" } };
            var response = this.hdbClient.anlageDatenblattSpeichern(req);
            StoreXmlDebugData(response, "AnlageDatenblattSpeichern_Response");
            return response;
        }

        /// <summary>
        /// Read calls have no read-only guard and send no version stamp, so they reach the service
        /// in every debug mode.
        /// </summary>
        public anlageResponse Anlage(anlageRequest req)
        {
            StoreXmlDebugData(req,"Anlage_Request");
            var res = this.hdbClient.anlage(req);
            StoreXmlDebugData(res, "Anlage_Response");
            return res;
        }

       

        public IAnlageType GetAnlage(string anlagennummer, string kehrgebietnr)
        {
            var req = new anlageRequest();
            req.kehrgebiet = kehrgebietnr;        
            req.anlagennummer = anlagennummer;
            StoreXmlDebugData(req, "Anlage_Request");
            var res = this.hdbClient.anlage(req);
            StoreXmlDebugData(res, "Anlage_Response");
            // Null is returned when there is no response, when success is false or when the list
            // is empty. Otherwise only the first record counts.
            if (res == null) return null;
            if (!res.success) return null;
            if (!res.anlage.Any()) return null;
           
            return res.anlage[0];
        }

        /// <summary>
        /// Any exception, including one thrown while writing a debug file, is swallowed. The
        /// request is then dumped again under an error name and null is returned.
        /// </summary>
        public IAnlageDatenblattResponse AnlageDatenblatt(string anlagennummer, string kehrgebiet)
        {
            var req = new anlageDatenblattRequest {anlagennummer = anlagennummer, kehrgebiet = kehrgebiet};
            try
            {
                StoreXmlDebugData(req, "AnlageDatenblatt_Request");
                var res = this.hdbClient.anlageDatenblatt(req);
                StoreXmlDebugData(res, "AnlageDatenblatt_Response");
                return res;
            }
            catch
            {
                StoreXmlDebugData(req, "AnlageDatenblatt_Error");
                return null;
            } 
        }

       
        public IUpdatesResponse Updates(DateTime abDatum, decimal blockNr)
        {
            var req = new updatesRequest();
            // Blocks are 500 records wide, so block 3 gives offset "1500" and block 0 gives "0".
            // The invariant culture keeps a decimal point rather than a comma.
            req.offset = (blockNr * 500).ToString(System.Globalization.CultureInfo.InvariantCulture);
            req.zeitpunkt = abDatum;
            StoreXmlDebugData(req, "Updates_Request");
            var res = this.hdbClient.updates(req);
            StoreXmlDebugData(res, "Updates_Response");
            return res;
        }

        /// <summary>
        /// Same pattern as Updates, but without paging; its response is handed back through the
        /// IUpdatesResponse contract.
        /// </summary>
        public IUpdatesResponse NoGis(DateTime abDatum)
        {
            var req = new nogisRequest();
            req.zeitpunkt = abDatum;
            StoreXmlDebugData(req, "NoGis_Request");
            var res = this.hdbClient.nogis(req);
            StoreXmlDebugData(res, "NoGis_Response");
            return res;
        }
        #region Hilfsfunktionen

        private string Decrypt(string pw)
        {
            return new CryptoService(KO_PWLICENCE).Decrypt(pw);
        }

        /// <summary>
        /// Fixed client name plus the caller's version string, sent with every save request.
        /// </summary>
        private void InitalizeVersion(string version)
        {
            this.versionInfo.Value = "Beldadex";
            this.versionInfo.version = version;
        }

        /// <summary>
        /// Serializes by runtime type, so the dump shows the concrete generated class. Because cnt
        /// is pre-incremented, the first file is HDB_1_&lt;name&gt;.xml. An existing file with the
        /// same name is overwritten.
        /// </summary>
        private void StoreXmlDebugData(object req, string name)
        {
            if (this.debugMode == DebugModeType.NoDebug) return;
            if(!Directory.Exists(debugPath))Directory.CreateDirectory(debugPath);
            var serializer = new XmlSerializer(req.GetType());
            using (var writer = new StreamWriter(Path.Combine(debugPath,"HDB_" + ++cnt+ "_" + name)+".xml"))
            {
                serializer.Serialize(writer, req);
            }
        }

        #endregion Hilfsfunktionen
        #region IDisposable

        public void Dispose()
        {
            Dispose(disposing:true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer path closes nothing; the client is closed only through an explicit
        /// Dispose.
        /// </summary>
        ~HclSbg()
        {
            Dispose(disposing: false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                hdbClient?.Close();
            }
        }
        #endregion
    }
}
