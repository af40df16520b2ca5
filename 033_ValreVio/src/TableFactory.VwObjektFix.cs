/*
 * Builds the table description for the VW_OBJEKT view or table: one static factory method creates
 * a MeldaVex TableDescription, fills in its select, insert, update and delete SQL text, and then
 * registers one typed parameter for each column. Control runs straight through with no branches,
 * so each call returns a fresh, fully populated description. The SQL strings and the parameter
 * list are kept separately but must stay in step, because every @-placeholder in the insert and
 * update text relies on a parameter of the same spelling being present in the list. The class is
 * partial, so other factory methods for further tables can sit beside this one in the same type.
 */
namespace ValreVio
{
    public partial class TableFactory
    {
        /// <summary>
        /// Static and argument-free, so it reads no shared state and can be called at any time;
        /// every call builds and returns a new TableDescription object rather than a cached one.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableVwObjektFix()
        {
            // Declared without a value and assigned on the very next statement, so it is never
            // read before the constructor call has run.
            MeldaVex.DBConnection.TableDescription t;

            // The name given to the constructor is "VwObjekt", while all four SQL strings below
            // address VW_OBJEKT; the two are independent strings, so renaming one does not change
            // the other.
            t = new MeldaVex.DBConnection.TableDescription("VwObjekt");
            {
                // Has no WHERE or ORDER BY, so it reads every row in whatever order the database
                // returns them; its column order is the same order used by the insert column list,
                // the update SET list and the parameter registrations below.
                t.SqlSelect = @"SELECT NUMMER, OBJEKT, ID, BEWOHNER, KUNDE, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, HK, AKTIVIERT, JAHR, SAMMELNR, KEHRKUNDE, VONZEIT, BISZEIT, OUTLOOKID, OBJEKTART, PERADRESSE, INTERNEBEZEICHNUNG, KTMAIL, LASTCHANGEID, STRINGFELD, LETZTEKEHRUNG, STATUSID, ROUTE, ROUTE2, ROUTE3, MITARBEITER, MITARBEITER2, MITARBEITER3, KENNFARBE, FBJAHR, FBART, FBINTERVALL, GWZ1, GWZ2, GWZ3, KEHRBUCHTEXT, ARBEITSSTATUS, TERMINSTATUS, TERMINFIXIERUNG, KONTROLLEKEHRUNG, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, OJ_ID, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, TOUR1, TOUR2, TOUR3, TOUR4, TOUR5, TOUR6, KEHRGANG, TOURFOLGE, SORT1, SORT2, SORT3, SORT4, SORT5, SORT6, INSKETCHCHIM
							FROM VW_OBJEKT";
                // Names every column, ID included, so the value for ID comes from the @Id
                // parameter and is not left for the database to assign; each placeholder takes the
                // value of the matching parameter, for example @Nummer fills NUMMER.
                t.SqlInsert = @"INSERT INTO VW_OBJEKT (
							NUMMER, OBJEKT, ID, BEWOHNER, KUNDE, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, HK, AKTIVIERT, JAHR, SAMMELNR, KEHRKUNDE, VONZEIT, BISZEIT, OUTLOOKID, OBJEKTART, PERADRESSE, INTERNEBEZEICHNUNG, KTMAIL, LASTCHANGEID, STRINGFELD, LETZTEKEHRUNG, STATUSID, ROUTE, ROUTE2, ROUTE3, MITARBEITER, MITARBEITER2, MITARBEITER3, KENNFARBE, FBJAHR, FBART, FBINTERVALL, GWZ1, GWZ2, GWZ3, KEHRBUCHTEXT, ARBEITSSTATUS, TERMINSTATUS, TERMINFIXIERUNG, KONTROLLEKEHRUNG, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, OJ_ID, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, TOUR1, TOUR2, TOUR3, TOUR4, TOUR5, TOUR6, KEHRGANG, TOURFOLGE, SORT1, SORT2, SORT3, SORT4, SORT5, SORT6, INSKETCHCHIM)
							VALUES (
							@Nummer, @Objekt, @Id, @Bewohner, @Kunde, @Preisklasse, @Bearbeitung, @Aliquot, @Firma, @Modus, @Kehrbuch, @Wegzeit, @Pauschalbetrag, @Abrechnen, @Suchcode, @Freitext, @Baujahr, @Geohoehe, @Objekttyp, @Besitzer, @Objgeb, @Kehrkarte, @Text, @Aufnahme, @Jahresabschluss, @Quittierung, @Gemeindenr, @Drucktermine, @Feuerbeschau, @Messung, @Vereinbarung, @Druckkehrtermine, @Hk, @Aktiviert, @Jahr, @Sammelnr, @Kehrkunde, @Vonzeit, @Biszeit, @Outlookid, @Objektart, @Peradresse, @Internebezeichnung, @Ktmail, @Lastchangeid, @Stringfeld, @Letztekehrung, @Statusid, @Route, @Route2, @Route3, @Mitarbeiter, @Mitarbeiter2, @Mitarbeiter3, @Kennfarbe, @Fbjahr, @Fbart, @Fbintervall, @Gwz1, @Gwz2, @Gwz3, @Kehrbuchtext, @Arbeitsstatus, @Terminstatus, @Terminfixierung, @Kontrollekehrung, @Selektion, @Letztertermin1, @Letztertermin2, @Letztertermin3, @Letztertermin4, @Letztertermin5, @Letztertermin6, @Letztertermin7, @Oj_id, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Subdir, @Subdircreated, @Kehrplanankunde, @Terminanmerkung, @Kehrplantext, @Wunschtag, @Mitarbeiternotiz, @Tour1, @Tour2, @Tour3, @Tour4, @Tour5, @Tour6, @Kehrgang, @Tourfolge, @Sort1, @Sort2, @Sort3, @Sort4, @Sort5, @Sort6, @Insketchchim)";
                // Assigns every column, NUMMER and ID among them, so an update overwrites the
                // whole row with the parameter values; the text stops at a bare WHERE followed by
                // a space and is not a complete statement until a condition is concatenated onto
                // its end.
                t.SqlUpdate = @"UPDATE VW_OBJEKT SET
							NUMMER=@Nummer, OBJEKT=@Objekt, ID=@Id, BEWOHNER=@Bewohner, KUNDE=@Kunde, PREISKLASSE=@Preisklasse, BEARBEITUNG=@Bearbeitung, ALIQUOT=@Aliquot, FIRMA=@Firma, MODUS=@Modus, KEHRBUCH=@Kehrbuch, WEGZEIT=@Wegzeit, PAUSCHALBETRAG=@Pauschalbetrag, ABRECHNEN=@Abrechnen, SUCHCODE=@Suchcode, FREITEXT=@Freitext, BAUJAHR=@Baujahr, GEOHOEHE=@Geohoehe, OBJEKTTYP=@Objekttyp, BESITZER=@Besitzer, OBJGEB=@Objgeb, KEHRKARTE=@Kehrkarte, TEXT=@Text, AUFNAHME=@Aufnahme, JAHRESABSCHLUSS=@Jahresabschluss, QUITTIERUNG=@Quittierung, GEMEINDENR=@Gemeindenr, DRUCKTERMINE=@Drucktermine, FEUERBESCHAU=@Feuerbeschau, MESSUNG=@Messung, VEREINBARUNG=@Vereinbarung, DRUCKKEHRTERMINE=@Druckkehrtermine, HK=@Hk, AKTIVIERT=@Aktiviert, JAHR=@Jahr, SAMMELNR=@Sammelnr, KEHRKUNDE=@Kehrkunde, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, OUTLOOKID=@Outlookid, OBJEKTART=@Objektart, PERADRESSE=@Peradresse, INTERNEBEZEICHNUNG=@Internebezeichnung, KTMAIL=@Ktmail, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, LETZTEKEHRUNG=@Letztekehrung, STATUSID=@Statusid, ROUTE=@Route, ROUTE2=@Route2, ROUTE3=@Route3, MITARBEITER=@Mitarbeiter, MITARBEITER2=@Mitarbeiter2, MITARBEITER3=@Mitarbeiter3, KENNFARBE=@Kennfarbe, FBJAHR=@Fbjahr, FBART=@Fbart, FBINTERVALL=@Fbintervall, GWZ1=@Gwz1, GWZ2=@Gwz2, GWZ3=@Gwz3, KEHRBUCHTEXT=@Kehrbuchtext, ARBEITSSTATUS=@Arbeitsstatus, TERMINSTATUS=@Terminstatus, TERMINFIXIERUNG=@Terminfixierung, KONTROLLEKEHRUNG=@Kontrollekehrung, SELEKTION=@Selektion, LETZTERTERMIN1=@Letztertermin1, LETZTERTERMIN2=@Letztertermin2, LETZTERTERMIN3=@Letztertermin3, LETZTERTERMIN4=@Letztertermin4, LETZTERTERMIN5=@Letztertermin5, LETZTERTERMIN6=@Letztertermin6, LETZTERTERMIN7=@Letztertermin7, OJ_ID=@Oj_id, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, SUBDIR=@Subdir, SUBDIRCREATED=@Subdircreated, KEHRPLANANKUNDE=@Kehrplanankunde, TERMINANMERKUNG=@Terminanmerkung, KEHRPLANTEXT=@Kehrplantext, WUNSCHTAG=@Wunschtag, MITARBEITERNOTIZ=@Mitarbeiternotiz, TOUR1=@Tour1, TOUR2=@Tour2, TOUR3=@Tour3, TOUR4=@Tour4, TOUR5=@Tour5, TOUR6=@Tour6, KEHRGANG=@Kehrgang, TOURFOLGE=@Tourfolge, SORT1=@Sort1, SORT2=@Sort2, SORT3=@Sort3, SORT4=@Sort4, SORT5=@Sort5, SORT6=@Sort6, INSKETCHCHIM=@Insketchchim
							WHERE ";
                // Like the update text, it ends in an open WHERE, so a condition has to be
                // appended before it forms a complete statement; as it stands it names no rows.
                t.SqlDelete = @"DELETE FROM VW_OBJEKT WHERE ";
                // Set after all four SQL strings and before any parameter is added; what the flag
                // triggers is decided inside TableDescription, not in this method.
                t.AutoGenerateChangeSql = true;
                // Parameters are added in the same order as the column lists, and each name copies
                // the placeholder spelling in SqlInsert and SqlUpdate, for example @Oj_id for
                // OJ_ID; a column added to the SQL text needs a parameter with the same spelling
                // here, or its placeholder has nothing bound to it.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Nummer", System.Data.DbType.String, 10));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Objekt", System.Data.DbType.String, 10));
                // Int32 spans -2147483648 to 2147483647, so ID, Bewohner, Besitzer and the other
                // Int32 columns hold far larger numbers than the Int16 fields further down.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Id", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bewohner", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kunde", System.Data.DbType.String, 10));
                // Int16 spans -32768 to 32767; Preisklasse, Firma and Modus therefore only accept
                // values inside that range, and a value such as 40000 does not fit.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Preisklasse", System.Data.DbType.Int16));
                // DateTime parameters, here and for Aufnahme, Feuerbeschau, Messung, Letztekehrung
                // and the seven Letztertermin fields, carry date and time together in one value.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Bearbeitung", System.Data.DbType.DateTime));
                // Size 1 admits a single character, so this and every other one-character field,
                // such as Abrechnen, Kehrkarte and B01 to B15, holds exactly one letter or digit
                // at most.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Aliquot", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Firma", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Modus", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrbuch", System.Data.DbType.String, 10));
                // Single keeps about seven significant digits, so a Wegzeit such as 12.345678 is
                // stored only as its nearest single-precision value.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Wegzeit", System.Data.DbType.Single));
                // Pauschalbetrag uses Double, which keeps about fifteen to sixteen significant
                // digits, more than the Single fields; it is still binary floating point, so 0.1
                // is held as the nearest representable value, not exactly.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Pauschalbetrag", System.Data.DbType.Double));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Abrechnen", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Suchcode", System.Data.DbType.String, 40));
                // Built with no size argument, as are Text, Vereinbarung, Stringfeld,
                // Kehrbuchtext, Kehrplantext and Mitarbeiternotiz; every other String parameter in
                // the list passes an explicit length.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Freitext", System.Data.DbType.String));
                // Baujahr is Int32 while Jahr and Fbjahr below are Int16; both widths hold a
                // four-digit year such as 1985, since 1985 is below the Int16 limit of 32767.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Baujahr", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Geohoehe", System.Data.DbType.Int16));
                // Size 255 is shared by Objekttyp, Outlookid, Internebezeichnung, Terminanmerkung
                // and Frei1 to Frei15, so a 255-character value fits and a 256-character one
                // exceeds the declared length.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Objekttyp", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Besitzer", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Objgeb", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrkarte", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Text", System.Data.DbType.String));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Aufnahme", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Jahresabschluss", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Quittierung", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gemeindenr", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Drucktermine", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Feuerbeschau", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Messung", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Vereinbarung", System.Data.DbType.String));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Druckkehrtermine", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Hk", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Aktiviert", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Jahr", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sammelnr", System.Data.DbType.String, 10));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrkunde", System.Data.DbType.String, 1));
                // Vonzeit and Biszeit are both Int16, so each holds a whole number from -32768 to
                // 32767 and no fraction.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Vonzeit", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Biszeit", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Outlookid", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Objektart", System.Data.DbType.String, 40));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Peradresse", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Internebezeichnung", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Ktmail", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Lastchangeid", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Stringfeld", System.Data.DbType.String));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztekehrung", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Statusid", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Route", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Route2", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Route3", System.Data.DbType.Int32));
                // Mitarbeiter, Mitarbeiter2 and Mitarbeiter3 are one-character strings, unlike
                // Route, Route2 and Route3 just above, which are Int32.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiter", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiter2", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiter3", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kennfarbe", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Fbjahr", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Fbart", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Fbintervall", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gwz1", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gwz2", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Gwz3", System.Data.DbType.Int32));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrbuchtext", System.Data.DbType.String));
                // Arbeitsstatus allows 12 characters and Terminstatus 7, so a 10-character status
                // fits the first but not the second.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Arbeitsstatus", System.Data.DbType.String, 12));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Terminstatus", System.Data.DbType.String, 7));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Terminfixierung", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kontrollekehrung", System.Data.DbType.Int16));
                // At 1024 characters Selektion is the longest declared length in this list; only
                // the String parameters without a size argument set no length here.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Selektion", System.Data.DbType.String, 1024));
                // Letztertermin1 to Letztertermin7 follow the same numbered order as their
                // columns, so each placeholder is bound to the column with the same number.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin1", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin2", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin3", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin4", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin5", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin6", System.Data.DbType.DateTime));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Letztertermin7", System.Data.DbType.DateTime));
                // @Oj_id keeps the underscore of OJ_ID, so the parameter name has to match this
                // exact spelling in the SQL text.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Oj_id", System.Data.DbType.Int32));
                // B01 to B15 are fifteen one-character string fields registered in numeric order,
                // matching the B01 to B15 run in each column list.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B01", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B02", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B03", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B04", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B05", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B06", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B07", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B08", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B09", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B10", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B11", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B12", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B13", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B14", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@B15", System.Data.DbType.String, 1));
                // Z01 to Z15 are Single, so each keeps about seven significant digits; 0.1 is
                // stored as the nearest single-precision value, about 0.100000001.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z01", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z02", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z03", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z04", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z05", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z06", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z07", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z08", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z09", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z10", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z11", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z12", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z13", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z14", System.Data.DbType.Single));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Z15", System.Data.DbType.Single));
                // Frei1 to Frei15 all use String with length 255 and appear in the column lists in
                // the same order, from FREI1 through FREI15.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei1", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei2", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei3", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei4", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei5", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei6", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei7", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei8", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei9", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei10", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei11", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei12", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei13", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei14", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Frei15", System.Data.DbType.String, 255));
                // Subdir allows up to 20 characters, while Subdircreated right after it is a
                // one-character field.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Subdir", System.Data.DbType.String, 20));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Subdircreated", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrplanankunde", System.Data.DbType.String, 1));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Terminanmerkung", System.Data.DbType.String, 255));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrplantext", System.Data.DbType.String));
                // Wunschtag is an Int16, so it takes a whole number in the Int16 range, not text.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Wunschtag", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Mitarbeiternotiz", System.Data.DbType.String));
                // Tour1 to Tour6 are Int16, while Sort1 to Sort6 further down are Double, so the
                // sort values can hold fractions such as 2.5 and the tour values cannot.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Tour1", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Tour2", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Tour3", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Tour4", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Tour5", System.Data.DbType.Int16));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Tour6", System.Data.DbType.Int16));
                // Kehrgang takes up to 12 characters and Tourfolge up to 10, each as a
                // fixed-length declaration on its String parameter.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Kehrgang", System.Data.DbType.String, 12));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Tourfolge", System.Data.DbType.String, 10));
                // Double parameters for Sort1 to Sort6 keep about fifteen to sixteen significant
                // digits, so a value such as 1.5 is held exactly, while one such as 0.1 is held
                // only as the nearest binary value.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sort1", System.Data.DbType.Double));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sort2", System.Data.DbType.Double));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sort3", System.Data.DbType.Double));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sort4", System.Data.DbType.Double));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sort5", System.Data.DbType.Double));
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Sort6", System.Data.DbType.Double));
                // Last parameter, matching INSKETCHCHIM, the final column in the select, insert
                // and update lists; a column appended after it must also be added to all three SQL
                // strings.
                t.Parameters.Add(new MeldaVex.DBConnection.SqlParameterData("@Insketchchim", System.Data.DbType.String, 1));
                // Set only after the last Add call, so the flag is raised once the parameter list
                // is complete; anything registered after this line would come after the flag is
                // already true.
                t.ParameterCreated = true;
            };
            // Returns the description built in this call; nothing is stored in a field, so
            // separate calls never share one TableDescription instance.
            return t;
        }

    }


}
