using MeldaVex.DBConnection;
using ValreVio.TablesEnhanced;

namespace ValreVio
{
    public partial class TableFactory
    {
        /// <summary>The filed documents (BEFUND): a filled PDF with its object, kind, year and reference.</summary>
        public static TableDescription GetTableBefund(DbInfo dbVersion)
        {
            return new TableDescription("Befund")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBefund()),
                AutoGenerateChangeSql = true
            };
        }

        public static DsTable GetDsTableBefund()
        {
            return new DsTable("BEFUND")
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
            };
        }
    }
}
