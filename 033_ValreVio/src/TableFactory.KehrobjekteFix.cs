/*
 * Builds the description of the KEHROBJEKTE table that the data layer uses to read and write its
 * rows. The one static method keeps no state and creates a new TableDescription on every call.
 * That object carries the SELECT, INSERT, UPDATE and DELETE statements together with the typed
 * parameter list they bind, so a caller that changes a row can look here for both the SQL text and
 * the parameter types. Adding or renaming a column means changing the SELECT list, the INSERT
 * columns and VALUES, the UPDATE SET list and the Parameters list together.
 */
using System;
using System.Linq;
using MeldaVex.DBConnection;


namespace ValreVio
{
	/// <summary>
	/// Automatic generated.
	/// </summary>
    public partial class TableFactory
    {
        #region Methods

		/// <summary>
		/// Returns an object with table infromations.
		/// </summary>
		public static TableDescription GetTableKehrobjekteFix()
        {
            // SqlUpdate and SqlDelete end with "WHERE " and no condition, so neither statement is
            // valid SQL on its own; a row condition must be added after it before it runs. The
            // Parameters entries declare the @-placeholders that SqlInsert and SqlUpdate bind.
            // Each has a DbType, and most text entries also have a maximum length: @Plz allows 6
            // characters, @Iban 34 and @Selektion 1024. @Freitext, @Text, @Vereinbarung,
            // @Kehrplantext and @Mitarbeiternotiz have no length. Z01 to Z15 are Single values,
            // and B01 to B15 are one-character strings, like most flag-style columns.
            return new TableDescription("Kehrobjekte")
            {
                SqlSelect = @"SELECT NUMMER, OBJEKT, KUNDE, ID, BEWOHNER, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, MITARBEITER2, MITARBEITER3, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, ROUTE2, ROUTE3, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, KTMAIL, HK, AKTIVIERT, JAHR, OBJEKTART, INTERNEBEZEICHNUNG, PERADRESSE, KEHRKUNDE, VONZEIT, BISZEIT, SAMMELNR, TITELNAME, NAME1, NAME2, NAME3, VORNAME, TITEL, ANREDE, ADRESSEID, VORWAHL, TEL1, TEL2, TEL3, SMSINDEX, EMAIL, EMAIL2, EMAILPERMISSION, BLZ, KTONR, IBAN, FAX, STRASSE, HNR, HNRTXT, ADRESSE, GEBIET, ORTID, PLZ, ORT, STAAT, ORTGEMEINDENR, BEZIRK, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, KENNFARBE, FBJAHR, FBART, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, INSKETCHCHIM
							FROM KEHROBJEKTE",
                SqlInsert = @"INSERT INTO KEHROBJEKTE (
							NUMMER, OBJEKT, KUNDE, ID, BEWOHNER, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, MITARBEITER2, MITARBEITER3, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, ROUTE2, ROUTE3, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, KTMAIL, HK, AKTIVIERT, JAHR, OBJEKTART, INTERNEBEZEICHNUNG, PERADRESSE, KEHRKUNDE, VONZEIT, BISZEIT, SAMMELNR, TITELNAME, NAME1, NAME2, NAME3, VORNAME, TITEL, ANREDE, ADRESSEID, VORWAHL, TEL1, TEL2, TEL3, SMSINDEX, EMAIL, EMAIL2, EMAILPERMISSION, BLZ, KTONR, IBAN, FAX, STRASSE, HNR, HNRTXT, ADRESSE, GEBIET, ORTID, PLZ, ORT, STAAT, ORTGEMEINDENR, BEZIRK, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, KENNFARBE, FBJAHR, FBART, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, INSKETCHCHIM)
							VALUES (
							@Nummer, @Objekt, @Kunde, @Id, @Bewohner, @Preisklasse, @Bearbeitung, @Aliquot, @Firma, @Modus, @Kehrbuch, @Mitarbeiter, @Mitarbeiter2, @Mitarbeiter3, @Wegzeit, @Pauschalbetrag, @Abrechnen, @Suchcode, @Freitext, @Baujahr, @Geohoehe, @Objekttyp, @Besitzer, @Objgeb, @Kehrkarte, @Text, @Aufnahme, @Jahresabschluss, @Route, @Route2, @Route3, @Quittierung, @Gemeindenr, @Drucktermine, @Feuerbeschau, @Messung, @Vereinbarung, @Druckkehrtermine, @Ktmail, @Hk, @Aktiviert, @Jahr, @Objektart, @Internebezeichnung, @Peradresse, @Kehrkunde, @Vonzeit, @Biszeit, @Sammelnr, @Titelname, @Name1, @Name2, @Name3, @Vorname, @Titel, @Anrede, @Adresseid, @Vorwahl, @Tel1, @Tel2, @Tel3, @Smsindex, @Email, @Email2, @Emailpermission, @Blz, @Ktonr, @Iban, @Fax, @Strasse, @Hnr, @Hnrtxt, @Adresse, @Gebiet, @Ortid, @Plz, @Ort, @Staat, @Ortgemeindenr, @Bezirk, @Selektion, @Letztertermin1, @Letztertermin2, @Letztertermin3, @Letztertermin4, @Letztertermin5, @Letztertermin6, @Letztertermin7, @Kennfarbe, @Fbjahr, @Fbart, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Bestelldatum, @Bestellung1, @Bestellung2, @Bestellung3, @Bestellung4, @Subdir, @Subdircreated, @Kehrplanankunde, @Terminanmerkung, @Kehrplantext, @Wunschtag, @Mitarbeiternotiz, @Insketchchim)",
                SqlUpdate = @"UPDATE KEHROBJEKTE SET
							NUMMER=@Nummer, OBJEKT=@Objekt, KUNDE=@Kunde, ID=@Id, BEWOHNER=@Bewohner, PREISKLASSE=@Preisklasse, BEARBEITUNG=@Bearbeitung, ALIQUOT=@Aliquot, FIRMA=@Firma, MODUS=@Modus, KEHRBUCH=@Kehrbuch, MITARBEITER=@Mitarbeiter, MITARBEITER2=@Mitarbeiter2, MITARBEITER3=@Mitarbeiter3, WEGZEIT=@Wegzeit, PAUSCHALBETRAG=@Pauschalbetrag, ABRECHNEN=@Abrechnen, SUCHCODE=@Suchcode, FREITEXT=@Freitext, BAUJAHR=@Baujahr, GEOHOEHE=@Geohoehe, OBJEKTTYP=@Objekttyp, BESITZER=@Besitzer, OBJGEB=@Objgeb, KEHRKARTE=@Kehrkarte, TEXT=@Text, AUFNAHME=@Aufnahme, JAHRESABSCHLUSS=@Jahresabschluss, ROUTE=@Route, ROUTE2=@Route2, ROUTE3=@Route3, QUITTIERUNG=@Quittierung, GEMEINDENR=@Gemeindenr, DRUCKTERMINE=@Drucktermine, FEUERBESCHAU=@Feuerbeschau, MESSUNG=@Messung, VEREINBARUNG=@Vereinbarung, DRUCKKEHRTERMINE=@Druckkehrtermine, KTMAIL=@Ktmail, HK=@Hk, AKTIVIERT=@Aktiviert, JAHR=@Jahr, OBJEKTART=@Objektart, INTERNEBEZEICHNUNG=@Internebezeichnung, PERADRESSE=@Peradresse, KEHRKUNDE=@Kehrkunde, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, SAMMELNR=@Sammelnr, TITELNAME=@Titelname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, VORNAME=@Vorname, TITEL=@Titel, ANREDE=@Anrede, ADRESSEID=@Adresseid, VORWAHL=@Vorwahl, TEL1=@Tel1, TEL2=@Tel2, TEL3=@Tel3, SMSINDEX=@Smsindex, EMAIL=@Email, EMAIL2=@Email2, EMAILPERMISSION=@Emailpermission, BLZ=@Blz, KTONR=@Ktonr, IBAN=@Iban, FAX=@Fax, STRASSE=@Strasse, HNR=@Hnr, HNRTXT=@Hnrtxt, ADRESSE=@Adresse, GEBIET=@Gebiet, ORTID=@Ortid, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, ORTGEMEINDENR=@Ortgemeindenr, BEZIRK=@Bezirk, SELEKTION=@Selektion, LETZTERTERMIN1=@Letztertermin1, LETZTERTERMIN2=@Letztertermin2, LETZTERTERMIN3=@Letztertermin3, LETZTERTERMIN4=@Letztertermin4, LETZTERTERMIN5=@Letztertermin5, LETZTERTERMIN6=@Letztertermin6, LETZTERTERMIN7=@Letztertermin7, KENNFARBE=@Kennfarbe, FBJAHR=@Fbjahr, FBART=@Fbart, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, BESTELLDATUM=@Bestelldatum, BESTELLUNG1=@Bestellung1, BESTELLUNG2=@Bestellung2, BESTELLUNG3=@Bestellung3, BESTELLUNG4=@Bestellung4, SUBDIR=@Subdir, SUBDIRCREATED=@Subdircreated, KEHRPLANANKUNDE=@Kehrplanankunde, TERMINANMERKUNG=@Terminanmerkung, KEHRPLANTEXT=@Kehrplantext, WUNSCHTAG=@Wunschtag, MITARBEITERNOTIZ=@Mitarbeiternotiz, INSKETCHCHIM=@Insketchchim
							WHERE ",
                SqlDelete = "DELETE FROM KEHROBJEKTE WHERE ",
                AutoGenerateChangeSql = true,
                Parameters =
                {
					new SqlParameterData("@Nummer",System.Data.DbType.String,10),
					new SqlParameterData("@Objekt",System.Data.DbType.String,10),
					new SqlParameterData("@Kunde",System.Data.DbType.String,10),
					new SqlParameterData("@Id",System.Data.DbType.Int32),
					new SqlParameterData("@Bewohner",System.Data.DbType.Int32),
					new SqlParameterData("@Preisklasse",System.Data.DbType.Int16),
					new SqlParameterData("@Bearbeitung",System.Data.DbType.DateTime),
					new SqlParameterData("@Aliquot",System.Data.DbType.String,1),
					new SqlParameterData("@Firma",System.Data.DbType.Int16),
					new SqlParameterData("@Modus",System.Data.DbType.Int16),
					new SqlParameterData("@Kehrbuch",System.Data.DbType.String,10),
					new SqlParameterData("@Mitarbeiter",System.Data.DbType.String,1),
					new SqlParameterData("@Mitarbeiter2",System.Data.DbType.String,1),
					new SqlParameterData("@Mitarbeiter3",System.Data.DbType.String,1),
					new SqlParameterData("@Wegzeit",System.Data.DbType.Single),
					new SqlParameterData("@Pauschalbetrag",System.Data.DbType.Double),
					new SqlParameterData("@Abrechnen",System.Data.DbType.String,1),
					new SqlParameterData("@Suchcode",System.Data.DbType.String,40),
					new SqlParameterData("@Freitext",System.Data.DbType.String),
					new SqlParameterData("@Baujahr",System.Data.DbType.Int32),
					new SqlParameterData("@Geohoehe",System.Data.DbType.Int16),
					new SqlParameterData("@Objekttyp",System.Data.DbType.String,255),
					new SqlParameterData("@Besitzer",System.Data.DbType.Int32),
					new SqlParameterData("@Objgeb",System.Data.DbType.Single),
					new SqlParameterData("@Kehrkarte",System.Data.DbType.String,1),
					new SqlParameterData("@Text",System.Data.DbType.String),
					new SqlParameterData("@Aufnahme",System.Data.DbType.DateTime),
					new SqlParameterData("@Jahresabschluss",System.Data.DbType.String,1),
					new SqlParameterData("@Route",System.Data.DbType.Int32),
					new SqlParameterData("@Route2",System.Data.DbType.Int32),
					new SqlParameterData("@Route3",System.Data.DbType.Int32),
					new SqlParameterData("@Quittierung",System.Data.DbType.String,1),
					new SqlParameterData("@Gemeindenr",System.Data.DbType.Int32),
					new SqlParameterData("@Drucktermine",System.Data.DbType.String,1),
					new SqlParameterData("@Feuerbeschau",System.Data.DbType.DateTime),
					new SqlParameterData("@Messung",System.Data.DbType.DateTime),
					new SqlParameterData("@Vereinbarung",System.Data.DbType.String),
					new SqlParameterData("@Druckkehrtermine",System.Data.DbType.String,1),
					new SqlParameterData("@Ktmail",System.Data.DbType.String,1),
					new SqlParameterData("@Hk",System.Data.DbType.Int16),
					new SqlParameterData("@Aktiviert",System.Data.DbType.String,1),
					new SqlParameterData("@Jahr",System.Data.DbType.Int16),
					new SqlParameterData("@Objektart",System.Data.DbType.String,40),
					new SqlParameterData("@Internebezeichnung",System.Data.DbType.String,255),
					new SqlParameterData("@Peradresse",System.Data.DbType.String,1),
					new SqlParameterData("@Kehrkunde",System.Data.DbType.String,1),
					new SqlParameterData("@Vonzeit",System.Data.DbType.Int16),
					new SqlParameterData("@Biszeit",System.Data.DbType.Int16),
					new SqlParameterData("@Sammelnr",System.Data.DbType.String,10),
					new SqlParameterData("@Titelname",System.Data.DbType.String,254),
					new SqlParameterData("@Name1",System.Data.DbType.String,40),
					new SqlParameterData("@Name2",System.Data.DbType.String,80),
					new SqlParameterData("@Name3",System.Data.DbType.String,255),
					new SqlParameterData("@Vorname",System.Data.DbType.String,40),
					new SqlParameterData("@Titel",System.Data.DbType.String,40),
					new SqlParameterData("@Anrede",System.Data.DbType.String,255),
					new SqlParameterData("@Adresseid",System.Data.DbType.Int32),
					new SqlParameterData("@Vorwahl",System.Data.DbType.String,20),
					new SqlParameterData("@Tel1",System.Data.DbType.String,80),
					new SqlParameterData("@Tel2",System.Data.DbType.String,80),
					new SqlParameterData("@Tel3",System.Data.DbType.String,80),
					new SqlParameterData("@Smsindex",System.Data.DbType.Int16),
					new SqlParameterData("@Email",System.Data.DbType.String,80),
					new SqlParameterData("@Email2",System.Data.DbType.String,80),
					new SqlParameterData("@Emailpermission",System.Data.DbType.Int16),
					new SqlParameterData("@Blz",System.Data.DbType.Int32),
					new SqlParameterData("@Ktonr",System.Data.DbType.String,15),
					new SqlParameterData("@Iban",System.Data.DbType.String,34),
					new SqlParameterData("@Fax",System.Data.DbType.String,80),
					new SqlParameterData("@Strasse",System.Data.DbType.String,40),
					new SqlParameterData("@Hnr",System.Data.DbType.Int16),
					new SqlParameterData("@Hnrtxt",System.Data.DbType.String,40),
					new SqlParameterData("@Adresse",System.Data.DbType.String,255),
					new SqlParameterData("@Gebiet",System.Data.DbType.String,255),
					new SqlParameterData("@Ortid",System.Data.DbType.Int32),
					new SqlParameterData("@Plz",System.Data.DbType.String,6),
					new SqlParameterData("@Ort",System.Data.DbType.String,40),
					new SqlParameterData("@Staat",System.Data.DbType.String,3),
					new SqlParameterData("@Ortgemeindenr",System.Data.DbType.Int32),
					new SqlParameterData("@Bezirk",System.Data.DbType.String,40),
					new SqlParameterData("@Selektion",System.Data.DbType.String,1024),
					new SqlParameterData("@Letztertermin1",System.Data.DbType.DateTime),
					new SqlParameterData("@Letztertermin2",System.Data.DbType.DateTime),
					new SqlParameterData("@Letztertermin3",System.Data.DbType.DateTime),
					new SqlParameterData("@Letztertermin4",System.Data.DbType.DateTime),
					new SqlParameterData("@Letztertermin5",System.Data.DbType.DateTime),
					new SqlParameterData("@Letztertermin6",System.Data.DbType.DateTime),
					new SqlParameterData("@Letztertermin7",System.Data.DbType.DateTime),
					new SqlParameterData("@Kennfarbe",System.Data.DbType.Int32),
					new SqlParameterData("@Fbjahr",System.Data.DbType.Int16),
					new SqlParameterData("@Fbart",System.Data.DbType.String,1),
					new SqlParameterData("@Frei1",System.Data.DbType.String,255),
					new SqlParameterData("@Frei2",System.Data.DbType.String,255),
					new SqlParameterData("@Frei3",System.Data.DbType.String,255),
					new SqlParameterData("@Frei4",System.Data.DbType.String,255),
					new SqlParameterData("@Frei5",System.Data.DbType.String,255),
					new SqlParameterData("@Frei6",System.Data.DbType.String,255),
					new SqlParameterData("@Frei7",System.Data.DbType.String,255),
					new SqlParameterData("@Frei8",System.Data.DbType.String,255),
					new SqlParameterData("@Frei9",System.Data.DbType.String,255),
					new SqlParameterData("@Frei10",System.Data.DbType.String,255),
					new SqlParameterData("@Frei11",System.Data.DbType.String,255),
					new SqlParameterData("@Frei12",System.Data.DbType.String,255),
					new SqlParameterData("@Frei13",System.Data.DbType.String,255),
					new SqlParameterData("@Frei14",System.Data.DbType.String,255),
					new SqlParameterData("@Frei15",System.Data.DbType.String,255),
					new SqlParameterData("@Z01",System.Data.DbType.Single),
					new SqlParameterData("@Z02",System.Data.DbType.Single),
					new SqlParameterData("@Z03",System.Data.DbType.Single),
					new SqlParameterData("@Z04",System.Data.DbType.Single),
					new SqlParameterData("@Z05",System.Data.DbType.Single),
					new SqlParameterData("@Z06",System.Data.DbType.Single),
					new SqlParameterData("@Z07",System.Data.DbType.Single),
					new SqlParameterData("@Z08",System.Data.DbType.Single),
					new SqlParameterData("@Z09",System.Data.DbType.Single),
					new SqlParameterData("@Z10",System.Data.DbType.Single),
					new SqlParameterData("@Z11",System.Data.DbType.Single),
					new SqlParameterData("@Z12",System.Data.DbType.Single),
					new SqlParameterData("@Z13",System.Data.DbType.Single),
					new SqlParameterData("@Z14",System.Data.DbType.Single),
					new SqlParameterData("@Z15",System.Data.DbType.Single),
					new SqlParameterData("@B01",System.Data.DbType.String,1),
					new SqlParameterData("@B02",System.Data.DbType.String,1),
					new SqlParameterData("@B03",System.Data.DbType.String,1),
					new SqlParameterData("@B04",System.Data.DbType.String,1),
					new SqlParameterData("@B05",System.Data.DbType.String,1),
					new SqlParameterData("@B06",System.Data.DbType.String,1),
					new SqlParameterData("@B07",System.Data.DbType.String,1),
					new SqlParameterData("@B08",System.Data.DbType.String,1),
					new SqlParameterData("@B09",System.Data.DbType.String,1),
					new SqlParameterData("@B10",System.Data.DbType.String,1),
					new SqlParameterData("@B11",System.Data.DbType.String,1),
					new SqlParameterData("@B12",System.Data.DbType.String,1),
					new SqlParameterData("@B13",System.Data.DbType.String,1),
					new SqlParameterData("@B14",System.Data.DbType.String,1),
					new SqlParameterData("@B15",System.Data.DbType.String,1),
					new SqlParameterData("@Bestelldatum",System.Data.DbType.DateTime),
					new SqlParameterData("@Bestellung1",System.Data.DbType.String,255),
					new SqlParameterData("@Bestellung2",System.Data.DbType.String,255),
					new SqlParameterData("@Bestellung3",System.Data.DbType.String,255),
					new SqlParameterData("@Bestellung4",System.Data.DbType.String,255),
					new SqlParameterData("@Subdir",System.Data.DbType.String,20),
					new SqlParameterData("@Subdircreated",System.Data.DbType.String,1),
					new SqlParameterData("@Kehrplanankunde",System.Data.DbType.String,1),
					new SqlParameterData("@Terminanmerkung",System.Data.DbType.String,255),
					new SqlParameterData("@Kehrplantext",System.Data.DbType.String),
					new SqlParameterData("@Wunschtag",System.Data.DbType.Int16),
					new SqlParameterData("@Mitarbeiternotiz",System.Data.DbType.String),
					new SqlParameterData("@Insketchchim",System.Data.DbType.String,1),
                },
                ParameterCreated = true
            };
        }

        #endregion
    }
}
