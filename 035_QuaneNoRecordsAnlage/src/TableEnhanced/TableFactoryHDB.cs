/*
 * Builds descriptions of how heating-unit rows (Feuerstaette), their emission measurements and
 * related people, flats, municipalities and tasks are read from and written to the database.
 * GetTableFeuerstaette is the root. Its select joins each unit to its per-year object row and to
 * the related rows. It adds sub-tables that map groups of columns to entity types, and attaches
 * the descriptions from GetTableMessung, GetTableAdrBuch and GetTablePerson as detail tables.
 * Public string constants hold alternative WHERE clauses, written against the aliases F and E, and
 * ready-made change statements. Each description turns off generated change SQL, so writes go only
 * through the hand-written statements. The two GIS statements run only when GisCondition accepts
 * the record.
 */
using System.Data;
using MeldaVex.DBConnection;
using QuaneNo.Records.Anlage.EntityEnhanced;
using ValreVio;
using System;

namespace QuaneNo.Records.Anlage.TableEnhanced
{
    /// <summary>
    /// Holds no state. Each factory call builds new description objects, so callers may change the
    /// result without affecting other calls.
    /// </summary>
    public class TableFactoryHDB
    {
        #region *** QUELL-SQLs ***
        /// <summary>
        /// Selects units whose own status is 1 or at least 4, or whose status is not 2 but which
        /// have an emission with status 1 or at least 4. Example: a unit with status 3 and one
        /// emission with status 5 is included. A unit with status 2 is always excluded, because it
        /// fails the first test and the &lt;&gt;2 guard blocks the second.
        /// </summary>
        public const string ALLESQL = @"WHERE ((F.HdbStatus=1 OR F.HdbStatus>=4)  OR (F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus>=4)))";
        /// <summary>
        /// Splits the ALLESQL status set: the GIS variant keeps only statuses above 4, and the
        /// NOGIS variant keeps exactly 1 and 4. A unit with status 5 matches GIS only, and one with
        /// status 4 matches NOGIS only. Without inner parentheses, SQL evaluates AND before OR, so
        /// the &lt;&gt;2 test still pairs with the EXISTS as in ALLESQL.
        /// </summary>
        public const string ALLESQLGIS = @"WHERE ((F.HdbStatus>4)  OR F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus>4)))";
        public const string ALLESQLNOGIS = @"WHERE ((F.HdbStatus=1 OR F.HdbStatus=4) OR F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus=4)))";

        /// <summary>
        /// Same three status splits as the ALL clauses, but tested on the unit's own status only.
        /// Emissions play no part, so a unit with status 3 is never selected, whatever its
        /// measurements.
        /// </summary>
        public const string KESSELSQL = @"WHERE (F.HdbStatus=1 OR F.HdbStatus>=4)";
        public const string KESSELSQLGIS = @"WHERE (F.HdbStatus>4)";
        public const string KESSELSQLNOGIS = @"WHERE (F.HdbStatus=1 OR F.HdbStatus=4)";

        public const string MESSUNGSQL = @"WHERE F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus>=4) AND E.Datum>=@VonDatum AND E.Datum<=@BisDatum))";
        public const string MESSUNGSQLGIS = @"WHERE F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus>4) AND E.Datum>=@VonDatum AND E.Datum<=@BisDatum))";
        public const string MESSUNGSQLNOGIS = @"WHERE F.HdbStatus<>2 AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND (E.HdbStatus=1 OR E.HdbStatus=4) AND E.Datum>=@VonDatum AND E.Datum<=@BisDatum))";

        /// <summary>
        /// The procedure receives its arguments by position. The second is always the literal 2,
        /// and only the other six values come from parameters.
        /// </summary>
        public const string INSUPD_AUFGABE = @"EXECUTE PROCEDURE INSUPD_ANLAGEAUFGABE (@Objekt, 2, @RefID, @Periode, @Bezeichnung, @Termintyp, @FaelligAm)";
        /// <summary>
        /// Fifteen positional arguments. Their order must match the procedure's signature, because
        /// nothing maps them by name.
        /// </summary>
        public const string INSUPD_PERSON = "EXECUTE PROCEDURE INSUPD_PERSON1(@ID, @TITEL, @ANREDE, @VORNAME, @NAME1, @NAME2, @NAME3, @TEL1, @EMAIL, @STRASSE, @HNR, @HNRTXT, @STAAT, @PLZ, @ORT)";

