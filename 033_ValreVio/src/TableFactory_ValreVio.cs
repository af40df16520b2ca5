/*
 * Builds the table descriptions the data layer uses to read and write VW_TERMIN and VW_TERMINERL,
 * in two styles. The parameterless Fix methods return fully written SELECT, INSERT, UPDATE and
 * DELETE text with a typed parameter list. GetTableVwTerminerl and its overloads instead hand a
 * column schema to SqlGenerator, optionally first passing it through
 * TableFactoryLegacy.ConvertTable for a given DbInfo. GetDsTableVwTermin supplies such a schema
 * for VW_TERMIN, one RecordProperty per column. The class holds no fields, so the methods share no
 * state and can be called in any order.
 */
using System.Data;
using MeldaVex.DBConnection;

// ReSharper disable InconsistentNaming

namespace ValreVio
{
	public partial class TableFactory
	{
		public static TableDescription GetTableVwTerminFix()
		{
			// The UPDATE and DELETE texts stop right after WHERE, so they cannot run on their own
			// and need a row condition appended before execution. The UPDATE also assigns ID from
			// @Id. Parameter types follow the column types in GetDsTableVwTermin. Integer becomes
			// Int32, smallint Int16 and timestamp DateTime. Char and varchar become String, sized
			// to the column length; OBJEKT varchar 10, for example, gives String with size 10.
			// Blob sub_type 1 becomes String with no size, and plain blob becomes Binary, as for
			// the three UNTERSCHRIFT columns.
			return new TableDescription("VwTermin")
			{
				SqlSelect = @"SELECT ID, DATUM, DATUMALT, OBJEKT, REFERENZ, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REMINDER, REFERENZID, PDFID, ARCHIVID, STRINGFELD, VONZEIT, BISZEIT, PARTEIID, MONAT, JAHR, RECHID, RECHSTAT, ERLEDIGTID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, BEGINZEIT, ENDZEIT, ARBEITSZEIT, STATUSID, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, ERLEDIGTREFERENZID, AUFGABENID, KATEGORIE, FARBE, FARBEERLEDIGT, OPTIONS, MUSTERRECHNUNGID, DOSYNC, SORTNR, TARIF, DEFAULTPERIODE, DEFAULTTEXT, FORMULAR, PFLICHTTERMIN
							FROM VW_TERMIN",
				SqlInsert = @"INSERT INTO VW_TERMIN (
							ID, DATUM, DATUMALT, OBJEKT, REFERENZ, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REMINDER, REFERENZID, PDFID, ARCHIVID, STRINGFELD, VONZEIT, BISZEIT, PARTEIID, MONAT, JAHR, RECHID, RECHSTAT, ERLEDIGTID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, BEGINZEIT, ENDZEIT, ARBEITSZEIT, STATUSID, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, ERLEDIGTREFERENZID, AUFGABENID, KATEGORIE, FARBE, FARBEERLEDIGT, OPTIONS, MUSTERRECHNUNGID, DOSYNC, SORTNR, TARIF, DEFAULTPERIODE, DEFAULTTEXT, FORMULAR, PFLICHTTERMIN)
							VALUES (
							@Id, @Datum, @Datumalt, @Objekt, @Referenz, @Hk, @Mitarbeiter, @Termintyp, @Bezeichnung, @Text, @Zeit, @Reminder, @Referenzid, @Pdfid, @Archivid, @Stringfeld, @Vonzeit, @Biszeit, @Parteiid, @Monat, @Jahr, @Rechid, @Rechstat, @Erledigtid, @Durchgefuehrt, @Datumdurchfuehrung, @Durchgefuehrtvon, @Beginzeit, @Endzeit, @Arbeitszeit, @Statusid, @Bemerkung, @Unterschrift, @Unterschrift2, @Unterschrift3, @Utext, @Ztext, @Erledigtreferenzid, @Aufgabenid, @Kategorie, @Farbe, @Farbeerledigt, @Options, @Musterrechnungid, @Dosync, @Sortnr, @Tarif, @Defaultperiode, @Defaulttext, @Formular, @Pflichttermin)",
				SqlUpdate = @"UPDATE VW_TERMIN SET
							ID=@Id, DATUM=@Datum, DATUMALT=@Datumalt, OBJEKT=@Objekt, REFERENZ=@Referenz, HK=@Hk, MITARBEITER=@Mitarbeiter, TERMINTYP=@Termintyp, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, ZEIT=@Zeit, REMINDER=@Reminder, REFERENZID=@Referenzid, PDFID=@Pdfid, ARCHIVID=@Archivid, STRINGFELD=@Stringfeld, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, PARTEIID=@Parteiid, MONAT=@Monat, JAHR=@Jahr, RECHID=@Rechid, RECHSTAT=@Rechstat, ERLEDIGTID=@Erledigtid, DURCHGEFUEHRT=@Durchgefuehrt, DATUMDURCHFUEHRUNG=@Datumdurchfuehrung, DURCHGEFUEHRTVON=@Durchgefuehrtvon, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit, ARBEITSZEIT=@Arbeitszeit, STATUSID=@Statusid, BEMERKUNG=@Bemerkung, UNTERSCHRIFT=@Unterschrift, UNTERSCHRIFT2=@Unterschrift2, UNTERSCHRIFT3=@Unterschrift3, UTEXT=@Utext, ZTEXT=@Ztext, ERLEDIGTREFERENZID=@Erledigtreferenzid, AUFGABENID=@Aufgabenid, KATEGORIE=@Kategorie, FARBE=@Farbe, FARBEERLEDIGT=@Farbeerledigt, OPTIONS=@Options, MUSTERRECHNUNGID=@Musterrechnungid, DOSYNC=@Dosync, SORTNR=@Sortnr, TARIF=@Tarif, DEFAULTPERIODE=@Defaultperiode, DEFAULTTEXT=@Defaulttext, FORMULAR=@Formular, PFLICHTTERMIN=@Pflichttermin
							WHERE ",
				SqlDelete = @"DELETE FROM VW_TERMIN WHERE ",
				AutoGenerateChangeSql = true,
				Parameters =
					{
						new SqlParameterData ("@Id", DbType.Int32),
						new SqlParameterData ("@Datum", DbType.DateTime),
						new SqlParameterData ("@Datumalt", DbType.DateTime),
						new SqlParameterData ("@Objekt", DbType.String, 10),
						new SqlParameterData ("@Referenz", DbType.String, 10),
						new SqlParameterData ("@Hk", DbType.String, 1),
						new SqlParameterData ("@Mitarbeiter", DbType.String, 1),
						new SqlParameterData ("@Termintyp", DbType.Int16),
						new SqlParameterData ("@Bezeichnung", DbType.String, 255),
						new SqlParameterData ("@Text", DbType.String),
						new SqlParameterData ("@Zeit", DbType.Int16),
						new SqlParameterData ("@Reminder", DbType.Int16),
						new SqlParameterData ("@Referenzid", DbType.Int32),
						new SqlParameterData ("@Pdfid", DbType.Int32),
						new SqlParameterData ("@Archivid", DbType.Int16),
						new SqlParameterData ("@Stringfeld", DbType.String),
						new SqlParameterData ("@Vonzeit", DbType.Int16),
						new SqlParameterData ("@Biszeit", DbType.Int16),
						new SqlParameterData ("@Parteiid", DbType.Int32),
						new SqlParameterData ("@Monat", DbType.Int16),
						new SqlParameterData ("@Jahr", DbType.Int16),
						new SqlParameterData ("@Rechid", DbType.Int32),
						new SqlParameterData ("@Rechstat", DbType.String, 1),
						new SqlParameterData ("@Erledigtid", DbType.Int32),
						new SqlParameterData ("@Durchgefuehrt", DbType.String, 1),
						new SqlParameterData ("@Datumdurchfuehrung", DbType.DateTime),
						new SqlParameterData ("@Durchgefuehrtvon", DbType.String, 1),
						new SqlParameterData ("@Beginzeit", DbType.Int16),
						new SqlParameterData ("@Endzeit", DbType.Int16),
						new SqlParameterData ("@Arbeitszeit", DbType.Int16),
						new SqlParameterData ("@Statusid", DbType.Int32),
						new SqlParameterData ("@Bemerkung", DbType.String, 255),
						new SqlParameterData ("@Unterschrift", DbType.Binary),
						new SqlParameterData ("@Unterschrift2", DbType.Binary),
						new SqlParameterData ("@Unterschrift3", DbType.Binary),
						new SqlParameterData ("@Utext", DbType.String),
						new SqlParameterData ("@Ztext", DbType.String, 255),
						new SqlParameterData ("@Erledigtreferenzid", DbType.Int32),
						new SqlParameterData ("@Aufgabenid", DbType.Int32),
						new SqlParameterData ("@Kategorie", DbType.String, 40),
						new SqlParameterData ("@Farbe", DbType.Int32),
						new SqlParameterData ("@Farbeerledigt", DbType.Int32),
						new SqlParameterData ("@Options", DbType.Int16),
						new SqlParameterData ("@Musterrechnungid", DbType.Int32),
						new SqlParameterData ("@Dosync", DbType.String, 1),
						new SqlParameterData ("@Sortnr", DbType.Int16),
						new SqlParameterData ("@Tarif", DbType.String, 20),
						new SqlParameterData ("@Defaultperiode", DbType.Int16),
						new SqlParameterData ("@Defaulttext", DbType.String, 255),
						new SqlParameterData ("@Formular", DbType.String, 255),
						new SqlParameterData ("@Pflichttermin", DbType.String, 1)
					},
				ParameterCreated = true
			};
		}

