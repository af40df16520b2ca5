/*
 * Synchronises local installation records (RecordKessel) with a remote database service through a
 * client proxy that a subclass creates. SyncKessel drives the outbound path: WriteAnlage searches
 * the remote side, matches or takes over an existing installation, then prepares and saves a
 * request; after that the data sheet and each measurement are written. The inbound path runs
 * GetChanges, then GetAnlageDatenblatt for each change, then WriteToBeldadex, which copies the
 * remote installation, its persons, GIS address and due dates into the local record. Hdbstatus and
 * Hdberrmess on the record carry each step's outcome to the next, and NotifyStateChange reports
 * progress and errors. Subclasses supply the search, request preparation, data sheet saving and
 * data sheet mapping through the abstract methods.
 */
namespace HDB.Engine
{
    using HDB.Engine.HdbClients;
    using HDB.Engine.HdbInterfaces;
    using HDB.Engine.Helper;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::ValreVio;
    using global::ValreVio.Common;
    using global::QuaneNo.Records.Anlage;
    using global::QuaneNo.Records.Anlage.EntityEnhanced;
    using global::WNClassLibrary;
    using global::WNInterfaces;
    using global::MeldaVex.DBConnection;

    /// <summary>
    /// Subclasses must implement CreateHcl plus the five abstract sync steps; the shared flow below
    /// calls them in a fixed order and reads the record's Hdbstatus between them.
    /// </summary>
    public abstract class HdbGizmo : HdbBase
    {
        /// <summary>
        /// Created once by the constructor through CreateHcl and released in Dispose; every remote
        /// call in this class goes through it.
        /// </summary>
        private readonly IHclGizmo hcl;
        /// <summary>
        /// Stays null until ConnectToWebService gets a non-null result from the proxy;
        /// AnlageVonHdbUebernehmen reads its Kehrgebiet whenever the record has no Hdbbetrieb, so a
        /// connect must come first.
        /// </summary>
        private Zugangsdaten currentlyConnected;

        /// <summary>
        /// Client-Proxy zum Datenaustausch initialisieren
        /// </summary>
        /// <param name="hdbstamm"></param>
        protected abstract IHclGizmo CreateHcl(IHdbStamm hdbstamm);

        // -------------------------------------------------------------------
        protected abstract bool AbgasmessungImport(RecordMessung d, string anlagenNr);

        /// <summary>
        /// Called by WriteAnlageDatenblatt unless the record was already synced after the cutoff;
        /// its result becomes SyncKessel's result before any measurement is imported.
        /// </summary>
        protected abstract bool AnlageDatenblattSpeichern(RecordKessel d);

        /// <summary>
        /// Returning false aborts the current save. vorhandeneAnlage is null when the search found
        /// nothing, and WriteAnlage also passes a previously built request here as the existing
        /// installation for a second pass.
        /// </summary>
        protected abstract bool AnlageVorbereiten(RecordKessel d, IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest rq);

        /// <summary>
        /// A null or unsuccessful response makes AnlageInHdbVorhanden treat the installation as not
        /// present.
        /// </summary>
        protected abstract IAnlageResponse AnlageSuchen(RecordKessel d);

        /// <summary>
        /// A true result lets AnlageVonHdbUebernehmen fill a record fuel type of "?" from the
        /// remote installation.
        /// </summary>
        protected abstract bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype, RecordKessel d);

        // -------------------------------------------------------------------

        protected IHclGizmo Hcl { get => hcl; }
        protected Zugangsdaten CurrentlyConnected { get => currentlyConnected; }

        /// <summary>
        /// CreateHcl is a virtual call made from the base constructor, so it runs before the
        /// derived constructor body and must not rely on fields that body sets.
        /// </summary>
        internal HdbGizmo(IHdbStamm hdbstamm)
            : base(hdbstamm)
        {
            this.hcl = this.CreateHcl(hdbstamm);
        }

