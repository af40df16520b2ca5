/*
 * Builds the table descriptions for the BEFUND, MANGEL, PERSON and PARTEI tables, each from the
 * DbInfo handed in. The methods are static, share no state, and each call returns a new
 * description. The tables are described in three ways. BEFUND is given as a column list that
 * TableFactoryLegacy.ConvertTable turns into its SQL generator. MANGEL gets hand-written SQL with
 * no parameter list. PERSON and PARTEI get hand-written SQL together with a typed parameter list
 * for every @name their statements use.
 */
using System.Data;
using MeldaVex.DBConnection;
using ValreVio.TablesEnhanced;

namespace PDF.Records.TableEnhanced
{
    /// <summary>The tables the PDF programs write: filed documents, persons, parties.</summary>
    public static class TableFactoryPdf
    {
        /// <summary>The filed documents (BEFUND): a filled PDF with its object, kind, year and reference.</summary>
        public static TableDescription GetTableBefund(DbInfo dbVersion)
        {
            // No SQL text is written for this table. The statements come from the column list
            // passed to ConvertTable, with AutoGenerateChangeSql set beside it. Each
            // RecordProperty gives the column name, SQL type, byte size and domain. ID is the only
            // key column and the only one not marked nullable, so every other column may be stored
            // empty.
            return new TableDescription("Befund")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, new DsTable("BEFUND")
                {
                    Properties =
                    {
                        new RecordProperty("ID", "integer", 4, "W$ID", TaKey: true),
                        new RecordProperty("OBJEKT", "varchar", 10, "W$OBJEKT", IsNullable: true),
                        new RecordProperty("DATEINAME", "varchar", 255, "W$TEXT255", IsNullable: true),
                        new RecordProperty("NAME", "varchar", 255, "W$TEXT255", IsNullable: true),
                        new RecordProperty("DATUM", "timestamp", 8, "W$DATUM", IsNullable: true),
                        new RecordProperty("ART", "varchar", 20, "W$TEXT20", IsNullable: true),
                        new RecordProperty("JAHR", "smallint", 2, "W$SMALLINT", IsNullable: true),
                        new RecordProperty("REFERENZID", "integer", 4, "W$REFID", IsNullable: true)
                    }
                }),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>The defects of an object (MANGEL); a new one gets its ID from the table's trigger.</summary>
        public static TableDescription GetTableMangel(DbInfo dbVersion)
        {
            // One column list is shared by the select, insert and update, so all three name the
            // same columns in the same order. Adding a column means adding it here and adding a
            // matching @ parameter at the same position in both VALUES lists. The list has 14
            // columns, and with ID that makes 15 values each.
            const string columns = "OBJEKT, ERSTELLDATUM, WARNDATUM, BEHEBUNGSDATUM, BEANSTANDUNG, ZUSATZ, NUMMER, TEXT, LEBENSGEFAHR, TERMINID, PARTEIID, MANGELID, ERLEDIGTID, STATUS";
            // Unlike Person and Partei, this description has neither a parameter list nor a
            // condition. Its select has no WHERE clause, so it reads the whole MANGEL table. The
            // UPDATE OR INSERT … MATCHING (ID) form inserts the row when no row with that ID
            // exists.
            return new TableDescription("Mangel")
            {
                SqlSelect = "SELECT ID, " + columns + " FROM MANGEL",
                SqlInsert = "INSERT INTO MANGEL (ID, " + columns + ") VALUES (@Id, @Objekt, @Erstelldatum, @Warndatum, @Behebungsdatum, @Beanstandung, " +
                            "@Zusatz, @Nummer, @Text, @Lebensgefahr, @Terminid, @Parteiid, @Mangelid, @Erledigtid, @Status)",
                // The defect dialog marks a defect it has just made as changed, so a change writes it
                // whether it is stored yet or not.
                SqlUpdate = "UPDATE OR INSERT INTO MANGEL (ID, " + columns + ") VALUES (@Id, @Objekt, @Erstelldatum, @Warndatum, @Behebungsdatum, " +
                            "@Beanstandung, @Zusatz, @Nummer, @Text, @Lebensgefahr, @Terminid, @Parteiid, @Mangelid, @Erledigtid, @Status) MATCHING (ID)",
                SqlDelete = "DELETE FROM MANGEL WHERE ID=@Id",
                DbInfo = dbVersion
            };
        }