        /// <summary>
        /// Keyed by Objekt and Bezeichnung, the same key the Feuerstaette update uses, so it
        /// changes exactly the unit that update would write.
        /// </summary>
        public const string CHANGE_EIGENTUEMER = "UPDATE Feuerstaette SET EigentuemerId=@EigentuemerId WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
        /// <summary>
        /// The Feuerstaette select reads the person of the unit's Partei as the BEN columns (alias
        /// P1). After this update, every unit pointing at this Partei shows the new person on its
        /// next read.
        /// </summary>
        public const string CHANGE_PARTEI = "UPDATE Partei SET Person=@PersonId WHERE Objekt=@Objekt AND Id=@Id";
        /// <summary>
        /// The resident is written to the per-year row of the object, the same row the select reads
        /// for that year.
        /// </summary>
        public const string CHANGE_BEWOHNER = "UPDATE Objekt_Jahr SET Bewohner=@PersonId WHERE Objekt=@Objekt AND Jahr=@Jahr";
        #endregion

        public static TableDescription GetTableFeuerstaette(DbInfo dbInfo)
        {
            // Hauptschlüssel der Haupttabelle muss ein Alias bekommen, da sonst beim InsertOrUpdate das Select abgesetzt wird
            // !!! Die Reihenfolge der SQL-Felder und der Zieltabelle muss uebereinstimmen wegen "regulärer" Zuweisung beim Select
            // !!! Die Reihenfolge der SQL-Parameter muss der Update-Sequenz der Felder entsprechen

            TableDescription table = new TableDescription("KESSEL")
            {
                SqlSelect = @"SELECT F.ID FID, F.*, 
                            O.JAHR OJJAHR, 
                            OB.ID OXId, OB.Objekttyp OXObjekttyp, OB.Stringfeld OXStringfeld,OB.Z10 OXZ10, OB.Z13 OXZ13, OB.Z12 OXZ12, OB.Z14 OXZ14, OB.Z15 OXZ15,OB.FREI10 OXFREI10, OB.FREI11 OXFREI11, OB.FREI12 OXFREI12, OB.FREI13 OXFREI13,
                            OB.GwrCode OXGwrCode, OB.GWZ1 OXGwz1, OB.GWZ2 OXGwz2, OB.GWZ3 OXGwz3, OB.AgwrObjNr OXAgwrObjNr, OB.AgwrSubcode OXAgwrSubcode,
                            P.ID BewID, P.Vorname BewVorname, P.Titel BewTitel, P.Titelname BewTitelname, P.Name1 BewName1, P.Name2 BewName2, P.AdresseID BewAdresseID, 
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Email BewEmail, P.Hnr BewHnr, P.HnrTxt BewHnrTxt, P.HausNr BewHausnr,
                            P.Strasse BewStrasse, P.Strassenkennziffer BewStrassenkennziffer,
                            P.PLZ BewPlz, P.Ort BewOrt, P.Ortkennziffer BewOrtkennziffer,
                            W.ID WohnungID, W.LfdNr WohnungLfdNr, W.Stiege, W.Geschoss, W.wgsnr,
                            P1.ID BenID, P1.Vorname BenVorname, P1.Titel BenTitel, P1.Titelname BenTitelname, P1.Name1 BenName1, P1.Name2 BenName2, 
                            P1.Tel1 BenTel1, P1.Tel2 BenTel2, P1.Tel3 BenTel3, P1.Email BenEmail, P1.Hnr BenHnr, P1.HnrTxt BenHnrTxt, P1.HausNr BenHausnr,
                            P1.Strasse BenStrasse,
                            P1.PLZ BenPlz, P1.Ort BenOrt,
                            G.Nr, G.Gemeinde,
                            AU.ID AUID, AU.Basisdatum, AU.periode,  AU.LetzteDurchfuehrung, AU.Faelligbis, AU.Termintyp, AU.Text,
                            HA.ID HAID, HA.Basisdatum, HA.periode,  HA.LetzteDurchfuehrung, HA.Faelligbis, HA.Termintyp, HA.Text
                            FROM Feuerstaette F
                            JOIN Objekt_Jahr O ON F.Objekt=O.Objekt AND O.Aktiviert='J' AND O.Jahr=@JAHR AND O.Firma=@FIRMA
                            LEFT JOIN Personendaten P ON O.Bewohner=P.ID
                            LEFT JOIN Objekt OB ON O.Objekt=OB.Nummer
                            LEFT JOIN Gemeinde G ON OB.GemeindeNr=G.Nr
                            LEFT JOIN Partei W ON F.ParteiID=W.ID
                            LEFT JOIN Personendaten P1 ON W.Person=P1.ID
                            LEFT JOIN Aufgaben AU ON AU.ReferenzID=F.ID AND AU.Termintyp=3
                            LEFT JOIN Aufgaben HA ON HA.ReferenzID=F.ID AND HA.Termintyp=112",
                SqlCondition = @"WHERE (F.HdbStatus=1
                                  OR EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND E.HdbStatus=1))",
                SqlUpdate = @"UPDATE Feuerstaette
                                SET AnlNr=@Anlnr, HdbBetrieb=@Hdbbetrieb, HDBDatum=@Hdbdatum, HDBStatus=@Hdbstatus, HDBErrMess=@Hdberrmess, 
                                    Frei15=@Frei15, 
                                    GWZ1=@Gwz1, GWZ2=@Gwz2, GWZ3=@Gwz3, Objektkz=@Objektkz,
                                    AgwrLfdNr=@AgwrLfdNr, AgwrTuer=@AgwrTuer, AgwrTop=@AgwrTop, AgwrStock=@AgwrStock, 
                                    AgwrLage=@AgwrLage, AgwrNutzungsart=@AgwrNutzungsart, AgwrNutzflaeche=@AgwrNutzflaeche 
                             WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung",
                AutoGenerateChangeSql = false,
                SqlOrder = @"ORDER BY F.Objekt",
                RecordType = typeof(RecordKessel),
                FirstFieldIndex = 0,
                Limit = 100,
                DbInfo = dbInfo,
                Tablename = "FEUERSTAETTE",
                SqlExecute = {
                              new SqlExecute("EXECUTE PROCEDURE SET_GIS(@Objekt, @Jahr, @GisStrasse, @GisHnr, @GisHnrtxt,@GisPlz, @GisOrt, @Gwz1, @Gwz2, @Gwz3, "
                                             + " @Gwrcode,@GisGemeindenr, @GisGemeindeName, @GisOrtkennziffer, @GisStrassenkennziffer,"
                                             + " @GisBezirkskennziffer, @GisChangeAdr)", RecordBase.UpdateStates.Update, 1, GisCondition),
                              new SqlExecute("UPDATE Objekt SET AgwrObjNr=COALESCE(AgwrObjNr, @AgwrObjNr), AGWRSubcode=COALESCE(AgwrSubcode, @AgwrSubcode) WHERE Nummer=@Objekt", RecordBase.UpdateStates.Update, 2, GisCondition),
                              },
                Parameters = {
                              new SqlParameterData("@Jahr", DbType.Int16),
                              new SqlParameterData("@Firma", DbType.Int16),
                              new SqlParameterData("@Vondatum", DbType.DateTime),
                              new SqlParameterData("@Bisdatum", DbType.DateTime),
                              new SqlParameterData("@VonObjekt", DbType.String, 10),
                              new SqlParameterData("@BisObjekt", DbType.String, 10),
                              new SqlParameterData("@Objekt", DbType.String, 10),
                              new SqlParameterData("@Bezeichnung", DbType.String, 10),
                              new SqlParameterData("@Anlnr", DbType.String, 20),
                              new SqlParameterData("@Hdbdatum", DbType.DateTime),
                              new SqlParameterData("@Hdbstatus", DbType.String, 1),
                              new SqlParameterData("@Hdberrmess", DbType.String, 255),
                              new SqlParameterData("@Hdbbetrieb", DbType.String, 3),
                              new SqlParameterData("@Frei15", DbType.String, 255),
                              new SqlParameterData("@GisStrasse", DbType.String, 40),
                              new SqlParameterData("@GisHnr", DbType.Int16),
                              new SqlParameterData("@GisHnrtxt", DbType.String, 40),
                              new SqlParameterData("@GisPlz", DbType.String, 6),
                              new SqlParameterData("@GisOrt", DbType.String, 40),
                              new SqlParameterData("@Gwz1", DbType.Int32),
                              new SqlParameterData("@Gwz2", DbType.Int32),
                              new SqlParameterData("@Gwz3", DbType.Int32),
                              new SqlParameterData("@Objektkz", DbType.Int16),
                              new SqlParameterData("@Gwrcode", DbType.String, 40),
                              new SqlParameterData("@GisGemeindenr", DbType.Int32),
                              new SqlParameterData("@GisGemeindeName", DbType.String, 80),
                              new SqlParameterData("@GisOrtkennziffer", DbType.Int32),
                              new SqlParameterData("@GisStrassenkennziffer", DbType.Int32),
                              new SqlParameterData("@GisBezirkskennziffer", DbType.Int32),
                              new SqlParameterData("@GisChangeAdr", DbType.Int32),
                              new SqlParameterData("@AgwrLfdNr", DbType.String, 5),
                              new SqlParameterData("@AgwrTuer", DbType.String, 20),
                              new SqlParameterData("@AgwrTop", DbType.String, 20),
                              new SqlParameterData("@AgwrStock", DbType.String, 3),
                              new SqlParameterData("@AgwrLage", DbType.String, 40),
                              new SqlParameterData("@AgwrNutzungsart", DbType.String, 255),
                              new SqlParameterData("@AgwrNutzflaeche", DbType.Single),
                              new SqlParameterData("@AgwrObjNr", DbType.String, 10),
                              new SqlParameterData("@AgwrSubcode", DbType.String, 4)
                }
            };

