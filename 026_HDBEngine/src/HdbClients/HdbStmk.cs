/*
 * Exchanges heating-system data with the HDB web service through an HclStmk client. It sends an
 * emission measurement report, saves a system data sheet, prepares a save request, looks up a
 * system, and copies a returned data sheet back onto a RecordKessel. HdbStmk fills in hooks of
 * HdbGizmo. Its CreateHcl override supplies the client that the HclStmk property later casts back
 * to its concrete type. The two saving methods build the generated request types field by field
 * from the record and call the matching client method. When the call is rejected or throws, they
 * write Hdbstatus "2" and an error text into the record and report through NotifyStateChange, so
 * the record is changed in place either way.
 */
using HDB.Engine.HdbInterfaces;
using HDB.Engine.hdbServiceReference;
using HDB.Engine.Helper;
using System;
using System.ServiceModel;
using System.Windows.Forms;
using WNClasses;
using WNClasses.Attributes;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Stamm.EntityEnhanced;
using WNRecords.Basis;

namespace HDB.Engine.HdbClients
{
    public class HdbStmk : HdbGizmo
    {
        /// <summary>
        /// The as cast yields null when Hcl holds some other client type. AbgasmessungImport checks
        /// for that, but the other methods call through it directly.
        /// </summary>
        protected HclStmk HclStmk => Hcl as HclStmk;

        internal HdbStmk(IHdbStamm hdbstamm) : base(hdbstamm)
        {
        }

        protected override IHclGizmo CreateHcl(IHdbStamm hdbstamm)
        {
            // Version and DebugPath are taken from the passed IHdbStamm, so the client is built
            // for the same configuration as the base object.
            return new HclStmk(hdbstamm.Version, hdbstamm.DebugPath);
        }

        protected override bool MakeGisCheck()
        {
            // Always true, with no check done here.
            return true;
        }