		/// <summary>
		/// Describes VW_TERMIN as a schema rather than as SQL text, with one RecordProperty per
		/// column, in the order GetTableVwTerminFix uses. Each entry gives the column name, the
		/// database type name, a length, a W$ name or an empty string, and three flags. The length
		/// is the byte width for integer (4), smallint (2) and timestamp (8). For char and varchar
		/// it is the character count, and blob columns use int.MaxValue.
		/// </summary>
		public static DsTable GetDsTableVwTermin ()
		{
			// The first and third flags are false for every column. The second flag is false for
			// ID, DATUM, HK, JAHR, DATUMDURCHFUEHRUNG, KATEGORIE, DOSYNC, SORTNR and
			// DEFAULTPERIODE, and true for all the others. Many columns share a W$ name: OBJEKT
			// and REFERENZ both use W$OBJNR_N, and BEZEICHNUNG, BEMERKUNG, ZTEXT, DEFAULTTEXT and
			// FORMULAR all use W$TEXTLARGE. Others, such as TERMINTYP and the blob columns, pass
			// an empty string.
			return new DsTable ("VW_TERMIN")
			{
				Properties =
					{
						new RecordProperty ("ID", "integer", 4, "W$ID", false, false, false),
						new RecordProperty ("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false),
						new RecordProperty ("DATUMALT", "timestamp", 8, "W$DATUM", false, true, false),
						new RecordProperty ("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false),
						new RecordProperty ("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false),
						new RecordProperty ("HK", "char", 1, "W$BOOL_F", false, false, false),
						new RecordProperty ("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false),
						new RecordProperty ("TERMINTYP", "smallint", 2, "", false, true, false),
						new RecordProperty ("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false),
						new RecordProperty ("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false),
						new RecordProperty ("ZEIT", "smallint", 2, "", false, true, false),
						new RecordProperty ("REMINDER", "smallint", 2, "", false, true, false),
						new RecordProperty ("REFERENZID", "integer", 4, "", false, true, false),
						new RecordProperty ("PDFID", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty ("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false),
						new RecordProperty ("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true, false),
						new RecordProperty ("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
						new RecordProperty ("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
						new RecordProperty ("PARTEIID", "integer", 4, "", false, true, false),
						new RecordProperty ("MONAT", "smallint", 2, "", false, true, false),
						new RecordProperty ("JAHR", "smallint", 2, "W$JAHR", false, false, false),
						new RecordProperty ("RECHID", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty ("RECHSTAT", "char", 1, "", false, true, false),
						new RecordProperty ("ERLEDIGTID", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty ("DURCHGEFUEHRT", "char", 1, "", false, true, false),
						new RecordProperty ("DATUMDURCHFUEHRUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false),
						new RecordProperty ("DURCHGEFUEHRTVON", "char", 1, "W$GESELLE_N", false, true, false),
						new RecordProperty ("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
						new RecordProperty ("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
						new RecordProperty ("ARBEITSZEIT", "smallint", 2, "", false, true, false),
						new RecordProperty ("STATUSID", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty ("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false),
						new RecordProperty ("UNTERSCHRIFT", "blob", int.MaxValue, "", false, true, false),
						new RecordProperty ("UNTERSCHRIFT2", "blob", int.MaxValue, "", false, true, false),
						new RecordProperty ("UNTERSCHRIFT3", "blob", int.MaxValue, "", false, true, false),
						new RecordProperty ("UTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false),
						new RecordProperty ("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false),
						new RecordProperty ("ERLEDIGTREFERENZID", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty ("AUFGABENID", "integer", 4, "", false, true, false),
						new RecordProperty ("KATEGORIE", "varchar", 40, "W$NAME", false, false, false),
						new RecordProperty ("FARBE", "integer", 4, "W$FARBE", false, true, false),
						new RecordProperty ("FARBEERLEDIGT", "integer", 4, "W$FARBE", false, true, false),
						new RecordProperty ("OPTIONS", "smallint", 2, "W$SHORTNUM_N", false, true, false),
						new RecordProperty ("MUSTERRECHNUNGID", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty ("DOSYNC", "char", 1, "W$BOOL_T", false, false, false),
						new RecordProperty ("SORTNR", "smallint", 2, "W$SHORTNUM", false, false, false),
						new RecordProperty ("TARIF", "varchar", 20, "W$TARNR_N", false, true, false),
						new RecordProperty ("DEFAULTPERIODE", "smallint", 2, "W$SHORTNUM", false, false, false),
						new RecordProperty ("DEFAULTTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false),
						new RecordProperty ("FORMULAR", "varchar", 255, "W$TEXTLARGE", false, true, false),
						new RecordProperty ("PFLICHTTERMIN", "char", 1, "W$BOOLX", false, true, false)
					}
			};
		}

		/// <summary>
		/// Builds the VW_TERMINERL description for a specific database version. The schema from
		/// GetDsTableVwTerminerl is passed with dbVersion to TableFactoryLegacy.ConvertTable, and
		/// the result becomes the SqlGenerator. No SQL text or Parameters are set here, so this
		/// description relies on SqlGenerator for its statements rather than on hand-written
		/// strings as in GetTableVwTerminerlFix().
		/// </summary>
		public static TableDescription GetTableVwTerminerl(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			// A fresh schema is fetched and converted on every call; nothing here is cached, so
			// repeated calls with the same dbVersion repeat the conversion.
			return new TableDescription("VwTerminerl")
			{
				SqlGenerator = ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwTerminerl()),
				AutoGenerateChangeSql = true
			};
		}
		/// <summary>
		/// Works like the DbInfo overload, but hands the schema from GetDsTableVwTerminerl to
		/// SqlGenerator unchanged, with no version conversion. GetTableVwTerminerlFix(DbInfo)
		/// builds on this overload.
		/// </summary>
		public static TableDescription GetTableVwTerminerl()
		{
			// The two GetTableVwTerminerl overloads differ only in this SqlGenerator value. Both
			// use the name VwTerminerl and set AutoGenerateChangeSql.
			return new TableDescription("VwTerminerl")
			{
				SqlGenerator = GetDsTableVwTerminerl(),
				AutoGenerateChangeSql = true
			};
		}
		/// <summary>
		/// Converts a whole TableDescription rather than a bare schema. It takes the unconverted,
		/// generator-based description from the parameterless GetTableVwTerminerl, passes it with
		/// dbVersion to ConvertTable, and returns that result directly. It does not draw on the
		/// hand-written SQL of the parameterless GetTableVwTerminerlFix, so the two Fix overloads
		/// start from different sources.
		/// </summary>
		public static TableDescription GetTableVwTerminerlFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			// The argument is the full description, carrying its table name and
			// AutoGenerateChangeSql setting, rather than the schema alone as in
			// GetTableVwTerminerl(DbInfo).
			return ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable
				(dbVersion,GetTableVwTerminerl());
		}
		/// <summary>
		/// Hand-written SQL for VW_TERMINERL, built the same way as GetTableVwTerminFix. Its 49
		/// columns are the VW_TERMIN set without DATUMALT, DOSYNC and PFLICHTTERMIN, plus an extra
		/// TERMINID. They also come in a different order: REFERENZ follows REMINDER, ARBEITSZEIT
		/// and STATUSID precede BEGINZEIT, and OPTIONS sits between DEFAULTTEXT and FORMULAR.
		/// Statements and parameter lists therefore cannot be copied between the two tables
		/// position by position.
		/// </summary>
		public static TableDescription GetTableVwTerminerlFix()
		{
			// Within this method, the SELECT, INSERT, VALUES, UPDATE SET and Parameters lists
			// share one order, and each @ name, such as @Terminid, appears once in Parameters. A
			// column added to one list has to be added to all of them at the same position. As
			// with VW_TERMIN, UPDATE and DELETE end at WHERE and need a condition appended. Types
			// follow the same mapping, with @Terminid declared as Int32.
			return new TableDescription("VwTerminerl")
			{
				SqlSelect = @"SELECT ID, DATUM, OBJEKT, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REMINDER, REFERENZ, REFERENZID, PDFID, ARCHIVID, STRINGFELD, VONZEIT, BISZEIT, PARTEIID, MONAT, JAHR, RECHID, RECHSTAT, ERLEDIGTID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, ARBEITSZEIT, STATUSID, BEGINZEIT, ENDZEIT, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, ERLEDIGTREFERENZID, TERMINID, AUFGABENID, KATEGORIE, FARBE, FARBEERLEDIGT, MUSTERRECHNUNGID, TARIF, SORTNR, DEFAULTPERIODE, DEFAULTTEXT, OPTIONS, FORMULAR
							FROM VW_TERMINERL",
				SqlInsert = @"INSERT INTO VW_TERMINERL (
							ID, DATUM, OBJEKT, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REMINDER, REFERENZ, REFERENZID, PDFID, ARCHIVID, STRINGFELD, VONZEIT, BISZEIT, PARTEIID, MONAT, JAHR, RECHID, RECHSTAT, ERLEDIGTID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, ARBEITSZEIT, STATUSID, BEGINZEIT, ENDZEIT, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, ERLEDIGTREFERENZID, TERMINID, AUFGABENID, KATEGORIE, FARBE, FARBEERLEDIGT, MUSTERRECHNUNGID, TARIF, SORTNR, DEFAULTPERIODE, DEFAULTTEXT, OPTIONS, FORMULAR)
							VALUES (
							@Id, @Datum, @Objekt, @Hk, @Mitarbeiter, @Termintyp, @Bezeichnung, @Text, @Zeit, @Reminder, @Referenz, @Referenzid, @Pdfid, @Archivid, @Stringfeld, @Vonzeit, @Biszeit, @Parteiid, @Monat, @Jahr, @Rechid, @Rechstat, @Erledigtid, @Durchgefuehrt, @Datumdurchfuehrung, @Durchgefuehrtvon, @Arbeitszeit, @Statusid, @Beginzeit, @Endzeit, @Bemerkung, @Unterschrift, @Unterschrift2, @Unterschrift3, @Utext, @Ztext, @Erledigtreferenzid, @Terminid, @Aufgabenid, @Kategorie, @Farbe, @Farbeerledigt, @Musterrechnungid, @Tarif, @Sortnr, @Defaultperiode, @Defaulttext, @Options, @Formular)",
				SqlUpdate = @"UPDATE VW_TERMINERL SET
							ID=@Id, DATUM=@Datum, OBJEKT=@Objekt, HK=@Hk, MITARBEITER=@Mitarbeiter, TERMINTYP=@Termintyp, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, ZEIT=@Zeit, REMINDER=@Reminder, REFERENZ=@Referenz, REFERENZID=@Referenzid, PDFID=@Pdfid, ARCHIVID=@Archivid, STRINGFELD=@Stringfeld, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, PARTEIID=@Parteiid, MONAT=@Monat, JAHR=@Jahr, RECHID=@Rechid, RECHSTAT=@Rechstat, ERLEDIGTID=@Erledigtid, DURCHGEFUEHRT=@Durchgefuehrt, DATUMDURCHFUEHRUNG=@Datumdurchfuehrung, DURCHGEFUEHRTVON=@Durchgefuehrtvon, ARBEITSZEIT=@Arbeitszeit, STATUSID=@Statusid, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit, BEMERKUNG=@Bemerkung, UNTERSCHRIFT=@Unterschrift, UNTERSCHRIFT2=@Unterschrift2, UNTERSCHRIFT3=@Unterschrift3, UTEXT=@Utext, ZTEXT=@Ztext, ERLEDIGTREFERENZID=@Erledigtreferenzid, TERMINID=@Terminid, AUFGABENID=@Aufgabenid, KATEGORIE=@Kategorie, FARBE=@Farbe, FARBEERLEDIGT=@Farbeerledigt, MUSTERRECHNUNGID=@Musterrechnungid, TARIF=@Tarif, SORTNR=@Sortnr, DEFAULTPERIODE=@Defaultperiode, DEFAULTTEXT=@Defaulttext, OPTIONS=@Options, FORMULAR=@Formular
							WHERE ",
				SqlDelete = @"DELETE FROM VW_TERMINERL WHERE ",
				AutoGenerateChangeSql = true,
				Parameters =
					{
						new SqlParameterData ("@Id", DbType.Int32),
						new SqlParameterData ("@Datum", DbType.DateTime),
						new SqlParameterData ("@Objekt", DbType.String, 10),
						new SqlParameterData ("@Hk", DbType.String, 1),
						new SqlParameterData ("@Mitarbeiter", DbType.String, 1),
						new SqlParameterData ("@Termintyp", DbType.Int16),
						new SqlParameterData ("@Bezeichnung", DbType.String, 255),
						new SqlParameterData ("@Text", DbType.String),
						new SqlParameterData ("@Zeit", DbType.Int16),
						new SqlParameterData ("@Reminder", DbType.Int16),
						new SqlParameterData ("@Referenz", DbType.String, 10),
						new SqlParameterData ("@Referenzid", DbType.Int32),
						new SqlParameterData ("@Pdfid", DbType.Int32),
						new SqlParameterData ("@Archivid", DbType.Int16),
						new SqlParameterData ("@Stringfeld", DbType.String),
						new SqlParameterData ("@Vonzeit", DbType.Int16),
						new SqlParameterData ("@Biszeit", DbType.Int16),
						new SqlParameterData ("@Parteiid", DbType.Int32),
						new SqlParameterData ("@Monat", DbType.Int16),
						new SqlParameterData ("@Jahr", DbType.Int16),
						new SqlParameterData ("@Rechid", DbType.Int32),
						new SqlParameterData ("@Rechstat", DbType.String, 1),
						new SqlParameterData ("@Erledigtid", DbType.Int32),
						new SqlParameterData ("@Durchgefuehrt", DbType.String, 1),
						new SqlParameterData ("@Datumdurchfuehrung", DbType.DateTime),
						new SqlParameterData ("@Durchgefuehrtvon", DbType.String, 1),
						new SqlParameterData ("@Arbeitszeit", DbType.Int16),
						new SqlParameterData ("@Statusid", DbType.Int32),
						new SqlParameterData ("@Beginzeit", DbType.Int16),
						new SqlParameterData ("@Endzeit", DbType.Int16),
						new SqlParameterData ("@Bemerkung", DbType.String, 255),
						new SqlParameterData ("@Unterschrift", DbType.Binary),
						new SqlParameterData ("@Unterschrift2", DbType.Binary),
						new SqlParameterData ("@Unterschrift3", DbType.Binary),
						new SqlParameterData ("@Utext", DbType.String),
						new SqlParameterData ("@Ztext", DbType.String, 255),
						new SqlParameterData ("@Erledigtreferenzid", DbType.Int32),
						new SqlParameterData ("@Terminid", DbType.Int32),
						new SqlParameterData ("@Aufgabenid", DbType.Int32),
						new SqlParameterData ("@Kategorie", DbType.String, 40),
						new SqlParameterData ("@Farbe", DbType.Int32),
						new SqlParameterData ("@Farbeerledigt", DbType.Int32),
						new SqlParameterData ("@Musterrechnungid", DbType.Int32),
						new SqlParameterData ("@Tarif", DbType.String, 20),
						new SqlParameterData ("@Sortnr", DbType.Int16),
						new SqlParameterData ("@Defaultperiode", DbType.Int16),
						new SqlParameterData ("@Defaulttext", DbType.String, 255),
						new SqlParameterData ("@Options", DbType.Int16),
						new SqlParameterData ("@Formular", DbType.String, 255)
					},
				ParameterCreated = true
			};
		}
	}
}
