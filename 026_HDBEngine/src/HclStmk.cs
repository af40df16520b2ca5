/*
 * Keeps a WCF client to the Styria service from the moment the object is made. Connect points that
 * client at the Stmk endpoint and loads Digest credentials decrypted from the stored login, then
 * sets process-wide HTTP options. A change of Kehrgebiet replaces the client, so the new login
 * always goes onto a fresh one. Every call, read or write, passes through StoreXmlDebugData before
 * and after the service. Dispose closes whichever client is current.
 */
using System;
using System.Linq;
using System.Security.Principal;
using WNInterfaces;
using System.Net;
using System.ServiceModel;
using HDB.Engine.hdbServiceReference;
using HDB.Engine.HdbInterfaces;
using System.IO;
using WNConnection;
using System.Xml.Serialization;
using System.Security.Cryptography;
using MeldaVex.GZip;
using HDB.Engine.HdbChecker;
using QuaneNo.Records.Anlage.EntityEnhanced;
using static HDB.Engine.HdbClients.HdbBase;


namespace HDB.Engine
{
    /// <summary>
    /// Client for the Styria registry endpoint. It uses HTTP Digest credentials and the same dump
    /// and read-only handling as the other region, including the made-up read-only answers.
    /// </summary>
    public class HclStmk : IHclGizmo, IHcl, IDisposable
    {
        #region CONST members
        /// <summary>
        /// Passphrase for the crypto service that decrypts the stored passwords in Decrypt.
        /// </summary>
        const string KO_PWLICENCE = "<crypto-passphrase>";
        #endregion

        private Zugangsdaten currentlyConnected;
        private readonly string debugPath;
        private int cnt;
        private readonly clientType versionInfo;
        private HdbClients.HdbBase.DebugModeType debugMode;
        /// <summary>
        /// Built with the parameterless constructor when the object is made, so it exists before
        /// Connect; Connect sets its endpoint and credentials.
        /// </summary>
        private HeizungsDatenbankApiRfkPortTypeClient hdbClient = new HeizungsDatenbankApiRfkPortTypeClient();

        #region CTOR/DTOR

        /// <summary>
        /// Constructor for a HDB access class
        /// </summary> 
        /// <param name="version">Client informations</param>
        /// <param name="debugPath">Path for debug informations</param>
        public HclStmk(string version, string debugPath)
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
            var engine = new HclCheckStmk();
            return engine.CheckRecord(d);
        }

        public Zugangsdaten Connect(Zugangsdaten zugangsdaten)
        {
            // The same Kehrgebiet returns the current login and leaves the client as it is; a
            // different one closes the old client and starts an unused one for the new
            // credentials.
            if (currentlyConnected != null)
            {
                if (currentlyConnected.Kehrgebiet.Equals(zugangsdaten.Kehrgebiet)) return currentlyConnected;
                hdbClient?.Close();
                hdbClient = new HeizungsDatenbankApiRfkPortTypeClient();
            }

            if (hdbClient == null) return null;
            // The address comes from HdbEndpoints.Stmk and replaces whatever the default
            // construction set.
            hdbClient.Endpoint.Address = new EndpointAddress(HdbEndpoints.Stmk);
            if (hdbClient.ClientCredentials == null) return null;
            hdbClient.ClientCredentials.HttpDigest.ClientCredential.UserName = zugangsdaten.User;
            hdbClient.ClientCredentials.HttpDigest.ClientCredential.Password = Decrypt(zugangsdaten.Password);
            // Delegation is the widest impersonation level the service is allowed to use with
            // these credentials.
            hdbClient.ClientCredentials.HttpDigest.AllowedImpersonationLevel = TokenImpersonationLevel.Delegation;
            // Mono's WCF answers the Digest challenge with the user name credentials.
            hdbClient.ClientCredentials.UserName.UserName = hdbClient.ClientCredentials.HttpDigest.ClientCredential.UserName;
            hdbClient.ClientCredentials.UserName.Password = hdbClient.ClientCredentials.HttpDigest.ClientCredential.Password;
            // ServicePointManager settings are static, so they hold for every HTTP request in the
            // process; the assignment leaves TLS 1.2 as the only protocol offered.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The login is recorded only after the client is set up, so an early null return keeps
            // the previous login in this field.
            this.currentlyConnected = zugangsdaten;
            return this.currentlyConnected;
        }

        public abgasmessungResponse Abgasmessung(abgasmessungRequest req)
        {
            // The caller's request object is changed in place.
            req.client = this.versionInfo;

            StoreXmlDebugData(req, "Abgasmessung_Request");

            // In read-only modes the request is dumped but not sent; a made-up success marked
            // "DEBUGGING" is returned.
            if (debugMode == HdbClients.HdbBase.DebugModeType.ReadOnly || debugMode == HdbClients.HdbBase.DebugModeType.HdbReadOnly)
                return new abgasmessungResponse() { success = true, error = new errorType() { description = "DEBUGGING" } };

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
                return new anlageSpeichernResponse() { success = true, error = new errorType() { description = "DEBUGGING" }, anlage = req };

            var resp = hdbClient.anlageSpeichern(req);

            this.StoreXmlDebugData(resp, "AnlageSpeichern_Response");

            return resp;
        }

        public anlageDatenblattSpeichernResponse AnlageDatenblattSpeichern(anlageDatenblattSpeichernRequest req)
        {
            req.client = this.versionInfo;

            this.StoreXmlDebugData(req, "AnlageDatenblattSpeichern_Request");

            if (debugMode == HdbClients.HdbBase.DebugModeType.ReadOnly || debugMode == HdbClients.HdbBase.DebugModeType.HdbReadOnly)
                return new anlageDatenblattSpeichernResponse() { success = true, error = new errorType() { description = "DEBUGGING" } };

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
            // first entry is returned.
            if (resp == null) return null;
            if (!resp.success) return null;
            if (!resp.anlage.Any()) return null;
            var a = resp.anlage[0];

            return a;
        }

        public IAnlageDatenblattResponse AnlageDatenblatt(string anlagennummer, string kehrgebiet)
        {
            // Both the number and the kehrgebiet go into this request.
            var req = new anlageDatenblattRequest()
            {
                anlagennummer = anlagennummer,
                kehrgebiet = kehrgebiet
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

        #endregion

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

        #region DEBUG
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
            // The pre-increment numbers the first file 1. Because the counter belongs to the
            // instance, a new instance that writes to the same folder overwrites the earlier
            // files.
            using (stream = new StreamWriter(Path.Combine(debugPath, "HDB_" + ++cnt + "_" + name + ".xml")))
            {
                s.Serialize(stream, req);
            }
        }
        #endregion

        #region IDisposable members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, so it leaves the managed client alone.
        /// </summary>
        ~HclStmk()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closes whichever client Connect left last; any earlier one was already closed
                // when it was replaced.
                if (this.hdbClient != null) this.hdbClient.Close();
            }
        }
        #endregion
    }
}
