/*
 * Builds table descriptions for the KEHRBUCH and Kehrobjekte tables as static members of the
 * partial TableFactory class. The Kehrbuch description is written out by hand, with select,
 * insert, update and delete SQL and one typed parameter per column. GetDsTableKehrbuch lists the
 * same 24 columns as RecordProperty entries, each with an SQL type, a size and a W$ string. The
 * Kehrobjekte descriptions instead use the DsTable from GetDsTableKehrobjekte as their
 * SqlGenerator. Depending on the overload, either that DsTable or the finished description is
 * passed through TableFactoryLegacy.ConvertTable together with a DbInfo.
 */
using System;

using System.Data;
using ValreVio.TablesEnhanced;

using MeldaVex.DBConnection;


namespace ValreVio
{
	public partial class TableFactory
	{
		#region TableDefinitions (

		/// <summary>
		/// The SELECT list, the INSERT column list, the VALUES list, the SET list and Parameters
		/// all follow the same 24-column order, so a new column must be added in all five places.
		/// The string sizes match those in GetDsTableKehrbuch; for example, TARIF is 20 in both and
		/// VERSUCHE is 36 in both.
		/// </summary>
		public static TableDescription GetTableKehrbuchFix()
		{
			// The update also writes KBID from @Kbid, the same value its WHERE clause matches on,
			// so a row's key stays unchanged. The delete binds only @Kbid, although the full
			// parameter list is still declared.
			return
				new TableDescription(name: "Kehrbuch")
				{
					SqlSelect = @"SELECT KBID, PLANLEISTUNG, JAHR, TARIF, KEHRUNGPLAN, KEHRUNG, MITARBEITER, PLANTAG, KEHRTAG, VERSUCHE, ERSCHWERNIS, BRENNSTOFF, STK, GM, PAUSCHALE, ZUSCHLAG, GEBZUSCHLAG, AKTIVIERT, LASTCHANGEID, KEHRINFO, ROUTE, PLANMITARBEITER, ABRSTATUS, ZUSATZINFO
							FROM KEHRBUCH",
					SqlInsert = @"INSERT INTO KEHRBUCH (
							KBID, PLANLEISTUNG, JAHR, TARIF, KEHRUNGPLAN, KEHRUNG, MITARBEITER, PLANTAG, KEHRTAG, VERSUCHE, ERSCHWERNIS, BRENNSTOFF, STK, GM, PAUSCHALE, ZUSCHLAG, GEBZUSCHLAG, AKTIVIERT, LASTCHANGEID, KEHRINFO, ROUTE, PLANMITARBEITER, ABRSTATUS, ZUSATZINFO)
							VALUES (
							@Kbid, @Planleistung, @Jahr, @Tarif, @Kehrungplan, @Kehrung, @Mitarbeiter, @Plantag, @Kehrtag, @Versuche, @Erschwernis, @Brennstoff, @Stk, @Gm, @Pauschale, @Zuschlag, @Gebzuschlag, @Aktiviert, @Lastchangeid, @Kehrinfo, @Route, @Planmitarbeiter, @Abrstatus, @Zusatzinfo)",
					SqlUpdate = @"UPDATE KEHRBUCH SET
							KBID=@Kbid, PLANLEISTUNG=@Planleistung, JAHR=@Jahr, TARIF=@Tarif, KEHRUNGPLAN=@Kehrungplan, KEHRUNG=@Kehrung, MITARBEITER=@Mitarbeiter, PLANTAG=@Plantag, KEHRTAG=@Kehrtag, VERSUCHE=@Versuche, ERSCHWERNIS=@Erschwernis, BRENNSTOFF=@Brennstoff, STK=@Stk, GM=@Gm, PAUSCHALE=@Pauschale, ZUSCHLAG=@Zuschlag, GEBZUSCHLAG=@Gebzuschlag, AKTIVIERT=@Aktiviert, LASTCHANGEID=@Lastchangeid, KEHRINFO=@Kehrinfo, ROUTE=@Route, PLANMITARBEITER=@Planmitarbeiter, ABRSTATUS=@Abrstatus, ZUSATZINFO=@Zusatzinfo
							WHERE KBID=@Kbid",
					SqlDelete = @"DELETE FROM KEHRBUCH WHERE KBID=@Kbid",
					AutoGenerateChangeSql = true,
					Parameters =
					{
						new SqlParameterData("@Kbid",  DbType.Int32),
						new SqlParameterData("@Planleistung",  DbType.Int32),
						new SqlParameterData("@Jahr",  DbType.Int16),
						new SqlParameterData("@Tarif",  DbType.String, 20),
						new SqlParameterData("@Kehrungplan",  DbType.String, 12),
						new SqlParameterData("@Kehrung",  DbType.String, 12),
						new SqlParameterData("@Mitarbeiter",  DbType.String, 12),
						new SqlParameterData("@Plantag",  DbType.String, 60),
						new SqlParameterData("@Kehrtag",  DbType.String, 60),
						new SqlParameterData("@Versuche",  DbType.String, 36),
						new SqlParameterData("@Erschwernis",  DbType.String, 2),
						new SqlParameterData("@Brennstoff",  DbType.String, 2),
						new SqlParameterData("@Stk",  DbType.Single),
						new SqlParameterData("@Gm",  DbType.Single),
						new SqlParameterData("@Pauschale",  DbType.Double),
						new SqlParameterData("@Zuschlag",  DbType.Single),
						new SqlParameterData("@Gebzuschlag",  DbType.Single),
						new SqlParameterData("@Aktiviert",  DbType.String, 1),
						new SqlParameterData("@Lastchangeid",  DbType.Int32),
						new SqlParameterData("@Kehrinfo",  DbType.String, 12),
						new SqlParameterData("@Route",  DbType.Int32),
						new SqlParameterData("@Planmitarbeiter",  DbType.String, 1),
						new SqlParameterData("@Abrstatus",  DbType.Int16),
						new SqlParameterData("@Zusatzinfo",  DbType.String, 12),
					},
					ParameterCreated = true,
				};
		}
		/// <summary>
		/// Describes the same KEHRBUCH columns as metadata rather than SQL text. Each entry gives a
		/// column name, an SQL type, a size, a W$ string, three flags and a trailing null. Only
		/// KBID has the first flag set, which matches the column that the update and delete in
		/// GetTableKehrbuchFix key on. Several columns share a W$ string, such as TARIF's
		/// neighbours KEHRUNGPLAN and KEHRUNG, which both use W$KEHRSCHEMA.
		/// </summary>
		public static DsTable GetDsTableKehrbuch()
		{
			return
				new DsTable(tableName: "KEHRBUCH")
				{
					Properties = {
						new RecordProperty("KBID", "integer", 4, "W$ID", true, false, false, null),
						new RecordProperty("PLANLEISTUNG", "integer", 4, "W$ID", false, false, false, null),
						new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null),
						new RecordProperty("TARIF", "varchar", 20, "W$TARNR", false, false, false, null),
						new RecordProperty("KEHRUNGPLAN", "char", 12, "W$KEHRSCHEMA", false, false, false, null),
						new RecordProperty("KEHRUNG", "char", 12, "W$KEHRSCHEMA", false, false, false, null),
						new RecordProperty("MITARBEITER", "varchar", 12, "W$GESELLE_12", false, true, false, null),
						new RecordProperty("PLANTAG", "varchar", 60, "", false, true, false, null),
						new RecordProperty("KEHRTAG", "varchar", 60, "", false, true, false, null),
						new RecordProperty("VERSUCHE", "varchar", 36, "", false, true, false, null),
						new RecordProperty("ERSCHWERNIS", "varchar", 2, "", false, true, false, null),
						new RecordProperty("BRENNSTOFF", "varchar", 2, "", false, true, false, null),
						new RecordProperty("STK", "numeric", 4, "W$STK", false, false, false, null),
						new RecordProperty("GM", "numeric", 4, "W$STK", false, false, false, null),
						new RecordProperty("PAUSCHALE", "decimal", 8, "W$CURRENCY_N", false, true, false, null),
						new RecordProperty("ZUSCHLAG", "numeric", 4, "W$PROZENT_N", false, true, false, null),
						new RecordProperty("GEBZUSCHLAG", "numeric", 4, "W$PROZENT_N", false, true, false, null),
						new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false, null),
						new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null),
						new RecordProperty("KEHRINFO", "varchar", 12, "W$GESELLE_12", false, true, false, null),
						new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false, null),
						new RecordProperty("PLANMITARBEITER", "char", 1, "W$GESELLE_N", false, true, false, null),
						new RecordProperty("ABRSTATUS", "smallint", 2, "W$ABRSTATUS", false, false, false, null),
						new RecordProperty("ZUSATZINFO", "varchar", 12, "W$GESELLE_12", false, true, false, null),

					}
				};

		}
		/// <summary>
		/// Passes the DsTable from GetDsTableKehrobjekte, together with the given DbInfo, to
		/// TableFactoryLegacy.ConvertTable. The converted result becomes the SqlGenerator, so the
		/// generated SQL can depend on dbVersion.
		/// </summary>
		public static TableDescription GetTableKehrobjekte(DbInfo dbVersion)
		{
			return new TableDescription(name: "Kehrobjekte") { SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKehrobjekte()), AutoGenerateChangeSql = true };
		}
		/// <summary>
		/// Works like the DbInfo overload but uses the DsTable from GetDsTableKehrobjekte directly
		/// as SqlGenerator, with no conversion step.
		/// </summary>
		public static TableDescription GetTableKehrobjekte()
		{
			return new TableDescription(name: "Kehrobjekte") { SqlGenerator = GetDsTableKehrobjekte(), AutoGenerateChangeSql = true };
		}
		/// <summary>
		/// Unlike GetTableKehrobjekte(DbInfo), this converts the whole TableDescription built by
		/// the parameterless overload rather than only its DsTable. It returns whatever
		/// ConvertTable produces for that description and dbVersion.
		/// </summary>
		public static TableDescription GetTableKehrobjekteFix(DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableKehrobjekte());
		}
		#endregion

	}
}