        protected override bool AbgasmessungImport(RecordMessung d, string anlagenNr)
        {
            // With no HclStmk client, the method gives up before touching the record, so Hdbstatus
            // and Hdberrmess stay unchanged.
            if (HclStmk == null)
                return false;

            try
            {

                // An empty or null Hdbbetrieb on the boiler, or a missing Kessel, falls back to
                // the currently connected Kehrgebiet.
                var rq = new abgasmessungRequest()
                {
                    anlagennummer = anlagenNr,
                    kehrgebiet = string.IsNullOrEmpty(d.Kessel?.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Kessel?.Hdbbetrieb,
                };

                var prb = new pruefberichtType()
                {
                    anlass = HdbConvertStmk.ConvertMessAnlass(d.Anlass), 
                    brennstoffe = HdbConvertStmk.ConvertBrennstoffVerbrauch(d.Frei1, d.Frei2, d.Frei3, d.Frei4)
                };

                // Each check flag goes through ConvertHdbBooelan. The pairing of record fields to
                // service fields is fixed here, and the names do not match one to one.
                var chk = new funktionsueberpruefungType()
                {
                    abgasklappe = HdbConvertStmk.ConvertHdbBooelan(d.Rauchgasklappe), 
                    lagerung = HdbConvertStmk.ConvertHdbBooelan(d.Stroemung),
                    luftzufuhr = HdbConvertStmk.ConvertHdbBooelan(d.Belueftung), 
                    rostfunktion = HdbConvertStmk.ConvertHdbBooelan(d.Rost),
                    verbindungsstueck = HdbConvertStmk.ConvertHdbBooelan(d.Verbindungsstkok), 
                    zugregler = HdbConvertStmk.ConvertHdbBooelan(d.Explklappe),
                    zulaessigerbrennstoff = HdbConvertStmk.ConvertHdbBooelan(d.Brennstoffok), 
                    abgasfuehrung = HdbConvertStmk.ConvertHdbBooelan(d.Frei1)
                };

                prb.funktionsueberpruefung = chk;

                // A defect block is sent only when Ok is set and converts to false. A null Ok
                // sends no defects, just like a passed check.
                if (d.Ok != null && !HdbConvert.ConvertBooelan(d.Ok))
                {
                    // A failed check needs a deadline. This HdbException is caught by the outer
                    // catch below, which stores its message in Hdberrmess and returns false.
                    if (!d.Frist.HasValue)
                        throw new HdbException("'Mängelbehebung bis' nicht angegeben!");

                    var mgl = new pruefberichtTypeMaengel()
                    {
                        beschreibung = d.Notiz, 
                        frist = d.Frist.Value, 
                        meldepflichtig = HdbConvert.ConvertBooelan(d.B02)
                    };

                    prb.maengel = mgl;
                }
                else
                {
                    prb.maengel = null;
                }

                // The device number is resolved through HdbStamm from the first measuring device
                // of the record.
                prb.messgeraetnummer = HdbStamm.GetMessgeraetNr(d.Messgeraet1);

                // The flue-gas loss uses the calculated CalcValue.Verlust only when Verlustmanuell
                // converts to false and no Verlust was entered. In every other case the entered
                // value is sent, even if null. The boiler limit goes along for comparison.
                var mpsw = new pruefberichtTypeMesswerte()
                {
                    abgastemperatur = HdbConvertStmk.ConvertTemperatur(d.Em_abgastemp),
                    kesseltemperatur = HdbConvertStmk.ConvertTemperatur(d.Em_h2otemp),
                    verbrennungslufttemperatur = HdbConvertStmk.ConvertTemperatur(d.Em_heizraumtemp),
                    abgasverlust = HdbConvertStmk.ConvertAbgasverlust(
                        (!HdbConvert.ConvertBooelan(d.Verlustmanuell) && !d.Verlust.HasValue) ? d.CalcValue.Verlust : d.Verlust, 
                        d.Kessel?.GrenzValue?.Verlust)
                };

                mpsw.co2gehalt = HdbConvertStmk.ConvertProzent(d.Em_co2);
                mpsw.o2gehalt = HdbConvertStmk.ConvertProzent(d.Em_o2);
                mpsw.cogehaltppm = HdbConvertStmk.ConvertPpm(d.CalcValue.CoVerduennt);
                mpsw.cogehalt = HdbConvertStmk.ConvertCoMmg(EmissionConvert.CoToMg(d.CalcValue.CoVerduennt), d.Kessel?.GrenzValue?.CoMg);

                // Exactly one referenced CO field is filled, chosen by O2Bezug. Both 11 and 13
                // fill cogehaltbei11o2 with CO referenced to 11. A value of 6 fills
                // cogehaltbei6o2, and 3 fills cogehaltbei3o2.
                if (d.CalcValue.O2Bezug == 11)
                {
                    mpsw.cogehaltbei11o2 = HdbConvertStmk.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)), d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 13)
                {
                    mpsw.cogehaltbei11o2 = HdbConvertStmk.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)), d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 6)
                {
                    mpsw.cogehaltbei6o2 = HdbConvertStmk.ConvertCoBezug6(EmissionConvert.CoToMg(d.CalcValue.CoBezug(6)), d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 3)
                {
                    mpsw.cogehaltbei3o2 = HdbConvertStmk.ConvertCoBezug3(EmissionConvert.CoToMg(d.CalcValue.CoBezug(3)), d.Kessel?.GrenzValue?.CoMg);
                }
                else
                {
                    // Any other O2Bezug, for example 0 for an unset fuel, stops the import here,
                    // and the outer catch records the message.
                    throw new HdbException("Bezugssauerstoff nicht korrekt angegeben! - Brennstoff kontrollieren!");
                }

                mpsw.foerderdruckfang = HdbConvertStmk.ConvertDruck(d.Em_druck);
                mpsw.noxgehalt = HdbConvertStmk.ConvertPpm(d.Em_nox);
                // The three soot readings are passed together and combined into one russzahl by
                // the converter.
                mpsw.russzahl = HdbConvertStmk.ConvertRusszahl(d.Russ1, d.Russ2, d.Russ3);

                prb.messwerte = mpsw;

                // Datum.Value throws when Datum is null. The catch turns this into a readable
                // HdbException, which the outer catch then stores on the record.
                try
                {
                    prb.pruefdatum = d.Datum.Value;
                }
                catch
                {
                    throw new HdbException("Messdatum nicht angegeben!");
                }

                // A null AdrPruefer, Bezeichnung or Titelname throws inside this try, so each of
                // them ends up as the same "Prüfernummer" message.
                try
                {
                    prb.pruefnummer = d.AdrPruefer.Bezeichnung.Trim();
                    prb.prueforgan = d.AdrPruefer.Titelname.Trim();
                }
                catch
                {
                    throw new HdbException("Prüfernummer nicht angegeben!");
                }

                rq.pruefbericht = prb;

                // The service call is made only after the whole report has been built. Any
                // validation failure above therefore sends nothing.
                var rc = HclStmk.Abgasmessung(rq);

                // A rejected report sets Hdbstatus "2" with the service description and details
                // joined without a separator. Frei14 and Frei15 stay untouched.
                if (!rc.success)
                {
                    d.Hdbdatum = DateTime.Now;
                    d.Hdbstatus = "2";
                    d.Hdberrmess = rc.error.description + rc.error.details;
                    NotifyStateChange(4, -17, "Import Abgasmessung nicht möglich", rc.error.description, rc.error.details, d);
                    return false;
                }

                d.Frei14 = rc.pdf;  //übergeben oder nicht
                d.Frei15 = rc.url;  //übergeben oder nicht

                // On success the old error text is cleared and Hdbstatus becomes "3", stamped with
                // the current time.
                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = "3";
                d.Hdberrmess = null;

                NotifyStateChange(4, 10, "Messung wurde importiert", null, null, d);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from building or sending, including the HdbExceptions thrown
                // above, ends here. The record gets Hdbstatus "2" and the exception message.
                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = "2";
                d.Hdberrmess = ex.Message;
                NotifyStateChange(4, -17, "FEHLER (Messung speichern)", ex.Message, null, d);
                return false;
            }
        }

        protected override bool AnlageDatenblattSpeichern(RecordKessel d)
        {
            // Sets status and message only. Unlike the success path, it leaves Hdbdatum unchanged.
            void WriteMessError(RecordKessel rk, string error)
            {
                rk.Hdbstatus = "2";
                rk.Hdberrmess = error;
            }

            try
            {
                // The data sheet is stamped with today's date, with no time part. Kehrgebiet falls
                // back the same way as in the other requests.
                var anlage = new anlageDatenblattSpeichernRequest()
                {
                    kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                    stand = DateTime.Today,
                    anlagennummer = d.Anlnr
                };

                // The change block is added only when Aenderungid is set. Its date is copied only
                // when Frei7 converts to a date, so otherwise aend.datum keeps its default.
                if (d.Aenderungid != null)
                {
                    var aend = new anlageDatenblattTypeAenderung()
                    {
                        anschrift = (d.Aenderung?.Anschrift + ", " + d.Aenderung?.Plz + " " + d.Aenderung?.Ort).Trim(),
                        firma = d.Aenderung?.Titelname ?? d.Aenderung?.Bezeichnung,
                        bemerkungen = d.Frei8
                    };

                    var f = HdbConvert.ConvertDatum(d.Frei7);
                    if (f != null)
                        aend.datum = f.Value;

                    anlage.aenderung = aend;
                }

                // Bemerkungen are sent only for a non-blank Notiz, signed with the firm and
                // address of the current connection.
                if (!string.IsNullOrWhiteSpace(d.Notiz))
                {
                    var bemerkungen = new anlageDatenblattTypeBemerkungen()
                    {
                        bemerkungen = d.Notiz,
                        firma = CurrentlyConnected.Firma,
                        anschrift = CurrentlyConnected.Adresse
                    };

                    anlage.bemerkungen = bemerkungen;
                }

                //Eigener Brenner vorhanden? (nicht, wenn im Feld Brenner keinerlei Daten vorhanden und Baujahr nicht nach 1980)
                if (string.IsNullOrWhiteSpace(d.Brennerhersteller) && string.IsNullOrWhiteSpace(d.V_type) &&
                    !(d.V_baujahr > 1980))
                {
                    // For example, blank Brennerhersteller and V_type with a V_baujahr of 1975 or
                    // null lands here. The same blanks with 1985 build a separate burner block
                    // instead.
                    anlage.brennergetrennt = false;
                    //Übergeben des Brenners im Heizkesselobject 
                }
                else
                {
                    // Convert.ToDecimal turns a null boxed value into 0. Each ...Specified flag
                    // set to the null test decides whether the service receives the value at all.
                    var brenner = new anlageDatenblattTypeBrenner()
                    {
                        art = HdbConvertStmk.ConvertBrennerTyp(d.Brennertyp),
                        baujahr = d.V_baujahr?.ToString(),
                        fabrikat = (d.Brennerhersteller + " " + d.V_type).Trim(),
                        fabrikatnichtfeststellbar = string.IsNullOrEmpty(d.Brennerhersteller) && string.IsNullOrEmpty(d.V_type),
                        fabrikatnichtfeststellbarSpecified = true,
                        betriebsweise = string.IsNullOrEmpty(d.B10) ? default : HdbConvertStmk.ConvertBrennerBetriebsweise(d.B10),
                        betriebsweiseSpecified = !string.IsNullOrEmpty(d.B10),
                        leistungvon = Convert.ToDecimal(d.Z01),
                        leistungvonSpecified = d.Z01 != null,
                        leistungbis = Convert.ToDecimal(d.Z02),
                        leistungbisSpecified = d.Z02 != null
                    };

                    // A non-blank Frei2 takes precedence over Brennstofftyp as the fuel list. Both
                    // branches write any unmapped fuel text to the same out variable, which is
                    // then sent as brennstoffsonstige.
                    brenner.brennstoffe = string.IsNullOrWhiteSpace(d.Frei2) ?
                        HdbConvertStmk.ConvertBrennstoffliste(d.Brennstofftyp, out string outsonstigebrstoff) : HdbConvertStmk.ConvertBrennstoffliste(d.Frei2, out outsonstigebrstoff);
                    brenner.brennstoffsonstige = outsonstigebrstoff;
                    anlage.brenner = brenner;
                    anlage.brennergetrennt = true;
                }

                // The install block is sent only when Installationsfirma is set. Its firm and
                // address come from Installateur, which may still be null and then gives empty
                // parts.
                if (d.Installationsfirma != null)
                {
                    var einbau = new anlageDatenblattTypeEinbau()
                    {
                        anschrift = (d.Installateur?.Anschrift + ", " + d.Installateur?.Plz + " " + d.Installateur?.Ort).Trim(),
                        firma = (d.Installateur?.Titelname ?? d.Installateur?.Bezeichnung)?.Trim(),
                        bemerkungen = d.Frei6,
                    };

                    // Frei5 holds the install date as text. When it does not convert,
                    // datumSpecified is false and no date is sent.
                    var z = HdbConvert.ConvertDatum(d.Frei5);
                    einbau.datumSpecified = z != null;
                    if (z != null)
                        einbau.datum = z.Value;

                    anlage.einbau = einbau;
                }


                // W_baujahr.ToString() gives an empty string for a null year. Numeric fields use
                // the same pattern of 0 plus Specified flag as the burner.
                var heizk = new anlageDatenblattTypeHeizkessel()
                {
                    art = HdbConvertStmk.ConcvertHeizkesselType(d.Kesselart),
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

                // A missing Typenschild answer aborts before any service call. This is the only
                // required field checked here, and the record gets status "2".
                if (d.B11 == null)
                {
                    WriteMessError(d, "Angabe Typenschild vorhanden fehlt");
                    NotifyStateChange(3, -16, "FEHLER (Datenblatt speichern)", "Typenschild", null, d);
                    return false;
                }

                heizk.typenschild = HdbConvert.ConvertBooelan(d.B11);

                heizk.fabrikat = (d.Kesselhersteller + " " + d.W_type).Trim();

                // When neither manufacturer nor type is known, the fabrikat is sent as null and
                // the flag nichtfeststellbar is set. A text made only of blanks also takes this
                // path.
                if (string.IsNullOrWhiteSpace(heizk.fabrikat))
                {
                    heizk.fabrikat = null;
                    heizk.fabrikatnichtfeststellbar = true;
                }

                // When Kesselart maps to sonstiges, the raw Kesselart text is sent as the
                // description.
                if (heizk.art == heizkesselType.sonstiges)
                {
                    heizk.artsonstiges = d.Kesselart;
                }

                // The same fuel rule as for the burner, with Frei1 taking precedence over
                // Brennstofftyp.
                heizk.brennstoffe = string.IsNullOrWhiteSpace(d.Frei1) ?
                HdbConvertStmk.ConvertBrennstoffliste(d.Brennstofftyp, out string outsonstigekssl) : HdbConvertStmk.ConvertBrennstoffliste(d.Frei1, out outsonstigekssl);
                heizk.brennstoffsonstige = outsonstigekssl;


                // A null Z03 sends a buffer volume of 0. StoreAnlageDatenblattToRecord later skips
                // a volume of 0, so it does not come back as a value.
                heizk.pufferspeicher = new anlageDatenblattTypeHeizkesselPufferspeicher()
                {
                    ausreichend = HdbConvertStmk.ConvertXBoolean(d.B01),
                    volumen = d.Z03 == null ? 0 : Convert.ToDecimal(d.Z03),
                };

                anlage.heizkessel = heizk;

                var feu = new anlageDatenblattTypeSonstigeanlagen()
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

                // ConvertWaermepumpe writes its heat-pump fields directly into feu from B07,
                // before feu is attached.
                HdbConvertStmk.ConvertWaermepumpe(d.B07, feu);

                anlage.sonstigeanlagen = feu;

                var r2 = HclStmk.AnlageDatenblattSpeichern(anlage);

                // A rejected save keeps the failure text in Hdberrmess, with description and
                // details joined without a separator.
                if (!r2.success)
                {
                    WriteMessError(d, r2.error.description + r2.error.details);
                    NotifyStateChange(3, -16, "Datenblatt speichern nicht möglich", r2.error.description, r2.error.details, d);
                    return false;
                }

                NotifyStateChange(3, 9, "Datenblatt wurde gespeichert", null, null, d);

                // The status written after a success depends on the record's GisCheckOk.
                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = d.GisCheckOk ? "3" : "6";    //wurde gespeichert
                d.Hdberrmess = null;

                return true;
            }
            catch (Exception ex)
            {
                WriteMessError(d, "FEHLER (Datenblatt speichern)" + ex.Message);
                NotifyStateChange(3, -16, "FEHLER (Datenblatt speichern)", ex.Message, null, d);
                return false;
            }
        }

        /// <summary>
        /// Builds the save request without calling the service. The caller receives it through rq
        /// and sends it only when true is returned. vorhandeneAnlage, when it is an anlageType,
        /// supplies the current standort that CreateStandort starts from.
        /// </summary>
        protected override bool AnlageVorbereiten(RecordKessel d, IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest rq)
        {
            rq = null;

            // A null or differently typed vorhandeneAnlage gives null, and CreateStandort then
            // gets no existing standort.
            var anlage = vorhandeneAnlage as anlageType;

            try
            {
                // A missing Aufgaben gives period 0 for ConvertMessintervall.
                // messintervallSpecified is always true, so some interval is always sent.
                var i = new anlageSpeichernRequest()
                {
                    kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                    kundennummer = HdbConvert.GetKundennummer(d),
                    brennstoff = HdbConvertStmk.ConvertBrennstoffArt(d.Brennstoffart),// Steiermark: ist brennstoff und brennstofftyp die art von Brennstoff: BAU = fest;LN8 = Gas;HEL = Heizöl;STR = Strom
                    bhkw = HdbConvertStmk.ConcvertHeizkesselType(d.Kesselart) == heizkesselType.bhkw,
                    status = HdbConvertStmk.ConcvertBetriebsstatus(d.Anlagenstatus),
                    messintervall = HdbConvertStmk.ConvertMessintervall(d.Aufgaben?.Periode ?? (short)0),
                    messintervallSpecified = true,
                    partneranlagennummer = d.Partneranlage,
                    anlagennummer = d.Anlnr,
                };

                // The Stichtag is sent only when GetStichtag returns a date.
                var stdt = HdbConvert.GetStichtag(d.Aufgaben);
                i.stichtagSpecified = stdt != null;
                if (stdt != null)
                    i.stichtag = stdt.Value;

                // rq is assigned before the standort is built. If CreateStandort throws, the
                // caller still gets a partly filled request, but the method returns false.
                rq = i;

                i.standort = StandortHandler.CreateStandort<standortType, kontaktType>(d, anlage?.standort);

                // Without a separate verfuegungsberechtigter, the owner moves into that role and
                // the eigentuemer slot is cleared, so the same contact is not sent twice.
                if (i.standort.verfuegungsberechtigter == null)
                {
                    i.standort.verfuegungsberechtigter = i.standort.eigentuemer;
                    i.standort.eigentuemer = null;
                }

                // The inspection is only used when its period is positive. The due date is sent
                // only if Faelligbis is set, while the interval is always converted from the
                // period.
                if (d.HaInspektion != null && d.HaInspektion.Periode > 0)
                {
                    i.heizanlageninspektionstichtagSpecified = d.HaInspektion.Faelligbis != null;
                    if (d.HaInspektion.Faelligbis != null)
                        i.heizanlageninspektionstichtag = d.HaInspektion.Faelligbis.Value;
                    i.heizanlageninspektionmessintervall = HdbConvert.ConvertInspektionPeriode(d.HaInspektion.Periode);
                }
                else
                {
                    // With no inspection, or a period of 0 or less, the interval is sent as "0"
                    // and no due date is sent.
                    i.heizanlageninspektionmessintervall = "0";
                    i.heizanlageninspektionstichtagSpecified = false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Only errors from building the request are reported here, under code -15, and the
                // record is marked with status "2".
                NotifyStateChange(2, -15, "Fehler beim Speichern der Feuerstaette", ex.Message, null, d);
                d.Hdbstatus = "2";
                d.Hdberrmess = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Looks up a system in up to two service calls. The first is by Anlnr, or by customer
        /// number and fuel when Anlnr is empty. If that fails and there is no Anlnr, it searches
        /// again by address and fuel.
        /// </summary>
        protected override IAnlageResponse AnlageSuchen(RecordKessel d)
        {
            // A null record gives null. Callers must also expect null from the PLZ check below.
            if (d == null)
                return null;

            var r = new anlageRequest()
            {
                anlagennummer = d.Anlnr,
                kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb
            };

            // hier die Unterschiede vom Steiermark
            if (string.IsNullOrEmpty(d.Anlnr))
            {
                // With no Anlnr, the first query searches by customer number and fuel type
                // instead.
                r.kundennummer = HdbConvert.GetKundennummer(d);
                r.brennstoff = HdbConvertStmk.ConvertBrennstoffArt(d.Brennstoffart);
                r.brennstoffSpecified = true;
            }

            var anl = HclStmk.Anlage(r);
            // A known Anlnr is decisive, so its failed answer is returned as it is, without an
            // address search.
            if (anl.success)
            {
                return anl;
            }
            else if (!string.IsNullOrEmpty(d.Anlnr))
            {
                return anl;
            }

            // The address search drops the customer number and keeps the fuel type.
            r.brennstoff = HdbConvertStmk.ConvertBrennstoffArt(d.Brennstoffart);
            r.brennstoffSpecified = true;
            r.kundennummer = null;

            // A missing house number with a street present means the number may be inside the
            // street text. GetFirstNumber is used as the split index.
            if (d.Bewohner.Hnr == null && !string.IsNullOrEmpty(d.Bewohner.Strasse))
            {
                int f1 = d.Bewohner.Strasse.GetFirstNumber();
                if (f1 > 5)
                {
                    // For example, if GetFirstNumber returns 8 for a 10-character text, characters
                    // 0 to 7 become the trimmed strasse and characters 8 and 9 become hausnummer.
                    r.strasse = d.Bewohner.Strasse.Substring(0, f1).Trim();
                    r.hausnummer = d.Bewohner.Strasse.Substring(f1);
                }
                else
                {
                    r.strasse = d.Bewohner.Strasse;
                }
            }
            else
            {
                r.strasse = d.Bewohner.Strasse;
                // Hnr and Hnrtxt are concatenated, so a null Hnrtxt adds nothing.
                r.hausnummer = d.Bewohner.Hnr + d.Bewohner.Hnrtxt;
            }

            r.plz = d.Bewohner.Plz;
            // An invalid PLZ marks the record with status "2" and returns null, not a response
            // object.
            if (!HdbCheck.CheckPlz(r.plz))
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "Ungültige PLZ";
                NotifyStateChange(2, -15, "Fehler in der Adresse", "Postleitzahl ist falsch", null, d);
                return null;
            }

            // Without a house number, no address query is made, and the caller gets the failed
            // first response.
            if (r.hausnummer == null)
            {
                return anl;
            }

            anl = HclStmk.Anlage(r);

            // A successful answer without an anlage is turned into a failure with its own error
            // text, so callers can rely on success meaning an anlage is present.
            if (anl.anlage == null && anl.success)
            {
                anl.success = false;
                anl.error = new errorType();
                anl.error.description = "Feuerstaette nicht gefunden jedoch positive Rückmeldung";
            }

            return anl;

        }

        /// <summary>
        /// Copies a data sheet from the service onto the record, mostly as the reverse of
        /// AnlageDatenblattSpeichern. Optional numbers are written only when their Specified flag
        /// is set, so existing record values survive otherwise. Yes/no flags become "J" or "N".
        /// </summary>
        protected override bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype, RecordKessel d)
        {
            // Returns false without changing the record when the sheet is not an
            // anlageDatenblattType.
            var anlage = anlagetype as anlageDatenblattType;

            if (anlage == null)
                return false;

            // übergeben von bemerkungen vom HDB an Vorgang.Notiz
            if (!string.IsNullOrWhiteSpace(anlage.bemerkungen?.bemerkungen))
                d.Notiz = anlage.bemerkungen.bemerkungen;


            // A separate burner counts whenever it is flagged. Otherwise the burner type falls
            // back to atmospheric and the other burner fields are left as they are.
            if (anlage.brennergetrennt)
            {
                if (!string.IsNullOrWhiteSpace(anlage.brenner.fabrikat))
                {
                    // KesselBez2Type splits the combined fabrikat text into manufacturer at index
                    // 0 and type at index 1. This is the reverse of the join done when saving.
                    var vr = ConvKesselType.KesselBez2Type(anlage.brenner.fabrikat);
                    d.Brennerhersteller = vr[0];
                    d.V_type = vr[1];
                }
                d.Brennertyp = HdbConvertStmk.ConvertBrennerTyp(anlage.brenner.art);
                // ToShortNull turns the year text into a short value, which may be null.
                d.V_baujahr = anlage.brenner.baujahr.ToShortNull();

                d.B10 = HdbConvertStmk.ConvertBrennerBetriebsweise(anlage.brenner.betriebsweise);

                if (anlage.brenner.leistungvonSpecified)
                    d.Z01 = (float)anlage.brenner.leistungvon;

                if (anlage.brenner.leistungbisSpecified)
                    d.Z02 = (float)anlage.brenner.leistungbis;

                // Fuels and any extra fuel text are merged into one Frei2 string, the same field
                // AnlageDatenblattSpeichern prefers for the burner.
                d.Frei2 = HdbConvertStmk.ConvertBrennstoffliste(anlage.brenner.brennstoffe, anlage.brenner.brennstoffsonstige);
            }
            else
                d.Brennertyp = "A";     //wenn kein Brenner übergeben wird -> autom. atmosphärisch


            // The sonstiges text is passed along, so a free-text Kesselart can come back as it was
            // sent.
            d.Kesselart = HdbConvertStmk.ConcvertHeizkesselType(anlage.heizkessel.art, anlage.heizkessel.artsonstiges);
            d.W_baujahr = anlage.heizkessel.baujahr.ToShortNull();

            if (anlage.heizkessel.brennstoffwaermeleistungSpecified)
            {
                d.Z04 = (float)anlage.heizkessel.brennstoffwaermeleistung;
            }

            d.Herstellernr = anlage.heizkessel.herstellernummer;

            if (anlage.heizkessel.leistungvonSpecified)
                d.Nennleistung_min = (float)anlage.heizkessel.leistungvon;

            if (anlage.heizkessel.nennwaermeleistungSpecified)
                d.Nennleistung_max = (float)anlage.heizkessel.nennwaermeleistung;

            d.B11 = anlage.heizkessel.typenschild ? "J" : "N";  //Typenschild vorhanden

            if (!string.IsNullOrWhiteSpace(anlage.heizkessel.fabrikat))
            {
                var t = ConvKesselType.KesselBez2Type(anlage.heizkessel.fabrikat);
                d.Kesselhersteller = t[0];
                d.W_type = t[1];
            }

            if (anlage.heizkessel.elektronischessteuersystemSpecified)
                d.Regelung_man = HdbConvert.BoolToStr(anlage.heizkessel.elektronischessteuersystem);

            // Frei1 receives the full fuel list, and Brennstofftyp is derived from the same list.
            // When saving, a non-blank Frei1 takes precedence.
            d.Frei1 = HdbConvertStmk.ConvertBrennstoffliste(anlage.heizkessel.brennstoffe, anlage.heizkessel.brennstoffsonstige);
            d.Brennstofftyp = HdbConvertStmk.ConvertBrennstoffTyp(anlage.heizkessel.brennstoffe);

            // Volume and sufficiency are copied only for a positive volume. A volume of 0, as sent
            // for a null Z03, leaves Z03 and B01 unchanged.
            if (anlage.heizkessel.pufferspeicher != null)
            {
                if (anlage.heizkessel.pufferspeicher.volumen > 0)
                {
                    d.Z03 = (float)anlage.heizkessel.pufferspeicher.volumen;
                    d.B01 = HdbConvertStmk.XBooleanToStr(anlage.heizkessel.pufferspeicher.ausreichend);
                }
            }


            // All flags below are overwritten with "J" or "N" only when the service sent a
            // sonstigeanlagen block.
            if (anlage.sonstigeanlagen != null)
            {
                if (anlage.sonstigeanlagen.beheiztenutzflaecheSpecified)
                    d.Z06 = (float)anlage.sonstigeanlagen.beheiztenutzflaeche;

                d.B05 = anlage.sonstigeanlagen.einzelofen ? "J" : "N";
                d.Frei3 = anlage.sonstigeanlagen.einzelofenbrennstoff;
                d.B02 = anlage.sonstigeanlagen.elektroheizung ? "J" : "N";
                d.B04 = anlage.sonstigeanlagen.kachelofen ? "J" : "N";
                d.B03 = anlage.sonstigeanlagen.reserveanlage ? "J" : "N";
                d.B06 = anlage.sonstigeanlagen.solaranlage ? "J" : "N";
                if (anlage.sonstigeanlagen.solaranlagekollektorflaecheSpecified)
                    d.Z05 = (float)anlage.sonstigeanlagen.solaranlagekollektorflaeche;

                d.B08 = anlage.sonstigeanlagen.sonstigesheizsystem ? "J" : "N";
                d.Frei4 = anlage.sonstigeanlagen.sonstigesheizsystembeschreibung;

                // The heat-pump value is read back from the whole block, the reverse of
                // ConvertWaermepumpe writing into feu.
                d.B07 = HdbConvertStmk.ConvertWaermepumpe(anlage.sonstigeanlagen);

                // Z15 comes from heizkessel but is copied only inside this block, so it is skipped
                // when sonstigeanlagen is null.
                if (anlage.heizkessel.beheizbarenutzflaecheSpecified)
                    d.Z15 = (float)anlage.heizkessel.beheizbarenutzflaeche;

            }

            if (anlage.einbau != null)
            {
                // An empty address-book entry is created when needed. Only Titelname and Anschrift
                // are set, and Plz and Ort keep any existing values.
                if (d.Installateur == null)
                    d.Installateur = new EVwAdrbuch();

                d.Installateur.Titelname = anlage.einbau.firma;
                d.Installateur.Anschrift = anlage.einbau.anschrift;
                d.Frei6 = anlage.einbau.bemerkungen;

                if (anlage.einbau.datumSpecified)
                    d.Frei5 = anlage.einbau.datum.ToString("dd.MM.yyyy");
            }

            // The same handling as einbau, for the change record in Aenderung.
            if (anlage.aenderung != null)
            {
                if (d.Aenderung == null)
                    d.Aenderung = new EVwAdrbuch();

                d.Aenderung.Titelname = anlage.aenderung.firma;
                d.Aenderung.Anschrift = anlage.aenderung.anschrift;
                d.Frei8 = anlage.aenderung.bemerkungen;

                // Only dates after the fixed cutoff are copied, so an unset default date does not
                // end up in Frei7.
                if (anlage.aenderung.datum > new DateTime(1970, 01, 01))
                    d.Frei7 = anlage.aenderung.datum.ToString("dd.MM.yyyy");
            }

            // Success only means the sheet had the expected type. Missing burner or boiler data is
            // not checked, and a null heizkessel would throw from this method.
            return true;
        }
    }


}
