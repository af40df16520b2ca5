/*
 * Builds a MeldaVex.DBConnection.TableDescription for the OBJEKT table, holding one SELECT,
 * INSERT, UPDATE and DELETE text and a typed parameter for every column. GetTableObjektFix creates
 * the description, assigns the four SQL strings and sets AutoGenerateChangeSql. It then registers
 * 132 parameters in the same order as the column lists, sets ParameterCreated last and returns the
 * object. Rows are identified by NUMMER alone: UPDATE and DELETE both filter on it, and in UPDATE
 * the single @Nummer value feeds both the SET list and the WHERE clause. Nothing is cached, so
 * each call yields a separate description.
 */
using System;

namespace ValreVio
{
    public partial class TableFactory
    {
        /// <summary>
        /// Static, so it is called on TableFactory itself with no instance state. The SQL texts,
        /// the flags and all parameter definitions live inside this one method, so a schema change
        /// to OBJEKT has to be made here in every statement and in the parameter list together.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableObjektFix()
        {
            // The name passed here is written "Objekt", while every SQL text below names the table
            // OBJEKT. The constructor argument and the table in the statements are separate
            // strings, so renaming one does not rename the other.
            var tableDescription = new MeldaVex.DBConnection.TableDescription("Objekt");
            // Has no WHERE and no ORDER BY, so it returns every row of OBJEKT in whatever order
            // the database gives. The columns are listed in the same order as the INSERT column
            // list, the UPDATE SET list and the Parameters.Add calls below. That ordering keeps
            // the four places easy to compare side by side when a column is added or removed.
            tableDescription.SqlSelect = @"SELECT NUMMER, ID, BEWOHNER, KUNDE, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, HK, AKTIVIERT, JAHR, SAMMELNR, KEHRKUNDE, VONZEIT, BISZEIT, OUTLOOKID, OBJEKTART, PERADRESSE, INTERNEBEZEICHNUNG, KTMAIL, LASTCHANGEID, STRINGFELD, LETZTEKEHRUNG, STATUSID, ROUTE2, ROUTE3, MITARBEITER2, MITARBEITER3, KENNFARBE, FBJAHR, FBART, FBINTERVALL, GWZ1, GWZ2, GWZ3, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, SELEKTION, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, BEZIRKSKENNZIFFER, GWRCODE, MITARBEITERNOTIZ, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4, AGWROBJNR, AGWRSUBCODE, INSKETCHCHIM, LATITUDE, LONGITUDE
							FROM OBJEKT";
            // Writes all 132 columns, NUMMER and ID included, so the caller must supply the key
            // values; the statement leaves no column for the database to fill in. The column list
            // and the VALUES list pair up by position, and each placeholder is the column name in
            // title case with an @ prefix (LETZTEKEHRUNG is paired with @Letztekehrung). Inserting
            // a column into one list but not the other shifts every later pair out of line.
            tableDescription.SqlInsert = @"INSERT INTO OBJEKT (
							NUMMER, ID, BEWOHNER, KUNDE, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, HK, AKTIVIERT, JAHR, SAMMELNR, KEHRKUNDE, VONZEIT, BISZEIT, OUTLOOKID, OBJEKTART, PERADRESSE, INTERNEBEZEICHNUNG, KTMAIL, LASTCHANGEID, STRINGFELD, LETZTEKEHRUNG, STATUSID, ROUTE2, ROUTE3, MITARBEITER2, MITARBEITER3, KENNFARBE, FBJAHR, FBART, FBINTERVALL, GWZ1, GWZ2, GWZ3, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, SELEKTION, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, BEZIRKSKENNZIFFER, GWRCODE, MITARBEITERNOTIZ, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4, AGWROBJNR, AGWRSUBCODE, INSKETCHCHIM, LATITUDE, LONGITUDE)
							VALUES (
							@Nummer, @Id, @Bewohner, @Kunde, @Preisklasse, @Bearbeitung, @Aliquot, @Firma, @Modus, @Kehrbuch, @Mitarbeiter, @Wegzeit, @Pauschalbetrag, @Abrechnen, @Suchcode, @Freitext, @Baujahr, @Geohoehe, @Objekttyp, @Besitzer, @Objgeb, @Kehrkarte, @Text, @Aufnahme, @Jahresabschluss, @Route, @Quittierung, @Gemeindenr, @Drucktermine, @Feuerbeschau, @Messung, @Vereinbarung, @Druckkehrtermine, @Hk, @Aktiviert, @Jahr, @Sammelnr, @Kehrkunde, @Vonzeit, @Biszeit, @Outlookid, @Objektart, @Peradresse, @Internebezeichnung, @Ktmail, @Lastchangeid, @Stringfeld, @Letztekehrung, @Statusid, @Route2, @Route3, @Mitarbeiter2, @Mitarbeiter3, @Kennfarbe, @Fbjahr, @Fbart, @Fbintervall, @Gwz1, @Gwz2, @Gwz3, @Letztertermin1, @Letztertermin2, @Letztertermin3, @Letztertermin4, @Letztertermin5, @Letztertermin6, @Letztertermin7, @Selektion, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Subdir, @Subdircreated, @Kehrplanankunde, @Terminanmerkung, @Kehrplantext, @Wunschtag, @Bezirkskennziffer, @Gwrcode, @Mitarbeiternotiz, @Bestelldatum, @Bestellung1, @Bestellung2, @Bestellung3, @Bestellung4, @Agwrobjnr, @Agwrsubcode, @Insketchchim, @Latitude, @Longitude)";
            // Sets every column, the key included, and matches the row by NUMMER. Because one
            // @Nummer value is used both in the SET list and in the WHERE clause, the key written
            // back always equals the key searched for. For example, with @Nummer set to A1, the
            // row whose NUMMER is A1 is found and gets A1 written into NUMMER again. An update
            // through this statement can therefore never move a row to a different NUMMER. Every
            // other column, ID among them, is overwritten with whatever the parameters hold.
            tableDescription.SqlUpdate = @"UPDATE OBJEKT SET
							NUMMER=@Nummer, ID=@Id, BEWOHNER=@Bewohner, KUNDE=@Kunde, PREISKLASSE=@Preisklasse, BEARBEITUNG=@Bearbeitung, ALIQUOT=@Aliquot, FIRMA=@Firma, MODUS=@Modus, KEHRBUCH=@Kehrbuch, MITARBEITER=@Mitarbeiter, WEGZEIT=@Wegzeit, PAUSCHALBETRAG=@Pauschalbetrag, ABRECHNEN=@Abrechnen, SUCHCODE=@Suchcode, FREITEXT=@Freitext, BAUJAHR=@Baujahr, GEOHOEHE=@Geohoehe, OBJEKTTYP=@Objekttyp, BESITZER=@Besitzer, OBJGEB=@Objgeb, KEHRKARTE=@Kehrkarte, TEXT=@Text, AUFNAHME=@Aufnahme, JAHRESABSCHLUSS=@Jahresabschluss, ROUTE=@Route, QUITTIERUNG=@Quittierung, GEMEINDENR=@Gemeindenr, DRUCKTERMINE=@Drucktermine, FEUERBESCHAU=@Feuerbeschau, MESSUNG=@Messung, VEREINBARUNG=@Vereinbarung, DRUCKKEHRTERMINE=@Druckkehrtermine, HK=@Hk, AKTIVIERT=@Aktiviert, JAHR=@Jahr, SAMMELNR=@Sammelnr, KEHRKUNDE=@Kehrkunde, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, OUTLOOKID=@Outlookid, OBJEKTART=@Objektart, PERADRESSE=@Peradresse, INTERNEBEZEICHNUNG=@Internebezeichnung, KTMAIL=@Ktmail, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, LETZTEKEHRUNG=@Letztekehrung, STATUSID=@Statusid, ROUTE2=@Route2, ROUTE3=@Route3, MITARBEITER2=@Mitarbeiter2, MITARBEITER3=@Mitarbeiter3, KENNFARBE=@Kennfarbe, FBJAHR=@Fbjahr, FBART=@Fbart, FBINTERVALL=@Fbintervall, GWZ1=@Gwz1, GWZ2=@Gwz2, GWZ3=@Gwz3, LETZTERTERMIN1=@Letztertermin1, LETZTERTERMIN2=@Letztertermin2, LETZTERTERMIN3=@Letztertermin3, LETZTERTERMIN4=@Letztertermin4, LETZTERTERMIN5=@Letztertermin5, LETZTERTERMIN6=@Letztertermin6, LETZTERTERMIN7=@Letztertermin7, SELEKTION=@Selektion, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, SUBDIR=@Subdir, SUBDIRCREATED=@Subdircreated, KEHRPLANANKUNDE=@Kehrplanankunde, TERMINANMERKUNG=@Terminanmerkung, KEHRPLANTEXT=@Kehrplantext, WUNSCHTAG=@Wunschtag, BEZIRKSKENNZIFFER=@Bezirkskennziffer, GWRCODE=@Gwrcode, MITARBEITERNOTIZ=@Mitarbeiternotiz, BESTELLDATUM=@Bestelldatum, BESTELLUNG1=@Bestellung1, BESTELLUNG2=@Bestellung2, BESTELLUNG3=@Bestellung3, BESTELLUNG4=@Bestellung4, AGWROBJNR=@Agwrobjnr, AGWRSUBCODE=@Agwrsubcode, INSKETCHCHIM=@Insketchchim, LATITUDE=@Latitude, LONGITUDE=@Longitude
							WHERE NUMMER=@Nummer";
            // Removes rows by NUMMER alone and needs only the @Nummer parameter out of the full
            // list registered below. Whether this removes one row or several depends on how unique
            // NUMMER is in the table; nothing here checks that.
            tableDescription.SqlDelete = @"DELETE FROM OBJEKT WHERE NUMMER=@Nummer";
            // Set after all four SQL texts have been assigned, so the description already carries
            // explicit statements when this flag is switched on. The way the two interact is
            // decided inside TableDescription, not in this method.
            tableDescription.AutoGenerateChangeSql = true;
            // Defines the key parameter, a String of length 10. Its name must match @Nummer as
            // written in the INSERT, UPDATE and DELETE texts, because those statements refer to
            // their values only by name. The entries from here to the end follow the SELECT column
            // order, one Add per column.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Nummer", System.Data.DbType.String, 10));
            // The ID column is bound as Int32 and is written by both INSERT and UPDATE like any
            // ordinary column. It plays no part in locating a row, since only NUMMER appears in a
            // WHERE clause.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Id", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bewohner", System.Data.DbType.Int32));
            // KUNDE is a String of length 10, the same size as the @Nummer key and as @Kehrbuch
            // and @Sammelnr.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kunde", System.Data.DbType.String, 10));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Preisklasse", System.Data.DbType.Int16));
            // First of the DateTime parameters. The others are Aufnahme, Feuerbeschau, Messung,
            // Letztekehrung, Letztertermin1 to Letztertermin7 and Bestelldatum, so thirteen
            // columns are bound as dates in all.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bearbeitung", System.Data.DbType.DateTime));
            // Length 1 is used for many String parameters in this list, among them Abrechnen,
            // Kehrkarte, Aktiviert, Fbart, B01 to B15, Subdircreated and Insketchchim. Each of
            // them holds a single character.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Aliquot", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Firma", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Modus", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrbuch", System.Data.DbType.String, 10));
            // Mitarbeiter is declared as a one-character String here. @Mitarbeiter2 and
            // @Mitarbeiter3 further down use the same type and length.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiter", System.Data.DbType.String, 1));
            // Single, the 4-byte floating type. The same type is used for Objgeb, Z01 to Z15 and
            // the Latitude and Longitude parameters.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Wegzeit", System.Data.DbType.Single));
            // The only Double in the list. Every other floating-point parameter is declared as
            // Single.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Pauschalbetrag", System.Data.DbType.Double));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Abrechnen", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Suchcode", System.Data.DbType.String, 40));
            // One of six String parameters declared without a length argument. The others are
            // Text, Vereinbarung, Stringfeld, Kehrplantext and Mitarbeiternotiz. All remaining
            // String parameters pass an explicit size.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Freitext", System.Data.DbType.String));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Baujahr", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Geohoehe", System.Data.DbType.Int16));
            // Length 255 recurs for Outlookid, Internebezeichnung, Frei1 to Frei15,
            // Terminanmerkung and Bestellung1 to Bestellung4.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Objekttyp", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Besitzer", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Objgeb", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrkarte", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Text", System.Data.DbType.String));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Aufnahme", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Jahresabschluss", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Route", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Quittierung", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gemeindenr", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Drucktermine", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Feuerbeschau", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Messung", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Vereinbarung", System.Data.DbType.String));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Druckkehrtermine", System.Data.DbType.String, 1));
            // Int16 is used for small whole numbers such as Preisklasse, Firma, Modus, Geohoehe,
            // Hk, Jahr, Fbjahr, Fbintervall and Wunschtag. Values outside the 16-bit range cannot
            // be held by these parameters.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Hk", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Aktiviert", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Jahr", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sammelnr", System.Data.DbType.String, 10));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrkunde", System.Data.DbType.String, 1));
            // @Vonzeit and @Biszeit are both Int16, not DateTime, so these two columns travel as
            // plain numbers rather than as timestamps.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Vonzeit", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Biszeit", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Outlookid", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Objektart", System.Data.DbType.String, 40));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Peradresse", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Internebezeichnung", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Ktmail", System.Data.DbType.String, 1));
            // Lastchangeid is an Int32 column that is written on every insert and update, just
            // like the other columns. No statement here reads it back or uses it as a condition.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Lastchangeid", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Stringfeld", System.Data.DbType.String));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztekehrung", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Statusid", System.Data.DbType.Int32));
            // Route, Route2 and Route3 all share the Int32 type, and Mitarbeiter, Mitarbeiter2 and
            // Mitarbeiter3 all share String length 1. The numbered columns follow the same pattern
            // as their base column.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Route2", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Route3", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiter2", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiter3", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kennfarbe", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Fbjahr", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Fbart", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Fbintervall", System.Data.DbType.Int16));
            // The three GWZ columns are Int32 and keep their numeric order, both here and in every
            // SQL column list.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gwz1", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gwz2", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gwz3", System.Data.DbType.Int32));
            // Seven DateTime parameters, Letztertermin1 to Letztertermin7, in numeric order. Like
            // every other column, each one is written in full by INSERT and UPDATE.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin1", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin2", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin3", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin4", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin5", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin6", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin7", System.Data.DbType.DateTime));
            // At 1024 this is the largest explicit length in the list. No other String parameter
            // declares more than 255.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Selektion", System.Data.DbType.String, 1024));
            // B01 to B15 are fifteen one-character String parameters. Their names use two digits,
            // so B01 matches the column B01 and not B1.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B01", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B02", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B03", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B04", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B05", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B06", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B07", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B08", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B09", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B10", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B11", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B12", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B13", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B14", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B15", System.Data.DbType.String, 1));
            // Z01 to Z15 are fifteen Single parameters, named with two digits in the same way as
            // the B group above.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z01", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z02", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z03", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z04", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z05", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z06", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z07", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z08", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z09", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z10", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z11", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z12", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z13", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z14", System.Data.DbType.Single));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z15", System.Data.DbType.Single));
            // Frei1 to Frei15 are all String 255. Unlike the B and Z groups, their numbers have no
            // leading zero, so the names run Frei1 to Frei15.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei1", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei2", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei3", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei4", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei5", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei6", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei7", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei8", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei9", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei10", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei11", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei12", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei13", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei14", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei15", System.Data.DbType.String, 255));
            // Subdir is a String of length 20, a size that no other parameter in this list uses.
            // The one-character Subdircreated follows it directly.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Subdir", System.Data.DbType.String, 20));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Subdircreated", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrplanankunde", System.Data.DbType.String, 1));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Terminanmerkung", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrplantext", System.Data.DbType.String));
            // Wunschtag is an Int16 and Bezirkskennziffer, on the next line, is an Int32, so the
            // two adjacent numeric columns are bound with different widths.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Wunschtag", System.Data.DbType.Int16));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bezirkskennziffer", System.Data.DbType.Int32));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gwrcode", System.Data.DbType.String, 40));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiternotiz", System.Data.DbType.String));
            // Bestelldatum is the last DateTime in the list. Bestellung1 to Bestellung4 follow it
            // as String 255.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bestelldatum", System.Data.DbType.DateTime));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bestellung1", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bestellung2", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bestellung3", System.Data.DbType.String, 255));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bestellung4", System.Data.DbType.String, 255));
            // Agwrobjnr uses length 10, the same as the key, and Agwrsubcode on the next line uses
            // 4, the smallest size in the list above 1.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Agwrobjnr", System.Data.DbType.String, 10));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Agwrsubcode", System.Data.DbType.String, 4));
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Insketchchim", System.Data.DbType.String, 1));
            // Latitude and Longitude are both stored as Single, the same 4-byte float as the Z
            // group.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Latitude", System.Data.DbType.Single));
            // Last of the 132 parameters, matching LONGITUDE as the final column in every SQL
            // text. Any new column is added after this line and also appended at the end of each
            // statement above.
            tableDescription.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Longitude", System.Data.DbType.Single));
            // Assigned only after the last Add call, so within this method the flag is never true
            // while the parameter list is still incomplete.
            tableDescription.ParameterCreated = true;
            // Returns the freshly built object. Since nothing is stored in TableFactory, a second
            // call creates and fills a completely separate description.
            return tableDescription;
        }
    }
}
