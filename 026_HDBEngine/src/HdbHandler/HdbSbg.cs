/*
 * Maps local boiler and measurement records onto the request types of the SBG service client, and
 * writes the service's answers back onto those records. Each override builds a request from a
 * record and calls the HclSbg client that CreateHcl supplies. The Kehrgebiet comes from the
 * boiler's Hdbbetrieb, or from the current connection when that is empty. Most failure paths set
 * Hdbstatus "2" with the message in Hdberrmess and report through NotifyStateChange.
 * StoreAnlageDatenblattToRecord copies a returned data sheet into the same record fields that
 * AnlageDatenblattSpeichern reads, so the two mappings must change together.
 */
using HDB.Engine.Helper;
using HDB.Engine.HdbInterfaces;
using HDB.Engine.ServiceRefSbg;
using System;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbHandler
{
    public class HdbSbg : HdbGizmo
    {
        /// <summary>
        /// Typed view of the base class's client. It is null if Hcl is not an HclSbg; only
        /// AbgasmessungImport checks for that before use.
        /// </summary>
        protected HclSbg HclSbg => Hcl as HclSbg;

        internal HdbSbg(IHdbStamm hdbstamm) : base(hdbstamm) { }

        /// <summary>
        /// Builds the service client from the master data's version and debug path. HclSbg reaches
        /// the client through the base's Hcl, so this is the only place its concrete type is
        /// chosen.
        /// </summary>
        protected override IHclGizmo CreateHcl(IHdbStamm hdbstamm)
        {
            return new HclSbg(hdbstamm.Version, hdbstamm.DebugPath);
        }

        /// <summary>
        /// Builds an exhaust measurement report from the record, sends it, and writes the outcome
        /// back onto d. Validation problems are thrown as HdbException and land in the outer catch,
        /// so their text becomes Hdberrmess with status "2". The method returns true only when the
        /// service reports success.
        /// </summary>
        protected override bool AbgasmessungImport(RecordMessung d, string anlagenNr)
        {
            if (HclSbg == null) return false;

            try
            {
                // The Kehrgebiet falls back to the current connection when the boiler is missing
                // or its Hdbbetrieb is empty.
                var rqd = new abgasmessungRequest
                {
                    anlagennummer = anlagenNr,
                    kehrgebiet = string.IsNullOrEmpty(d.Kessel?.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Kessel?.Hdbbetrieb
                };

                // The fuel consumption is assembled from the four free fields Frei1 to Frei4
                // together.
                var msg = new pruefberichtType
                {
                    anlass = HdbConvertSbg.ConvertMessAnlass(d.Anlass),
                    brennstoffe = HdbConvertSbg.ConvertBrennstoffVerbrauch(d.Frei1, d.Frei2, d.Frei3, d.Frei4),
                };

                // Every check flag is always sent, except the insulation flag. That one is marked
                // as specified only when B06 holds a value, so an empty B06 leaves it out of the
                // message.
                var func = new funktionsueberpruefungType
                {
                    abgasklappe = HdbConvertSbg.ConvertHdbBooelan(d.Rauchgasklappe),
                    lagerung = HdbConvertSbg.ConvertHdbBooelan(d.Stroemung),
                    luftzufuhr = HdbConvertSbg.ConvertHdbBooelan(d.Belueftung),
                    rostfunktion = HdbConvertSbg.ConvertHdbBooelan(d.Rost),
                    verbindungsstueck = HdbConvertSbg.ConvertHdbBooelan(d.Verbindungsstkok),
                    zugregler = HdbConvertSbg.ConvertHdbBooelan(d.Explklappe),
                    zulaessigerbrennstoff = HdbConvertSbg.ConvertHdbBooelan(d.Brennstoffok),
                    abgasfuehrung = HdbConvertSbg.ConvertHdbBooelan(d.Frei1),
                    waermedaemmung = HdbConvertSbg.ConvertHdbBooelan(d.B06),
                    waermedaemmungSpecified = d.B06 != null,
                    heizflaeche = HdbConvertSbg.ConvertHdbBooelan(d.Heizflaeche)
                };
                msg.funktionsueberpruefung = func;

                // Defects are reported only when Ok is set and converts to false. A null Ok counts
                // as no defect, and so does a true Ok. A defect report without a deadline is
                // rejected before anything is sent.
                if (d.Ok != null && !HdbConvert.ConvertBooelan(d.Ok))
                {
                    if (d.Frist == null)
                    {
                        throw new HdbException("'Mängelbehebung bis' nicht angegeben!");
                    }

                    msg.maengel = new pruefberichtTypeMaengel
                    {
                        beschreibung = d.Notiz,
                        frist = d.Frist.Value,
                        meldepflichtig = HdbConvert.ConvertBooelan(d.B02)
                    };
                }
                else
                {
                    msg.maengel = null;
                }

                // The device number is looked up through the master data from the record's first
                // measuring device.
                msg.messgeraetnummer = HdbStamm.GetMessgeraetNr(d.Messgeraet1);

                var mw = new pruefberichtTypeMesswerte
                {
                    abgastemperatur = HdbConvertSbg.ConvertTemperatur(d.Em_abgastemp),
                    kesseltemperatur = HdbConvertSbg.ConvertTemperatur(d.Em_h2otemp),
                    verbrennungslufttemperatur = HdbConvertSbg.ConvertTemperatur(d.Em_heizraumtemp)
                };


                // When the loss was not entered manually, the measured Verlust is used, or the
                // computed value if Verlust is null. When it was entered manually, Verlust is used
                // as it is, even if null. For example, if Verlustmanuell is false and Verlust is
                // null, CalcValue.Verlust is sent. The boiler's loss limit goes along for the
                // conversion.
                mw.abgasverlust = HdbConvertSbg.ConvertAbgasverlust(
                    (!HdbConvert.ConvertBooelan(d.Verlustmanuell)) ? d.Verlust ?? d.CalcValue.Verlust : d.Verlust,
                    d.Kessel?.GrenzValue?.Verlust);
                mw.co2gehalt = HdbConvertSbg.ConvertProzent(d.Em_co2);
                mw.o2gehalt = HdbConvertSbg.ConvertProzent(d.Em_o2);
                // The ppm value comes from the diluted CO figure. The mg value uses the computed
                // reference value and the boiler's CO limit.
                mw.cogehaltppm = HdbConvertSbg.ConvertPpm(d.CalcValue.CoVerduennt);
                mw.cogehalt = HdbConvertSbg.ConvertCoMmg(d.CalcValue.COBezMg, d.Kessel?.GrenzValue?.CoMg);

                // The fuel's oxygen reference picks which CO field is filled. References 11 and 13
                // both fill the 11 % field, converted at 11. References 6 and 3 fill their own
                // fields. Any other reference aborts the import with a message to check the fuel.
                if (d.CalcValue.O2Bezug == 11)
                {
                    mw.cogehaltbei11o2 = HdbConvertSbg.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)), d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 13)
                {
                    mw.cogehaltbei11o2 = HdbConvertSbg.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)), d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 6)
                {
                    mw.cogehaltbei6o2 = HdbConvertSbg.ConvertCoBezug6(EmissionConvert.CoToMg(d.CalcValue.CoBezug(6)), d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 3)
                {
                    mw.cogehaltbei3o2 = HdbConvertSbg.ConvertCoBezug3(EmissionConvert.CoToMg(d.CalcValue.CoBezug(3)), d.Kessel?.GrenzValue?.CoMg);
                }
                else
                {
                    throw new HdbException("Bezugssauerstoff nicht korrekt angegeben! - Brennstoff kontrollieren!");
                }
                mw.foerderdruckfang = HdbConvertSbg.ConvertDruck(d.Em_druck);
                mw.noxgehalt = HdbConvertSbg.ConvertPpm(d.Em_nox);
                mw.russzahl = HdbConvertSbg.ConvertRusszahl(d.Russ1, d.Russ2, d.Russ3);
                msg.messwerte = mw;

                // Datum is nullable. Reading Value on null throws, and that is turned into a
                // readable "date missing" error.
                try
                {
                    msg.pruefdatum = d.Datum.Value;
                }
                catch
                {
                    throw new HdbException("Messdatum nicht angegeben!");
                }

                // A missing examiner address or missing name text throws here. It is reported as a
                // missing examiner number.
                try
                {
                    msg.pruefnummer = d.AdrPruefer.Bezeichnung.Trim();
                    msg.prueforgan = d.AdrPruefer.Titelname.Trim();
                }
                catch
                {
                    throw new HdbException("Prüfernummer nicht angegeben!");
                }

                rqd.pruefbericht = msg;

                // On failure, description and details are joined with no separator into
                // Hdberrmess.
                var response = HclSbg.Abgasmessung(rqd);
                if (!response.success)
                {
                    d.Hdbdatum = DateTime.Now;
                    d.Hdbstatus = "2";
                    d.Hdberrmess = response.error.description + response.error.details;
                    NotifyStateChange((int)EDetails.Messung, (int)ErrCode.EE_HDB_MESSUNG_SPEICHERN_FEHLER, "Import Abgasmessung nicht möglich", response.error.description, response.error.details, d);
                    return false;
                }

                // The service returns a PDF and a URL, which are kept in the free fields Frei14
                // and Frei15 of the measurement.
                d.Frei14 = response.pdf;
                d.Frei15 = response.url;
                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = "3";
                d.Hdberrmess = null;
                NotifyStateChange((int)EDetails.Messung, (int)ErrCode.E_MESSUNG_GESPEICHERT, "Messung wurde importiert", null, null, d);

                return true;
            }
            catch (Exception e)
            {
                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = "2";
                d.Hdberrmess = e.Message;
                NotifyStateChange((int)EDetails.Messung, (int)ErrCode.EE_HDB_MESSUNG_SPEICHERN_FEHLER, "FEHLER (Messung speichern)", e.Message, null, d);
                return false;
            }
        }

        /// <summary>
        /// Sends the boiler data sheet: optional change, remarks, burner and installation parts,
        /// plus the boiler and the other heating systems. On success it sets status "3" if the GIS
        /// check passed and "6" otherwise. Every failure returns false with status "2".
        /// </summary>
        protected override bool AnlageDatenblattSpeichern(RecordKessel d)
        {
            // Marks the record as failed. Unlike the success path, it leaves Hdbdatum unchanged.
            void WriteMessError(RecordKessel rk, string error)
            {
                rk.Hdbstatus = "2";
                rk.Hdberrmess = error;
            }

            try
            {
                var rqd = new anlageDatenblattSpeichernRequest
                {
                    kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                    stand = DateTime.Today,
                    anlagennummer = d.Anlnr,
                    kundennummer = HdbConvert.GetKundennummer(d)
                };

                // The change block is sent only when a change is linked. The address is formatted
                // as "street, postcode town", and the company name is preferred over the
                // description.
                if (d.Aenderungid != null)
                {
                    var aenderung = new anlageDatenblattTypeAenderung
                    {
                        anschrift = (d.Aenderung?.Anschrift + ", " + d.Aenderung?.Plz + " " + d.Aenderung?.Ort).Trim(),
                        firma = d.Aenderung?.Titelname ?? d.Aenderung?.Bezeichnung,
                        bemerkungen = d.Frei8
                    };
                    // The change date is stored as text in Frei7. It is set only when that text
                    // converts to a date.
                    var aendDatum = HdbConvert.ConvertDatum(d.Frei7);
                    if (aendDatum != null) aenderung.datum = aendDatum.Value;
                    rqd.aenderung = aenderung;
                }

                // The remarks carry the currently connected company and its address, not the
                // record's own.
                if (!string.IsNullOrWhiteSpace(d.Notiz))
                {
                    var bemerkungen = new anlageDatenblattTypeBemerkungen()
                    {
                        bemerkungen = d.Notiz,
                        firma = CurrentlyConnected.Firma,
                        anschrift = CurrentlyConnected.Adresse
                    };
                    rqd.bemerkungen = bemerkungen;
                }

                // A separate burner is sent when a maker or type is present, or when the burner
                // year is after 1980. A null year compares as false. For example, with no maker,
                // no type and year 1975, no burner is sent and brennergetrennt is false.
                if (!string.IsNullOrWhiteSpace(d.Brennerhersteller) || !string.IsNullOrWhiteSpace(d.V_type) || d.V_baujahr > 1980)
                {
                    var brenner = new anlageDatenblattTypeBrenner
                    {
                        art = HdbConvertSbg.ConvertBrennerTyp(d.Brennertyp),
                        baujahr = d.V_baujahr?.ToString(),
                        fabrikat = (d.Brennerhersteller + " " + d.V_type).Trim(),
                        fabrikatnichtfeststellbar = string.IsNullOrEmpty(d.Brennerhersteller) && string.IsNullOrEmpty(d.V_type),
                        fabrikatnichtfeststellbarSpecified = true,
                        betriebsweise = string.IsNullOrEmpty(d.B10) ? default : HdbConvertSbg.ConvertBrennerBetriebsweise(d.B10),
                        betriebsweiseSpecified = !string.IsNullOrEmpty(d.B10),
                        leistungvon = Convert.ToDecimal(d.Z01),
                        leistungvonSpecified = d.Z01 != null,
                        leistungbis = Convert.ToDecimal(d.Z02),
                        leistungbisSpecified = d.Z02 != null,
                        brennstoffe = string.IsNullOrWhiteSpace(d.Frei2) ? HdbConvertSbg.ConvertBrennstoffliste(d.Brennstofftyp, out string sonstigesB) : HdbConvertSbg.ConvertBrennstoffliste(d.Frei2, out sonstigesB),
                        brennstoffsonstige = sonstigesB
                    };
                    rqd.brenner = brenner;
                    rqd.brennergetrennt = true;
                }
                else
                {
                    rqd.brennergetrennt = false;
                }

                // The installation date comes from the text in Frei5. Its Specified flag follows
                // whether that text converts to a date.
                if (d.Installationsfirma != null)
                {
                    var installation = new anlageDatenblattTypeEinbau
                    {
                        anschrift = (d.Installateur?.Anschrift + ", " + d.Installateur?.Plz + " " + d.Installateur?.Ort).Trim(),
                        firma = (d.Installateur?.Titelname ?? d.Installateur?.Bezeichnung)?.Trim(),
                        bemerkungen = d.Frei6
                    };

                    var instDatum = HdbConvert.ConvertDatum(d.Frei5);
                    installation.datumSpecified = instDatum != null;
                    if (instDatum != null) installation.datum = instDatum.Value;

                    rqd.einbau = installation;
                }

                // The boiler maker and type are joined with one space. The power figures follow
                // the same pattern as the burner: a null converts to zero and the Specified flag
                // records whether a value was present.
                var heizkesselType = new anlageDatenblattTypeHeizkessel
                {
                    fabrikat = (d.Kesselhersteller + " " + d.W_type).Trim(),
                    typenschild = HdbConvert.ConvertBooelan(d.B11),
                    art = HdbConvertSbg.ConcvertHeizkesselType(d.Kesselart),
                    baujahr = d.W_baujahr.ToString(),
                    brennstoffwaermeleistung = Convert.ToDecimal(d.Z04),
                    brennstoffwaermeleistungSpecified = d.Z04 != null,
                    herstellernummer = d.Herstellernr,
                    leistungvon = Convert.ToDecimal(d.Nennleistung_min),
                    leistungvonSpecified = d.Nennleistung_min != null,
                    nennwaermeleistung = Convert.ToDecimal(d.Nennleistung_max),
                    nennwaermeleistungSpecified = d.Nennleistung_max != null,
                    elektronischessteuersystem = HdbConvert.ConvertBooelan(d.Regelung_man),
                    elektronischessteuersystemSpecified = d.Regelung_man != null,
                    beheizbarenutzflaeche = Convert.ToDecimal(d.Z15),
                    beheizbarenutzflaecheSpecified = d.Z15 != null,
                };

                // The type plate answer is required. Without it the save stops here with status
                // "2", before the service is called.
                if (d.B11 == null)
                {
                    WriteMessError(d, "Angabe Typenschild vorhanden fehlt");
                    NotifyStateChange((int)EDetails.Datenblatt, (int)ErrCode.EE_HDB_DATENBLATT_SPEICHERN, "FEHLER (Datenblatt speichern)", "Typenschild", null, d);
                    return false;
                }

                // A blank maker turns into "maker not determinable". For example, with no maker
                // and no type, the joined text " " trims to empty and the fabrikat is sent as
                // null.
                if (string.IsNullOrWhiteSpace(heizkesselType.fabrikat))
                {
                    heizkesselType.fabrikat = null;
                    heizkesselType.fabrikatnichtfeststellbar = true;
                }

                // The art "sonstiges" is only accepted together with the raw Kesselart text as its
                // description.
                if (heizkesselType.art == HDB.Engine.ServiceRefSbg.heizkesselType.sonstiges) heizkesselType.artsonstiges = d.Kesselart;
                // The boiler fuels come from Frei1 when it is filled, and otherwise from the fuel
                // type. StoreAnlageDatenblattToRecord writes them back into Frei1.
                heizkesselType.brennstoffe = string.IsNullOrWhiteSpace(d.Frei1) ? HdbConvertSbg.ConvertBrennstoffliste(d.Brennstofftyp, out string sonstigesK) : HdbConvertSbg.ConvertBrennstoffliste(d.Frei1, out sonstigesK);
                heizkesselType.brennstoffsonstige = sonstigesK;

                // A missing buffer volume is sent as zero. When the sheet is read back, only
                // volumes above zero are copied, so a zero leaves the local Z03 and B01 as they
                // are.
                var pufferspeicher = new anlageDatenblattTypeHeizkesselPufferspeicher
                {
                    ausreichend = HdbConvertSbg.ConvertXBoolean(d.B01),
                    volumen = d.Z03 == null ? decimal.Zero : Convert.ToDecimal(d.Z03)
                };
                heizkesselType.pufferspeicher = pufferspeicher;

                rqd.heizkessel = heizkesselType;

                var sonstigeAnlagen = new anlageDatenblattTypeSonstigeanlagen
                {
                    beheiztenutzflaeche = Convert.ToDecimal(d.Z06),
                    beheiztenutzflaecheSpecified = d.Z06 != null,
                    einzelofen = HdbConvert.ConvertBooelan(d.B05),
                    einzelofenbrennstoff = d.Frei3,
                    elektroheizung = HdbConvert.ConvertBooelan(d.B02),
                    kachelofen = HdbConvert.ConvertBooelan(d.B04),
                    reserveanlage = HdbConvert.ConvertBooelan(d.B03),
                    solaranlage = HdbConvert.ConvertBooelan(d.B06),
                    solaranlagekollektorflaeche = Convert.ToDecimal(d.Z05),
                    solaranlagekollektorflaecheSpecified = d.Z05 != null,
                    sonstigesheizsystem = HdbConvert.ConvertBooelan(d.B08),
                    sonstigesheizsystembeschreibung = d.Frei4
                };

                // The heat pump part is filled into sonstigeAnlagen from B07. The reverse mapping
                // on load uses ConvertWaermepumpe on the response.
                HdbConvertSbg.ConvertWaermepumpe(d.B07, sonstigeAnlagen);

                rqd.sonstigeanlagen = sonstigeAnlagen;

                var response = HclSbg.AnlageDatenblattSpeichern(rqd);

                if (!response.success)
                {
                    WriteMessError(d, response.error.description + response.error.details);
                    NotifyStateChange((int)EDetails.Datenblatt, (int)ErrCode.EE_HDB_DATENBLATT_SPEICHERN, "Datenblatt speichern nicht möglich", response.error.description, response.error.details, d);
                    return false;
                }

                // NotifyStateChange receives d before its status, date and message are updated.
                NotifyStateChange((int)EDetails.Datenblatt, (int)ErrCode.E_DATENBLATT_IN_HDB_GESPEICHERT, "Datenblatt wurde gespeichert", null, null, d);
                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = d.GisCheckOk ? "3" : "6";
                d.Hdberrmess = null;

                return true;
            }
            catch (Exception e)
            {
                WriteMessError(d, "FEHLER (Datenblatt speichern)" + e.Message);
                NotifyStateChange((int)EDetails.Datenblatt, (int)ErrCode.EE_HDB_DATENBLATT_SPEICHERN, "FEHLER (Datenblatt speichern)", e.Message, null, d);
                return false;
            }
        }

        /// <summary>
        /// Builds the installation save request from the boiler record and from any installation
        /// the service already holds. It returns true with rq filled, or false after recording the
        /// error on d.
        /// </summary>
        protected override bool AnlageVorbereiten(RecordKessel d, IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest rq)
        {
            rq = null;
            // A returned installation of another type becomes null. The location is then built
            // from the record alone.
            var realAnlage = vorhandeneAnlage as anlageType;
            try
            {
                var r = new anlageSpeichernRequest
                {
                    kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                    kundennummer = HdbConvert.GetKundennummer(d),
                    brennstoff = HdbConvertSbg.ConvertBrennstoffArt(d.Brennstoffart),
                    bhkw = HdbConvertSbg.ConcvertHeizkesselType(d.Kesselart) == HDB.Engine.ServiceRefSbg.heizkesselType.bhkw,
                    messintervall = HdbConvertSbg.ConvertMessintervall(d.Aufgaben?.Periode ?? 0),
                    messintervallSpecified = true,
                    partneranlagennummer = d.Partneranlage,
                    anlagennummer = d.Anlnr,
                    status = HdbConvertSbg.ConcvertBetriebsstatus(d.Anlagenstatus),
                };
                DateTime? stichtag = HdbConvert.GetStichtag(d.Aufgaben);  //Kann auch null werden!
                r.stichtagSpecified = stichtag != null;
                if (stichtag != null) r.stichtag = (DateTime)stichtag;

                // rq is assigned before the location is built. If a later step throws, the method
                // returns false while rq still points at the partly filled request.
                rq = r;
                r.standort = StandortHandler.CreateStandort<standortType, kontaktType>(d, realAnlage?.standort);


                // When no person with the right of disposal is set, the owner takes that role and
                // the owner field is cleared.
                if (r.standort.verfuegungsberechtigter == null)
                {
                    r.standort.verfuegungsberechtigter = r.standort.eigentuemer;
                    r.standort.eigentuemer = null;
                }

                // Inspection dates are added only for a positive period. A null period or 0 sends
                // none.
                if (d.Aufgaben != null)
                {
                    if ((d.Aufgaben.Periode ?? 0) > 0)
                    {
                        r.termine = CreateMessTermine(d.Aufgaben);
                    }
                }

                if (d.HaInspektion != null)
                {
                    if ((d.HaInspektion.Periode ?? 0) > 0)
                    {
                        r.heizanlageninspektiontermine = CreateMessTermine(d.HaInspektion);
                    }
                }

                // When the installation was first recorded in HDB and the local status is empty,
                // the status is taken over from the installation the service returned.
                if (d.AnlageZuerstInHdbErfasst && realAnlage != null && string.IsNullOrEmpty(d.Anlagenstatus))
                {
                    d.Anlagenstatus = HdbConvert.ConcvertBetriebsstatus(vorhandeneAnlage.status);
                }



                return true;
            }
            catch (Exception e)
            {
                NotifyStateChange((int)EDetails.Anlage, (int)ErrCode.EE_ANLAGE_SPEICHERN, "Fehler beim Speichern der Feuerstaette", e.Message, null, d);
                d.Hdbstatus = "2";
                d.Hdberrmess = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Builds the date block for one task. It returns null when there is no task.
        /// </summary>
        private static termineType CreateMessTermine(EAufgaben aufgabe)
        {
            if (aufgabe == null) return null;

            // The key date falls back in order: base date, then last execution, then due date,
            // then today. For example, with no base date and a last execution on 1 March, the key
            // date is 1 March.
            var y = new termineType
            {
                messintervall = HdbConvertSbg.ConvertMessIntervall(aufgabe.Periode),
                stichtag = aufgabe.Basisdatum ?? aufgabe.Letztedurchfuehrung ?? aufgabe.Faelligbis ?? DateTime.Today,
                stichtagSpecified = true
            };
            if (aufgabe.Letztedurchfuehrung != null)
            {
                y.pruefdatum = aufgabe.Letztedurchfuehrung.Value;
                y.pruefdatumSpecified = true;
            }

            if (aufgabe.Faelligbis != null)
            {
                y.faellig = aufgabe.Faelligbis.Value;
                y.faelligSpecified = aufgabe.Faelligbis != null;
            }

            return y;
        }

        /// <summary>
        /// Looks up an installation, first by its number or by customer number and fuel. If nothing
        /// is found and no number was given, it searches again by the resident's address. It
        /// returns null only when d is null or the postcode fails the check.
        /// </summary>
        protected override IAnlageResponse AnlageSuchen(RecordKessel d)
        {
            if (d == null) return null;
            var r = new anlageRequest
            {
                anlagennummer = d.Anlnr,
                kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb
            };

            // Without an installation number, the customer number and the fuel form the first
            // search key.
            if (string.IsNullOrEmpty(d.Anlnr))
            {
                r.kundennummer = HdbConvert.GetKundennummer(d);
                r.brennstoff = HdbConvertSbg.ConvertBrennstoffArt(d.Brennstoffart);
                r.brennstoffSpecified = true;
            }

            var response = HclSbg.Anlage(r);
            if (response.success) return response;
            // A search by installation number gets no address fallback. Its failed response is
            // returned as it is.
            if (!string.IsNullOrEmpty(d.Anlnr)) return response;

            r.brennstoff = HdbConvertSbg.ConvertBrennstoffArt(d.Brennstoffart);
            r.brennstoffSpecified = true;

            // The second search replaces the customer number with the address. The house number is
            // the number joined with its suffix, so 12 and "a" become "12a".
            r.kundennummer = null;
            r.strasse = d.Bewohner.Strasse;
            r.hausnummer = d.Bewohner.Hnr + d.Bewohner.Hnrtxt;
            r.plz = d.Bewohner.Plz;

            if (!HdbCheck.CheckPlz(r.plz))
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "Ungültige PLZ";
                NotifyStateChange((int)EDetails.Anlage, (int)ErrCode.EE_ANLAGE_SPEICHERN, "Fehler in der Adresse", "Postleitzahl ist falsch", null, d);
                return null;
            }

            response = HclSbg.Anlage(r);

            // Der Dienst meldet "success", liefert aber keine Anlagendaten zurück
            if (response.anlage == null && response.success)
            {
                response.success = false;
                response.error = new errorType
                {
                    description = "Feuerstaette nicht gefunden jedoch positive Rückmeldung"
                };
            }

            return response;
        }

        /// <summary>
        /// Copies a data sheet returned by the service into the boiler record. It mirrors the
        /// fields that AnlageDatenblattSpeichern sends. It returns false only when the sheet is not
        /// an anlageDatenblattType.
        /// </summary>
        protected override bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype, RecordKessel d)
        {
            var resp = anlagetype as anlageDatenblattType;
            if (resp == null) return false;
            // Existing notes are overwritten only when the service sends non-blank remarks.
            if (!string.IsNullOrWhiteSpace(resp.bemerkungen?.bemerkungen)) d.Notiz = resp.bemerkungen.bemerkungen;


            // Burner fields are taken over for a separate burner, with or without a maker. Otherwise
            // the local burner type is set to "A".
            if (resp.brennergetrennt)
            {
                // The maker text is split by KesselBez2Type. The first element becomes the maker
                // and the second the type.
                if (!string.IsNullOrWhiteSpace(resp.brenner.fabrikat))
                {
                    var hrt = ConvKesselType.KesselBez2Type(resp.brenner.fabrikat);
                    d.Brennerhersteller = hrt[0];
                    d.V_type = hrt[1];
                }

                d.V_baujahr = resp.brenner.baujahr.ToShortNull();
                d.B10 = HdbConvertSbg.ConvertBrennerBetriebsweise(resp.brenner.betriebsweise);

                if (resp.brenner.leistungvonSpecified) d.Z01 = (float)resp.brenner.leistungvon;
                if (resp.brenner.leistungbisSpecified) d.Z02 = (float)resp.brenner.leistungbis;

                d.Frei2 = HdbConvertSbg.ConvertBrennstoffliste(resp.brenner.brennstoffe, resp.brenner.brennstoffsonstige);
            }
            else
            {
                d.Brennertyp = "A";
            }

            // This runs after the branch above. Whenever a burner object is present, its type
            // overrides the "A", so "A" remains only when no burner object came back.
            if (resp.brenner != null)
            {
                d.Brennertyp = HdbConvertSbg.ConvertBrennerTyp(resp.brenner.art);
            }

            // The other-type description is passed along, so that "sonstiges" can return to its
            // free text.
            d.Kesselart = HdbConvertSbg.ConcvertHeizkesselType(resp.heizkessel.art, resp.heizkessel.artsonstiges);
            d.W_baujahr = resp.heizkessel.baujahr.ToShortNull();
            if (resp.heizkessel.brennstoffwaermeleistungSpecified) d.Z04 = (float)resp.heizkessel.brennstoffwaermeleistung;

            d.Herstellernr = resp.heizkessel.herstellernummer;
            if (resp.heizkessel.leistungvonSpecified) d.Nennleistung_min = (float)resp.heizkessel.leistungvon;
            if (resp.heizkessel.nennwaermeleistungSpecified) d.Nennleistung_max = (float)resp.heizkessel.nennwaermeleistung;
            // The type plate flag is always present in the response and is stored as "J" or "N".
            // AnlageDatenblattSpeichern refuses to send a null B11.
            d.B11 = resp.heizkessel.typenschild ? "J" : "N";

            if (!string.IsNullOrWhiteSpace(resp.heizkessel.fabrikat))
            {
                var hkt = ConvKesselType.KesselBez2Type(resp.heizkessel.fabrikat);
                d.Kesselhersteller = hkt[0];
                d.W_type = hkt[1];
            }

            if (resp.heizkessel.elektronischessteuersystemSpecified)
            {
                d.Regelung_man = HdbConvert.BoolToStr(resp.heizkessel.elektronischessteuersystem);
            }

            d.Frei1 = HdbConvertSbg.ConvertBrennstoffliste(resp.heizkessel.brennstoffe, resp.heizkessel.brennstoffsonstige);
            // The local fuel type is derived from the boiler fuel list alone.
            d.Brennstofftyp = HdbConvertSbg.ConvertBrennstoffTyp(resp.heizkessel.brennstoffe);
            if (resp.heizkessel.pufferspeicher != null && resp.heizkessel.pufferspeicher.volumen > decimal.Zero)
            {
                d.Z03 = (float)resp.heizkessel.pufferspeicher.volumen;
                d.B01 = HdbConvertSbg.XBooleanToStr(resp.heizkessel.pufferspeicher.ausreichend);
            }

            if (resp.sonstigeanlagen != null)
            {
                if (resp.sonstigeanlagen.beheiztenutzflaecheSpecified) d.Z06 = (float)resp.sonstigeanlagen.beheiztenutzflaeche;
                d.B05 = resp.sonstigeanlagen.einzelofen ? "J" : "N";
                d.Frei3 = resp.sonstigeanlagen.einzelofenbrennstoff;
                d.B02 = resp.sonstigeanlagen.elektroheizung ? "J" : "N";
                d.B04 = resp.sonstigeanlagen.kachelofen ? "J" : "N";
                d.B03 = resp.sonstigeanlagen.reserveanlage ? "J" : "N";
                d.B06 = resp.sonstigeanlagen.solaranlage ? "J" : "N";
                if (resp.sonstigeanlagen.solaranlagekollektorflaecheSpecified)
                    d.Z05 = (float)resp.sonstigeanlagen.solaranlagekollektorflaeche;
                d.B08 = resp.sonstigeanlagen.sonstigesheizsystem ? "J" : "N";
                d.Frei4 = resp.sonstigeanlagen.sonstigesheizsystembeschreibung;
                d.B07 = HdbConvertSbg.ConvertWaermepumpe(resp.sonstigeanlagen);
                // The usable area comes from the boiler part of the sheet. It is read inside this
                // block, so it is taken over only when the other-systems part is present.
                if (resp.heizkessel.beheizbarenutzflaecheSpecified) d.Z15 = (float)resp.heizkessel.beheizbarenutzflaeche;


            }

            if (resp.einbau != null)
            {
                // An address entry is created when it is missing. The company and the single
                // combined address string are stored, while the postcode and town fields are left
                // untouched.
                if (d.Installateur == null) d.Installateur = new EVwAdrbuch();
                d.Installateur.Titelname = resp.einbau.firma;
                d.Installateur.Anschrift = resp.einbau.anschrift;
                d.Frei6 = resp.einbau.bemerkungen;
                // The date is written in the same text form that the save reads back from Frei5.
                if (resp.einbau.datumSpecified) d.Frei5 = resp.einbau.datum.ToString("dd.MM.yyyy");
            }

            if (resp.aenderung != null)
            {
                if (d.Aenderung == null) d.Aenderung = new EVwAdrbuch();
                d.Aenderung.Titelname = resp.aenderung.firma;
                d.Aenderung.Anschrift = resp.aenderung.anschrift;
                d.Frei8 = resp.aenderung.bemerkungen;
                // The change date is not nullable. Only dates after 1 Jan 1970 are copied, so an
                // unset default date leaves Frei7 alone.
                if (resp.aenderung.datum > new DateTime(1970, 1, 1)) d.Frei7 = resp.aenderung.datum.ToString("dd.MM.yyyy");
            }

            return true;
        }
    }
}
