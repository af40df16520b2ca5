/*
 * Describes the KESAFANGHERSTELLER table, an integer ID plus five varchar(255) text columns, in
 * the same two ways as the other factories. One way builds a DsTable schema used as the SQL
 * generator, either directly or via ConvertTable for a DbInfo. The other builds a TableDescription
 * with hand-written SQL and parameter definitions.
 */
using MeldaVex.DBConnection;
using System.Data;

namespace ValreVio
{
	public partial class TableFactory
	{
		public static TableDescription GetTableKesafanghersteller(DbInfo dbVersion)
		{
			TableDescription td = new TableDescription("Kesafanghersteller");
			td.SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKesafanghersteller());
			td.AutoGenerateChangeSql = true;
			return td;
		}

	public static TableDescription GetTableKesafanghersteller()
		{
			TableDescription td = new TableDescription("Kesafanghersteller");
			// Casting the DsTable to ISqlGenerator skips any DbInfo-specific conversion.
			td.SqlGenerator = (ISqlGenerator)GetDsTableKesafanghersteller();
			td.AutoGenerateChangeSql = true;
			return td;
		}

		public static TableDescription GetTableKesafangherstellerFix(DbInfo dbVersion)
		{
			// This wraps the parameterless GetTableKesafanghersteller, not the hand-written
			// GetTableKesafangherstellerFix.
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableKesafanghersteller());
		}

		public static TableDescription GetTableKesafangherstellerFix()
		{
			TableDescription td = new TableDescription("Kesafanghersteller");
        	// SELECT, INSERT and UPDATE list the columns in the same order as the parameters and
        	// the DsTable properties further down.
        	td.SqlSelect = "SELECT ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT\r\n" +
							"\t\t\t\t\t\t\tFROM KESAFANGHERSTELLER";
	td.SqlInsert = "INSERT INTO KESAFANGHERSTELLER (\r\n" +
"\t\t\t\t\t\t\tID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT)\r\n" +
"\t\t\t\t\t\t\tVALUES (\r\n" +
"\t\t\t\t\t\t\t@Id, @Kurzbezeichnung, @Name, @Name2, @Strasse, @Plzort)";
	// ID appears in both the SET list and the WHERE clause, so it is rewritten with the same @Id
	// value it is matched by.
	td.SqlUpdate = "UPDATE KESAFANGHERSTELLER SET\r\n" +
"\t\t\t\t\t\t\tID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, NAME=@Name, NAME2=@Name2, STRASSE=@Strasse, PLZORT=@Plzort\r\n" +
"\t\t\t\t\t\t\tWHERE ID=@Id";
	td.SqlDelete = "DELETE FROM KESAFANGHERSTELLER WHERE ID=@Id";
        	td.AutoGenerateChangeSql = true;
        	// DbType.Int32 follows the integer ID column. KESABRENNSTOFF uses Int16 because its ID
        	// is smallint.
        	td.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
			// Each text parameter has size 255, the varchar length of its column.
			td.Parameters.Add(new SqlParameterData("@Kurzbezeichnung", DbType.String, 255));
			td.Parameters.Add(new SqlParameterData("@Name", DbType.String, 255));
			td.Parameters.Add(new SqlParameterData("@Name2", DbType.String, 255));
			td.Parameters.Add(new SqlParameterData("@Strasse", DbType.String, 255));
			td.Parameters.Add(new SqlParameterData("@Plzort", DbType.String, 255));
        	td.ParameterCreated = true;
      	return td;
		}

		public static DsTable GetDsTableKesafanghersteller()
		{
			DsTable dsTable = new DsTable("KESAFANGHERSTELLER");
			// ID alone passes true in the fifth position, as in KESABRENNSTOFF.
			dsTable.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
			dsTable.Properties.Add(new RecordProperty("KURZBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("NAME", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("NAME2", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("STRASSE", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("PLZORT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
return dsTable;
		}
	}
}
