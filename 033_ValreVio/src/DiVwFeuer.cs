using System;
using MeldaVex.DBConnection;

namespace ValreVio {

    /// <summary>
    /// Stellt alle Felder der Tabelle 'feu_all' dar.
    /// </summary>
    public class DiVwFeuer : DiId {
        /// <summary>
        /// objekt: '@Objekt'
        /// </summary>
        [DbProperty()]
        public String Objekt { get; set; }
        /// <summary>
        /// bezeichnung: '@Bezeichnung'
        /// </summary>
        [DbProperty()]
        public String Bezeichnung { get; set; }
        /// <summary>
        /// anlagenstatus: '@Anlagenstatus'
        /// </summary>
        [DbProperty()]
        public String Anlagenstatus { get; set; }
        /// <summary>
        /// hdbbetrieb: '@Hdbbetrieb'
        /// </summary>
        [DbProperty()]
        public String Hdbbetrieb { get; set; }
        /// <summary>
        /// anlnr: '@Anlnr'
        /// </summary>
        [DbProperty()]
        public String Anlnr { get; set; }
        /// <summary>
        /// installationsfirma: '@Installationsfirma'
        /// </summary>
        [DbProperty()]
        public Int32? Installationsfirma { get; set; }
        /// <summary>
        /// aenderungid: '@Aenderungid'
        /// </summary>
        [DbProperty()]
        public Int32? Aenderungid { get; set; }
        /// <summary>
        /// typbezeichnung: '@Typbezeichnung'
        /// </summary>
        [DbProperty()]
        public String Typbezeichnung { get; set; }
        /// <summary>
        /// bez1: '@Bez1'
        /// </summary>
        [DbProperty()]
        public String Bez1 { get; set; }
        /// <summary>
        /// bez2: '@Bez2'
        /// </summary>
        [DbProperty()]
        public String Bez2 { get; set; }
        /// <summary>
        /// bez3: '@Bez3'
        /// </summary>
        [DbProperty()]
        public String Bez3 { get; set; }
        /// <summary>
        /// rauchfang: '@Rauchfang'
        /// </summary>
        [DbProperty()]
        public String Rauchfang { get; set; }
        /// <summary>
        /// parteiid: '@Parteiid'
        /// </summary>
        [DbProperty()]
        public Int32? Parteiid { get; set; }
        /// <summary>
        /// betrieb: '@Betrieb'
        /// </summary>
        [DbProperty()]
        public Int16? Betrieb { get; set; }
        /// <summary>
        /// notiz: '@Notiz'
        /// </summary>
        [DbProperty()]
        public String Notiz { get; set; }
        /// <summary>
        /// fav: '@Fav'
        /// </summary>
        [DbProperty()]
        public String Fav { get; set; }
        /// <summary>
        /// w_baujahr: '@W_baujahr'
        /// </summary>
        [DbProperty()]
        public Int16? W_baujahr { get; set; }
        /// <summary>
        /// rueckbrandsich: '@Rueckbrandsich'
        /// </summary>
        [DbProperty()]
        public String Rueckbrandsich { get; set; }
        /// <summary>
        /// wassergehalt: '@Wassergehalt'
        /// </summary>
        [DbProperty()]
        public Single? Wassergehalt { get; set; }
        /// <summary>
        /// luftquerschnitt: '@Luftquerschnitt'
        /// </summary>
        [DbProperty()]
        public Single? Luftquerschnitt { get; set; }
        /// <summary>
        /// geraetetyp: '@Geraetetyp'
        /// </summary>
        [DbProperty()]
        public String Geraetetyp { get; set; }
        /// <summary>
        /// v_baujahr: '@V_baujahr'
        /// </summary>
        [DbProperty()]
        public Int16? V_baujahr { get; set; }
        /// <summary>
        /// v_durchsatz: '@V_durchsatz'
        /// </summary>
        [DbProperty()]
        public Single? V_durchsatz { get; set; }
        /// <summary>
        /// t_nummer: '@T_nummer'
        /// </summary>
        [DbProperty()]
        public String T_nummer { get; set; }
        /// <summary>
        /// t_baujahr: '@T_baujahr'
        /// </summary>
        [DbProperty()]
        public Int16? T_baujahr { get; set; }
        /// <summary>
        /// t_gefaesse: '@T_gefaesse'
        /// </summary>
        [DbProperty()]
        public Int16? T_gefaesse { get; set; }
        /// <summary>
        /// t_volumen: '@T_volumen'
        /// </summary>
        [DbProperty()]
        public Single? T_volumen { get; set; }
        /// <summary>
        /// t_tempwaechter: '@T_tempwaechter'
        /// </summary>
        [DbProperty()]
        public String T_tempwaechter { get; set; }
        /// <summary>
        /// t_tagesbehaelter: '@T_tagesbehaelter'
        /// </summary>
        [DbProperty()]
        public String T_tagesbehaelter { get; set; }
        /// <summary>
        /// vb_innenlichte: '@Vb_innenlichte'
        /// </summary>
        [DbProperty()]
        public Single? Vb_innenlichte { get; set; }
        /// <summary>
        /// vb_rohrgesamt: '@Vb_rohrgesamt'
        /// </summary>
        [DbProperty()]
        public Single? Vb_rohrgesamt { get; set; }
        /// <summary>
        /// vb_rohrlaengewaagrecht: '@Vb_rohrlaengewaagrecht'
        /// </summary>
        [DbProperty()]
        public Single? Vb_rohrlaengewaagrecht { get; set; }
        /// <summary>
        /// vb_bogen: '@Vb_bogen'
        /// </summary>
        [DbProperty()]
        public String Vb_bogen { get; set; }
        /// <summary>
        /// t_behaelterart: '@T_behaelterart'
        /// </summary>
        [DbProperty()]
        public String T_behaelterart { get; set; }
        /// <summary>
        /// t_lagerung: '@T_lagerung'
        /// </summary>
        [DbProperty()]
        public String T_lagerung { get; set; }
        /// <summary>
        /// rauchgasueberw: '@Rauchgasueberw'
        /// </summary>
        [DbProperty()]
        public String Rauchgasueberw { get; set; }
        /// <summary>
        /// w_lage: '@W_lage'
        /// </summary>
        [DbProperty()]
        public String W_lage { get; set; }
        /// <summary>
        /// beschickung: '@Beschickung'
        /// </summary>
        [DbProperty()]
        public String Beschickung { get; set; }
        /// <summary>
        /// luftzufuhr: '@Luftzufuhr'
        /// </summary>
        [DbProperty()]
        public String Luftzufuhr { get; set; }
        /// <summary>
        /// warmwasser: '@Warmwasser'
        /// </summary>
        [DbProperty()]
        public String Warmwasser { get; set; }
        /// <summary>
        /// heizung: '@Heizung'
        /// </summary>
        [DbProperty()]
        public String Heizung { get; set; }
        /// <summary>
        /// vb_waermedaemmung: '@Vb_waermedaemmung'
        /// </summary>
        [DbProperty()]
        public String Vb_waermedaemmung { get; set; }
        /// <summary>
        /// vb_pruefoeffnung: '@Vb_pruefoeffnung'
        /// </summary>
        [DbProperty()]
        public String Vb_pruefoeffnung { get; set; }
        /// <summary>
        /// vb_waermeerf: '@Vb_waermeerf'
        /// </summary>
        [DbProperty()]
        public String Vb_waermeerf { get; set; }
        /// <summary>
        /// vb_prueferf: '@Vb_prueferf'
        /// </summary>
        [DbProperty()]
        public String Vb_prueferf { get; set; }
        /// <summary>
        /// absperr: '@Absperr'
        /// </summary>
        [DbProperty()]
        public String Absperr { get; set; }
        /// <summary>
        /// v_type: '@V_type'
        /// </summary>
        [DbProperty()]
        public String V_type { get; set; }
        /// <summary>
        /// w_type: '@W_type'
        /// </summary>
        [DbProperty()]
        public String W_type { get; set; }
        /// <summary>
        /// w_bauart: '@W_bauart'
        /// </summary>
        [DbProperty()]
        public String W_bauart { get; set; }
        /// <summary>
        /// nennleistung_min: '@Nennleistung_min'
        /// </summary>
        [DbProperty()]
        public Single? Nennleistung_min { get; set; }
        /// <summary>
        /// nennleistung_max: '@Nennleistung_max'
        /// </summary>
        [DbProperty()]
        public Single? Nennleistung_max { get; set; }
        /// <summary>
        /// nennbelastung_min: '@Nennbelastung_min'
        /// </summary>
        [DbProperty()]
        public Single? Nennbelastung_min { get; set; }
        /// <summary>
        /// nennbelastung_max: '@Nennbelastung_max'
        /// </summary>
        [DbProperty()]
        public Single? Nennbelastung_max { get; set; }
        /// <summary>
        /// dimensionierung: '@Dimensionierung'
        /// </summary>
        [DbProperty()]
        public String Dimensionierung { get; set; }
        /// <summary>
        /// aufstellung: '@Aufstellung'
        /// </summary>
        [DbProperty()]
        public String Aufstellung { get; set; }
        /// <summary>
        /// lastausgleich: '@Lastausgleich'
        /// </summary>
        [DbProperty()]
        public String Lastausgleich { get; set; }
        /// <summary>
        /// v_duesengroesse: '@V_duesengroesse'
        /// </summary>
        [DbProperty()]
        public Single? V_duesengroesse { get; set; }
        /// <summary>
        /// v_duesenwinkel: '@V_duesenwinkel'
        /// </summary>
        [DbProperty()]
        public Single? V_duesenwinkel { get; set; }
        /// <summary>
        /// waermedaemmung: '@Waermedaemmung'
        /// </summary>
        [DbProperty()]
        public String Waermedaemmung { get; set; }
        /// <summary>
        /// waermesaniert: '@Waermesaniert'
        /// </summary>
        [DbProperty()]
        public String Waermesaniert { get; set; }
        /// <summary>
        /// regelung_auto: '@Regelung_auto'
        /// </summary>
        [DbProperty()]
        public String Regelung_auto { get; set; }
        /// <summary>
        /// kondensatablauf: '@Kondensatablauf'
        /// </summary>
        [DbProperty()]
        public String Kondensatablauf { get; set; }
        /// <summary>
        /// regelung_man: '@Regelung_man'
        /// </summary>
        [DbProperty()]
        public String Regelung_man { get; set; }
        /// <summary>
        /// temperaturgefuehrt: '@Temperaturgefuehrt'
        /// </summary>
        [DbProperty()]
        public String Temperaturgefuehrt { get; set; }
        /// <summary>
        /// sommerwasser: '@Sommerwasser'
        /// </summary>
        [DbProperty()]
        public String Sommerwasser { get; set; }
        /// <summary>
        /// pruefbar: '@Pruefbar'
        /// </summary>
        [DbProperty()]
        public String Pruefbar { get; set; }
        /// <summary>
        /// pruefpflicht: '@Pruefpflicht'
        /// </summary>
        [DbProperty()]
        public String Pruefpflicht { get; set; }
        /// <summary>
        /// beschickungsart: '@Beschickungsart'
        /// </summary>
        [DbProperty()]
        public String Beschickungsart { get; set; }
        /// <summary>
        /// abzug: '@Abzug'
        /// </summary>
        [DbProperty()]
        public String Abzug { get; set; }
        /// <summary>
        /// luftverbund: '@Luftverbund'
        /// </summary>
        [DbProperty()]
        public String Luftverbund { get; set; }
        /// <summary>
        /// vb_einbauten: '@Vb_einbauten'
        /// </summary>
        [DbProperty()]
        public String Vb_einbauten { get; set; }
        /// <summary>
        /// vb_anschlusshoehe: '@Vb_anschlusshoehe'
        /// </summary>
        [DbProperty()]
        public Single? Vb_anschlusshoehe { get; set; }
        /// <summary>
        /// raumgroesse: '@Raumgroesse'
        /// </summary>
        [DbProperty()]
        public Single? Raumgroesse { get; set; }
        /// <summary>
        /// brennstoff: '@Brennstoff'
        /// </summary>
        [DbProperty()]
        public String Brennstoff { get; set; }
        /// <summary>
        /// kesselart: '@Kesselart'
        /// </summary>
        [DbProperty()]
        public String Kesselart { get; set; }
        /// <summary>
        /// brennerart: '@Brennerart'
        /// </summary>
        [DbProperty()]
        public String Brennerart { get; set; }
        /// <summary>
        /// frei1: '@Frei1'
        /// </summary>
        [DbProperty()]
        public String Frei1 { get; set; }
        /// <summary>
        /// frei2: '@Frei2'
        /// </summary>
        [DbProperty()]
        public String Frei2 { get; set; }
        /// <summary>
        /// frei3: '@Frei3'
        /// </summary>
        [DbProperty()]
        public String Frei3 { get; set; }
        /// <summary>
        /// frei4: '@Frei4'
        /// </summary>
        [DbProperty()]
        public String Frei4 { get; set; }
        /// <summary>
        /// frei5: '@Frei5'
        /// </summary>
        [DbProperty()]
        public String Frei5 { get; set; }
        /// <summary>
        /// frei6: '@Frei6'
        /// </summary>
        [DbProperty()]
        public String Frei6 { get; set; }
        /// <summary>
        /// frei7: '@Frei7'
        /// </summary>
        [DbProperty()]
        public String Frei7 { get; set; }
        /// <summary>
        /// frei8: '@Frei8'
        /// </summary>
        [DbProperty()]
        public String Frei8 { get; set; }
        /// <summary>
        /// frei9: '@Frei9'
        /// </summary>
        [DbProperty()]
        public String Frei9 { get; set; }
        /// <summary>
        /// frei10: '@Frei10'
        /// </summary>
        [DbProperty()]
        public String Frei10 { get; set; }
        /// <summary>
        /// frei11: '@Frei11'
        /// </summary>
        [DbProperty()]
        public String Frei11 { get; set; }
        /// <summary>
        /// frei12: '@Frei12'
        /// </summary>
        [DbProperty()]
        public String Frei12 { get; set; }
        /// <summary>
        /// frei13: '@Frei13'
        /// </summary>
        [DbProperty()]
        public String Frei13 { get; set; }
        /// <summary>
        /// frei14: '@Frei14'
        /// </summary>
        [DbProperty()]
        public String Frei14 { get; set; }
        /// <summary>
        /// frei15: '@Frei15'
        /// </summary>
        [DbProperty()]
        public String Frei15 { get; set; }
        /// <summary>
        /// frei16: '@Frei16'
        /// </summary>
        [DbProperty()]
        public String Frei16 { get; set; }
        /// <summary>
        /// frei17: '@Frei17'
        /// </summary>
        [DbProperty()]
        public String Frei17 { get; set; }
        /// <summary>
        /// frei18: '@Frei18'
        /// </summary>
        [DbProperty()]
        public String Frei18 { get; set; }
        /// <summary>
        /// frei19: '@Frei19'
        /// </summary>
        [DbProperty()]
        public String Frei19 { get; set; }
        /// <summary>
        /// frei20: '@Frei20'
        /// </summary>
        [DbProperty()]
        public String Frei20 { get; set; }
        /// <summary>
        /// z01: '@Z01'
        /// </summary>
        [DbProperty()]
        public Single? Z01 { get; set; }
        /// <summary>
        /// z02: '@Z02'
        /// </summary>
        [DbProperty()]
        public Single? Z02 { get; set; }
        /// <summary>
        /// z03: '@Z03'
        /// </summary>
        [DbProperty()]
        public Single? Z03 { get; set; }
        /// <summary>
        /// z04: '@Z04'
        /// </summary>
        [DbProperty()]
        public Single? Z04 { get; set; }
        /// <summary>
        /// z05: '@Z05'
        /// </summary>
        [DbProperty()]
        public Single? Z05 { get; set; }
        /// <summary>
        /// z06: '@Z06'
        /// </summary>
        [DbProperty()]
        public Single? Z06 { get; set; }
        /// <summary>
        /// z07: '@Z07'
        /// </summary>
        [DbProperty()]
        public Single? Z07 { get; set; }
        /// <summary>
        /// z08: '@Z08'
        /// </summary>
        [DbProperty()]
        public Single? Z08 { get; set; }
        /// <summary>
        /// z09: '@Z09'
        /// </summary>
        [DbProperty()]
        public Single? Z09 { get; set; }
        /// <summary>
        /// z10: '@Z10'
        /// </summary>
        [DbProperty()]
        public Single? Z10 { get; set; }
        /// <summary>
        /// z11: '@Z11'
        /// </summary>
        [DbProperty()]
        public Single? Z11 { get; set; }
        /// <summary>
        /// z12: '@Z12'
        /// </summary>
        [DbProperty()]
        public Single? Z12 { get; set; }
        /// <summary>
        /// z13: '@Z13'
        /// </summary>
        [DbProperty()]
        public Single? Z13 { get; set; }
        /// <summary>
        /// z14: '@Z14'
        /// </summary>
        [DbProperty()]
        public Single? Z14 { get; set; }
        /// <summary>
        /// z15: '@Z15'
        /// </summary>
        [DbProperty()]
        public Single? Z15 { get; set; }
        /// <summary>
        /// b01: '@B01'
        /// </summary>
        [DbProperty()]
        public string B01 { get; set; }
        /// <summary>
        /// b02: '@B02'
        /// </summary>
        [DbProperty()]
        public string B02 { get; set; }
        /// <summary>
        /// b03: '@B03'
        /// </summary>
        [DbProperty()]
        public string B03 { get; set; }
        /// <summary>
        /// b04: '@B04'
        /// </summary>
        [DbProperty()]
        public string B04 { get; set; }
        /// <summary>
        /// b05: '@B05'
        /// </summary>
        [DbProperty()]
        public string B05 { get; set; }
        /// <summary>
        /// b06: '@B06'
        /// </summary>
        [DbProperty()]
        public string B06 { get; set; }
        /// <summary>
        /// b07: '@B07'
        /// </summary>
        [DbProperty()]
        public string B07 { get; set; }
        /// <summary>
        /// b08: '@B08'
        /// </summary>
        [DbProperty()]
        public string B08 { get; set; }
        /// <summary>
        /// b09: '@B09'
        /// </summary>
        [DbProperty()]
        public string B09 { get; set; }
        /// <summary>
        /// b10: '@B10'
        /// </summary>
        [DbProperty()]
        public string B10 { get; set; }
        /// <summary>
        /// b11: '@B11'
        /// </summary>
        [DbProperty()]
        public string B11 { get; set; }
        /// <summary>
        /// b12: '@B12'
        /// </summary>
        [DbProperty()]
        public string B12 { get; set; }
        /// <summary>
        /// b13: '@B13'
        /// </summary>
        [DbProperty()]
        public string B13 { get; set; }
        /// <summary>
        /// b14: '@B14'
        /// </summary>
        [DbProperty()]
        public string B14 { get; set; }
        /// <summary>
        /// b15: '@B15'
        /// </summary>
        [DbProperty()]
        public string B15 { get; set; }
        /// <summary>
        /// anlagennummer: '@Anlagennummer'
        /// </summary>
        [DbProperty()]
        public String Anlagennummer { get; set; }
        /// <summary>
        /// duesenfabr: '@Duesenfabr'
        /// </summary>
        [DbProperty()]
        public String Duesenfabr { get; set; }
        /// <summary>
        /// eigenpruefung: '@Eigenpruefung'
        /// </summary>
        [DbProperty(DataBaseTypes.Bit)]
        public Boolean Eigenpruefung { get; set; }
        /// <summary>
        /// strahlung: '@Strahlung'
        /// </summary>
        [DbProperty()]
        public Single? Strahlung { get; set; }
        /// <summary>
        /// v_duese: '@V_duese'
        /// </summary>
        [DbProperty()]
        public String V_duese { get; set; }
        /// <summary>
        /// vb_abgasstutzen: '@Vb_abgasstutzen'
        /// </summary>
        [DbProperty()]
        public Single? Vb_abgasstutzen { get; set; }
        /// <summary>
        /// vb_bauart: '@Vb_bauart'
        /// </summary>
        [DbProperty()]
        public String Vb_bauart { get; set; }
        /// <summary>
        /// vb_type: '@Vb_type'
        /// </summary>
        [DbProperty()]
        public String Vb_type { get; set; }
        /// <summary>
        /// vb_baustoff: '@Vb_baustoff'
        /// </summary>
        [DbProperty()]
        public String Vb_baustoff { get; set; }
        /// <summary>
        /// koordinaten1: '@Koordinaten1'
        /// </summary>
        [DbProperty()]
        public Int16? Koordinaten1 { get; set; }
        /// <summary>
        /// koordinaten2: '@Koordinaten2'
        /// </summary>
        [DbProperty()]
        public Int16? Koordinaten2 { get; set; }
        /// <summary>
        /// koordinaten3: '@Koordinaten3'
        /// </summary>
        [DbProperty()]
        public Int16? Koordinaten3 { get; set; }
        /// <summary>
        /// kesselhersteller: '@Kesselhersteller'
        /// </summary>
        [DbProperty()]
        public String Kesselhersteller { get; set; }
        /// <summary>
        /// brennerhersteller: '@Brennerhersteller'
        /// </summary>
        [DbProperty()]
        public String Brennerhersteller { get; set; }
        /// <summary>
        /// vbfixverlegt: '@Vbfixverlegt'
        /// </summary>
        [DbProperty(DataBaseTypes.Bit)]
        public Boolean Vbfixverlegt { get; set; }
        /// <summary>
        /// sortfeuer: '@Sortfeuer'
        /// </summary>
        [DbProperty(ReadOnly = true)]
        public String Sortfeuer { get; set; }
        /// <summary>
        /// altanlage: '@Altanlage'
        /// </summary>
        [DbProperty(DataBaseTypes.Bit)]
        public Boolean Altanlage { get; set; }
        /// <summary>
        /// stringfeld: '@Stringfeld'
        /// </summary>
        [DbProperty()]
        public String Stringfeld { get; set; }
        /// <summary>
        /// oldid: '@Oldid'
        /// </summary>
        [DbProperty()]
        public Int32? Oldid { get; set; }
        /// <summary>
        /// brennstoffart: '@Brennstoffart'
        /// </summary>
        [DbProperty()]
        public string Brennstoffart { get; set; }
        /// <summary>
        /// brennstofftyp: '@Brennstofftyp'
        /// </summary>
        [DbProperty()]
        public string Brennstofftyp { get; set; }
        /// <summary>
        /// brennertyp: '@Brennertyp'
        /// </summary>
        [DbProperty()]
        public string Brennertyp { get; set; }
        /// <summary>
        /// cezeichen: '@Cezeichen'
        /// </summary>
        [DbProperty()]
        public string Cezeichen { get; set; }
        /// <summary>
        /// herstellernr: '@Herstellernr'
        /// </summary>
        [DbProperty()]
        public string Herstellernr { get; set; }
        /// <summary>
        /// aggregatszustand: '@Aggregatszustand'
        /// </summary>
        [DbProperty(ReadOnly = true)]
        public String Aggregatszustand { get; set; }
        /// <summary>
        /// brennwert: '@Brennwert'
        /// </summary>
        [DbProperty(ReadOnly = true)]
        public String Brennwert { get; set; }
        /// <summary>
        /// naechstepruefung: '@Naechstepruefung'
        /// </summary>
        [DbProperty()]
        public DateTime? Naechstepruefung { get; set; }
        /// <summary>
        /// rrdurchmesser: '@Rrdurchmesser'
        /// </summary>
        [DbProperty()]
        public Single? Rrdurchmesser { get; set; }
        /// <summary>
        /// rrlaenge: '@Rrlaenge'
        /// </summary>
        [DbProperty()]
        public Single? Rrlaenge { get; set; }
        /// <summary>
        /// vbfeuchteempf: '@Vbfeuchteempf'
        /// </summary>
        [DbProperty()]
        public String Vbfeuchteempf { get; set; }
        /// <summary>
        /// vbdruckklasse: '@Vbdruckklasse'
        /// </summary>
        [DbProperty()]
        public String Vbdruckklasse { get; set; }
        /// <summary>
        /// t_baustoff: '@T_baustoff'
        /// </summary>
        [DbProperty()]
        public String T_baustoff { get; set; }
        /// <summary>
        /// aw_bezeichnung: '@Aw_bezeichnung'
        /// </summary>
        [DbProperty()]
        public String Aw_bezeichnung { get; set; }
        /// <summary>
        /// aw_baustoff: '@Aw_baustoff'
        /// </summary>
        [DbProperty()]
        public String Aw_baustoff { get; set; }
        /// <summary>
        /// aw_groesse: '@Aw_groesse'
        /// </summary>
        [DbProperty()]
        public Single? Aw_groesse { get; set; }
        /// <summary>
        /// lt_bezeichnung: '@Lt_bezeichnung'
        /// </summary>
        [DbProperty()]
        public String Lt_bezeichnung { get; set; }
        /// <summary>
        /// lt_baustoff: '@Lt_baustoff'
        /// </summary>
        [DbProperty()]
        public String Lt_baustoff { get; set; }
        /// <summary>
        /// fd_bezeichnung: '@Fd_bezeichnung'
        /// </summary>
        [DbProperty()]
        public String Fd_bezeichnung { get; set; }
        /// <summary>
        /// fd_fabrikat: '@Fd_fabrikat'
        /// </summary>
        [DbProperty()]
        public String Fd_fabrikat { get; set; }
        /// <summary>
        /// hdbdatum: '@Hdbdatum'
        /// </summary>
        [DbProperty()]
        public DateTime? Hdbdatum { get; set; }
        /// <summary>
        /// hdbstatus: '@Hdbstatus'
        /// </summary>
        [DbProperty()]
        public string Hdbstatus { get; set; }
        /// <summary>
        /// hdberrmess: '@Hdberrmess'
        /// </summary>
        [DbProperty()]
        public string Hdberrmess { get; set; }
        /// <summary>
        /// brennstoffkennung: '@Brennstoffkennung'
        /// </summary>
        [DbProperty()]
        public String Brennstoffkennung { get; set; }
        /// <summary>
        /// brennstofftext: '@Brennstofftext'
        /// </summary>
        [DbProperty()]
        public String Brennstofftext { get; set; }
        /// <summary>
        /// brennstoffanzahlkehrungen: '@Brennstoffanzahlkehrungen'
        /// </summary>
        [DbProperty()]
        public Int16? Brennstoffanzahlkehrungen { get; set; }
        /// <summary>
        /// brennstoffid: '@Brennstoffid'
        /// </summary>
        [DbProperty()]
        public Int32? Brennstoffid { get; set; }
        /// <summary>
        /// brennstoffbrennstoffart: '@Brennstoffbrennstoffart'
        /// </summary>
        [DbProperty()]
        public String Brennstoffbrennstoffart { get; set; }
        /// <summary>
        /// brennstoffkoeffizienten: '@Brennstoffkoeffizienten'
        /// </summary>
        [DbProperty()]
        public String Brennstoffkoeffizienten { get; set; }
        /// <summary>
        /// stockwerk: '@Stockwerk'
        /// </summary>
        [DbProperty()]
        public Int16? Stockwerk { get; set; }
        /// <summary>
        /// stockwerkid: '@Stockwerkid'
        /// </summary>
        [DbProperty()]
        public Int32? Stockwerkid { get; set; }
        /// <summary>
        /// eigentuemerid: '@Eigentuemerid'
        /// </summary>
        [DbProperty()]
        public Int32? Eigentuemerid { get; set; }
        /// <summary>
        /// verbrennungsluft: '@Verbrennungsluft'
        /// </summary>
        [DbProperty()]
        public String Verbrennungsluft { get; set; }
        /// <summary>
        /// kesaherstellerid: '@Kesaherstellerid'
        /// </summary>
        [DbProperty()]
        public Int32? Kesaherstellerid { get; set; }
        /// <summary>
        /// kesatypid: '@Kesatypid'
        /// </summary>
        [DbProperty()]
        public Int32? Kesatypid { get; set; }
        /// <summary>
        /// guid: '@Guid'
        /// </summary>
        [DbProperty()]
        public String Guid { get; set; }
        /// <summary>
        /// vbguid: '@Vbguid'
        /// </summary>
        [DbProperty()]
        public String Vbguid { get; set; }
        #region Domain etc.
        #endregion
    }
}
