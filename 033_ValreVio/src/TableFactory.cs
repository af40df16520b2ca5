/*
 * Builds database table descriptions for ADRESSBUCH, ADRESSE, ANWENDER, ARBEIT and ARCHIVDB as
 * static factory methods that share no state, so every call returns newly constructed objects. For
 * a table such as ADRESSE, GetDsTableAdresse lists the columns with SQL type, size, domain name,
 * key and nullability flags. GetTableAdresse wraps that list as the SqlGenerator of a
 * TableDescription, either directly or, in the DbInfo overload, after
 * TableFactoryLegacy.ConvertTable. GetTableAdresseFix() instead spells out literal SELECT, INSERT,
 * UPDATE and DELETE text with a typed parameter list. Its DbInfo overload passes the
 * generator-based description to ConvertTable.
 */
using System;
using System.Linq;
using MeldaVex.DBConnection;
using ValreVio.TablesEnhanced;

namespace ValreVio
{
    public partial class TableFactory
    {

		// http://www.firebirdsql.org/refdocs/langrefupd21-intfunc-cast.html
		// http://www.firebirdsql.org/file/documentation/reference_manuals/fblangref25-en/html/firebird-25-language-reference.html#fblangref25-datatypes-casttypes

		public static MeldaVex.DBConnection.TableDescription GetTableAdressbuch(DbInfo dbVersion)
		{
			// The column list from GetDsTableAdressbuch goes through
			// TableFactoryLegacy.ConvertTable with dbVersion before it becomes the SqlGenerator,
			// so the result can differ by DbInfo. The parameterless overload below assigns the
			// same list without that step.
			return new TableDescription("Adressbuch")
				   {
					   SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableAdressbuch()),
					   AutoGenerateChangeSql = true
				   };
		}
		/// <summary>
		/// Same table name and AutoGenerateChangeSql setting as the DbInfo overload, but the
		/// DsTable is assigned to SqlGenerator as is, with no DbInfo involved.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAdressbuch()
		{
			return new TableDescription("Adressbuch")
				   {
					   SqlGenerator = GetDsTableAdressbuch(),
					   AutoGenerateChangeSql = true
				   };
		}

