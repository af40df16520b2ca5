/*
 * Builds KESAFANGTYPEN descriptions whose SQL generator comes from GetDsTableKesafangtypen, either
 * converted for a DbInfo or cast directly. GetTableKesafangtypenFix converts the directly cast
 * description, and this file contains no hand-written SQL.
 */
using MeldaVex.DBConnection;

namespace ValreVio
{
	public partial class TableFactory
	{
		public static TableDescription GetTableKesafangtypen(DbInfo dbVersion)
		{
			TableDescription td = new TableDescription("Kesafangtypen");
			td.SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKesafangtypen());
			td.AutoGenerateChangeSql = true;
			return td;
		}

	public static TableDescription GetTableKesafangtypen()
		{
			TableDescription td = new TableDescription("Kesafangtypen");
			td.SqlGenerator = (ISqlGenerator)GetDsTableKesafangtypen();
			td.AutoGenerateChangeSql = true;
			return td;
		}

		public static TableDescription GetTableKesafangtypenFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableKesafangtypen());
		}
	}
}
