/*
 * Builds the table description through which the program reads and writes rows of the database
 * view VW_PARTEIOBJEKTJAHR. Its one static factory method, which takes no input, fills a single
 * TableDescription with the SELECT, INSERT, UPDATE and DELETE text for that view and with a typed
 * parameter list that those statements share. The parameter list is set on the object before it is
 * returned, so a caller gets the statements and their parameter types together. The method only
 * builds that object: it runs no SQL and keeps no state between calls.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using MeldaVex.DBConnection;
using MeldaVex.DBConnection.Dialects;

#endregion

namespace ValreVio
{
	/// <summary>Summary description for TableFactory</summary>
	public partial class TableFactory
	{

		/// <summary>Get table description object.</summary>
		/// <returns>Table description.</returns>
		public static TableDescription GetTableVwParteiobjektjahrFix()
		{
			// The description is named "VwParteiobjektjahr", without the method's "Fix" suffix.
			// The SELECT column list, the INSERT column list, the INSERT VALUES list, the UPDATE
			// SET pairs and the Parameters list all follow the same column order. Each column
			// pairs with a placeholder of the same name in leading capitals plus "@", as KEHRGANG
			// with @Kehrgang, a String of size 12. Adding, removing or renaming a column therefore
			// means editing all five places in step. The UPDATE and DELETE text both end in an
			// open "WHERE " with no condition. String parameters given no size, such as @Freitext
			// or @Kehrplantext, carry no length limit here.
			var table = new TableDescription("VwParteiobjektjahr")
							{
								SqlSelect = @"SELECT OBJEKT, KUNDE, ID, BEWOHNER, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, MITARBEITER2, MITARBEITER3, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, JAHRESTEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, ROUTE2, ROUTE3, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, KTMAIL, GWZ1, GWZ2, GWZ3, STRINGFELD, HK, AKTIVIERT, JAHR, SAMMELNR, OBJEKTART, INTERNEBEZEICHNUNG, PERADRESSE, KEHRKUNDE, VONZEIT, BISZEIT, FBJAHR, FBART, KENNFARBE, VONMONAT, ABRMONAT, ABRMONATMAX, OBJGEBMONAT, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, KENNUNG, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, TOUR1, TOUR2, TOUR3, TOUR4, TOUR5, TOUR6, KEHRGANG, TOURFOLGE, SORT1, SORT2, SORT3, SORT4, SORT5, SORT6, INSKETCHCHIM
							FROM VW_PARTEIOBJEKTJAHR",

								SqlInsert = @"INSERT INTO VW_PARTEIOBJEKTJAHR (
							OBJEKT, KUNDE, ID, BEWOHNER, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, MITARBEITER2, MITARBEITER3, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, JAHRESTEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, ROUTE2, ROUTE3, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, KTMAIL, GWZ1, GWZ2, GWZ3, STRINGFELD, HK, AKTIVIERT, JAHR, SAMMELNR, OBJEKTART, INTERNEBEZEICHNUNG, PERADRESSE, KEHRKUNDE, VONZEIT, BISZEIT, FBJAHR, FBART, KENNFARBE, VONMONAT, ABRMONAT, ABRMONATMAX, OBJGEBMONAT, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, KENNUNG, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, TOUR1, TOUR2, TOUR3, TOUR4, TOUR5, TOUR6, KEHRGANG, TOURFOLGE, SORT1, SORT2, SORT3, SORT4, SORT5, SORT6, INSKETCHCHIM)
							VALUES (
							@Objekt, @Kunde, @Id, @Bewohner, @Preisklasse, @Bearbeitung, @Aliquot, @Firma, @Modus, @Kehrbuch, @Mitarbeiter, @Mitarbeiter2, @Mitarbeiter3, @Wegzeit, @Pauschalbetrag, @Abrechnen, @Suchcode, @Freitext, @Jahrestext, @Baujahr, @Geohoehe, @Objekttyp, @Besitzer, @Objgeb, @Kehrkarte, @Text, @Aufnahme, @Jahresabschluss, @Route, @Route2, @Route3, @Quittierung, @Gemeindenr, @Drucktermine, @Feuerbeschau, @Messung, @Vereinbarung, @Druckkehrtermine, @Ktmail, @Gwz1, @Gwz2, @Gwz3, @Stringfeld, @Hk, @Aktiviert, @Jahr, @Sammelnr, @Objektart, @Internebezeichnung, @Peradresse, @Kehrkunde, @Vonzeit, @Biszeit, @Fbjahr, @Fbart, @Kennfarbe, @Vonmonat, @Abrmonat, @Abrmonatmax, @Objgebmonat, @Selektion, @Letztertermin1, @Letztertermin2, @Letztertermin3, @Letztertermin4, @Letztertermin5, @Letztertermin6, @Letztertermin7, @Kennung, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Subdir, @Subdircreated, @Kehrplanankunde, @Terminanmerkung, @Kehrplantext, @Wunschtag, @Mitarbeiternotiz, @Tour1, @Tour2, @Tour3, @Tour4, @Tour5, @Tour6, @Kehrgang, @Tourfolge, @Sort1, @Sort2, @Sort3, @Sort4, @Sort5, @Sort6, @Insketchchim)",

								SqlUpdate = @"UPDATE VW_PARTEIOBJEKTJAHR SET
							OBJEKT=@Objekt, KUNDE=@Kunde, ID=@Id, BEWOHNER=@Bewohner, PREISKLASSE=@Preisklasse, BEARBEITUNG=@Bearbeitung, ALIQUOT=@Aliquot, FIRMA=@Firma, MODUS=@Modus, KEHRBUCH=@Kehrbuch, MITARBEITER=@Mitarbeiter, MITARBEITER2=@Mitarbeiter2, MITARBEITER3=@Mitarbeiter3, WEGZEIT=@Wegzeit, PAUSCHALBETRAG=@Pauschalbetrag, ABRECHNEN=@Abrechnen, SUCHCODE=@Suchcode, FREITEXT=@Freitext, JAHRESTEXT=@Jahrestext, BAUJAHR=@Baujahr, GEOHOEHE=@Geohoehe, OBJEKTTYP=@Objekttyp, BESITZER=@Besitzer, OBJGEB=@Objgeb, KEHRKARTE=@Kehrkarte, TEXT=@Text, AUFNAHME=@Aufnahme, JAHRESABSCHLUSS=@Jahresabschluss, ROUTE=@Route, ROUTE2=@Route2, ROUTE3=@Route3, QUITTIERUNG=@Quittierung, GEMEINDENR=@Gemeindenr, DRUCKTERMINE=@Drucktermine, FEUERBESCHAU=@Feuerbeschau, MESSUNG=@Messung, VEREINBARUNG=@Vereinbarung, DRUCKKEHRTERMINE=@Druckkehrtermine, KTMAIL=@Ktmail, GWZ1=@Gwz1, GWZ2=@Gwz2, GWZ3=@Gwz3, STRINGFELD=@Stringfeld, HK=@Hk, AKTIVIERT=@Aktiviert, JAHR=@Jahr, SAMMELNR=@Sammelnr, OBJEKTART=@Objektart, INTERNEBEZEICHNUNG=@Internebezeichnung, PERADRESSE=@Peradresse, KEHRKUNDE=@Kehrkunde, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, FBJAHR=@Fbjahr, FBART=@Fbart, KENNFARBE=@Kennfarbe, VONMONAT=@Vonmonat, ABRMONAT=@Abrmonat, ABRMONATMAX=@Abrmonatmax, OBJGEBMONAT=@Objgebmonat, SELEKTION=@Selektion, LETZTERTERMIN1=@Letztertermin1, LETZTERTERMIN2=@Letztertermin2, LETZTERTERMIN3=@Letztertermin3, LETZTERTERMIN4=@Letztertermin4, LETZTERTERMIN5=@Letztertermin5, LETZTERTERMIN6=@Letztertermin6, LETZTERTERMIN7=@Letztertermin7, KENNUNG=@Kennung, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, SUBDIR=@Subdir, SUBDIRCREATED=@Subdircreated, KEHRPLANANKUNDE=@Kehrplanankunde, TERMINANMERKUNG=@Terminanmerkung, KEHRPLANTEXT=@Kehrplantext, WUNSCHTAG=@Wunschtag, MITARBEITERNOTIZ=@Mitarbeiternotiz, TOUR1=@Tour1, TOUR2=@Tour2, TOUR3=@Tour3, TOUR4=@Tour4, TOUR5=@Tour5, TOUR6=@Tour6, KEHRGANG=@Kehrgang, TOURFOLGE=@Tourfolge, SORT1=@Sort1, SORT2=@Sort2, SORT3=@Sort3, SORT4=@Sort4, SORT5=@Sort5, SORT6=@Sort6, INSKETCHCHIM=@Insketchchim
							WHERE ",

								SqlDelete = @"DELETE FROM VW_PARTEIOBJEKTJAHR WHERE ",
								AutoGenerateChangeSql = true,
								Parameters =
									{
										new SqlParameterData("@Objekt", DbType.String, 10),
										new SqlParameterData("@Kunde", DbType.String, 10),
										new SqlParameterData("@Id", DbType.Int32),
										new SqlParameterData("@Bewohner", DbType.Int32),
										new SqlParameterData("@Preisklasse", DbType.Int16),
										new SqlParameterData("@Bearbeitung", DbType.DateTime),
										new SqlParameterData("@Aliquot", DbType.String, 1),
										new SqlParameterData("@Firma", DbType.Int16),
										new SqlParameterData("@Modus", DbType.Int16),
										new SqlParameterData("@Kehrbuch", DbType.String, 10),
										new SqlParameterData("@Mitarbeiter", DbType.String, 1),
										new SqlParameterData("@Mitarbeiter2", DbType.String, 1),
										new SqlParameterData("@Mitarbeiter3", DbType.String, 1),
										new SqlParameterData("@Wegzeit", DbType.Single),
										new SqlParameterData("@Pauschalbetrag", DbType.Double),
										new SqlParameterData("@Abrechnen", DbType.String, 1),
										new SqlParameterData("@Suchcode", DbType.String, 40),
										new SqlParameterData("@Freitext", DbType.String),
										new SqlParameterData("@Jahrestext", DbType.String),
										new SqlParameterData("@Baujahr", DbType.Int32),
										new SqlParameterData("@Geohoehe", DbType.Int16),
										new SqlParameterData("@Objekttyp", DbType.String, 255),
										new SqlParameterData("@Besitzer", DbType.Int32),
										new SqlParameterData("@Objgeb", DbType.Single),
										new SqlParameterData("@Kehrkarte", DbType.String, 1),
										new SqlParameterData("@Text", DbType.String),
										new SqlParameterData("@Aufnahme", DbType.DateTime),
										new SqlParameterData("@Jahresabschluss", DbType.String, 1),
										new SqlParameterData("@Route", DbType.Int32),
										new SqlParameterData("@Route2", DbType.Int32),
										new SqlParameterData("@Route3", DbType.Int32),
										new SqlParameterData("@Quittierung", DbType.String, 1),
										new SqlParameterData("@Gemeindenr", DbType.Int32),
										new SqlParameterData("@Drucktermine", DbType.String, 1),
										new SqlParameterData("@Feuerbeschau", DbType.DateTime),
										new SqlParameterData("@Messung", DbType.DateTime),
										new SqlParameterData("@Vereinbarung", DbType.String),
										new SqlParameterData("@Druckkehrtermine", DbType.String, 1),
										new SqlParameterData("@Ktmail", DbType.String, 1),
										new SqlParameterData("@Gwz1", DbType.Int32),
										new SqlParameterData("@Gwz2", DbType.Int32),
										new SqlParameterData("@Gwz3", DbType.Int32),
										new SqlParameterData("@Stringfeld", DbType.String),
										new SqlParameterData("@Hk", DbType.Int16),
										new SqlParameterData("@Aktiviert", DbType.String, 1),
										new SqlParameterData("@Jahr", DbType.Int16),
										new SqlParameterData("@Sammelnr", DbType.String, 10),
										new SqlParameterData("@Objektart", DbType.String, 40),
										new SqlParameterData("@Internebezeichnung", DbType.String, 255),
										new SqlParameterData("@Peradresse", DbType.String, 1),
										new SqlParameterData("@Kehrkunde", DbType.String, 1),
										new SqlParameterData("@Vonzeit", DbType.Int16),
										new SqlParameterData("@Biszeit", DbType.Int16),
										new SqlParameterData("@Fbjahr", DbType.Int16),
										new SqlParameterData("@Fbart", DbType.String, 1),
										new SqlParameterData("@Kennfarbe", DbType.Int32),
										new SqlParameterData("@Vonmonat", DbType.Int16),
										new SqlParameterData("@Abrmonat", DbType.Int16),
										new SqlParameterData("@Abrmonatmax", DbType.Int16),
										new SqlParameterData("@Objgebmonat", DbType.Int16),
										new SqlParameterData("@Selektion", DbType.String, 1024),
										new SqlParameterData("@Letztertermin1", DbType.DateTime),
										new SqlParameterData("@Letztertermin2", DbType.DateTime),
										new SqlParameterData("@Letztertermin3", DbType.DateTime),
										new SqlParameterData("@Letztertermin4", DbType.DateTime),
										new SqlParameterData("@Letztertermin5", DbType.DateTime),
										new SqlParameterData("@Letztertermin6", DbType.DateTime),
										new SqlParameterData("@Letztertermin7", DbType.DateTime),
										new SqlParameterData("@Kennung", DbType.String, 1),
										new SqlParameterData("@B01", DbType.String, 1),
										new SqlParameterData("@B02", DbType.String, 1),
										new SqlParameterData("@B03", DbType.String, 1),
										new SqlParameterData("@B04", DbType.String, 1),
										new SqlParameterData("@B05", DbType.String, 1),
										new SqlParameterData("@B06", DbType.String, 1),
										new SqlParameterData("@B07", DbType.String, 1),
										new SqlParameterData("@B08", DbType.String, 1),
										new SqlParameterData("@B09", DbType.String, 1),
										new SqlParameterData("@B10", DbType.String, 1),
										new SqlParameterData("@B11", DbType.String, 1),
										new SqlParameterData("@B12", DbType.String, 1),
										new SqlParameterData("@B13", DbType.String, 1),
										new SqlParameterData("@B14", DbType.String, 1),
										new SqlParameterData("@B15", DbType.String, 1),
										new SqlParameterData("@Z01", DbType.Single),
										new SqlParameterData("@Z02", DbType.Single),
										new SqlParameterData("@Z03", DbType.Single),
										new SqlParameterData("@Z04", DbType.Single),
										new SqlParameterData("@Z05", DbType.Single),
										new SqlParameterData("@Z06", DbType.Single),
										new SqlParameterData("@Z07", DbType.Single),
										new SqlParameterData("@Z08", DbType.Single),
										new SqlParameterData("@Z09", DbType.Single),
										new SqlParameterData("@Z10", DbType.Single),
										new SqlParameterData("@Z11", DbType.Single),
										new SqlParameterData("@Z12", DbType.Single),
										new SqlParameterData("@Z13", DbType.Single),
										new SqlParameterData("@Z14", DbType.Single),
										new SqlParameterData("@Z15", DbType.Single),
										new SqlParameterData("@Frei1", DbType.String, 255),
										new SqlParameterData("@Frei2", DbType.String, 255),
										new SqlParameterData("@Frei3", DbType.String, 255),
										new SqlParameterData("@Frei4", DbType.String, 255),
										new SqlParameterData("@Frei5", DbType.String, 255),
										new SqlParameterData("@Frei6", DbType.String, 255),
										new SqlParameterData("@Frei7", DbType.String, 255),
										new SqlParameterData("@Frei8", DbType.String, 255),
										new SqlParameterData("@Frei9", DbType.String, 255),
										new SqlParameterData("@Frei10", DbType.String, 255),
										new SqlParameterData("@Frei11", DbType.String, 255),
										new SqlParameterData("@Frei12", DbType.String, 255),
										new SqlParameterData("@Frei13", DbType.String, 255),
										new SqlParameterData("@Frei14", DbType.String, 255),
										new SqlParameterData("@Frei15", DbType.String, 255),
										new SqlParameterData("@Subdir", DbType.String, 20),
										new SqlParameterData("@Subdircreated", DbType.String, 1),
										new SqlParameterData("@Kehrplanankunde", DbType.String, 1),
										new SqlParameterData("@Terminanmerkung", DbType.String, 255),
										new SqlParameterData("@Kehrplantext", DbType.String),
										new SqlParameterData("@Wunschtag", DbType.Int16),
										new SqlParameterData("@Mitarbeiternotiz", DbType.String),
										new SqlParameterData("@Tour1", DbType.Int16),
										new SqlParameterData("@Tour2", DbType.Int16),
										new SqlParameterData("@Tour3", DbType.Int16),
										new SqlParameterData("@Tour4", DbType.Int16),
										new SqlParameterData("@Tour5", DbType.Int16),
										new SqlParameterData("@Tour6", DbType.Int16),
										new SqlParameterData("@Kehrgang", DbType.String, 12),
										new SqlParameterData("@Tourfolge", DbType.String, 10),
										new SqlParameterData("@Sort1", DbType.Double),
										new SqlParameterData("@Sort2", DbType.Double),
										new SqlParameterData("@Sort3", DbType.Double),
										new SqlParameterData("@Sort4", DbType.Double),
										new SqlParameterData("@Sort5", DbType.Double),
										new SqlParameterData("@Sort6", DbType.Double),
										new SqlParameterData("@Insketchchim", DbType.String, 1)
									},
								ParameterCreated = true
							};


			// Each call builds and returns a new TableDescription, so a caller that changes its
			// SQL or parameters does not affect the object handed to any other caller.
			return table;

		}
	}
}
