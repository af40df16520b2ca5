/*
 * Maps local boiler and measurement records to and from the ServiceRefNoe request types, and sends
 * them through the HclNoe channel that CreateHcl builds. AnlageVorbereiten builds the plant save
 * request, AnlageDatenblattSpeichern sends the data sheet and AbgasmessungImport sends one
 * flue-gas measurement. StoreAnlageDatenblattToRecord and StoreHdbInfo run the other way and copy
 * service data back onto a record. The send methods report their outcome through NotifyStateChange
 * and mirror it in the record's Hdbstatus, which holds a MessageType as a decimal string, and in
 * Hdberrmess. CheckAgwr shares HdbSyncState with whoever handles its notification, and the value
 * left there can decide its result.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using MHSingleton;
using QuaneNo;
using ValreVio;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Anlage.CalcHandler;
using WNClassLibrary;
using MeldaVex.DBConnection;

using HDB.Engine.ServiceRefNoe;
using HDB.Engine.HdbInterfaces;
using HDB.Engine.Helper;

namespace HDB.Engine.HdbClients
{
    /// <summary>
    /// Overrides the HdbGizmo hooks with mappings between local records and the request and
    /// response types of this service.
    /// </summary>
    public class HdbNoe : HdbGizmo

    {
        /// <summary>
        /// Typed view of the base class's Hcl channel, null when Hcl is not an HclNoe.
        /// AbgasmessungImport checks it for null. AnlageDatenblattSpeichern, CheckAgwr and
        /// AnlageSuchen call through it directly.
        /// </summary>
        protected HclNoe HclNoe
        {
            get
            {
                return Hcl as HclNoe;
            }
        }

        /// <summary>
        /// All setup is left to the base constructor, which receives the master data.
        /// </summary>
        internal HdbNoe(IHdbStamm hdbstamm) : base(hdbstamm)
        {
        }

        /// <summary>
        /// Builds the channel from the master data's Version and DebugPath; returning an HclNoe
        /// here is what lets the HclNoe property cast succeed.
        /// </summary>
        protected override IHclGizmo CreateHcl(IHdbStamm hdbstamm)
        {
            return new HclNoe(hdbstamm.Version, hdbstamm.DebugPath);
        }

        /// <summary>
        /// Sends one flue-gas measurement for plant anlagenNr and returns true only when the
        /// service accepts it. Rejections and exceptions write MessageType.Error and a text to d
        /// and raise a notification. A null channel or null response returns false and leaves d
        /// untouched. Success stores the returned pdf and url and marks d as transferred.
        /// </summary>
        protected override bool AbgasmessungImport(RecordMessung d, string anlagenNr)
        {
            // Without an HclNoe channel nothing is sent and d keeps its status fields.
            if (HclNoe == null)
            {
                return false;
            }

            try
            {
                abgasmessungRequest rq = new abgasmessungRequest() { anlagennummer = anlagenNr };

                pruefberichtType pb = new pruefberichtType()
                {

                    anlass = HdbConvertNoe.ConvertMessAnlass(d.Anlass),
                    messgeraetnummer = HdbStamm.GetMessgeraetNr(d.Messgeraet1),

                };

                // Reading Datum.Value throws when the date is null; the catch turns that into an
                // HdbException with a readable message, which the outer catch then stores on d.
                try
                {
                    pb.pruefdatum = d.Datum.Value;
                }
                catch (Exception)
                {
                    throw new HdbException("Messdatum nicht angegeben!");
                }

                // Any failure here, whether a missing examiner address or a null Titelname, is
                // reported with the same HdbException text.
                try
                {
                    pb.prueforgan = d.AdrPruefer.Titelname.Trim();
                }
                catch (Exception)
                {
                    throw new HdbException("Prüfernummer nicht angegeben!");
                }

                rq.pruefbericht = pb;


                pruefberichtTypeMesswerte messungWerte = new pruefberichtTypeMesswerte();

                messungWerte.abgastemperatur = HdbConvertNoe.ConvertTemperatur(d.Em_abgastemp);
                messungWerte.verbrennungslufttemperatur = HdbConvertNoe.ConvertTemperatur(d.Em_heizraumtemp);
                messungWerte.kesseltemperatur = HdbConvertNoe.ConvertTemperatur(d.Em_h2otemp);

                messungWerte.foerderdruckfang = HdbConvertNoe.ConvertDruck(d.Em_druck);

                // Only one of O2 and CO2 is sent: O2 when B04 equals "O" or no CO2 value exists,
                // otherwise CO2. For example, B04 "J" with Em_co2 set sends co2gehalt and leaves
                // o2gehalt unset.
                if (d.B04 == "O" || d.Em_co2 == null)
                    messungWerte.o2gehalt = HdbConvertNoe.ConvertProzent(d.Em_o2);
                else
                    messungWerte.co2gehalt = HdbConvertNoe.ConvertProzent(d.Em_co2);

                // The CO value referenced to CalcValue.O2Bezug fills one of the reference fields,
                // converted to mg and paired with the boiler's CO limit. Any O2Bezug other than
                // 11, 13, 6 or 3 aborts the import through the HdbException caught below.
                if (d.CalcValue.O2Bezug == 11)
                    messungWerte.cogehaltbei11o2 = HdbConvertNoe.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)), d.Kessel?.GrenzValue?.CoMg);
                else if (d.CalcValue.O2Bezug == 13)
                    messungWerte.cogehaltbei11o2 = HdbConvertNoe.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)), d.Kessel?.GrenzValue?.CoMg);
                else if (d.CalcValue.O2Bezug == 6)
                    messungWerte.cogehaltbei6o2 = HdbConvertNoe.ConvertCoBezug6(EmissionConvert.CoToMg(d.CalcValue.CoBezug(6)), d.Kessel?.GrenzValue?.CoMg);
                else if (d.CalcValue.O2Bezug == 3)
                    messungWerte.cogehaltbei3o2 = HdbConvertNoe.ConvertCoBezug3(EmissionConvert.CoToMg(d.CalcValue.CoBezug(3)), d.Kessel?.GrenzValue?.CoMg);
                else
                    throw new HdbException("Bezugssauerstoff nicht korrekt angegeben! - Brennstoff kontrollieren!");

                // Diluted CO and NOx are also sent as mg values, each with its limit; the
                // null-conditional chain passes a null limit when the boiler or its limits are
                // missing.
                messungWerte.cogehalt = HdbConvertNoe.ConvertCoMmg(EmissionConvert.CoToMg(d.CalcValue.CoVerduennt), d.Kessel?.GrenzValue?.CoMg);
                messungWerte.noxgehalt = HdbConvertNoe.ConvertNoxmmg(EmissionConvert.NoxToMg(d.Em_nox), d.Kessel?.GrenzValue?.NoxMg);

                messungWerte.staubgehalt = HdbConvertNoe.ConvertStaub(d.Em_staubgehalt);
                // When Verlustmanuell is true, the entered Verlust is sent as is, even if it is
                // null. Otherwise the entered value is used and CalcValue.Verlust fills in only
                // when Verlust is null.
                messungWerte.abgasverlust = HdbConvertNoe.ConvertAbgasverlust(HdbConvertNoe.ConvertBooelan(d.Verlustmanuell) ? d.Verlust : (d.Verlust ?? d.CalcValue.Verlust), d.Kessel?.GrenzValue?.Verlust);
                messungWerte.russzahl = HdbConvertNoe.ConvertRusszahl(d.Em_russzahl);

                pb.messwerte = messungWerte;

                //---

                brennstoffverbrauchType bst = new brennstoffverbrauchType();

                // From here a measurement needs a boiler: a null Kessel throws and ends in the
                // outer catch.
                bst.brennstoff = HdbConvertNoe.ConvertBrennstoffVerbrauchTyp(d.Kessel.Brennstofftyp);
                // A null consumption marks consumption as not determinable. The Specified flag is
                // set in both cases so the service receives the flag, and the amount is converted
                // only when it is known.
                bst.verbrauchnichtfeststellbar = d.Verbrauch == null;
                bst.verbrauchnichtfeststellbarSpecified = true;

                if (!bst.verbrauchnichtfeststellbar)
                    bst.verbrauch = HdbConvertNoe.ConvertVerbrauch(d.Verbrauch, bst.brennstoff);

                // One fuel entry is sent, for the boiler's fuel type.
                pb.brennstoffe = new brennstoffverbrauchType[] { bst };

                //---

                funktionsueberpruefungType funk = new funktionsueberpruefungType()
                {
                    luftzufuhr = HdbConvert.ConvertBooelan(d.Belueftung),
                    abgasklappe = HdbConvertNoe.ConvertHdbBooelan(d.Rauchgasklappe),
                    abgasklappeSpecified = !string.IsNullOrEmpty(d.Rauchgasklappe),

                    zugregler = HdbConvertNoe.ConvertHdbBooelan(d.Stroemung),
                    verpuffungsklappe = HdbConvertNoe.ConvertHdbBooelan(d.Explklappe),
                    verbindungsstueck = HdbConvertNoe.ConvertHdbBooelan(d.Verbindungsstkok),
                };

                // The heating-surface condition is reported only for Brennstoffart "F"; for other
                // fuels zustand keeps its default.
                if (d.Kessel.Brennstoffart == "F")
                {
                    funk.zustand = HdbConvertNoe.ConvertBooelan(d.Heizflaeche);
                }

                // abgasklappe counts as given only when Rauchgasklappe is non-empty; the other
                // check fields are set without a Specified flag.
                pb.funktionsueberpruefung = funk;

                // Maengel-------------------------------------------------------
                if (d.Ok != null && !HdbConvertNoe.ConvertBooelan(d.Ok))
                {
                    // A defect block is built only when Ok is set and converts to false; a null Ok
                    // sends no defects, the same as a passed check.
                    var mangel = new pruefberichtTypeMaengel();
                    mangel.luftreinhaltung = new pruefberichtTypeMaengelLuftreinhaltung();

                    // Both fuel defect flags follow Brennstoffok, so a fuel not marked as ok sets
                    // both.
                    mangel.luftreinhaltung.brennstoffbtvo = !HdbConvert.ConvertBooelan(d.Brennstoffok);
                    mangel.luftreinhaltung.brennstoffnichtgeeignet = !HdbConvert.ConvertBooelan(d.Brennstoffok);

                    // Each limit check compares the entered value with the boiler limit. A lifted
                    // comparison involving a null nullable is false, so a missing value or limit
                    // does not flag that defect.
                    if (d.Verlust > d.Kessel.GrenzValue.Verlust)
                        mangel.luftreinhaltung.abgasverlust = true;

                    if (d.Em_russzahl > d.Kessel.GrenzValue.Russ)
                        mangel.luftreinhaltung.russzahl = true;

                    // The CO check uses the limit's own O2 reference rather than
                    // CalcValue.O2Bezug. O2Bezug.Value throws when that reference is null, which
                    // lands in the outer catch.
                    if (EmissionConvert.CoToMg(d.CalcValue.CoBezug(d.Kessel.GrenzValue.O2Bezug.Value)) > d.Kessel.GrenzValue.CoMg)
                        mangel.luftreinhaltung.coemission = true;

                    pb.maengel = mangel;
                }
                else
                    pb.maengel = null;
                // -------------------------------------------------------

                var response = HclNoe.Abgasmessung(rq);

                // A null response returns false without touching d's status fields or raising a
                // notification.
                if (response == null)
                {
                    return false;
                }

                // A rejection stores the service's description and details joined into one error
                // text, and passes them separately in the notification.
                if (response.success == false)
                {
                    d.Hdbstatus = "" + (int)MessageType.Error;
                    d.Hdberrmess = response.error.description + response.error.details;

                    NotifyStateChange((int)HdbResultType.StatusAgwr, -17, "Import Abgasmessung nicht möglich", response.error.description, response.error.details, d);

                    return false;
                }

                // On success the returned pdf and url are kept in Frei14 and Frei15. The import
                // time, Ok status and cleared error text then mark the record as transferred.
                d.Frei14 = response.pdf;
                d.Frei15 = response.url;

                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = "" + (int)MessageType.Ok;
                d.Hdberrmess = null;

                NotifyStateChange((int)HdbResultType.StatusAgwr, 10, "Messung wurde importiert", null, null, d);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including the HdbExceptions thrown above, becomes an Error status
                // carrying the exception message plus an Error_17 notification, and the method
                // returns false instead of rethrowing.
                d.Hdbstatus = "" + (int)MessageType.Error;
                d.Hdberrmess = ex.Message;

                NotifyStateChange((int)HdbResultType.StatusAgwr, (int)HdbErrorLevel.Error_17, "FEHLER (Messung speichern)", ex.Message, null, d);

                return false;
            }
        }

        /// <summary>
        /// Sends the boiler's data sheet and returns true when the service accepts it. For a plant
        /// first entered in the HDB, it first fetches the stored sheet and merges it into d, then
        /// builds the request from d's fields.
        /// </summary>
        protected override bool AnlageDatenblattSpeichern(RecordKessel d)
        {
            // Shared by both failure paths; it sets only status and text, and the notification is
            // raised separately by the caller.
            void WriteMessError(RecordKessel rk, string error)
            {
                rk.Hdbstatus = "" + (int)MessageType.Error;
                rk.Hdberrmess = error;
            }

            try
            {
                if (d.AnlageZuerstInHdbErfasst)
                {
                    try
                    {
                        // The sheet is looked up by plant number and operator, falling back to
                        // CurrentlyConnected.Kehrgebiet when Hdbbetrieb is empty; this call goes
                        // through Hcl, not the HclNoe cast.
                        var datenblatt = Hcl.AnlageDatenblatt(d.Anlnr, string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb);

                        if (datenblatt.success)
                        {
                            // The sheet is written into a fresh record carrying the same Anlnr,
                            // because StoreAnlageDatenblattToRecord rejects a sheet whose number
                            // differs; d itself changes only through Merge.
                            var vorhandenerKessel = new RecordKessel { Anlnr = d.Anlnr };
                            StoreAnlageDatenblattToRecord(datenblatt.anlagedatenblatt, vorhandenerKessel);
                            d.Merge(vorhandenerKessel);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is only logged, and saving continues with d's own data.
                        SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
                    }
                }

                // stand is set to today's date each time the sheet is sent.
                var rq = new anlageDatenblattSpeichernRequest
                {
                    stand = DateTime.Today,
                    anlagennummer = d.Anlnr
                };

                var currentHeizkessel = new anlageDatenblattTypeHeizkessel();

                // Maker and type are joined with a space and trimmed, so a missing part leaves no
                // stray blank; StoreAnlageDatenblattToRecord splits this string back with
                // KesselBez2Type.
                currentHeizkessel.fabrikat = (d.Kesselhersteller + " " + d.W_type).Trim();
                // A W_bauart of "BHKW" forces the bhkw kind whatever Kesselart says. Otherwise
                // Kesselart is converted, and a result of sonstiges carries the raw Kesselart text
                // as its description.
                currentHeizkessel.art = d.W_bauart == "BHKW" ? heizkesselType.bhkw : HdbConvertNoe.ConcvertHeizkesselType(d.Kesselart);

                if (currentHeizkessel.art == heizkesselType.sonstiges)
                {
                    currentHeizkessel.artsonstiges = d.Kesselart;
                }

                // A buffer tank is sent only for a positive Z03; a null Z03 fails the lifted
                // comparison, so inside the block Z03 has a value.
                if (d.Z03 > 0)
                {
                    currentHeizkessel.pufferspeicher = new anlageDatenblattTypeHeizkesselPufferspeicher
                    {
                        volumen = !d.Z03.HasValue ? 0 : Convert.ToDecimal(d.Z03)
                    };
                }
                // Modulation is marked as given whenever B10 is non-empty, and counts as
                // modulating only for "3", the code StoreAnlageDatenblattToRecord writes back.
                currentHeizkessel.modulierendSpecified = !string.IsNullOrEmpty(d.B10);

                if (currentHeizkessel.modulierendSpecified)
                {
                    currentHeizkessel.modulierend = (d.B10 == "3");
                }
                // Each power value carries its own Specified flag, set from whether the nullable
                // source has a value.
                currentHeizkessel.leistungvonSpecified = d.Nennleistung_min.HasValue;

                if (currentHeizkessel.leistungvonSpecified)
                {
                    currentHeizkessel.leistungvon = Convert.ToDecimal(d.Nennleistung_min);
                }
                currentHeizkessel.leistungbisSpecified = d.Nennleistung_max.HasValue;

                if (currentHeizkessel.leistungbisSpecified)
                {
                    currentHeizkessel.leistungbis = Convert.ToDecimal(d.Nennleistung_max);
                }
                // The nominal heat output reuses Nennleistung_max, so leistungbis and
                // nennwaermeleistung carry the same value.
                currentHeizkessel.nennwaermeleistungSpecified = d.Nennleistung_max.HasValue;

                if (currentHeizkessel.nennwaermeleistungSpecified)
                {
                    currentHeizkessel.nennwaermeleistung = Convert.ToDecimal(d.Nennleistung_max);
                }

                currentHeizkessel.baujahr = d.W_baujahr.ToString();

                // Agwrnutzflaeche takes precedence over Z15. With neither set, the area is
                // Convert.ToDecimal of null, which is 0, and the Specified flag is false. For
                // example, Agwrnutzflaeche null and Z15 120 sends 120 marked as given.
                currentHeizkessel.beheizbarenutzflaeche = d.Agwrnutzflaeche.HasValue == false ? Convert.ToDecimal(d.Z15) : Convert.ToDecimal(d.Agwrnutzflaeche.Value);
                currentHeizkessel.beheizbarenutzflaecheSpecified = d.Agwrnutzflaeche.HasValue || d.Z15.HasValue;

                // A filled Frei1 supplies the fuel list, as StoreAnlageDatenblattToRecord writes
                // it; otherwise the list comes from Brennstofftyp. Both branches share the out
                // variable declared in the first, which holds the text for other fuels.
                currentHeizkessel.brennstoffe = string.IsNullOrWhiteSpace(d.Frei1)
                    ? HdbConvertNoe.ConvertBrennstoffliste(d.Brennstofftyp, out var sonstigeBezeichnung)
                    : HdbConvertNoe.ConvertBrennstoffliste(d.Frei1, out sonstigeBezeichnung);
                currentHeizkessel.brennstoffsonstige = sonstigeBezeichnung;

                // An empty or missing hot-water value sends warmwasserbereitung true, and a value
                // that converts to true sends false.
                var warmwasserBereitung = d.FieldHandler.GetValue("Warmwasserbereitung")?.ToString();

                if (string.IsNullOrEmpty(warmwasserBereitung))
                {
                    currentHeizkessel.warmwasserbereitung = true;
                }
                else
                {
                    currentHeizkessel.warmwasserbereitung = !HdbConvert.ConvertBooelan(warmwasserBereitung);
                }

                // The flag is marked as given in every case, so the service receives it.
                currentHeizkessel.warmwasserbereitungSpecified = true;
                // Only when warmwasserbereitung is false are the hot-water systems read from the
                // Warmwasser field. They are matched by case-insensitive substring in the current
                // culture, and several can match the same text.
                if (!currentHeizkessel.warmwasserbereitung)
                {
                    var warmwasser = d.FieldHandler.GetValue("Warmwasser")?.ToString();

                    if (!string.IsNullOrEmpty(warmwasser))
                    {
                        currentHeizkessel.warmwasserbereitungsanlagen = new anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen();

                        if (warmwasser.Contains("Solaranlage", StringComparison.CurrentCultureIgnoreCase))
                        {
                            currentHeizkessel.warmwasserbereitungsanlagen.thermischesolaranlage = true;
                            currentHeizkessel.warmwasserbereitungsanlagen.thermischesolaranlageSpecified = true;
                        }

                        if (warmwasser.Contains("Brauchwasserwärmepumpe", StringComparison.CurrentCultureIgnoreCase))
                        {
                            currentHeizkessel.warmwasserbereitungsanlagen.brauchwasserwaermepumpe = true;
                            currentHeizkessel.warmwasserbereitungsanlagen.brauchwasserwaermepumpeSpecified = true;
                        }

                        if (warmwasser.Contains("E-Heizpatrone", StringComparison.CurrentCultureIgnoreCase))
                        {
                            currentHeizkessel.warmwasserbereitungsanlagen.eheizpatrone = true;
                            currentHeizkessel.warmwasserbereitungsanlagen.eheizpatroneSpecified = true;
                        }

                        if (warmwasser.Contains("Sonstiges", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The free text is taken with After on the marker "Sonstiges;",
                            // ignoring case; a value containing "Sonstiges" without the semicolon
                            // still enters this branch.
                            var sonstigesInfo = warmwasser.After("Sonstiges;", System.StringComparison.InvariantCultureIgnoreCase);
                            currentHeizkessel.warmwasserbereitungsanlagen.sonstiges = sonstigesInfo;
                        }
                    }
                }

                rq.heizkessel = currentHeizkessel;
                // A burner counts as separate when maker or type is filled or its build year is
                // after 1980. With none of these, including a null V_baujahr, no burner object is
                // sent. For example, blank names with 1975 send none, while 1990 sends one.
                if (string.IsNullOrWhiteSpace(d.Brennerhersteller) && string.IsNullOrWhiteSpace(d.V_type) && !(d.V_baujahr > 1980))
                {
                    rq.brennergetrennt = false;

                }
                else
                {
                    rq.brenner = new anlageDatenblattTypeBrenner()

                    {

                        art = HdbConvertNoe.ConvertBrennerTyp(d.Brennertyp),
                        fabrikat = (d.Brennerhersteller + " " + d.V_type).Trim(),
                        baujahr = d.V_baujahr?.ToString(),
                    };
                    rq.brennergetrennt = true;

                }
                // Installation data is sent when Installationsfirma is set, but its content comes
                // from the Installateur address, reached through null-conditionals. With no
                // address, anschrift becomes "," after trimming and firma is null.
                if (d.Installationsfirma != null)
                {
                    rq.einbau = new anlageDatenblattTypeEinbau()
                    {
                        anschrift = (d.Installateur?.Anschrift + ", " + d.Installateur?.Plz + " " + d.Installateur?.Ort).Trim(),
                        firma = (d.Installateur?.Titelname ?? d.Installateur?.Bezeichnung)?.Trim(),
                        bemerkungen = d.Frei6,
                        datumSpecified = HdbConvert.ConvertDatum(d.Frei5) != null,
                    };

                    // The date is sent only when Frei5 converts, and ConvertDatum is called again
                    // here to get the value.
                    if (rq.einbau.datumSpecified)
                    {
                        rq.einbau.datum = HdbConvert.ConvertDatum(d.Frei5).Value;
                    }
                }
                // The second-boiler and tiled-stove Specified flags equal the flags themselves, so
                // a false value there is not marked as given. Electric and district heating count
                // as given whenever their source text is non-empty, and a null Z05 sends area 0,
                // not marked as given.
                anlageDatenblattTypeSonstigeanlagen sonstigeAnlage = new anlageDatenblattTypeSonstigeanlagen()
                {
                    elektroheizung = HdbConvertNoe.ConvertBooelan(d.B02),
                    elektroheizungSpecified = !string.IsNullOrEmpty(d.B02),

                    zweitheizkessel = HdbConvert.ConvertBooelan(d.GetValue("#Zweitkessel")?.ToString()),
                    zweitheizkesselSpecified = HdbConvert.ConvertBooelan(d.GetValue("#Zweitkessel")?.ToString()),

                    kachelofen = HdbConvertNoe.ConvertBooelan(d.B04),
                    kachelofenSpecified = HdbConvertNoe.ConvertBooelan(d.B04),
                    solaranlage = HdbConvertNoe.ConvertBooelan(d.B06),
                    solaranlagekollektorflaeche = Convert.ToDecimal(d.Z05),
                    solaranlagekollektorflaecheSpecified = d.Z05.HasValue,

                    waermepumpe = HdbConvertNoe.ConvertBooelan(d.B07),
                    sonstigesheizsystem = HdbConvertNoe.ConvertBooelan(d.B08),
                    sonstigesheizsystembeschreibung = d.Frei4,
                    fernwaerme = HdbConvert.ConvertBooelan(d.GetValue("#Fernwärme")?.ToString()),
                    fernwaermeSpecified = !string.IsNullOrEmpty(d.GetValue("#Fernwärme")?.ToString())
                };

                rq.sonstigeanlagen = sonstigeAnlage;
                // Change data is sent only with an Aenderungid. A Frei7 that does not convert
                // sends default(DateTime), which StoreAnlageDatenblattToRecord skips on the way
                // back because it keeps only later dates.
                if (d.Aenderungid != null)
                {
                    rq.aenderung = new anlageDatenblattTypeAenderung()
                    {
                        anschrift = (d.Aenderung?.Anschrift + d.Aenderung?.Plz + " " + d.Aenderung?.Ort).Trim(),
                        firma = d.Aenderung?.Titelname ?? d.Aenderung?.Bezeichnung,
                        bemerkungen = d.Frei8,
                        datum = HdbConvert.ConvertDatum(d.Frei7).GetValueOrDefault()
                    };
                }

                // A null channel or null response throws on use and is handled by the catch below
                // like any other failure.
                var response = HclNoe.AnlageDatenblattSpeichern(rq);

                if (!response.success)
                {
                    WriteMessError(d, response.error.description + response.error.details);
                    NotifyStateChange((int)HdbResultType.StatusDatenblatt, -16, "Datenblatt speichern nicht möglich", response.error.description, response.error.details, d);
                    return false;
                }

                // After acceptance the status is Ok when GisCheckOk is true and NoHdb otherwise,
                // and the error text is cleared either way.
                NotifyStateChange((int)HdbResultType.StatusDatenblatt, 9, "Datenblatt wurde gespeichert", null, null, d);

                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = d.GisCheckOk ? "" + (int)MessageType.Ok : "" + (int)MessageType.NoHdb;
                d.Hdberrmess = null;

                return true;
            }
            catch (Exception ex)
            {
                // Unlike a rejection, the stored text here carries a fixed prefix before the
                // exception message.
                WriteMessError(d, "FEHLER (Datenblatt speichern)" + ex.Message);
                NotifyStateChange((int)HdbResultType.StatusDatenblatt, (int)HdbErrorLevel.Error_16, "FEHLER (Datenblatt speichern)", ex.Message, null, d);

                return false;
            }
        }

        /// <summary>
        /// Checks d and builds the plant save request into rq for the caller to send, returning
        /// true only when every check passes. rq stays null when the number check fails. Failures
        /// after rq is assigned return false with a partly filled request already in rq.
        /// </summary>
        protected override bool AnlageVorbereiten(RecordKessel d, IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest rq)
        {
            // Accepts only two four-character parts joined by a single hyphen, of any characters,
            // e.g. "1234-5678". "1234-567" and "12345678" fail, each failure writing Error status
            // and its own text to d.
            bool CheckAnlNr(string anlNr)
            {
                if (string.IsNullOrEmpty(anlNr))
                {
                    NotifyStateChange((int)HdbResultType.StatusFeuerstaette, (int)HdbErrorLevel.Error_15, "FEHLER: Anlagennummer", "Keine Anlagennummer angegeben", null, d);
                    d.Hdbstatus = "" + (int)MessageType.Error;
                    d.Hdberrmess = "Keine Anlagennummer angegeben";

                    return false;
                }

                var p = anlNr.Split('-');
                if (p.Length != 2 || p[0].Length != 4 || p[1].Length != 4)
                {
                    NotifyStateChange((int)HdbResultType.StatusFeuerstaette, (int)HdbErrorLevel.Error_15, "FEHLER: Anlagennummer", "Ungültiges Format der Anlagennummer", null, d);
                    d.Hdbstatus = "" + (int)MessageType.Error;
                    d.Hdberrmess = "Ungültiges Format der Anlagennummer  (XXXX-YYYY)";

                    return false;
                }

                return true;
            }

            rq = null;

            try
            {
                if (!CheckAnlNr(d.Anlnr))
                {
                    return false;
                }

                // Null when no existing plant was passed or it is not this service's anlageType;
                // later uses go through null-conditionals or the AnlageZuerstInHdbErfasst guard.
                var anlage = vorhandeneAnlage as anlageType;

                var erq = new anlageSpeichernRequest
                {
                    anlagennummer = d.Anlnr,
                    partneranlagennummer = d.Partneranlage,
                    brennstoff = HdbConvertNoe.ConvertBrennstoffArt(d.Brennstoffart),
                    inbetriebnahme_jahr = HdbConvert.FloatToStr(d.Z08),
                    status = HdbConvertNoe.ConcvertBetriebsstatus(d.Anlagenstatus),
                    nennleistung = HdbConvertNoe.ConvertToLeistung(d.Nennleistung_max)
                };

                // The deadline is derived from the task set and marked as given only when one
                // exists.
                var stichtag = HdbConvert.GetStichtag(d.Aufgaben);
                erq.stichtagSpecified = stichtag != null;
                if (stichtag != null)
                {
                    erq.stichtag = stichtag.Value;
                }

                // rq is assigned here, before the remaining steps fill the same instance.
                rq = erq;

                // erneuerbar

                var erneuerbar = HdbConvert.GetErneuerbar(d);
                // erneuerbar is sent only when GetErneuerbar yields a value.
                if (erneuerbar != null)
                {
                    erq.erneuerbar = erneuerbar.Value;
                    erq.erneuerbarSpecified = true;
                }

                // Measurement dates and heating-inspection dates are each attached only for a task
                // with a positive period; a null task or a period of 0 leaves them unset.
                if (d.Aufgaben != null)
                {
                    if (d.Aufgaben.Periode > 0)
                    {
                        erq.termine = CreateMessTermine(d.Aufgaben);
                    }
                }

                if (d.HaInspektion != null)
                {
                    if (d.HaInspektion.Periode > 0)
                    {
                        erq.heizanlageninspektiontermine = CreateMessTermine(d.HaInspektion);
                    }
                }

                // For a plant first entered in the HDB, missing local values are taken from the
                // existing plant. The commissioning year goes into both request and Z08, while
                // status and nominal output change only d, because the request fields were built
                // above.
                if (d.AnlageZuerstInHdbErfasst && anlage != null)
                {
                    if (string.IsNullOrEmpty(erq.inbetriebnahme_jahr))
                    {
                        erq.inbetriebnahme_jahr = anlage.inbetriebnahme_jahr;

                        // A year that does not parse as float leaves Z08 unchanged, while the text
                        // is still sent.
                        if (float.TryParse(anlage.inbetriebnahme_jahr, out var baujahr))
                        {
                            d.Z08 = baujahr;
                        }
                    }

                    if (string.IsNullOrEmpty(d.Anlagenstatus))
                    {
                        d.Anlagenstatus = HdbConvert.ConcvertBetriebsstatus(vorhandeneAnlage.status);
                    }

                    if (d.Nennleistung_max == null)
                    {
                        // anlage.nennleistung.Value throws when the service sent no output, which
                        // lands in the catch.
                        d.Nennleistung_max = Convert.ToSingle(anlage.nennleistung.Value);
                    }
                }

                // CheckPersonAktualisierung can stop the preparation, and its false result is
                // returned as is.
                if (CheckPersonAktualisierung(d, anlage) == false)
                {
                    return false;
                }

                // The location is built from d and, when present, from the existing plant's
                // location.
                erq.standort = StandortHandler.CreateStandort<standortType, kontaktType>(d, anlage?.standort);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception reports Error_15 and stores its message on d.
                NotifyStateChange((int)HdbResultType.StatusFeuerstaette, (int)HdbErrorLevel.Error_15, "Fehler beim Speichern der Feuerstaette", ex.Message, null, d);
                d.Hdbstatus = "" + (int)MessageType.Error;
                d.Hdberrmess = ex.Message;

                return false;
            }
        }


        /// <summary>
        /// Converts a task into the service's schedule block, or returns null for a null task. The
        /// reference date falls back from Basisdatum to the last execution, then the due date, then
        /// today. It is marked as given only when Letztedurchfuehrung is set, so Basisdatum alone
        /// fills stichtag with stichtagSpecified false.
        /// </summary>
        private static termineType CreateMessTermine(EAufgaben aufgabe)
        {
            if (aufgabe == null)
            {
                return null;
            }

            var termine = new termineType()
            {
                stichtag = aufgabe.Basisdatum ?? aufgabe.Letztedurchfuehrung ?? aufgabe.Faelligbis ?? DateTime.Today,
                stichtagSpecified = aufgabe.Letztedurchfuehrung != null,

                faelligSpecified = aufgabe.Faelligbis.HasValue,

                messintervall = HdbConvertNoe.ConvertMessIntervall(aufgabe.Periode),
            };

            // The due date is copied only when Faelligbis has a value, matching its Specified
            // flag.
            if (termine.faelligSpecified)
            {
                termine.faellig = aufgabe.Faelligbis.Value;
            }

            return termine;
        }

        /// <summary>
        /// Decides whether the AGWR link of d is in order. It returns Ok at once when d already has
        /// a running number and an area. Otherwise it queries by plant number, puts the response
        /// and Cancel into HdbSyncState and notifies. The value a handler leaves in HdbSyncState.Ok
        /// then drives the result.
        /// </summary>
        protected override HdbSyncResult CheckAgwr(RecordKessel d, IAnlageType anlage)
        {
            if (d.Agwrlfdnr != null && (d.Agwrnutzflaeche != null || d.Z15 != null))
            {
                // The assignment also writes Ok into the shared state, so a later reader of
                // HdbSyncState.Ok sees this early result.
                return HdbSyncState.Ok = HdbSyncResult.Ok;
            }

            var rs = HclNoe.Agwr(d.Anlnr);

            // A failed query still returns Ok so processing continues; only the NoAwgrLink status
            // and the error description mark the record.
            if (!rs.success)
            {
                NotifyStateChange((int)HdbResultType.StatusFeuerstaette, -15, "AWGR-Abfrage nicht erfolgreich!", rs.error.description, rs.error.details, d);

                d.Hdbstatus = "" + (int)MessageType.NoAwgrLink;
                d.Hdberrmess = rs.error.description;

                return HdbSyncResult.Ok;
            }

            // Response and Cancel are placed in the shared state before the notification, so its
            // handler can read the response and overwrite Ok.
            HdbSyncState.Response = rs;

            HdbSyncState.Ok = HdbSyncResult.Cancel;
            NotifyStateChange((int)HdbResultType.StatusFeuerstaette, 12, "AgwrCheck", null, null, d);

            // A value of zero after the notification returns Cancel; any other value goes on to
            // the number comparison.
            if (HdbSyncState.Ok == 0)
            {
                return HdbSyncResult.Cancel;
            }

            var anl = anlage as anlageType;
            // When the record's running number equals the existing plant's, the result is Ok
            // whatever the handler chose; otherwise the handler's value is returned.
            if (MhFunctions.IsEqual(d.Agwrlfdnr, anl?.standort.nutzungseinheitenlaufnummer))
            {
                return HdbSyncResult.Ok;
            }

            return HdbSyncState.Ok;
        }

        /// <summary>
        /// Looks up a plant by number when d has one, and otherwise by fuel and the resident's
        /// address. Returns null for a null record or an invalid postal code.
        /// </summary>
        protected override IAnlageResponse AnlageSuchen(RecordKessel d)
        {
            if (d == null)
            {
                return null;
            }

            var rs = new anlageRequest();

            if (!string.IsNullOrEmpty(d.Anlnr))
            {
                rs.anlagennummer = d.Anlnr;

                return HclNoe.Anlage(rs);
            }

            rs.brennstoff = HdbConvertNoe.ConvertBrennstoffArt(d.Brennstoffart);

            rs.strasse = d.Bewohner.Strasse;
            // The house number is the numeric part as text followed by its suffix, so 12 and "a"
            // give "12a".
            rs.hausnummer = d.Bewohner.Hnr.ToString() + d.Bewohner.Hnrtxt;
            rs.plz = d.Bewohner.Plz;

            // The postal code is checked locally before any search. A failure writes Error status
            // to d and returns null instead of a response.
            if (!HdbCheck.CheckPlz(rs.plz))
            {
                d.Hdbstatus = ((int)MessageType.Error).ToString();
                d.Hdberrmess = "Ungültige PLZ";

                NotifyStateChange((int)HdbResultType.StatusFeuerstaette, (int)HdbErrorLevel.Error_15, "Fehler in der Adresse", "Postleitzahl ist falsch", null, d);

                return null;
            }

            var search = HclNoe.Anlage(rs);

            // On this address path, a successful search without a plant is turned into a failure
            // with its own description, so success there means a plant was found.
            if (search.anlage == null && search.success == true)
            {
                search.success = false;

                search.error = new errorType();
                search.error.description = "Feuerstaette nicht gefunden jedoch positive Rückmeldung";
            }

            return search;
        }

        /// <summary>
        /// Adds to the base copy the commissioning year, when it parses, and the usage-unit running
        /// number of the location; other plant types get only the base behaviour.
        /// </summary>
        protected override void StoreHdbInfo(RecordKessel d, IAnlageType anlage)
        {
            base.StoreHdbInfo(d, anlage);

            if (!(anlage is anlageType ac)) return;

            if (float.TryParse(ac.inbetriebnahme_jahr, out var baujahr)) d.Z08 = baujahr;
            d.Agwrlfdnr = ac.standort.nutzungseinheitenlaufnummer;
        }

        /// <summary>
        /// Copies a fetched data sheet into d and returns true. It returns false and leaves d
        /// unchanged when the sheet is not this service's type or its plant number differs from
        /// d.Anlnr. Values absent from the sheet mostly leave d's fields as they are.
        /// </summary>
        protected override bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype, RecordKessel d)
        {
            if (!(anlagetype is anlageDatenblattType blatt))
            {
                return false;
            }

            if (d.Anlnr != blatt.anlagennummer)
            {
                return false;
            }

            d.Anlnr = blatt.anlagennummer;

            if (!string.IsNullOrWhiteSpace(blatt.heizkessel.fabrikat))
            {
                // The combined text built when saving is split back, with the maker at index 0 and
                // the type at index 1; a blank fabrikat keeps the old values.
                string[] kesseldaten = ConvKesselType.KesselBez2Type(blatt.heizkessel.fabrikat);
                d.Kesselhersteller = kesseldaten[0];
                d.W_type = kesseldaten[1];
            }
            // The kind is overwritten in every case, with artsonstiges passed along with the kind.
            d.Kesselart = HdbConvertNoe.ConcvertHeizkesselType(blatt.heizkessel.art, blatt.heizkessel.artsonstiges);

            if (blatt.heizkessel.pufferspeicher != null)
            {
                // Only a positive buffer volume is taken over; zero leaves Z03 as it was.
                if (blatt.heizkessel.pufferspeicher.volumen > 0)
                {
                    d.Z03 = Convert.ToSingle(blatt.heizkessel.pufferspeicher.volumen);
                }
            }

            // Only a modulating boiler writes "3" to B10; a non-modulating one leaves B10
            // untouched rather than clearing it.
            if (blatt.heizkessel.modulierendSpecified)
            {
                if (blatt.heizkessel.modulierend)
                {
                    d.B10 = "3";
                }
            }

            // leistungbis is not read back. Nennleistung_max comes from nennwaermeleistung, which
            // the save path fills from that same field.
            if (blatt.heizkessel.leistungvonSpecified)
            {
                d.Nennleistung_min = Convert.ToSingle(blatt.heizkessel.leistungvon);
            }

            if (blatt.heizkessel.nennwaermeleistungSpecified)
            {
                d.Nennleistung_max = Convert.ToSingle(blatt.heizkessel.nennwaermeleistung);
            }

            if (!string.IsNullOrEmpty(blatt.heizkessel.baujahr))
            {
                d.W_baujahr = blatt.heizkessel.baujahr.ToShortNull();
            }

            if (blatt.heizkessel.beheizbarenutzflaecheSpecified)
            {
                d.Z15 = (float)blatt.heizkessel.beheizbarenutzflaeche;
            }

            // Frei1 receives the full fuel list with the other-fuel text, which
            // AnlageDatenblattSpeichern prefers over Brennstofftyp when sending.
            d.Frei1 = HdbConvertNoe.ConvertBrennstoffliste(blatt.heizkessel.brennstoffe, blatt.heizkessel.brennstoffsonstige);
            d.Brennstofftyp = HdbConvertNoe.ConvertBrennstoffTyp(blatt.heizkessel.brennstoffe);

            if (blatt.heizkessel.warmwasserbereitungSpecified)
            {
                if (!blatt.heizkessel.warmwasserbereitung)
                {
                    // Only a false flag is written back locally as "J" together with its hot-water
                    // systems, the reverse of what is sent; true leaves both fields untouched.
                    d.FieldHandler.SetValue("Warmwasserbereitung", "J");
                    d.FieldHandler.SetValue("Warmwasser", HdbConvertNoe.ConvertWarmwasser(blatt.heizkessel.warmwasserbereitungsanlagen));
                }
            }

            // Without a separate burner the burner type is set to "A".
            if (blatt.brennergetrennt)
            {
                if (!string.IsNullOrWhiteSpace(blatt.brenner.fabrikat))
                {
                    string[] brennerdaten = ConvKesselType.KesselBez2Type(blatt.brenner.fabrikat);
                    // The combined maker and type string is split back into its two fields, as
                    // for the boiler.
                    d.Brennerhersteller = brennerdaten[0];
                    d.V_type = brennerdaten[1];
                }
                d.Brennertyp = HdbConvertNoe.ConvertBrennerTyp(blatt.brenner.art);
                d.V_baujahr = blatt.brenner.baujahr.ToShortNull();

                if (blatt.heizkessel.modulierendSpecified)
                {
                    if (blatt.heizkessel.modulierend)
                    {
                        d.B10 = "3";
                    }
                }
            }
            else
            {
                d.Brennertyp = "A";
            }
            if (blatt.einbau != null)
            {
                // The installer address is created on demand and then overwritten from the sheet:
                // Titelname takes the company and AnschriftToAdr fills the parts from the single
                // address string.
                if (d.Installateur == null)
                {
                    d.Installateur = new EVwAdrbuch();
                }
                d.Installateur.Titelname = blatt.einbau.firma;
                HdbConvert.AnschriftToAdr(blatt.einbau.anschrift, d.Installateur);
                d.Frei6 = blatt.einbau.bemerkungen;

                if (blatt.einbau.datumSpecified)
                {
                    // The installation date is stored in Frei5 as text in dd.MM.yyyy form.
                    d.Frei5 = blatt.einbau.datum.ToString("dd.MM.yyyy");
                }
            }
            // Flags with a Specified counterpart are written only when given, and the second
            // boiler only ever sets "J". Solar, heat pump and other system are written as "J" or
            // "N" in every case, so an absent value becomes "N".
            if (blatt.sonstigeanlagen != null)
            {
                if (blatt.sonstigeanlagen.elektroheizungSpecified)
                {
                    d.B02 = blatt.sonstigeanlagen.elektroheizung ? "J" : "N";
                }

                if (blatt.sonstigeanlagen.zweitheizkesselSpecified)
                {
                    if (blatt.sonstigeanlagen.zweitheizkessel)
                    {
                        d.SetValue("#Zweitkessel", "J");
                    }
                }

                if (blatt.sonstigeanlagen.kachelofenSpecified)
                {
                    d.B04 = blatt.sonstigeanlagen.kachelofen ? "J" : "N";
                }

                d.B06 = blatt.sonstigeanlagen.solaranlage ? "J" : "N";

                if (blatt.sonstigeanlagen.solaranlagekollektorflaecheSpecified)
                {
                    d.Z05 = (float)blatt.sonstigeanlagen.solaranlagekollektorflaeche;
                }

                d.B07 = blatt.sonstigeanlagen.waermepumpe ? "J" : "N";
                d.B08 = blatt.sonstigeanlagen.sonstigesheizsystem ? "J" : "N";
                d.Frei4 = blatt.sonstigeanlagen.sonstigesheizsystembeschreibung;
            }
            if (blatt.aenderung != null)
            {
                if (d.Aenderung == null)
                {
                    d.Aenderung = new EVwAdrbuch();
                }
                d.Aenderung.Titelname = blatt.aenderung.firma;
                HdbConvert.AnschriftToAdr(blatt.aenderung.anschrift, d.Aenderung);

                d.Frei8 = blatt.aenderung.bemerkungen;

                // A change date at or before the cutoff, such as the default sent when none was
                // known, leaves Frei7 unchanged.
                if (blatt.aenderung.datum > new DateTime(1970, 1, 1))
                {
                    d.Frei7 = blatt.aenderung.datum.ToString("dd.MM.yyyy");
                }
            }

            // Remarks replace Notiz only when they are non-blank.
            if (!string.IsNullOrWhiteSpace(blatt.bemerkungen?.bemerkungen))
            {
                d.Notiz = blatt.bemerkungen.bemerkungen;
            }

            return true;
        }
    }
}