        /// <summary>
        /// Only the client proxy is released here, and only on the managed disposing path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.hcl?.Dispose();
            }
        }

        /// <summary>
        /// The proxy gets the same debug mode as the base, so its own logging follows the engine
        /// setting.
        /// </summary>
        public override void SetDebug(DebugModeType debugmode)
        {
            base.SetDebug(debugmode);
            this.Hcl?.SetDebugMode(debugmode);
        }

        // -------------------------------------------------------------------

        public override bool ConnectToWebService(Zugangsdaten zugangsdaten, SyncModus syncMode)
        {
            // The base check runs first; if it rejects, no login is attempted and no message is
            // raised here.
            if (!base.ConnectToWebService(zugangsdaten, syncMode))
            {
                return false;
            }

            // A null login is reported only after the base has accepted it.
            if (zugangsdaten == null)
            {
                this.NotifyStateChange(4, code: -18, "Keine Firma angegeben!");
                return false;
            }

            try
            {
                // The proxy returns the login data it accepted; a null result means failure
                // without an exception.
                this.currentlyConnected = this.hcl.Connect(zugangsdaten);
                return this.currentlyConnected != null;
            }
            catch (Exception)
            {
                // Any exception from Connect is reported as a login failure that includes the user
                // name; the exception itself is not passed on.
                this.NotifyStateChange(4, code: -18, txt: "Anmeldung an der Heizungsdatenbank nicht möglich.", description: "Benutzer: " + zugangsdaten.User);
                return false;
            }
        }

        public override bool SyncKessel(RecordKessel d)
        {
            // The position counter moves before any work, so records that fail still count toward
            // progress.
            HdbSyncState.CurrentPos++;
            this.NotifyStateChange(0, 3, "Kesseldaten vorbereiten", "", data: d);

            bool ok = this.WriteAnlage(d);
            if (ok)
            {
                // Status "7" is what AnlageSpeichern sets when the server refuses access to the
                // installation; in that case no data sheet is sent, but measurements are still
                // imported.
                if (d.Hdbstatus != "7")
                {
                    ok = this.WriteAnlageDatenblatt(d);
                }

                if (ok)
                {
                    foreach (RecordMessung messung in d.Messungen)
                    {
                        // ok stays false once any measurement fails, so AlleMessungenOk reflects
                        // every import.
                        bool importiert = this.AbgasmessungImport(messung, d.Anlnr);
                        ok = ok && importiert;
                        if (importiert)
                        {
                            // Frei15 takes the value from each successfully imported measurement,
                            // so after the loop it holds the last successful one.
                            d.Frei15 = messung.Frei15;
                        }
                    }

                    // AlleMessungenOk is written only when both the installation and the data
                    // sheet succeeded; otherwise it keeps its earlier value.
                    d.AlleMessungenOk = ok;
                }
            }

            return ok;
        }

        public override IAnlageType GetAnlage(string anlagennummer, string kehrgebiet)
        {
            // Passes the lookup straight to the proxy; a null result is what GetAnlageDatenblatt
            // treats as not found.
            return this.Hcl.GetAnlage(anlagennummer, kehrgebiet);
        }

        /// <summary>
        /// Nothing has to be flushed after a sync run here; subclasses may override.
        /// </summary>
        public override void FinishSync()
        {
        }

        /// <summary>
        /// With the default false, StoreHdbInfo always sets status "3" after a save; overriding to
        /// true makes it choose between "3" and "6" from GisCheckOk.
        /// </summary>
        protected virtual bool MakeGisCheck()
        {
            return false;
        }

        /// <summary>
        /// For a null installation the method returns true without touching the sync state.
        /// Otherwise it stores the remote location as GisAdress, resets Ok, reports each person
        /// whose remote entry carries an aktualisierung stamp but differs from the local one, and
        /// returns whether HdbSyncState.Ok is nonzero after those notifications.
        /// </summary>
        protected bool CheckPersonAktualisierung(RecordKessel d, IAnlageType anlage)
        {
            if (anlage == null)
            {
                return true;
            }

            this.HdbSyncState.GisAdress = anlage?.Standort;
            this.HdbSyncState.Ok = HdbSyncResult.Ok;

            if (anlage?.Standort?.eigentuemer?.aktualisierung != null)
            {
                // The remote owner is compared with the local owner, or with the local authorised
                // person when the record has no owner.
                if (!AdressChecker.IsSame(anlage.Standort.eigentuemer, d.Eigentuemer ?? d.Verfueger))
                {
                    this.NotifyStateChange(2, 15, "Eigentümer", data: d);
                }
            }

            if (anlage?.Standort?.verfuegungsberechtigter?.aktualisierung != null)
            {
                if (!AdressChecker.IsSame(anlage.Standort.verfuegungsberechtigter, d.Verfueger))
                {
                    this.NotifyStateChange(2, 15, "Verfüger", data: d);
                }
            }

            return (uint)HdbSyncState.Ok > 0;
        }

        /// <summary>
        /// WriteAnlage aborts when this returns 0 and runs a second prepare-and-save for a new
        /// installation when it returns anything other than Ok; the default never triggers either.
        /// </summary>
        protected virtual HdbSyncResult CheckAgwr(RecordKessel d, IAnlageType anlage)
        {
            return HdbSyncResult.Ok;
        }

        /// <summary>
        /// Called only after a save failed with "gischeckFailed". It picks a GIS address from the
        /// candidates in the response, falls back to the request's own location and reports the
        /// failed check, then saves the request again and passes the new response back through res.
        /// </summary>
        protected bool AnlageGisCheck(IAnlageType req, RecordKessel d, ref IAnlageSpeichernResponse res)
        {
            this.HdbSyncState.GisAdress = FindSuitableGisAdress(req.Standort, res.adresse);
            if (this.HdbSyncState.GisAdress == null)
            {
                this.HdbSyncState.GisAdress = req.Standort;
                this.NotifyStateChange(2, -22, "GisCheck", res.error.description, d, res);
            }

            // After the fallback, GisAdress is only null here when the request itself has no
            // Standort; that case reaches the end and fails.
            if (this.HdbSyncState.GisAdress != null)
            {
                // The chosen address and the request location are both handed to
                // StandortHandler.CopyStandort before the request is saved again.
                StandortHandler.CopyStandort(req.Standort, this.HdbSyncState.GisAdress);
                // Either a GIS code or a GWR code is enough to count the check as passed.
                d.GisCheckOk = !string.IsNullOrEmpty(this.HdbSyncState.GisAdress.giscode) || !string.IsNullOrEmpty(this.HdbSyncState.GisAdress.gwrcode);

                // Assigning through ref means AnlageSpeichern goes on with the second save's
                // outcome, including its error when this save fails too.
                res = this.Hcl.AnlageSpeichern(req);
                // GisChanged is set here, so StoreGisData will not recompute it later in this
                // sync.
                d.GisChanged = true;
                if (!res.success)
                {
                    d.Hdbstatus = "2";
                    d.Hdberrmess = "Die ausgewählte GIS-Adresse ist ungültig.";
                    this.NotifyStateChange(2, -14, "GIS-Adresse ungültig", res.error.description, data: d);
                }

                return res.success;
            }

            d.GisCheckOk = false;
            return false;
        }

        /// <summary>
        /// Sends one save request and turns the response into record status, messages and stored
        /// remote data. It is reached again through AnlageZuordnen and AnlageVonHdbUebernehmen, so
        /// a save can nest another save, and it calls itself once more with a partner number.
        /// </summary>
        private bool AnlageSpeichern(RecordKessel d, IAnlageSpeichernRequest req)
        {
            // The proxy's CheckRecord can veto the save before any request is sent; no message is
            // raised here in that case.
            if (!this.Hcl.CheckRecord(d))
            {
                return false;
            }

            IAnlageSpeichernResponse res = this.Hcl.AnlageSpeichern(req);
            if (res == null)
            {
                this.NotifyStateChange(2, -15, "Interner Fehler beim Speichern der Feuerstaette", "Request ungültig", data: d);
                return false;
            }

            // The GIS retry runs only for the "gischeckFailed" code; every other outcome,
            // including other errors, marks GisCheckOk true.
            if (!res.success && res.error.code.Equals("gischeckFailed"))
            {
                if (!AnlageGisCheck(req, d, ref res))
                {
                    return false;
                }
            }
            else
            {
                d.GisCheckOk = true;
            }

            if (!res.success)
            {
                if (res.error.code.Equals("existingEntry"))
                {
                    // Only the first existing entry returned by the server is examined.
                    string anlageNr = res.bestand[0]?.anlagennummer;
                    // When AnlageZuordnen matches the entry to this record, the save still counts
                    // as failed, with the existing number in the message. When it does not match,
                    // AnlageZuordnen may have set Partneranlage, which the branch below uses for a
                    // retry.
                    if (this.AnlageZuordnen(d, res.bestand[0]))
                    {
                        this.NotifyStateChange(2, -15, "Feuerstaette vorhanden, kann aber nicht gespeichert werden. Anlagennummer: " + anlageNr, res.error.description, res.error.details, d);
                        d.Hdberrmess = res.error.description + "Anlagennummer: " + anlageNr;
                        return false;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(d.Partneranlage))
                        {
                            this.NotifyStateChange(2, -15, "Feuerstaette bereits vorhanden. Anlagennummer: " + anlageNr, res.error.description, res.error.details, d);
                            d.Hdberrmess = res.error.description + "Anlagennummer: " + anlageNr;
                            return false;
                        }
                        else
                        {
                            // The retry sends the same request with the partner number set; its
                            // result becomes this call's result.
                            req.partneranlagennummer = d.Partneranlage;
                            return this.AnlageSpeichern(d, req);
                        }
                    }
                }
                else if (res.error.code.Equals("invalidRequest") && res.error.details != null && res.error.details.Contains("keinen Zugriff"))
                {
                    // The no-access case returns true, so WriteAnlage reports success while
                    // StoreHdbInfo is skipped and status "7" stays on the record.
                    d.Hdbstatus = "7";
                    d.Hdberrmess = res.error.details;
                    this.NotifyStateChange(2, -15, "Fremdanlage: Kein Zugriff auf diese Anlage", res.error.description, res.error.details, d);
                    return true;
                }
                else
                {
                    this.NotifyStateChange(2, -15, "Feuerstaette speichern nicht möglich", res.error.description, res.error.details, d);
                    d.Hdberrmess = res.error.description + res.error.details;
                    // Any other error leaves status "2" with the server's description and details
                    // joined as the message.
                    d.Hdbstatus = "2";
                }

                return false;
            }
            else
            {
                this.NotifyStateChange(2, 8, "Feuerstaette wurde gespeichert", data: d);
            }

            // StoreHdbInfo converts eigenschaftkennziffer into Objektkz, so a missing value in the
            // response is taken from the request first.
            if (res.anlage.Standort.eigenschaftkennziffer == null)
            {
                res.anlage.Standort.eigenschaftkennziffer = req.Standort.eigenschaftkennziffer;
            }

            this.StoreHdbInfo(d, res.anlage);
            return true;
        }

        /// <summary>
        /// Copies the remote number, Kehrgebiet (only when non-empty), URL and a timestamp into the
        /// record, sets the success status and clears the error message. Example: with MakeGisCheck
        /// true, GisCheckOk false and an empty giscode, the status becomes "6"; a non-empty giscode
        /// makes it "3".
        /// </summary>
        protected virtual void StoreHdbInfo(RecordKessel d, IAnlageType anlage)
        {
            if (anlage == null)
            {
                return;
            }

            d.Anlnr = anlage.anlagennummer;
            if (!string.IsNullOrEmpty(anlage.kehrgebiet))
            {
                d.Hdbbetrieb = anlage.kehrgebiet;
            }

            d.Frei15 = anlage?.url;
            // Hdbdatum set here is what lets WriteAnlage skip a record with status "3" on the next
            // run, and what WriteAnlageDatenblatt compares against its cutoff.
            d.Hdbdatum = DateTime.Now;

            if (this.MakeGisCheck())
            {
                if (!d.GisCheckOk)
                {
                    d.GisCheckOk = !string.IsNullOrEmpty(anlage.Standort.giscode);
                }

                d.Hdbstatus = d.GisCheckOk ? "3" : "6";
            }
            else
            {
                d.Hdbstatus = "3";
            }

            d.Hdberrmess = null;

            // The value goes through TryToInt and is then narrowed to short?.
            d.Objektkz = (short?)anlage.Standort.eigenschaftkennziffer.TryToInt();
            StoreGisData(d, anlage.Standort);
        }

        /// <summary>
        /// Copies the remote location's GIS fields into the record and keeps GisChanged up to date.
        /// GisChanged is computed before the fields are overwritten because the comparison needs
        /// the old local values; once it is true it stays true.
        /// </summary>
        private static void StoreGisData(RecordKessel d, IStandortType standort)
        {
            if (standort != null)
            {
                if (!d.GisChanged)
                {
                    // The three Gwz parts are derived from the same giscode with part indexes 1 to
                    // 3, both for this comparison and for the copy below.
                    d.GisChanged = d.Gwz1 != HdbConvert.GisCodeToGwz(standort.giscode, 1)
                        || d.Gwz2 != HdbConvert.GisCodeToGwz(standort.giscode, 2)
                        || d.Gwz3 != HdbConvert.GisCodeToGwz(standort.giscode, 3)
                        || !MhFunctions.IsEqual(d.Gemeinde?.Nr, standort.gemeindekennziffer?.TryToInt())
                        || d.Gwrcode != standort.gwrcode;
                }

                d.GisBezirkskennziffer = standort.bezirkkennziffer.TryToInt();

                d.Gwz1 = HdbConvert.GisCodeToGwz(standort.giscode, 1);
                d.Gwz2 = HdbConvert.GisCodeToGwz(standort.giscode, 2);
                d.Gwz3 = HdbConvert.GisCodeToGwz(standort.giscode, 3);

                d.GisGemeindenr = standort.gemeindekennziffer.TryToInt();
                d.GisGemeindename = standort.gemeinde;
                d.GisOrtkennziffer = standort.ortkennziffer.TryToInt();
                d.GisStrasse = standort.strasse;
                d.GisStrassenkennziffer = standort.strassekennziffer.TryToInt();
                d.GisPlz = standort.plz;
                d.GisOrt = standort.ort;
                d.Objektdaten.Gwrcode = standort.gwrcode;
                // The remote house number is parsed by Hausnummer, and its Hnr and HnrTxt parts
                // are stored separately.
                Hausnummer hnr = new Hausnummer(standort.hausnummer);
                d.GisHnr = hnr.Hnr;
                d.GisHnrtxt = hnr.HnrTxt;

                // Object number, subcode and sequence number are filled only when the record has
                // none, so local values are kept.
                if (d.Objektdaten.Agwrobjnr == null)
                {
                    d.Objektdaten.Agwrobjnr = standort.objektnummer;
                }

                if (d.Objektdaten.Agwrsubcode == null)
                {
                    d.Objektdaten.Agwrsubcode = standort.subcode;
                }

                if (d.Agwrlfdnr == null)
                {
                    d.Agwrlfdnr = standort.nutzungseinheitenlaufnummer;
                }
            }

            // This check against the resident's location and street codes runs even when no remote
            // location was passed.
            if (!d.GisChanged)
            {
                d.GisChanged = d.GisOrtkennziffer != d.Bewohner.Ortkennziffer
                    || d.GisStrassenkennziffer != d.Bewohner.Strassenkennziffer;
            }
        }

        /// <summary>
        /// Returns null as soon as any candidate's house number differs from the request's.
        /// Otherwise it returns the first candidate whose eigenschaftkennziffer is "01", "1", "02"
        /// or "2". Example: the request has "5", the candidates have "5"/"03" and "5"/"2", so the
        /// second one is returned. An empty array also yields null.
        /// </summary>
        private static IStandortType FindSuitableGisAdress(IStandortType standort, IStandortType[] adressen)
        {
            if (adressen.FirstOrDefault(p => !MhFunctions.IsEqualString(p.hausnummer, standort.hausnummer)) == null)
            {
                return adressen.FirstOrDefault(p =>
                        "01".Equals(p.eigenschaftkennziffer)
                        || "1".Equals(p.eigenschaftkennziffer)
                        || "02".Equals(p.eigenschaftkennziffer)
                        || "2".Equals(p.eigenschaftkennziffer));
            }

            return null;
        }

        /// <summary>
        /// Makes sure the remote installation exists and matches the record, then saves it.
        /// AnlageInHdbVorhanden can already save through a takeover and change Hdbstatus, so the
        /// status is compared with its starting value to see what happened during the search.
        /// </summary>
        private bool WriteAnlage(RecordKessel d)
        {
            try
            {
                // Stored on the record so WriteAnlageDatenblatt can also see the status this sync
                // started with.
                d.HdbStartStatus = d.Hdbstatus;

                // A record with status "3" and a sync timestamp is treated as already in sync, and
                // no search is made.
                if (d.Hdbstatus == "3")
                {
                    if (d.Hdbdatum != null)
                    {
                        return true;
                    }
                }

                bool vorhanden = this.AnlageInHdbVorhanden(d, out IAnlageType hdbAnlage);
                if (vorhanden)
                {
                    if (d.Hdbstatus == "7")
                    {
                        return true;
                    }

                    // The status changing to "3" during the search means the takeover already
                    // saved the installation.
                    if (d.HdbStartStatus != d.Hdbstatus && d.Hdbstatus == "3")
                    {
                        return true;
                    }

                    // The status changing to "2" during the search means the search or takeover
                    // failed; a record that was already "2" at the start goes on.
                    if (d.Hdbstatus == "2" && d.HdbStartStatus != d.Hdbstatus)
                    {
                        return false;
                    }

                    // A remote installation whose location does not match the record means the
                    // number belongs to another fireplace, so the save is stopped.
                    if (!HDB.Engine.Helper.AdressChecker.CheckStandortOk(hdbAnlage.Standort, d))
                    {
                        d.Hdbstatus = "2";
                        d.Hdberrmess = "Fehler: Die Anlagennummer wurde bereits für eine andere Feuerstaette vergeben!";
                        this.NotifyStateChange(1, -23, "Fehler: Anlagennummer für  " + HdbConvert.GetKundennummer(d) + " bereits für andere Feuerstaette vergeben", "", data: d);
                        return false;
                    }

                    StoreGisData(d, hdbAnlage.Standort);

                    if (this.CheckAgwr(d, hdbAnlage) == 0)
                    {
                        return false;
                    }
                }

                // Reached when the installation was not found, or was found and passed the checks;
                // a record still at status "7" is not saved.
                if (d.Hdbstatus == "7")
                {
                    return true;
                }

                IAnlageSpeichernRequest req;

                if (!this.AnlageVorbereiten(d, hdbAnlage, out req))
                {
                    return false;
                }

                if (!this.AnlageSpeichern(d, req))
                {
                    return false;
                }

                // Only a newly created installation gets the AGWR check on the saved request; any
                // result other than Ok or 0 prepares a second request from the first and saves
                // again.
                if (!vorhanden)
                {
                    HdbSyncResult agwr = this.CheckAgwr(d, req);
                    if (agwr == 0)
                    {
                        return false;
                    }

                    if (agwr != HdbSyncResult.Ok)
                    {
                        IAnlageSpeichernRequest req2;

                        if (!this.AnlageVorbereiten(d, req, out req2))
                        {
                            return false;
                        }

                        if (!this.AnlageSpeichern(d, req2))
                        {
                            return false;
                        }
                    }
                }

                this.NotifyStateChange(
                       1,
                       7,
                       txt: "Feuerstaette wurde aktualisiert.",
                       data: d);

                return true;
            }
            catch (Exception ex)
            {
                this.NotifyStateChange(
                       1,
                       -14,
                       txt: "FEHLER(Feuerstaette laden): " + ex.Message,
                       data: d);

                d.Hdbstatus = "2";
                d.Hdberrmess = "FEHLER(Feuerstaette laden): " + ex.Message;
                // Besides the error status, a message containing "nicht autorisiert" (compared in
                // lower case) also triggers FinishProcessing.
                if (ex.Message.ToLower().Contains("nicht autorisiert"))
                {
                    this.FinishProcessing();
                }

                return false;
            }
        }

        /// <summary>
        /// The data sheet is skipped only when the record started this sync with status "3" and its
        /// sync timestamp is on or after a fixed cutoff; a missing timestamp or an older one sends
        /// it again.
        /// </summary>
        private bool WriteAnlageDatenblatt(RecordKessel d)
        {
            if (d.HdbStartStatus == "3")
            {
                if (d.Hdbdatum.HasValue && d.Hdbdatum.Value >= new DateTime(2022, 10, 1))
                {
                    return true;
                }
            }

            return this.AnlageDatenblattSpeichern(d);
        }

        /// <summary>
        /// Returns true when exactly one matching remote installation is found (and passes it out),
        /// or when a hit could be matched to a record without a local number. It may take over
        /// remote data, so it can set the record's status and error message as a side effect.
        /// </summary>
        private bool AnlageInHdbVorhanden(RecordKessel d, out IAnlageType anlage)
        {
            anlage = null;

            IAnlageResponse res = this.AnlageSuchen(d);
            // A null response returns before AnlageZuerstInHdbErfasst is reset, so the flag keeps
            // its old value.
            if (res == null)
            {
                return false;
            }

            d.AnlageZuerstInHdbErfasst = false;
            if (!res.success)
            {
                return false;
            }

            // Without a local number, the first search hit is matched to this record; with no hit
            // the installation counts as not present.
            if (string.IsNullOrEmpty(d.Anlnr))
            {
                if (!res.anlage.Any())
                {
                    return false;
                }
                if (this.AnlageZuordnen(d, res.anlage[0]))
                {
                    anlage = res.anlage[0];
                    // For a record without a local number, the flag marks the installation as
                    // first captured remotely only when the record was never synced.
                    d.AnlageZuerstInHdbErfasst = d.Hdbdatum == null;
                    return true;
                }
                else
                {
                    this.NotifyStateChange(1, 11, "Für die übergebene Kundennummer/Kesselnr wird eine weitere Feuerstaette angelegt", HdbConvert.GetKundennummer(d), data: d);
                    return false;
                }
            }

            // A record with a local number that finds no hit, or more than one, is an error with
            // status "2", never a new installation.
            if (res.anlage.Any() == false)
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "Interner Fehler: Feuerstaette nicht gefunden";
                this.NotifyStateChange(1, -12, "Interner Fehler: Feuerstaette nicht gefunden", "", data: d);
                return false;
            }

            if (res.anlage.Length > 1)
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "Fehler: Es gibt in der Heizungsdatenbank mehrere Anlagen mit dieser Objektnummer/Feuerstättennummer!";
                this.NotifyStateChange(1, -19, "Fehler: Kundennummer " + HdbConvert.GetKundennummer(d) + " mehrmals vorhanden", "", data: d);
                return false;
            }

            // The installation counts as first captured remotely when the record was never synced
            // and either has no error message or an unknown fuel type "?".
            d.AnlageZuerstInHdbErfasst = d.Hdbdatum == null && (string.IsNullOrEmpty(d.Hdberrmess) || d.Brennstoffart == "?");
            anlage = res.anlage[0];

            this.NotifyStateChange(1, 6, "Feuerstaette " + d.Anlnr + " vorhanden.", data: d);

            if (d.AnlageZuerstInHdbErfasst && anlage != null)
            {
                this.NotifyStateChange(1, 6, "Feuerstaette " + d.Anlnr + " wird im Beldadex aktualisiert.", data: d);
                // The flag stays set only when the takeover succeeded; the method returns true
                // either way because the installation exists.
                d.AnlageZuerstInHdbErfasst = this.AnlageVonHdbUebernehmen(d, anlage);
                if (d.AnlageZuerstInHdbErfasst)
                {
                    this.NotifyStateChange(1, 7, "Feuerstaette wurde aus der Heizungsdatenbank aktualisiert.", data: d);
                }
            }

            return true;
        }

        /// <summary>
        /// Raises OnSearchAnlage with the remote number. When the handler reports Success,
        /// args.Kessel is read as the local record that already holds that number; true is returned
        /// only when it is this same record. Otherwise Partneranlage may be set and false is
        /// returned. With no local match, the remote number is adopted and the result of the
        /// takeover is returned.
        /// </summary>
        private bool AnlageZuordnen(RecordKessel d, IAnlageType anlage)
        {
            var args = new AnlageSearchEventArgs(anlage.anlagennummer) { Success = false };
            this.OnSearchAnlage(args);

            if (args.Success)
            {
                if (d.Anlnr == args.Kessel.Anlnr)
                {
                    return true;
                }

                // Any of three conditions sets Partneranlage: this record has status "4", the
                // found record is an Altanlage, or the found record's Anlagenstatus is not "1".
                if ("4".Equals(d.Hdbstatus))
                {
                    d.Partneranlage = args.Kessel.Anlnr;
                }

                if (args.Kessel.Altanlage)
                {
                    d.Partneranlage = args.Kessel.Anlnr;
                }

                if (!"1".Equals(args.Kessel.Anlagenstatus))
                {
                    d.Partneranlage = args.Kessel.Anlnr;
                }

                return false;
            }
            else
            {
                // The remote number is written into the record before the takeover, so a failed
                // takeover still leaves the number set.
                d.Anlnr = anlage.anlagennummer;
                this.NotifyStateChange(1, 6, "Feuerstaette " + d.Anlnr + " bereits in Heizungsdatenbank angelegt.", data: d);
                if (this.AnlageVonHdbUebernehmen(d, anlage))
                {
                    this.NotifyStateChange(1, 7, "Feuerstaette wurde aus der Heizungsdatenbank aktualisiert.", data: d);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Pulls the remote installation's data sheet and due dates into the record, then saves the
        /// merged record back, which also runs StoreHdbInfo. A fuel type mismatch fails unless the
        /// local fuel type is still "?".
        /// </summary>
        private bool AnlageVonHdbUebernehmen(RecordKessel d, IAnlageType anlage)
        {
            if (HdbConvert.ConvertBrennstoffArt(anlage.brennstoff) != d.Brennstoffart && d.Brennstoffart != "?")
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "FEHLER (Abgleich): Brennstoffart F/Ö/G passt nicht überein!";
                this.NotifyStateChange(1, -24, "Brennstoffart F/Ö/G passt nicht überein!", "Brennstoffart F/Ö/G passt nicht überein!", data: d);
                return false;
            }

            IAnlageDatenblattResponse datenblattres = this.Hcl.AnlageDatenblatt(
                anlage.anlagennummer,
                string.IsNullOrEmpty(d.Hdbbetrieb) ? this.CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb);

            // A null data sheet response is an error with status "2"; an unsuccessful one returns
            // false without changing the status.
            if (datenblattres == null)
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "FEHLER (Abgleich): Fehler beim Abrufen des Anlagendatenblatts!";
                this.NotifyStateChange(1, -24, "Fehler beim Abrufen des Anlagendatenblatts", "Fehler beim Abrufen des Anlagendatenblatts", data: d);
                return false;
            }

            if (!datenblattres.success)
            {
                return false;
            }

            // Due dates are only taken when the remote one is later than the local one; a missing
            // local task is compared against a fixed early date, so any specified remote date
            // wins.
            if (anlage.termine != null && anlage.termine.faelligSpecified 
                && anlage.termine.faellig > (d.Aufgaben?.Faelligbis ?? new DateTime(1950, 1, 1)))
            {
                if (d.Aufgaben == null)
                {
                    // A missing measurement task is created with Termintyp 3; the inspection block
                    // below uses Termintyp 112 in the same way.
                    d.Aufgaben = new EAufgaben { Termintyp = 3, Text = "Messung" };
                }

                d.Aufgaben.Letztedurchfuehrung = anlage.termine.pruefdatum;
                d.Aufgaben.Periode = HdbConvert.HdbMessintervallToPeriode(anlage.termine.messintervall);
                if (anlage.termine.faelligSpecified)
                {
                    d.Aufgaben.Faelligbis = anlage.termine.faellig;
                }

                // AuxilaryData is set to 1 on every task this method updates.
                d.Aufgaben.AuxilaryData = 1;
            }

            if (anlage.heizanlageninspektiontermine != null && anlage.heizanlageninspektiontermine.faelligSpecified
                && anlage.heizanlageninspektiontermine.faellig > (d.HaInspektion?.Faelligbis ?? new DateTime(1950, 1, 1)))
            {
                if (d.HaInspektion == null)
                {
                    d.HaInspektion = new EAufgaben { Termintyp = 112, Text = "Heizungsanlageninspektion" };
                }

                d.HaInspektion.Letztedurchfuehrung = anlage.heizanlageninspektiontermine.pruefdatum;
                d.HaInspektion.Periode = HdbConvert.HdbMessintervallToPeriode(anlage.heizanlageninspektiontermine.messintervall);
                if (anlage.heizanlageninspektiontermine.faelligSpecified)
                {
                    d.HaInspektion.Faelligbis = anlage.heizanlageninspektiontermine.faellig;
                }

                d.HaInspektion.AuxilaryData = 1;
            }

            // The fuel type is filled from the remote installation only when the data sheet
            // mapping succeeded and the local value was still "?".
            if (this.StoreAnlageDatenblattToRecord(datenblattres.anlagedatenblatt, d) && d.Brennstoffart == "?")
            {
                d.Brennstoffart = HdbConvert.ConvertBrennstoffArt(anlage.brennstoff);
            }

            IAnlageSpeichernRequest req;
            if (!this.AnlageVorbereiten(d, anlage, out req))
            {
                return false;
            }

            return this.AnlageSpeichern(d, req);
        }

        /// <summary>
        /// Collects remote changes as HdbChanges entries. Without a start date it uses the NoGis
        /// query from a fixed early date; with one it asks for updates since that date for the
        /// given block. It returns null on an unsuccessful response, a null list or any exception,
        /// and an empty list when there are no changes.
        /// </summary>
        public override List<HdbChanges> GetChanges(DateTime? abDatum, decimal blockNr)
        {
            try
            {
                IUpdatedAnlageType[] changes;
                if (!abDatum.HasValue)
                {
                    var res = this.Hcl.NoGis(new DateTime(2000, 1, 1));
                    if (!res.success)
                    {
                        return null;
                    }

                    changes = res.updated;
                }
                else
                {
                    var res = this.Hcl.Updates(abDatum.Value, blockNr);
                    if (!res.success)
                    {
                        return null;
                    }

                    changes = res.updated;
                }

                if (changes == null)
                {
                    return null;
                }

                var AllChanges = new List<HdbChanges>();

                foreach (IUpdatedAnlageType it in changes)
                {
                    AllChanges.Add(new HdbChanges(it.kehrgebiet, it.anlagennummer, it.zeitpunkt));
                }

                return AllChanges;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the installation first when the change has none; a missing installation ends with
        /// false before the data sheet is requested.
        /// </summary>
        public override bool GetAnlageDatenblatt(HdbChanges change)
        {
            if (change.Anlage == null)
            {
                change.SetAnlageDaten(this.GetAnlage(change.Anlagennummer, change.Kehrgebiet));
                if (change.Anlage == null)
                {
                    return false;
                }
            }

            IAnlageDatenblattResponse datenblattres = this.Hcl.AnlageDatenblatt(change.Anlagennummer, change.Kehrgebiet);
            
            // A null response is reported and flagged, and is still handed to SetAnlagedatenblatt;
            // the result is read back from change.AnlageDatenblatt.
            if (datenblattres == null)
            {
                change.Error = true;
                change.ErrorMess = "Fehler beim Abrufen des Anlagendatenblatts!";
                this.NotifyStateChange(1, -24, "Fehler beim Abrufen des Anlagendatenblatts", "Fehler beim Abrufen des Anlagendatenblatts", data: change.Feuerstaette);
            }

            change.SetAnlagedatenblatt(datenblattres);

            if (change.AnlageDatenblatt == null)
            {
                change.ErrorMess = "Anlagennummer nicht in der HDB angelegt";
                change.Error = true;
            }

            return change.AnlageDatenblatt != null;
        }


        /// <summary>
        /// Writes one inbound change into the local record in this order: object check, address
        /// check, installation and person data, sync info, then data sheet mapping. Any exception
        /// returns false without setting Error or ErrorMess.
        /// </summary>
        public sealed override bool WriteToBeldadex(HdbChanges change)
        {
            try
            {
                if (string.IsNullOrEmpty(change.Objektnr))
                {
                    change.Error = true;
                    change.ErrorMess = "Anlage kann keinem Objekt im Beldadex zugordnet werden. --> Legen sie zumindest die Anlagennummer im Beldadex an";
                    return false;
                }

                // prüfen ob Adressen noch stimmen
                if (!HDB.Engine.Helper.AdressChecker.CheckStandortOk(change.Anlage.Standort, change.Feuerstaette))
                {
                    change.Error = true;
                    change.ErrorMess = "Adresse stimmt nicht überein. Ist die Anlagennummer korrekt?";
                    return false;
                }

                // StoreHdbAnlageToRecord already calls StoreHdbInfo, so the call after it runs the
                // same copy a second time with the same installation.
                if (!this.StoreHdbAnlageToRecord(change.Anlage, change))
                {
                    return false;
                }

                this.StoreHdbInfo(change.Feuerstaette, change.Anlage);
                return this.StoreAnlageDatenblattToRecord(change.AnlageDatenblatt, change.Feuerstaette);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Requires an object number and a fireplace designation on the local record. It overwrites
        /// fuel type, URL and operating status unconditionally, updates persons and sync info, and
        /// puts the remote due dates on the change rather than on the record.
        /// </summary>
        protected bool StoreHdbAnlageToRecord(IAnlageType anlage, HdbChanges change)
        {
            RecordKessel rec = change.Feuerstaette;
            if (rec == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(rec.Objekt))
            {
                change.Error = true;
                change.ErrorMess = "Keine Objektnummer angegeben";
                return false;
            }

            if (string.IsNullOrEmpty(rec.Bezeichnung))
            {
                change.Error = true;
                change.ErrorMess = "Keine Feuerstättennummer angegeben";
                return false;
            }

            rec.Brennstoffart = HdbConvert.ConvertBrennstoffArt(anlage.brennstoff);
            rec.Frei15 = anlage.url;
            rec.Anlagenstatus = HdbConvert.ConcvertBetriebsstatus(anlage.status);

            StoreHdbEigentuemerVerfueger(anlage.Standort, change);
            this.StoreHdbInfo(change.Feuerstaette, anlage);

            // Due dates are copied only when the remote side marks them as specified; otherwise
            // the change keeps its previous values.
            if (anlage.termine != null && anlage.termine.faelligSpecified)
            {
                change.MessungFaelligAm = anlage.termine.faellig;
                change.MessungPeriode = HdbConvert.HdbMessintervallToPeriode(anlage.termine.messintervall);
            }

            if (anlage.heizanlageninspektiontermine != null && anlage.heizanlageninspektiontermine.faelligSpecified)
            {
                change.HiFaelligAm = anlage.heizanlageninspektiontermine.faellig;
                change.HiPeriode = HdbConvert.HdbMessintervallToPeriode(anlage.heizanlageninspektiontermine.messintervall);
            }

            return true;
        }

        /// <summary>
        /// Updates the local authorised person and owner only when the remote entry exists and
        /// differs per AdressChecker.IsSame. Fields joined with ?? keep the local value when the
        /// remote one is null, while first name, last name and company are always overwritten.
        /// </summary>
        private static void StoreHdbEigentuemerVerfueger(IStandortType standort, HdbChanges ch)
        {
            if (standort.verfuegungsberechtigter != null && !HDB.Engine.Helper.AdressChecker.IsSame(standort.verfuegungsberechtigter, ch.Feuerstaette.Verfueger))
            {
                // Creates a new person when the record has no authorised person. The new person is
                // assigned to Benutzer, which Verfueger returns while the record has no resident.
                if (ch.Feuerstaette.Verfueger == null)
                {
                    if (ch.Feuerstaette.Partei == null)
                    {
                        // The new party is placed on the change, not on the record, with
                        // staircase, door (falling back to the location's door) and the three Gwz
                        // parts from the location's giscode.
                        ch.Partei = new EPartei();
                        ch.Partei.Stiege = standort.verfuegungsberechtigter.stiege;
                        ch.Partei.Wgsnr = standort.verfuegungsberechtigter.tuer ?? standort.tuer;
                        ch.Partei.Gwz1 = HdbConvert.GisCodeToGwz(standort.giscode, 1);
                        ch.Partei.Gwz2 = HdbConvert.GisCodeToGwz(standort.giscode, 2);
                        ch.Partei.Gwz3 = HdbConvert.GisCodeToGwz(standort.giscode, 3);
                    }

                    ch.Feuerstaette.Benutzer = new EPersonendaten();
                }

                ch.Feuerstaette.Verfueger.Anrede = standort.verfuegungsberechtigter.anrede ?? ch.Feuerstaette.Verfueger.Anrede;
                ch.Feuerstaette.Verfueger.Vorname = standort.verfuegungsberechtigter.vorname;
                ch.Feuerstaette.Verfueger.Name1 = standort.verfuegungsberechtigter.nachname;
                ch.Feuerstaette.Verfueger.Name2 = standort.verfuegungsberechtigter.firma;

                ch.Feuerstaette.Verfueger.Tel1 = standort.verfuegungsberechtigter.telefon ?? ch.Feuerstaette.Verfueger.Tel1;
                ch.Feuerstaette.Verfueger.Email = standort.verfuegungsberechtigter.email ?? ch.Feuerstaette.Verfueger.Email;

                ch.Feuerstaette.Verfueger.Plz = standort.verfuegungsberechtigter.plz ?? ch.Feuerstaette.Verfueger.Plz;
                ch.Feuerstaette.Verfueger.Ort = standort.verfuegungsberechtigter.ort ?? ch.Feuerstaette.Verfueger.Ort;
                ch.Feuerstaette.Verfueger.Strasse = standort.verfuegungsberechtigter.strasse ?? ch.Feuerstaette.Verfueger.Strasse;
                // Only the numeric part of the parsed house number is stored; the house number
                // unit is not written to the person.
                MhFunctions.Str2NrUnit(standort.verfuegungsberechtigter.hausnummer, out int? hnr, out string hnrunit);
                ch.Feuerstaette.Verfueger.Hnr = (short?)hnr;

                // Updated marks the person as changed by this copy.
                ch.Feuerstaette.Verfueger.Updated = true;
            }

            if (standort.eigentuemer != null && !HDB.Engine.Helper.AdressChecker.IsSame(standort.eigentuemer, ch.Feuerstaette.Eigentuemer))
            {
                // A record without an owner gets a new person object before the remote owner's
                // fields are copied in.
                if (ch.Feuerstaette.Eigentuemer == null)
                {
                    ch.Feuerstaette.Eigentuemer = new EPersonendaten();
                }

                ch.Feuerstaette.Eigentuemer.Anrede = standort.eigentuemer.anrede ?? ch.Feuerstaette.Eigentuemer.Anrede;
                ch.Feuerstaette.Eigentuemer.Vorname = standort.eigentuemer.vorname;
                ch.Feuerstaette.Eigentuemer.Name1 = standort.eigentuemer.nachname;
                ch.Feuerstaette.Eigentuemer.Name2 = standort.eigentuemer.firma;

                ch.Feuerstaette.Eigentuemer.Tel1 = standort.eigentuemer.telefon ?? ch.Feuerstaette.Eigentuemer.Tel1;
                ch.Feuerstaette.Eigentuemer.Email = standort.eigentuemer.email ?? ch.Feuerstaette.Eigentuemer.Email;

                ch.Feuerstaette.Eigentuemer.Plz = standort.eigentuemer.plz ?? ch.Feuerstaette.Eigentuemer.Plz;
                ch.Feuerstaette.Eigentuemer.Ort = standort.eigentuemer.ort ?? ch.Feuerstaette.Eigentuemer.Ort;
                ch.Feuerstaette.Eigentuemer.Strasse = standort.eigentuemer.strasse ?? ch.Feuerstaette.Eigentuemer.Strasse;
                MhFunctions.Str2NrUnit(standort.eigentuemer.hausnummer, out int? hnr, out string hnrunit);
                ch.Feuerstaette.Eigentuemer.Hnr = (short?)hnr;

                ch.Feuerstaette.Eigentuemer.Updated = true;
            }
        }

        // -------------------------------------------------------------------
    }
}
