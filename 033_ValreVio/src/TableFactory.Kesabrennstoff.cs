/*
 * Describes the KESABRENNSTOFF table, with columns ID and BEZEICHNUNG, in two ways. The first is a
 * DsTable schema that a TableDescription uses as its SQL generator, either directly or after
 * TablesEnhanced.TableFactoryLegacy.ConvertTable adapts it for a DbInfo. The second is a
 * TableDescription with hand-written SELECT, INSERT, UPDATE and DELETE text plus matching
 * parameters.
 */
using MeldaVex.DBConnection;
using System.Data;

namespace ValreVio
{
	public partial class TableFactory
	{
		public static TableDescription GetTableKesabrennstoff(DbInfo dbVersion)
		{
			TableDescription td = new TableDescription("Kesabrennstoff");
			td.SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKesabrennstoff());
			td.AutoGenerateChangeSql = true;
			return td;
		}

	public static TableDescription GetTableKesabrennstoff()
		{
			TableDescription td = new TableDescription("Kesabrennstoff");
			// The DsTable itself is cast to ISqlGenerator, so on this path no DbInfo-specific
			// conversion takes place.
			td.SqlGenerator = (ISqlGenerator)GetDsTableKesabrennstoff();
			td.AutoGenerateChangeSql = true;
			return td;
		}

		public static TableDescription GetTableKesabrennstoffFix(DbInfo dbVersion)
		{
			// This converts the description from the parameterless GetTableKesabrennstoff, not the
			// hand-written one from GetTableKesabrennstoffFix.
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableKesabrennstoff());
		}

		public static TableDescription GetTableKesabrennstoffFix()
		{
			TableDescription td = new TableDescription("Kesabrennstoff");
        	td.SqlSelect = "SELECT ID, BEZEICHNUNG\r\n" +
							"\t\t\t\t\t\t\tFROM KESABRENNSTOFF";
	td.SqlInsert = "INSERT INTO KESABRENNSTOFF (\r\n" +
"\t\t\t\t\t\t\tID, BEZEICHNUNG)\r\n" +
"\t\t\t\t\t\t\tVALUES (\r\n" +
"\t\t\t\t\t\t\t@Id, @Bezeichnung)";
	// ID is both assigned and matched through @Id, so the update writes the key back with its own
	// value.
	td.SqlUpdate = "UPDATE KESABRENNSTOFF SET\r\n" +
"\t\t\t\t\t\t\tID=@Id, BEZEICHNUNG=@Bezeichnung\r\n" +
"\t\t\t\t\t\t\tWHERE ID=@Id";
	td.SqlDelete = "DELETE FROM KESABRENNSTOFF WHERE ID=@Id";
        	td.AutoGenerateChangeSql = true;
        	// DbType.Int16 matches the smallint ID column below, and the length 255 for
        	// @Bezeichnung matches varchar(255).
        	td.Parameters.Add(new SqlParameterData("@Id", DbType.Int16));
			td.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String, 255));
        	td.ParameterCreated = true;
        	return td;
		}

		public static DsTable GetDsTableKesabrennstoff()
		{
			DsTable dsTable = new DsTable("KESABRENNSTOFF");
			// ID is the only column passing true in the fifth position.
			dsTable.Properties.Add(new RecordProperty("ID", "smallint", 2, "W$SHORTNUM", true, false, false, null));
			dsTable.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
return dsTable;
		}
	}
}