        /// <summary>A person (PERSON), with @Id as condition for a single one.</summary>
        public static TableDescription GetTablePerson(DbInfo dbVersion)
        {
            // SqlCondition narrows the select to one ID. The parameter list gives every @name its
            // type and string length: names 1 to 3 and Email take 80 characters, Hnrtxt takes 20,
            // and the others take 40. Adresse is an Int32 row id and Hnr is an Int16. A new column
            // needs the select, the insert, the update and a parameter entry.
            return new TableDescription("Person")
            {
                SqlSelect = "SELECT ID, ANREDE, TITEL, VORNAME, NAME1, NAME2, NAME3, ADRESSE, HNR, HNRTXT, TEL1, TEL2, TEL3, EMAIL FROM PERSON",
                SqlCondition = "WHERE ID=@Id",
                SqlInsert = "INSERT INTO PERSON (ID, ANREDE, TITEL, VORNAME, NAME1, NAME2, NAME3, ADRESSE, HNR, HNRTXT, TEL1, TEL2, TEL3, EMAIL) " +
                            "VALUES (@Id, @Anrede, @Titel, @Vorname, @Name1, @Name2, @Name3, @Adresse, @Hnr, @Hnrtxt, @Tel1, @Tel2, @Tel3, @Email)",
                SqlUpdate = "UPDATE PERSON SET ANREDE=@Anrede, TITEL=@Titel, VORNAME=@Vorname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, ADRESSE=@Adresse, " +
                            "HNR=@Hnr, HNRTXT=@Hnrtxt, TEL1=@Tel1, TEL2=@Tel2, TEL3=@Tel3, EMAIL=@Email WHERE ID=@Id",
                SqlDelete = "DELETE FROM PERSON WHERE ID=@Id",
                DbInfo = dbVersion,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Anrede", DbType.String, 40),
                    new SqlParameterData("@Titel", DbType.String, 40), new SqlParameterData("@Vorname", DbType.String, 40),
                    new SqlParameterData("@Name1", DbType.String, 80), new SqlParameterData("@Name2", DbType.String, 80),
                    new SqlParameterData("@Name3", DbType.String, 80), new SqlParameterData("@Adresse", DbType.Int32),
                    new SqlParameterData("@Hnr", DbType.Int16), new SqlParameterData("@Hnrtxt", DbType.String, 20),
                    new SqlParameterData("@Tel1", DbType.String, 40), new SqlParameterData("@Tel2", DbType.String, 40),
                    new SqlParameterData("@Tel3", DbType.String, 40), new SqlParameterData("@Email", DbType.String, 80)
                },
                ParameterCreated = true
            };
        }

        /// <summary>The parties of an object (PARTEI).</summary>
        public static TableDescription GetTablePartei(DbInfo dbVersion)
        {
            // There is no SqlCondition here, so the select reads every party. PERSON holds a
            // person row's id as Int32, and the text columns are each 10 characters long.
            return new TableDescription("Partei")
            {
                SqlSelect = "SELECT ID, OBJEKT, PERSON, LFDNR, STIEGE, GESCHOSS, WGSNR FROM PARTEI",
                SqlInsert = "INSERT INTO PARTEI (ID, OBJEKT, PERSON, LFDNR, STIEGE, GESCHOSS, WGSNR) VALUES (@Id, @Objekt, @Person, @Lfdnr, @Stiege, @Geschoss, @Wgsnr)",
                SqlUpdate = "UPDATE PARTEI SET OBJEKT=@Objekt, PERSON=@Person, LFDNR=@Lfdnr, STIEGE=@Stiege, GESCHOSS=@Geschoss, WGSNR=@Wgsnr WHERE ID=@Id",
                SqlDelete = "DELETE FROM PARTEI WHERE ID=@Id",
                DbInfo = dbVersion,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Objekt", DbType.String, 10),
                    new SqlParameterData("@Person", DbType.Int32), new SqlParameterData("@Lfdnr", DbType.Int16),
                    new SqlParameterData("@Stiege", DbType.String, 10), new SqlParameterData("@Geschoss", DbType.String, 10),
                    new SqlParameterData("@Wgsnr", DbType.String, 10)
                },
                ParameterCreated = true
            };
        }
    }
}