            // Each sub-table reads its entity from the joined row, starting at the column named by
            // FirstFieldName. Where a FieldPrefix is given, it matches the OX, BEW or BEN aliases
            // in the select. If an alias is renamed in the select, the matching FirstFieldName or
            // FieldPrefix must change with it.
            table.AddSubTable(new TableDescription("OBJEKT") { AutoGenerateChangeSql = false, RecordType = typeof(EObjekt), FirstFieldName = "OXID", FieldPrefix = "OX" });
            // BEWOHNER and BENUTZER both map to EPersonendaten. Only their start columns and
            // prefixes keep the resident (via Objekt_Jahr) apart from the flat's person (via
            // Partei).
            table.AddSubTable(new TableDescription("BEWOHNER") { AutoGenerateChangeSql = false, RecordType = typeof(EPersonendaten), FirstFieldName = "BEWID", FieldPrefix = "BEW" });
            // No prefix here. The columns after WOHNUNGID and WOHNUNGLFDNR are the plain Stiege,
            // Geschoss and wgsnr names from the select.
            table.AddSubTable(new TableDescription("PARTEI") { AutoGenerateChangeSql = false, RecordType = typeof(EPartei), FirstFieldName = "WOHNUNGID" });
            table.AddSubTable(new TableDescription("BENUTZER") { AutoGenerateChangeSql = false, RecordType = typeof(EPersonendaten), FirstFieldName = "BENID", FieldPrefix = "BEN" });
            table.AddSubTable(new TableDescription("GEMEINDE") { AutoGenerateChangeSql = false, RecordType = typeof(EGemeinde), FirstFieldName = "NR" });
            // The AU and HA column lists are identical and unaliased apart from their IDs. The two
            // task sub-tables differ only in FirstFieldName, so both lists must keep the same
            // order after AUID and HAID.
            table.AddSubTable(new TableDescription("AUFGABEN") { AutoGenerateChangeSql = false, RecordType = typeof(EAufgaben), FirstFieldName = "AUID" });
            // Reads the task row joined with Termintyp 112, while AUFGABEN reads the one with
            // Termintyp 3.
            table.AddSubTable(new TableDescription("HAINSPEKTION") { AutoGenerateChangeSql = false, RecordType = typeof(EAufgaben), FirstFieldName = "HAID" });
            // The measurement condition expects @Objekt and @Feuerstaette, so it lists the
            // emissions of one unit. The address-book and person details each expect a single @ID.
            table.AddDetailTable(GetTableMessung(dbInfo));
            table.AddDetailTable(GetTableAdrBuch(dbInfo));
            table.AddDetailTable(GetTablePerson(dbInfo));
            return table;
        }

        private static bool GisCondition(IRecBase record)
        {
            // The as-cast gives null for any other record type. Such records get false, so the GIS
            // statements never run for them.
            var rec = record as RecordKessel;
            if (rec == null)
                return false;
            return rec.GisChanged;
        }

        /// <summary>
        /// Reads every emission of one unit whose status is 1 or at least 4, the same status test
        /// as ALLESQL but without a date range, oldest first. The inspector is found through
        /// Adressbuch. VWP_PersonHistory receives the emission date E.Datum, so Titelname is built
        /// from the person row that procedure returns for that date. If it returns no row with an
        /// ID above 0, the name columns stay null. The update is keyed by the emission Id.
        /// </summary>
        public static TableDescription GetTableMessung(DbInfo dbInfo)
        {
            // Hauptschlüssel der Haupttabelle muss ein Alias bekommen, da sonst beim InsertOrUpdate das Select abgesetzt wird
            // !!! Die Reihenfolge der SQL-Felder und der Zieltabelle muss uebereinstimmen wegen "regulärer" Zuweisung beim Select
            // !!! Die Reihenfolge der SQL-Parameter muss der Update-Sequenz der Felder entsprechen

            TableDescription table = new TableDescription("MESSUNGEN")
            {
                SqlSelect = @"SELECT E.*, A.ID PrueferID, A.Bezeichnung, u_Str2Name(P.Titel, P.Vorname, P.Name1) Titelname, A.Eintragstyp
                            FROM EMISSION E
                            LEFT JOIN Adressbuch A ON E.Pruefer=A.ID
                            LEFT JOIN VWP_PersonHistory(A.PersonHistoryID, A.Person, E.Datum) X ON X.ID>0
                            LEFT JOIN Person P ON X.ID=P.ID",
                SqlCondition = @"WHERE E.Objekt=@Objekt AND E.Feuerstaette=@Feuerstaette AND (E.HdbStatus=1 OR E.HdbStatus>=4)",
                SqlUpdate = @"UPDATE EMISSION SET HDBDatum=@Hdbdatum, HDBStatus=@Hdbstatus, HDBErrMess=@Hdberrmess, FREI14=@Frei14, FREI15=@Frei15 WHERE Id=@Id",
                AutoGenerateChangeSql = false,
                SqlOrder = @"ORDER BY E.Datum",
                RecordType = typeof(RecordMessung),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                Parameters = {
                              new SqlParameterData("@Id", DbType.Int32),
                              new SqlParameterData("@Objekt", DbType.String),
                              new SqlParameterData("@Feuerstaette", DbType.String),
                              new SqlParameterData("@Hdbdatum", DbType.DateTime),
                              new SqlParameterData("@Hdbstatus", DbType.String, 1),
                              new SqlParameterData("@Hdberrmess", DbType.String, 255),
                              new SqlParameterData("@Frei14", DbType.String, 255),
                              new SqlParameterData("@Frei15", DbType.String, 255)
                }
            };

            // Starts at PrueferID, the alias of Adressbuch.ID. The unaliased Bezeichnung,
            // Titelname and Eintragstyp columns that follow belong to this sub-table, so they must
            // stay after that alias.
            table.AddSubTable(new TableDescription("PRUEFER") { AutoGenerateChangeSql = false, RecordType = typeof(EVwAdrbuch), FirstFieldName = "PRUEFERID" });
            return table;
        }

        public static TableDescription GetTableAdrBuch(DbInfo dbInfo)
        {
            // Hauptschlüssel der Haupttabelle muss ein Alias bekommen, da sonst beim InsertOrUpdate das Select abgesetzt wird
            // !!! Die Reihenfolge der SQL-Felder und der Zieltabelle muss uebereinstimmen wegen "regulärer" Zuweisung beim Select
            // !!! Die Reihenfolge der SQL-Parameter muss der Update-Sequenz der Felder entsprechen

            TableDescription table = new TableDescription("ADRBUCH")
            {
                SqlSelect = @"SELECT AB.ID, AB.Bezeichnung, AB.Anrede, AB.Titel, AB.Vorname, AB.Titelname, AB.Name1, AB.Name2, AB.Name3, AB.Anschrift, AB.Strasse, AB.HausNr, AB.PLZ, AB.Ort, AB.Tel1, AB.Email
                            FROM VW_AdrBuch AB",
                SqlCondition = @"WHERE AB.ID=@ID",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EVwAdrbuch),
                DbInfo = dbInfo,
                Parameters = { new SqlParameterData("@ID", DbType.Int32) }
            };
            // A new instance is returned on each call, including each time GetTableFeuerstaette
            // attaches it as a detail.
            return table;
        }

        /// <summary>
        /// Same shape as GetTableAdrBuch, but it reads Personendaten directly and adds Hnr and
        /// HnrTxt. Its columns therefore differ from the address-book view and are mapped to
        /// EPersonendaten.
        /// </summary>
        public static TableDescription GetTablePerson(DbInfo dbInfo)
        {
            // Hauptschlüssel der Haupttabelle muss ein Alias bekommen, da sonst beim InsertOrUpdate das Select abgesetzt wird
            // !!! Die Reihenfolge der SQL-Felder und der Zieltabelle muss uebereinstimmen wegen "regulärer" Zuweisung beim Select
            // !!! Die Reihenfolge der SQL-Parameter muss der Update-Sequenz der Felder entsprechen

            TableDescription table = new TableDescription("PERSON")
            {
                SqlSelect = @"SELECT AB.ID, AB.Anrede, AB.Titel, AB.Vorname, AB.Titelname, AB.Name1, AB.Name2, AB.Name3, AB.Anschrift, AB.Strasse, AB.Hausnr, AB.PLZ, AB.Ort, 
                            AB.Hnr, AB.HnrTxt, 
                            AB.Tel1, AB.Email
                            FROM Personendaten AB",
                SqlCondition = @"WHERE AB.ID=@ID",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EPersonendaten),
                DbInfo = dbInfo,
                Parameters = { new SqlParameterData("@ID", DbType.Int32) }
            };
            return table;
        }

        /// <summary>
        /// Finds the resident's name and address for one object and year. All joins are inner
        /// joins, so an object-year without a resident, or whose resident lacks an address or
        /// place, returns no row at all.
        /// </summary>
        public static TableDescription Objektsuche(DbInfo dbInfo)
        {
            // Hauptschlüssel der Haupttabelle muss ein Alias bekommen, da sonst beim InsertOrUpdate das Select abgesetzt wird
            // !!! Die Reihenfolge der SQL-Felder und der Zieltabelle muss uebereinstimmen wegen "regulärer" Zuweisung beim Select
            // !!! Die Reihenfolge der SQL-Parameter muss der Update-Sequenz der Felder entsprechen

            TableDescription table = new TableDescription("OBJEKTSUCHE")
            {
                SqlSelect = @"SELECT OJ.Objekt, P.Vorname, P.Name1, A.Strasse, P.Hnr, P.Hnrtxt, Ort.PLZ, Ort.Ort
                                FROM Objekt_Jahr OJ 
                                JOIN Person P ON OJ.Bewohner=P.ID
                                JOIN Adresse A ON P.Adresse=A.ID
                                JOIN Ort ON A.Ort=Ort.ID",
                SqlCondition = @"WHERE OJ.Jahr=@Jahr AND OJ.Objekt=@Objekt",
                RecordType = typeof(EJahresobjekte),
                AutoGenerateChangeSql = false,
                Parameters = { new SqlParameterData("@Objekt", DbType.String),
                               new SqlParameterData("@Jahr", DbType.Int16), new SqlParameterData("@Strasse", DbType.String), new SqlParameterData("@Hnr", DbType.Int32), new SqlParameterData("@Hnrtxt", DbType.String), new SqlParameterData("@Plz", DbType.String)
                }
            };
            // The condition uses only @Objekt and @Jahr.
            return table;
        }

        /// <summary>
        /// Looks up a single unit by Objekt and Bezeichnung, the same key used by
        /// CHANGE_EIGENTUEMER and the Feuerstaette update. It returns only a few identifying
        /// columns mapped to EFeuerstaette, with no sub-tables or details.
        /// </summary>
        public static TableDescription FeuerstaetteNachObjekt(DbInfo dbInfo)
        {
            return new TableDescription("FEUERSTAETTENACHOBJEKT")
            {
                SqlSelect = @"SELECT F.ID, F.Objekt, F.Bezeichnung, F.Typbezeichnung, F.Brennstoffart, F.Kesselhersteller, F.AnlNr
                            FROM Feuerstaette F",
                SqlCondition = @"WHERE F.Objekt=@Objekt AND F.Bezeichnung=@Bezeichnung",
                RecordType = typeof(EFeuerstaette),
                AutoGenerateChangeSql = false,
                Parameters = { new SqlParameterData("@Objekt", DbType.String), new SqlParameterData("@Bezeichnung", DbType.String), new SqlParameterData("@Brennstoffart", DbType.String) }
            };
        }

        /// <summary>
        /// Lists every row of the VW_PARTEI view for one object. Inserts go through INSERT_PARTEI
        /// with sixteen positional arguments. The third and last are the literal NULL and the tenth
        /// and eleventh are the literals 'N' and 'Partei', so only twelve values come from
        /// parameters.
        /// </summary>
        public static TableDescription ParteienImObjekt(DbInfo dbInfo)
        {
            // No update statement is set, so rows read here can only be written back as inserts.
            return new TableDescription("PARTEIENIMOBJEKT")
            {
                SqlSelect = @"SELECT *
                            FROM VW_PARTEI",
                SqlCondition = @"WHERE Objekt=@Objekt",
                RecordType = typeof(EVwPartei),
                AutoGenerateChangeSql = false,
                SqlInsert = @"EXECUTE PROCEDURE INSERT_PARTEI (@Parteiid, @Objekt, NULL, @Stiege, @Geschoss, @Wgsnr, @LfdNr, @Vorname, @Name1, 'N', 'Partei', @Tel1, 
                              @Gwz1, @Gwz2, @Gwz3, NULL)",
                Parameters = { new SqlParameterData("@Parteiid", DbType.Int32), new SqlParameterData("@Objekt", DbType.String), new SqlParameterData("@Stiege", DbType.String), new SqlParameterData("@Geschoss", DbType.String), new SqlParameterData("@Wgsnr", DbType.String),
                new SqlParameterData("@LfdNr", DbType.Int32), new SqlParameterData("@Vorname", DbType.String), new SqlParameterData("@Name1", DbType.String), new SqlParameterData("@Objekttyp", DbType.String), new SqlParameterData("@Tel1", DbType.String), new SqlParameterData("@Gwz1", DbType.Int32), new SqlParameterData("@Gwz2", DbType.Int32), new SqlParameterData("@Gwz3", DbType.Int32)
                }
            };
        }
    }
}