		/// <summary>
		/// Converts the generator-based description from GetTableAdressbuch(), not the literal-SQL
		/// one built by the parameterless overload below. It uses the ConvertTable overload that
		/// takes a whole TableDescription rather than a DsTable.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAdressbuchFix(DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion,GetTableAdressbuch());
		}

		public static MeldaVex.DBConnection.TableDescription GetTableAdressbuchFix()
		{
			// The "\r\n" and tab characters inside the strings only lay out the SQL text and are
			// plain whitespace to the SQL parser. The parameters follow the column order of the
			// SELECT. Their types mirror GetDsTableAdressbuch: an integer of size 4 maps to Int32,
			// and varchar 40 maps to String with size 40. The char 1 column AKTIVIERT maps to
			// String with size 1.
			return new TableDescription("Adressbuch")
				   {
					   SqlSelect = "SELECT ID, BEZEICHNUNG, PERSON, EINTRAGSTYP, LASTCHANGEID, PERSONHISTORYID, VERWENDUNG, AKTIVIERT\r\n" +
					               "\t\t\t\t\t\t\tFROM ADRESSBUCH",
					   SqlInsert = "INSERT INTO ADRESSBUCH (\r\n" +
					               "\t\t\t\t\t\t\tID, BEZEICHNUNG, PERSON, EINTRAGSTYP, LASTCHANGEID, PERSONHISTORYID, VERWENDUNG, AKTIVIERT)\r\n" +
					               "\t\t\t\t\t\t\tVALUES (\r\n" +
					               "\t\t\t\t\t\t\t@Id, @Bezeichnung, @Person, @Eintragstyp, @Lastchangeid, @Personhistoryid, @Verwendung, @Aktiviert)",
					   SqlUpdate = "UPDATE ADRESSBUCH SET\r\n" +
					               "\t\t\t\t\t\t\tID=@Id, BEZEICHNUNG=@Bezeichnung, PERSON=@Person, EINTRAGSTYP=@Eintragstyp, LASTCHANGEID=@Lastchangeid, PERSONHISTORYID=@Personhistoryid, VERWENDUNG=@Verwendung, AKTIVIERT=@Aktiviert\r\n" +
					               "\t\t\t\t\t\t\tWHERE ID=@Id",
					   SqlDelete = "DELETE FROM ADRESSBUCH WHERE ID=@Id",
					   AutoGenerateChangeSql = true,
					   Parameters =
					   {
						   new SqlParameterData("@Id",System.Data.DbType.Int32),
						   new SqlParameterData("@Bezeichnung",System.Data.DbType.String,40),
						   new SqlParameterData("@Person",System.Data.DbType.Int32),
						   new SqlParameterData("@Eintragstyp",System.Data.DbType.String,40),
						   new SqlParameterData("@Lastchangeid",System.Data.DbType.Int32),
						   new SqlParameterData("@Personhistoryid",System.Data.DbType.Int32),
						   new SqlParameterData("@Verwendung",System.Data.DbType.Int32),
						   new SqlParameterData("@Aktiviert",System.Data.DbType.String,1)
					   },
					   ParameterCreated = true,
				   };
		}
		public static DsTable GetDsTableAdressbuch()
		{
			// A new DsTable is built on every call, so a caller that edits Properties does not
			// affect later callers or the TableDescription overloads, which call this method
			// afresh.
			return new DsTable("ADRESSBUCH")
				   {
					   Properties =
					   {
						   new RecordProperty("ID","integer",4,"W$ID",TaKey:true),
						   new RecordProperty("BEZEICHNUNG","varchar",40,"W$NAME"),
						   new RecordProperty("PERSON","integer",4,"W$ID"),
						   new RecordProperty("EINTRAGSTYP","varchar",40,"W$TEXT40",IsNullable:true),
						   new RecordProperty("LASTCHANGEID","integer",4,"W$REFID",IsNullable:true),
						   new RecordProperty("PERSONHISTORYID","integer",4,"W$ID"),
						   new RecordProperty("VERWENDUNG","integer",4,"W$INTEGER"),
						   new RecordProperty("AKTIVIERT","char",1,"W$BOOL_T")
					   }
				   };
		}
		/// <summary>
		/// Same shape as GetTableAdressbuch(DbInfo): the ADRESSE column list is converted for
		/// dbVersion via TableFactoryLegacy.ConvertTable and then used as SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAdresse(DbInfo dbVersion)
		{
			return new TableDescription("Adresse")
				   {
					   SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableAdresse()),
					   AutoGenerateChangeSql = true
				   };
		}
		/// <summary>
		/// Uses the ADRESSE column list directly as SqlGenerator, without any DbInfo-dependent
		/// conversion.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAdresse()
		{
			return new TableDescription("Adresse")
				   {
					   SqlGenerator = GetDsTableAdresse(),
					   AutoGenerateChangeSql = true
				   };
		}

		/// <summary>
		/// Hands the generator-based description from GetTableAdresse() to ConvertTable. The
		/// literal-SQL overload is not involved.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAdresseFix(DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion,GetTableAdresse());
		}

		public static MeldaVex.DBConnection.TableDescription GetTableAdresseFix()
		{
			// ORT is bound as Int32, not as a string, because the ADRESSE column ORT is an integer
			// in GetDsTableAdresse. GEBIET gets size 255 to match its varchar 255 column. The
			// seven parameters follow the SELECT column order.
			return new TableDescription("Adresse")
				   {
					   SqlSelect = "SELECT ID, STRASSE, ORT, GEBIET, LASTCHANGEID, GEMEINDENR, STRASSENKENNZIFFER\r\n" +
					               "\t\t\t\t\t\t\tFROM ADRESSE",
					   SqlInsert = "INSERT INTO ADRESSE (\r\n" +
					               "\t\t\t\t\t\t\tID, STRASSE, ORT, GEBIET, LASTCHANGEID, GEMEINDENR, STRASSENKENNZIFFER)\r\n" +
					               "\t\t\t\t\t\t\tVALUES (\r\n" +
					               "\t\t\t\t\t\t\t@Id, @Strasse, @Ort, @Gebiet, @Lastchangeid, @Gemeindenr, @Strassenkennziffer)",
					   SqlUpdate = "UPDATE ADRESSE SET\r\n" +
					               "\t\t\t\t\t\t\tID=@Id, STRASSE=@Strasse, ORT=@Ort, GEBIET=@Gebiet, LASTCHANGEID=@Lastchangeid, GEMEINDENR=@Gemeindenr, STRASSENKENNZIFFER=@Strassenkennziffer\r\n" +
					               "\t\t\t\t\t\t\tWHERE ID=@Id",
					   SqlDelete = "DELETE FROM ADRESSE WHERE ID=@Id",
					   AutoGenerateChangeSql = true,
					   Parameters =
					   {
						   new SqlParameterData("@Id",System.Data.DbType.Int32),
						   new SqlParameterData("@Strasse",System.Data.DbType.String,40),
						   new SqlParameterData("@Ort",System.Data.DbType.Int32),
						   new SqlParameterData("@Gebiet",System.Data.DbType.String,255),
						   new SqlParameterData("@Lastchangeid",System.Data.DbType.Int32),
						   new SqlParameterData("@Gemeindenr",System.Data.DbType.Int32),
						   new SqlParameterData("@Strassenkennziffer",System.Data.DbType.Int32)
					   },
					   ParameterCreated = true,
				   };
		}
		/// <summary>
		/// ID is the TaKey column. GEBIET, LASTCHANGEID, GEMEINDENR and STRASSENKENNZIFFER are
		/// nullable. STRASSE and ORT, like ID, are not marked nullable.
		/// </summary>
		public static DsTable GetDsTableAdresse()
		{
			// A fresh DsTable is created per call, so the TableDescription overloads above never
			// share one instance.
			return new DsTable("ADRESSE")
				   {
					   Properties =
					   {
						   new RecordProperty("ID","integer",4,"W$ID",TaKey:true),
						   new RecordProperty("STRASSE","varchar",40,"W$NAME"),
						   new RecordProperty("ORT","integer",4,"W$ID"),
						   new RecordProperty("GEBIET","varchar",255,"W$EINGABE",IsNullable:true),
						   new RecordProperty("LASTCHANGEID","integer",4,"W$REFID",IsNullable:true),
						   new RecordProperty("GEMEINDENR","integer",4,"W$GEMEINDE",IsNullable:true),
						   new RecordProperty("STRASSENKENNZIFFER","integer",4,"W$GWZ1",IsNullable:true)
					   }
				   };
		}
		/// <summary>
		/// Same pattern as the other DbInfo overloads: the ANWENDER column list is converted for
		/// dbVersion before becoming the SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAnwender(DbInfo dbVersion)
		{
			return new TableDescription("Anwender")
				   {
					   SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableAnwender()),
					   AutoGenerateChangeSql = true
				   };
		}
		/// <summary>
		/// Uses the ANWENDER column list directly as SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAnwender()
		{
			return new TableDescription("Anwender")
				   {
					   SqlGenerator = GetDsTableAnwender(),
					   AutoGenerateChangeSql = true
				   };
		}

		/// <summary>
		/// Converts the generator-based ANWENDER description from GetTableAnwender(), not the
		/// literal-SQL variant.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableAnwenderFix(DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion,GetTableAnwender());
		}

		public static MeldaVex.DBConnection.TableDescription GetTableAnwenderFix()
		{
			// Type mapping from the column list: timestamp 8 becomes DateTime (LASTSYNC). Smallint
			// 2 becomes Int16 (IDRANGE, JAHR, NR). Char 1 becomes String with size 1 (AKTIV, TYP,
			// CHANGED, MITARBEITER). The ten AKT_ integer columns become Int32. There is one
			// parameter per column, in the SELECT order, so inserting a column in the middle needs
			// matching edits in every statement and in this list.
			return new TableDescription("Anwender")
				   {
					   SqlSelect = "SELECT NAME, AKTIV, LASTSYNC, IDRANGE, AKT_B, AKT_CHANGE, AKT_E, AKT_G, AKT_K, AKT_LOG, AKT_REP, AKT_SYS, AKT_U, AKT_UPD, TYP, EXCHANGEPATH, JAHR, ID, DBVERSION, DEVICEID, KASSAKONTO, AUFTRAGLFDNR, NR, CHANGED, MITARBEITER, FARBE, OPTIONS, ARCHIVPFAD, INFO\r\n" +
					               "\t\t\t\t\t\t\tFROM ANWENDER",
					   SqlInsert = "INSERT INTO ANWENDER (\r\n" +
					               "\t\t\t\t\t\t\tNAME, AKTIV, LASTSYNC, IDRANGE, AKT_B, AKT_CHANGE, AKT_E, AKT_G, AKT_K, AKT_LOG, AKT_REP, AKT_SYS, AKT_U, AKT_UPD, TYP, EXCHANGEPATH, JAHR, ID, DBVERSION, DEVICEID, KASSAKONTO, AUFTRAGLFDNR, NR, CHANGED, MITARBEITER, FARBE, OPTIONS, ARCHIVPFAD, INFO)\r\n" +
					               "\t\t\t\t\t\t\tVALUES (\r\n" +
					               "\t\t\t\t\t\t\t@Name, @Aktiv, @Lastsync, @Idrange, @Akt_b, @Akt_change, @Akt_e, @Akt_g, @Akt_k, @Akt_log, @Akt_rep, @Akt_sys, @Akt_u, @Akt_upd, @Typ, @Exchangepath, @Jahr, @Id, @Dbversion, @Deviceid, @Kassakonto, @Auftraglfdnr, @Nr, @Changed, @Mitarbeiter, @Farbe, @Options, @Archivpfad, @Info)",
					   SqlUpdate = "UPDATE ANWENDER SET\r\n" +
					               "\t\t\t\t\t\t\tNAME=@Name, AKTIV=@Aktiv, LASTSYNC=@Lastsync, IDRANGE=@Idrange, AKT_B=@Akt_b, AKT_CHANGE=@Akt_change, AKT_E=@Akt_e, AKT_G=@Akt_g, AKT_K=@Akt_k, AKT_LOG=@Akt_log, AKT_REP=@Akt_rep, AKT_SYS=@Akt_sys, AKT_U=@Akt_u, AKT_UPD=@Akt_upd, TYP=@Typ, EXCHANGEPATH=@Exchangepath, JAHR=@Jahr, ID=@Id, DBVERSION=@Dbversion, DEVICEID=@Deviceid, KASSAKONTO=@Kassakonto, AUFTRAGLFDNR=@Auftraglfdnr, NR=@Nr, CHANGED=@Changed, MITARBEITER=@Mitarbeiter, FARBE=@Farbe, OPTIONS=@Options, ARCHIVPFAD=@Archivpfad, INFO=@Info\r\n" +
					               "\t\t\t\t\t\t\tWHERE NAME=@Name",
					   SqlDelete = "DELETE FROM ANWENDER WHERE NAME=@Name",
					   AutoGenerateChangeSql = true,
					   Parameters =
					   {
						   new SqlParameterData("@Name",System.Data.DbType.String,40),
						   new SqlParameterData("@Aktiv",System.Data.DbType.String,1),
						   new SqlParameterData("@Lastsync",System.Data.DbType.DateTime),
						   new SqlParameterData("@Idrange",System.Data.DbType.Int16),
						   new SqlParameterData("@Akt_b",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_change",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_e",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_g",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_k",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_log",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_rep",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_sys",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_u",System.Data.DbType.Int32),
						   new SqlParameterData("@Akt_upd",System.Data.DbType.Int32),
						   new SqlParameterData("@Typ",System.Data.DbType.String,1),
						   new SqlParameterData("@Exchangepath",System.Data.DbType.String,255),
						   new SqlParameterData("@Jahr",System.Data.DbType.Int16),
						   new SqlParameterData("@Id",System.Data.DbType.Int32),
						   new SqlParameterData("@Dbversion",System.Data.DbType.String,20),
						   new SqlParameterData("@Deviceid",System.Data.DbType.String,40),
						   new SqlParameterData("@Kassakonto",System.Data.DbType.Int32),
						   new SqlParameterData("@Auftraglfdnr",System.Data.DbType.Int32),
						   new SqlParameterData("@Nr",System.Data.DbType.Int16),
						   new SqlParameterData("@Changed",System.Data.DbType.String,1),
						   new SqlParameterData("@Mitarbeiter",System.Data.DbType.String,1),
						   new SqlParameterData("@Farbe",System.Data.DbType.Int32),
						   new SqlParameterData("@Options",System.Data.DbType.String,255),
						   new SqlParameterData("@Archivpfad",System.Data.DbType.String,255),
						   new SqlParameterData("@Info",System.Data.DbType.String,255)
					   },
					   ParameterCreated = true,
				   };
		}
		/// <summary>
		/// NAME is the TaKey column. The ANWENDER columns marked IsNullable are LASTSYNC,
		/// EXCHANGEPATH, DBVERSION, DEVICEID, KASSAKONTO, CHANGED, MITARBEITER, FARBE, OPTIONS,
		/// ARCHIVPFAD and INFO. ID here has domain W$INTEGER rather than the W$ID used by the key
		/// columns of the other tables.
		/// </summary>
		public static DsTable GetDsTableAnwender()
		{
			// Builds a new column list per call. The order of Properties matches the column order
			// of the literal SELECT text.
			return new DsTable("ANWENDER")
				   {
					   Properties =
					   {
						   new RecordProperty("NAME","varchar",40,"W$NAME",TaKey:true),
						   new RecordProperty("AKTIV","char",1,"W$BOOL_F"),
						   new RecordProperty("LASTSYNC","timestamp",8,"W$DATUM",IsNullable:true),
						   new RecordProperty("IDRANGE","smallint",2,"W$SHORTID"),
						   new RecordProperty("AKT_B","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_CHANGE","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_E","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_G","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_K","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_LOG","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_REP","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_SYS","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_U","integer",4,"W$INTEGER"),
						   new RecordProperty("AKT_UPD","integer",4,"W$INTEGER"),
						   new RecordProperty("TYP","char",1,"W$ANWENDERTYP"),
						   new RecordProperty("EXCHANGEPATH","varchar",255,"W$TEXTLARGE",IsNullable:true),
						   new RecordProperty("JAHR","smallint",2,"W$JAHR"),
						   new RecordProperty("ID","integer",4,"W$INTEGER"),
						   new RecordProperty("DBVERSION","varchar",20,"W$TEXT20",IsNullable:true),
						   new RecordProperty("DEVICEID","varchar",40,"W$TEXT40",IsNullable:true),
						   new RecordProperty("KASSAKONTO","integer",4,"W$REFID",IsNullable:true),
						   new RecordProperty("AUFTRAGLFDNR","integer",4,"W$INTEGER"),
						   new RecordProperty("NR","smallint",2,"W$SHORTNUM"),
						   new RecordProperty("CHANGED","char",1,"W$BOOLX",IsNullable:true),
						   new RecordProperty("MITARBEITER","char",1,"W$GESELLE_N",IsNullable:true),
						   new RecordProperty("FARBE","integer",4,"W$FARBE",IsNullable:true),
						   new RecordProperty("OPTIONS","varchar",255,"W$TEXTLARGE",IsNullable:true),
						   new RecordProperty("ARCHIVPFAD","varchar",255,"W$TEXTLARGE",IsNullable:true),
						   new RecordProperty("INFO","varchar",255,"W$TEXTLARGE",IsNullable:true)
					   }
				   };
		}
		/// <summary>
		/// Same pattern: the ARBEIT column list is converted with TableFactoryLegacy.ConvertTable
		/// for dbVersion and used as SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableArbeit(DbInfo dbVersion)
		{
			return new TableDescription("Arbeit")
				   {
					   SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableArbeit()),
					   AutoGenerateChangeSql = true
				   };
		}
		/// <summary>
		/// Uses the ARBEIT column list directly as SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableArbeit()
		{
			return new TableDescription("Arbeit")
				   {
					   SqlGenerator = GetDsTableArbeit(),
					   AutoGenerateChangeSql = true
				   };
		}

		/// <summary>
		/// Converts the generator-based ARBEIT description from GetTableArbeit(), not the
		/// literal-SQL variant below.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableArbeitFix(DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion,GetTableArbeit());
		}

		public static MeldaVex.DBConnection.TableDescription GetTableArbeitFix()
		{
			// Numeric columns of size 4 (STK, GM, ANZAHL, ZUSCHLAG) are bound as Single. Decimal
			// columns of size 8 (HLPREIS, NLPREIS, EKPREIS, EKNEBENPREIS) are bound as Double. The
			// text blob DETAILTEXT is bound as String with no size. MITARBEITER is String 12 here
			// because its ARBEIT column is varchar 12, whereas in ANWENDER it is char 1. KONTONAME
			// is Int32 because its column is an integer.
			return new TableDescription("Arbeit")
				   {
					   SqlSelect = "SELECT ID, AUFTRAGID, LFDNR, TARIFTYP, TARIF, KBID, KEHRMONAT, EXTRA, EINHEITHL, BEZEICHNUNG, DETAILTEXT, RECHNUNGSTEXT, STK, GM, ANZAHL, HLPREIS, NLPREIS, EKPREIS, EKNEBENPREIS, ZUSCHLAG, KEHRTAG, MITARBEITER, KONTONAME, LASTCHANGEID, ZEIT\r\n" +
					               "\t\t\t\t\t\t\tFROM ARBEIT",
					   SqlInsert = "INSERT INTO ARBEIT (\r\n" +
					               "\t\t\t\t\t\t\tID, AUFTRAGID, LFDNR, TARIFTYP, TARIF, KBID, KEHRMONAT, EXTRA, EINHEITHL, BEZEICHNUNG, DETAILTEXT, RECHNUNGSTEXT, STK, GM, ANZAHL, HLPREIS, NLPREIS, EKPREIS, EKNEBENPREIS, ZUSCHLAG, KEHRTAG, MITARBEITER, KONTONAME, LASTCHANGEID, ZEIT)\r\n" +
					               "\t\t\t\t\t\t\tVALUES (\r\n" +
					               "\t\t\t\t\t\t\t@Id, @Auftragid, @Lfdnr, @Tariftyp, @Tarif, @Kbid, @Kehrmonat, @Extra, @Einheithl, @Bezeichnung, @Detailtext, @Rechnungstext, @Stk, @Gm, @Anzahl, @Hlpreis, @Nlpreis, @Ekpreis, @Eknebenpreis, @Zuschlag, @Kehrtag, @Mitarbeiter, @Kontoname, @Lastchangeid, @Zeit)",
					   SqlUpdate = "UPDATE ARBEIT SET\r\n" +
					               "\t\t\t\t\t\t\tID=@Id, AUFTRAGID=@Auftragid, LFDNR=@Lfdnr, TARIFTYP=@Tariftyp, TARIF=@Tarif, KBID=@Kbid, KEHRMONAT=@Kehrmonat, EXTRA=@Extra, EINHEITHL=@Einheithl, BEZEICHNUNG=@Bezeichnung, DETAILTEXT=@Detailtext, RECHNUNGSTEXT=@Rechnungstext, STK=@Stk, GM=@Gm, ANZAHL=@Anzahl, HLPREIS=@Hlpreis, NLPREIS=@Nlpreis, EKPREIS=@Ekpreis, EKNEBENPREIS=@Eknebenpreis, ZUSCHLAG=@Zuschlag, KEHRTAG=@Kehrtag, MITARBEITER=@Mitarbeiter, KONTONAME=@Kontoname, LASTCHANGEID=@Lastchangeid, ZEIT=@Zeit\r\n" +
					               "\t\t\t\t\t\t\tWHERE ID=@Id",
					   SqlDelete = "DELETE FROM ARBEIT WHERE ID=@Id",
					   AutoGenerateChangeSql = true,
					   Parameters =
					   {
						   new SqlParameterData("@Id",System.Data.DbType.Int32),
						   new SqlParameterData("@Auftragid",System.Data.DbType.Int32),
						   new SqlParameterData("@Lfdnr",System.Data.DbType.Int16),
						   new SqlParameterData("@Tariftyp",System.Data.DbType.Int16),
						   new SqlParameterData("@Tarif",System.Data.DbType.String,20),
						   new SqlParameterData("@Kbid",System.Data.DbType.Int32),
						   new SqlParameterData("@Kehrmonat",System.Data.DbType.Int16),
						   new SqlParameterData("@Extra",System.Data.DbType.String,1),
						   new SqlParameterData("@Einheithl",System.Data.DbType.String,10),
						   new SqlParameterData("@Bezeichnung",System.Data.DbType.String,80),
						   new SqlParameterData("@Detailtext",System.Data.DbType.String),
						   new SqlParameterData("@Rechnungstext",System.Data.DbType.String,255),
						   new SqlParameterData("@Stk",System.Data.DbType.Single),
						   new SqlParameterData("@Gm",System.Data.DbType.Single),
						   new SqlParameterData("@Anzahl",System.Data.DbType.Single),
						   new SqlParameterData("@Hlpreis",System.Data.DbType.Double),
						   new SqlParameterData("@Nlpreis",System.Data.DbType.Double),
						   new SqlParameterData("@Ekpreis",System.Data.DbType.Double),
						   new SqlParameterData("@Eknebenpreis",System.Data.DbType.Double),
						   new SqlParameterData("@Zuschlag",System.Data.DbType.Single),
						   new SqlParameterData("@Kehrtag",System.Data.DbType.String,60),
						   new SqlParameterData("@Mitarbeiter",System.Data.DbType.String,12),
						   new SqlParameterData("@Kontoname",System.Data.DbType.Int32),
						   new SqlParameterData("@Lastchangeid",System.Data.DbType.Int32),
						   new SqlParameterData("@Zeit",System.Data.DbType.Int16)
					   },
					   ParameterCreated = true,
				   };
		}
		/// <summary>
		/// ID is the TaKey column. DETAILTEXT is declared as "blob sub_type 1" with size
		/// int.MaxValue, which pairs with the unsized String parameter in the literal variant.
		/// DETAILTEXT and KEHRTAG are the two columns with an empty domain string. The price and
		/// quantity columns carry no IsNullable flag, while TARIF, KBID, texts, MITARBEITER,
		/// LASTCHANGEID and ZEIT do.
		/// </summary>
		public static DsTable GetDsTableArbeit()
		{
			// A new DsTable is created on every call, so the ARBEIT TableDescription overloads
			// each get their own copy of the column list.
			return new DsTable("ARBEIT")
				   {
					   Properties =
					   {
						   new RecordProperty("ID","integer",4,"W$ID",TaKey:true),
						   new RecordProperty("AUFTRAGID","integer",4,"W$ID"),
						   new RecordProperty("LFDNR","smallint",2,"W$LFDNR"),
						   new RecordProperty("TARIFTYP","smallint",2,"W$SHORTNUM"),
						   new RecordProperty("TARIF","varchar",20,"W$TARNR_N",IsNullable:true),
						   new RecordProperty("KBID","integer",4,"W$REFID",IsNullable:true),
						   new RecordProperty("KEHRMONAT","smallint",2,"W$MONAT"),
						   new RecordProperty("EXTRA","char",1,"W$BOOL_F"),
						   new RecordProperty("EINHEITHL","varchar",10,"W$EINHEIT",IsNullable:true),
						   new RecordProperty("BEZEICHNUNG","varchar",80,"W$TEXT80",IsNullable:true),
						   new RecordProperty("DETAILTEXT","blob sub_type 1",int.MaxValue,"",IsNullable:true),
						   new RecordProperty("RECHNUNGSTEXT","varchar",255,"W$TEXTLARGE",IsNullable:true),
						   new RecordProperty("STK","numeric",4,"W$STK"),
						   new RecordProperty("GM","numeric",4,"W$STK"),
						   new RecordProperty("ANZAHL","numeric",4,"W$STK"),
						   new RecordProperty("HLPREIS","decimal",8,"W$CURRENCY"),
						   new RecordProperty("NLPREIS","decimal",8,"W$CURRENCY"),
						   new RecordProperty("EKPREIS","decimal",8,"W$CURRENCY"),
						   new RecordProperty("EKNEBENPREIS","decimal",8,"W$CURRENCY"),
						   new RecordProperty("ZUSCHLAG","numeric",4,"W$PROZENT"),
						   new RecordProperty("KEHRTAG","varchar",60,"",IsNullable:true),
						   new RecordProperty("MITARBEITER","varchar",12,"W$GESELLE_12",IsNullable:true),
						   new RecordProperty("KONTONAME","integer",4,"W$ID"),
						   new RecordProperty("LASTCHANGEID","integer",4,"W$REFID",IsNullable:true),
						   new RecordProperty("ZEIT","smallint",2,"W$SHORTNUM_N",IsNullable:true)
					   }
				   };
		}
		/// <summary>
		/// Same pattern: the column list from GetDsTableArchivdb is converted for dbVersion via
		/// TableFactoryLegacy.ConvertTable and used as SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableArchivdb(DbInfo dbVersion)
		{
			return new TableDescription("Archivdb")
				   {
					   SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableArchivdb()),
					   AutoGenerateChangeSql = true
				   };
		}
		/// <summary>
		/// Uses the result of GetDsTableArchivdb directly as SqlGenerator, with no DbInfo-dependent
		/// conversion.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableArchivdb()
		{
			return new TableDescription("Archivdb")
				   {
					   SqlGenerator = GetDsTableArchivdb(),
					   AutoGenerateChangeSql = true
				   };
		}

		/// <summary>
		/// Converts the generator-based ARCHIVDB description from GetTableArchivdb(), not the
		/// literal-SQL variant below.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableArchivdbFix(DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion,GetTableArchivdb());
		}

		public static MeldaVex.DBConnection.TableDescription GetTableArchivdbFix()
		{
			// @Id is bound as Int16 here, while the ID keys of ADRESSBUCH, ADRESSE and ARBEIT are
			// Int32. Values outside -32768..32767 therefore cannot be passed through this
			// parameter. DATUM is bound as DateTime and ISDB as a one-character string.
			return new TableDescription("Archivdb")
				   {
					   SqlSelect = "SELECT ID, SERVER, PFAD, DATUM, ISDB\r\n" +
					               "\t\t\t\t\t\t\tFROM ARCHIVDB",
					   SqlInsert = "INSERT INTO ARCHIVDB (\r\n" +
					               "\t\t\t\t\t\t\tID, SERVER, PFAD, DATUM, ISDB)\r\n" +
					               "\t\t\t\t\t\t\tVALUES (\r\n" +
					               "\t\t\t\t\t\t\t@Id, @Server, @Pfad, @Datum, @Isdb)",
					   SqlUpdate = "UPDATE ARCHIVDB SET\r\n" +
					               "\t\t\t\t\t\t\tID=@Id, SERVER=@Server, PFAD=@Pfad, DATUM=@Datum, ISDB=@Isdb\r\n" +
					               "\t\t\t\t\t\t\tWHERE ID=@Id",
					   SqlDelete = "DELETE FROM ARCHIVDB WHERE ID=@Id",
					   AutoGenerateChangeSql = true,
					   Parameters =
					   {
						   new SqlParameterData("@Id",System.Data.DbType.Int16),
						   new SqlParameterData("@Server",System.Data.DbType.String,40),
						   new SqlParameterData("@Pfad",System.Data.DbType.String,255),
						   new SqlParameterData("@Datum",System.Data.DbType.DateTime),
						   new SqlParameterData("@Isdb",System.Data.DbType.String,1)
					   },
					   ParameterCreated = true,
				   };
		}
    }
}
