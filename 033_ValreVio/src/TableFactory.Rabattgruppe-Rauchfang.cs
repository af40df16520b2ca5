/*
 * Supplies ready-made table descriptions for the RABATTGRUPPE and RAUCHFANG database tables as
 * static methods of the partial TableFactory class. A description is built in one of two ways. In
 * the first, the SELECT, INSERT, UPDATE and DELETE text is written out by hand, together with a
 * parameter list whose names must match every @name used in that text. In the second, a
 * SqlGenerator is set from a DsTable column model, optionally passed through
 * TableFactoryLegacy.ConvertTable for a given DbInfo. The file keeps no fields, so the methods can
 * be called in any order and depend only on their argument.
 */
using MeldaVex.DBConnection;
using ValreVio.TablesEnhanced;
using System.Data;

namespace ValreVio
{
    public partial class TableFactory
    {
        /// <summary>
        /// Builds the RABATTGRUPPE description with fixed SQL text and six typed parameters,
        /// without going through a DsTable model.
        /// </summary>
        public static TableDescription GetTableRabattgruppeFix()
        {
			// Rows are identified by ID alone: UPDATE and DELETE filter on WHERE ID=@Id. Because
			// UPDATE also assigns ID=@Id, the key keeps its value. For example, @Id=7 updates the
			// row with ID 7, and that row still has ID 7 afterwards. Each @name in the four
			// statements has exactly one entry in Parameters. The string sizes there (20 for
			// Kurzbezeichnung, 255 for Bezeichnung) match the varchar lengths declared in
			// GetDsTableRabattgruppe. Keep these in step when changing a column.
			return new TableDescription( "Rabattgruppe" ) { SqlSelect = @"SELECT ID, KURZBEZEICHNUNG, BEZEICHNUNG, LIEFERID, RABATT, LASTCHANGEID
							FROM RABATTGRUPPE", SqlInsert = @"INSERT INTO RABATTGRUPPE (
							ID, KURZBEZEICHNUNG, BEZEICHNUNG, LIEFERID, RABATT, LASTCHANGEID)
							VALUES (
							@Id, @Kurzbezeichnung, @Bezeichnung, @Lieferid, @Rabatt, @Lastchangeid)", SqlUpdate = @"UPDATE RABATTGRUPPE SET
							ID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, BEZEICHNUNG=@Bezeichnung, LIEFERID=@Lieferid, RABATT=@Rabatt, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id", SqlDelete = @"DELETE FROM RABATTGRUPPE WHERE ID=@Id", 
				AutoGenerateChangeSql = true, Parameters = 
				{ 
					new SqlParameterData(@"@Id", DbType.Int32), 
					new SqlParameterData(@"@Kurzbezeichnung", DbType.String, 20),
					new SqlParameterData(@"@Bezeichnung", DbType.String, 255),
					new SqlParameterData(@"@Lieferid", DbType.Int32), 
					new SqlParameterData(@"@Rabatt", DbType.Single), 
					new SqlParameterData(@"@Lastchangeid", DbType.Int32), 
				}, ParameterCreated = true };
        }

        /// <summary>
        /// Describes the RABATTGRUPPE columns as a DsTable model. Each column gets a name, a type
        /// name, a size and a W$ domain label, which gives a column-level alternative to the
        /// hand-written SQL in GetTableRabattgruppeFix.
        /// </summary>
        public static DsTable GetDsTableRabattgruppe()
        {
			// The six properties appear in the same order as the columns in the fixed SELECT. ID
			// is the only property that passes true as the fifth argument, and it is also the
			// column the fixed SQL uses as its key. RABATT is declared numeric with size 4, while
			// the fixed parameter for it uses DbType.Single. LIEFERID and LASTCHANGEID share the
			// W$REFID label.
			return new DsTable( "RABATTGRUPPE" ) 
				{ 
					Properties =
					{ 
						new RecordProperty( @"ID", @"integer", 4, @"W$ID", true),
						new RecordProperty( @"KURZBEZEICHNUNG", @"varchar", 20, @"W$TARNR"),
						new RecordProperty( @"BEZEICHNUNG", @"varchar", 255, @"W$TEXTLARGE", false, true),
						new RecordProperty( @"LIEFERID", @"integer", 4, @"W$REFID", false, true),
						new RecordProperty( @"RABATT", @"numeric", 4, @"W$PROZENT"),
						new RecordProperty( @"LASTCHANGEID", @"integer", 4, @"W$REFID", false, true),
					} 
				}; 
        }

        /// <summary>
        /// Returns a RAUCHFANG description whose SqlGenerator is the column model from
        /// GetDsTableRauchfang after conversion for the given DbInfo. The result therefore depends
        /// on dbVersion.
        /// </summary>
        public static TableDescription GetTableRauchfang( DbInfo dbVersion )
        {
			// This call uses the ConvertTable overload that takes the DsTable itself, not a
			// TableDescription. AutoGenerateChangeSql is set on the new description after
			// conversion.
			return new TableDescription( "Rauchfang" ) { SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableRauchfang()), AutoGenerateChangeSql = true };
        }

        /// <summary>
        /// Same as the DbInfo overload but with no conversion step. The raw GetDsTableRauchfang
        /// model is assigned as SqlGenerator.
        /// </summary>
        public static TableDescription GetTableRauchfang()
        {
			// With no DbInfo available, the DsTable goes in unchanged, so no version-specific
			// adjustment from TableFactoryLegacy applies here.
			return new TableDescription( "Rauchfang" ) { SqlGenerator = GetDsTableRauchfang(), AutoGenerateChangeSql = true };
        }

        /// <summary>
        /// Despite its name, this overload does not use the hand-written SQL of
        /// GetTableRauchfangFix(). It converts the generator-based description from
        /// GetTableRauchfang() for the given DbInfo.
        /// </summary>
        public static TableDescription GetTableRauchfangFix( DbInfo dbVersion )
        {
			// Here ConvertTable receives a whole TableDescription and returns one. This differs
			// from the DsTable overload used in GetTableRauchfang(DbInfo). Changes to
			// GetTableRauchfang() therefore also change what this method returns.
			return TableFactoryLegacy.ConvertTable( dbVersion, GetTableRauchfang());
        }

        /// <summary>
        /// Builds the RAUCHFANG description with fixed SQL text and a hand-written parameter list
        /// covering the table's columns.
        /// </summary>
        public static TableDescription GetTableRauchfangFix()
        {
			// Rows are identified by the pair OBJEKT and BEZEICHNUNG, both strings of size 10.
			// UPDATE and DELETE filter on both, and ID is an ordinary column here, unlike in
			// RABATTGRUPPE. For example, a row with Objekt "A" and Bezeichnung "R1" is updated
			// only where both values match. Because UPDATE also assigns OBJEKT and BEZEICHNUNG
			// from the same parameters, the statement cannot move a row to a new key. SORTFANG
			// appears in the SELECT but not in the INSERT or UPDATE column lists. The parameters
			// follow the SELECT column order. @Notiz and @Stringfeld are declared without a size,
			// while the B01 to B15 flags and several other fields are one-character strings.
			return new TableDescription( "Rauchfang" ) { SqlSelect = @"SELECT OBJEKT, BEZEICHNUNG, ID, TYPBEZEICHNUNG, DURCHMESSER1, DURCHMESSER2, FANGHOEHE, FANGART, WAERMESCHUTZ, BEFEUERUNG, KEHRTUER, PUTZTUER, ZUGANG, NOTIZ, LAGE, FANGART_DRUCK, NEBENLUFT, EXPLOSION, BAUSTOFF, KONDENSATABLAUF, KOPFAUSBILDUNG, KLAPPEIMFANG, LAGEPUTZTUER, LAGEKEHRTUER, KEHRUNGVON, ANSCHLUSS, ANZAHL, WIRKFANGHOEHE, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, GRUPPE, FANGSYSTEM, SORTFANG, CEZEICHENVORH, CEZEICHEN, ANRGESCHOSSE, LECKRATESOLL, LECKRATEIST, UAZEICHENVORH, UAZEICHEN, LASTCHANGEID, STRINGFELD, FTYP, LAENGE, HOEHEKALT, HOEHEDACH, RINGSPALT, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, BEZ1, BEZ2, BEZ3, BAUJAHR, FABRIKAT, FANGTYPE, TEMPERATURKLASSE, RUSSBRANDKLASSE, KONDENSATKLASSE, CHKRUSSBRAND, CHKFEUCHTE, CHKLUFT, CHKRUECKSTROM, CHKPRUEFOEFFNUNG, KESAHERSTELLERID, KESATYPID, HERSTELLERID, PARTEIID, STOCKWERKID, RAUCHFANGGRUPPEID, AUSSEN, PROJEKTGUID, GUID
							FROM RAUCHFANG", SqlInsert = @"INSERT INTO RAUCHFANG (
							OBJEKT, BEZEICHNUNG, ID, TYPBEZEICHNUNG, DURCHMESSER1, DURCHMESSER2, FANGHOEHE, FANGART, WAERMESCHUTZ, BEFEUERUNG, KEHRTUER, PUTZTUER, ZUGANG, NOTIZ, LAGE, FANGART_DRUCK, NEBENLUFT, EXPLOSION, BAUSTOFF, KONDENSATABLAUF, KOPFAUSBILDUNG, KLAPPEIMFANG, LAGEPUTZTUER, LAGEKEHRTUER, KEHRUNGVON, ANSCHLUSS, ANZAHL, WIRKFANGHOEHE, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, GRUPPE, FANGSYSTEM, CEZEICHENVORH, CEZEICHEN, ANRGESCHOSSE, LECKRATESOLL, LECKRATEIST, UAZEICHENVORH, UAZEICHEN, LASTCHANGEID, STRINGFELD, FTYP, LAENGE, HOEHEKALT, HOEHEDACH, RINGSPALT, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, BEZ1, BEZ2, BEZ3, BAUJAHR, FABRIKAT, FANGTYPE, TEMPERATURKLASSE, RUSSBRANDKLASSE, KONDENSATKLASSE, CHKRUSSBRAND, CHKFEUCHTE, CHKLUFT, CHKRUECKSTROM, CHKPRUEFOEFFNUNG, KESAHERSTELLERID, KESATYPID, HERSTELLERID, PARTEIID, STOCKWERKID, RAUCHFANGGRUPPEID, AUSSEN, PROJEKTGUID, GUID)
							VALUES (
							@Objekt, @Bezeichnung, @Id, @Typbezeichnung, @Durchmesser1, @Durchmesser2, @Fanghoehe, @Fangart, @Waermeschutz, @Befeuerung, @Kehrtuer, @Putztuer, @Zugang, @Notiz, @Lage, @Fangart_druck, @Nebenluft, @Explosion, @Baustoff, @Kondensatablauf, @Kopfausbildung, @Klappeimfang, @Lageputztuer, @Lagekehrtuer, @Kehrungvon, @Anschluss, @Anzahl, @Wirkfanghoehe, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Gruppe, @Fangsystem, @Cezeichenvorh, @Cezeichen, @Anrgeschosse, @Leckratesoll, @Leckrateist, @Uazeichenvorh, @Uazeichen, @Lastchangeid, @Stringfeld, @Ftyp, @Laenge, @Hoehekalt, @Hoehedach, @Ringspalt, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Bez1, @Bez2, @Bez3, @Baujahr, @Fabrikat, @Fangtype, @Temperaturklasse, @Russbrandklasse, @Kondensatklasse, @Chkrussbrand, @Chkfeuchte, @Chkluft, @Chkrueckstrom, @Chkpruefoeffnung, @Kesaherstellerid, @Kesatypid, @Herstellerid, @Parteiid, @Stockwerkid, @Rauchfanggruppeid, @Aussen, @Projektguid, @Guid)", SqlUpdate = @"UPDATE RAUCHFANG SET
							OBJEKT=@Objekt, BEZEICHNUNG=@Bezeichnung, ID=@Id, TYPBEZEICHNUNG=@Typbezeichnung, DURCHMESSER1=@Durchmesser1, DURCHMESSER2=@Durchmesser2, FANGHOEHE=@Fanghoehe, FANGART=@Fangart, WAERMESCHUTZ=@Waermeschutz, BEFEUERUNG=@Befeuerung, KEHRTUER=@Kehrtuer, PUTZTUER=@Putztuer, ZUGANG=@Zugang, NOTIZ=@Notiz, LAGE=@Lage, FANGART_DRUCK=@Fangart_druck, NEBENLUFT=@Nebenluft, EXPLOSION=@Explosion, BAUSTOFF=@Baustoff, KONDENSATABLAUF=@Kondensatablauf, KOPFAUSBILDUNG=@Kopfausbildung, KLAPPEIMFANG=@Klappeimfang, LAGEPUTZTUER=@Lageputztuer, LAGEKEHRTUER=@Lagekehrtuer, KEHRUNGVON=@Kehrungvon, ANSCHLUSS=@Anschluss, ANZAHL=@Anzahl, WIRKFANGHOEHE=@Wirkfanghoehe, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, GRUPPE=@Gruppe, FANGSYSTEM=@Fangsystem, CEZEICHENVORH=@Cezeichenvorh, CEZEICHEN=@Cezeichen, ANRGESCHOSSE=@Anrgeschosse, LECKRATESOLL=@Leckratesoll, LECKRATEIST=@Leckrateist, UAZEICHENVORH=@Uazeichenvorh, UAZEICHEN=@Uazeichen, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, FTYP=@Ftyp, LAENGE=@Laenge, HOEHEKALT=@Hoehekalt, HOEHEDACH=@Hoehedach, RINGSPALT=@Ringspalt, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, BEZ1=@Bez1, BEZ2=@Bez2, BEZ3=@Bez3, BAUJAHR=@Baujahr, FABRIKAT=@Fabrikat, FANGTYPE=@Fangtype, TEMPERATURKLASSE=@Temperaturklasse, RUSSBRANDKLASSE=@Russbrandklasse, KONDENSATKLASSE=@Kondensatklasse, CHKRUSSBRAND=@Chkrussbrand, CHKFEUCHTE=@Chkfeuchte, CHKLUFT=@Chkluft, CHKRUECKSTROM=@Chkrueckstrom, CHKPRUEFOEFFNUNG=@Chkpruefoeffnung, KESAHERSTELLERID=@Kesaherstellerid, KESATYPID=@Kesatypid, HERSTELLERID=@Herstellerid, PARTEIID=@Parteiid, STOCKWERKID=@Stockwerkid, RAUCHFANGGRUPPEID=@Rauchfanggruppeid, AUSSEN=@Aussen, PROJEKTGUID=@Projektguid, GUID=@Guid
							WHERE OBJEKT=@Objekt AND BEZEICHNUNG=@Bezeichnung", SqlDelete = @"DELETE FROM RAUCHFANG WHERE OBJEKT=@Objekt AND BEZEICHNUNG=@Bezeichnung", 
				AutoGenerateChangeSql = true, Parameters = 
				{ 
					new SqlParameterData(@"@Objekt", DbType.String, 10), 
					new SqlParameterData(@"@Bezeichnung", DbType.String, 10),
					new SqlParameterData(@"@Id", DbType.Int32), 
					new SqlParameterData(@"@Typbezeichnung", DbType.String, 255),
					new SqlParameterData(@"@Durchmesser1", DbType.Single), 
					new SqlParameterData(@"@Durchmesser2", DbType.Single), 
					new SqlParameterData(@"@Fanghoehe", DbType.Single), 
					new SqlParameterData(@"@Fangart", DbType.String, 10),
					new SqlParameterData(@"@Waermeschutz", DbType.Int16), 
					new SqlParameterData(@"@Befeuerung", DbType.String, 1),
					new SqlParameterData(@"@Kehrtuer", DbType.String, 1),
					new SqlParameterData(@"@Putztuer", DbType.String, 1),
					new SqlParameterData(@"@Zugang", DbType.String, 1),
					new SqlParameterData(@"@Notiz", DbType.String),
					new SqlParameterData(@"@Lage", DbType.String, 255),
					new SqlParameterData(@"@Fangart_druck", DbType.String, 10),
					new SqlParameterData(@"@Nebenluft", DbType.String, 1),
					new SqlParameterData(@"@Explosion", DbType.String, 1),
					new SqlParameterData(@"@Baustoff", DbType.String, 255),
					new SqlParameterData(@"@Kondensatablauf", DbType.String, 255),
					new SqlParameterData(@"@Kopfausbildung", DbType.String, 255),
					new SqlParameterData(@"@Klappeimfang", DbType.String, 1),
					new SqlParameterData(@"@Lageputztuer", DbType.String, 255),
					new SqlParameterData(@"@Lagekehrtuer", DbType.String, 255),
					new SqlParameterData(@"@Kehrungvon", DbType.String, 255),
					new SqlParameterData(@"@Anschluss", DbType.String, 255),
					new SqlParameterData(@"@Anzahl", DbType.Int16), 
					new SqlParameterData(@"@Wirkfanghoehe", DbType.Single), 
					new SqlParameterData(@"@Frei1", DbType.String, 255),
					new SqlParameterData(@"@Frei2", DbType.String, 255),
					new SqlParameterData(@"@Frei3", DbType.String, 255),
					new SqlParameterData(@"@Frei4", DbType.String, 255),
					new SqlParameterData(@"@Frei5", DbType.String, 255),
					new SqlParameterData(@"@Frei6", DbType.String, 255),
					new SqlParameterData(@"@Frei7", DbType.String, 255),
					new SqlParameterData(@"@Frei8", DbType.String, 255),
					new SqlParameterData(@"@Frei9", DbType.String, 255),
					new SqlParameterData(@"@Gruppe", DbType.Int16), 
					new SqlParameterData(@"@Fangsystem", DbType.String, 255),
					new SqlParameterData(@"@Sortfang", DbType.String, 0),
					new SqlParameterData(@"@Cezeichenvorh", DbType.String, 1),
					new SqlParameterData(@"@Cezeichen", DbType.String, 40),
					new SqlParameterData(@"@Anrgeschosse", DbType.String, 12),
					new SqlParameterData(@"@Leckratesoll", DbType.Single), 
					new SqlParameterData(@"@Leckrateist", DbType.Single), 
					new SqlParameterData(@"@Uazeichenvorh", DbType.String, 1),
					new SqlParameterData(@"@Uazeichen", DbType.String, 40),
					new SqlParameterData(@"@Lastchangeid", DbType.Int32), 
					new SqlParameterData(@"@Stringfeld", DbType.String),
					new SqlParameterData(@"@Ftyp", DbType.Int16), 
					new SqlParameterData(@"@Laenge", DbType.Single), 
					new SqlParameterData(@"@Hoehekalt", DbType.Single), 
					new SqlParameterData(@"@Hoehedach", DbType.Single), 
					new SqlParameterData(@"@Ringspalt", DbType.Single), 
					new SqlParameterData(@"@B01", DbType.String, 1),
					new SqlParameterData(@"@B02", DbType.String, 1),
					new SqlParameterData(@"@B03", DbType.String, 1),
					new SqlParameterData(@"@B04", DbType.String, 1),
					new SqlParameterData(@"@B05", DbType.String, 1),
					new SqlParameterData(@"@B06", DbType.String, 1),
					new SqlParameterData(@"@B07", DbType.String, 1),
					new SqlParameterData(@"@B08", DbType.String, 1),
					new SqlParameterData(@"@B09", DbType.String, 1),
					new SqlParameterData(@"@B10", DbType.String, 1),
					new SqlParameterData(@"@B11", DbType.String, 1),
					new SqlParameterData(@"@B12", DbType.String, 1),
					new SqlParameterData(@"@B13", DbType.String, 1),
					new SqlParameterData(@"@B14", DbType.String, 1),
					new SqlParameterData(@"@B15", DbType.String, 1),
					new SqlParameterData(@"@Z01", DbType.Single), 
					new SqlParameterData(@"@Z02", DbType.Single), 
					new SqlParameterData(@"@Z03", DbType.Single), 
					new SqlParameterData(@"@Z04", DbType.Single), 
					new SqlParameterData(@"@Z05", DbType.Single), 
					new SqlParameterData(@"@Z06", DbType.Single), 
					new SqlParameterData(@"@Z07", DbType.Single), 
					new SqlParameterData(@"@Z08", DbType.Single), 
					new SqlParameterData(@"@Z09", DbType.Single), 
					new SqlParameterData(@"@Z10", DbType.Single), 
					new SqlParameterData(@"@Z11", DbType.Single), 
					new SqlParameterData(@"@Z12", DbType.Single), 
					new SqlParameterData(@"@Z13", DbType.Single), 
					new SqlParameterData(@"@Z14", DbType.Single), 
					new SqlParameterData(@"@Z15", DbType.Single), 
					new SqlParameterData(@"@Frei10", DbType.String, 255),
					new SqlParameterData(@"@Frei11", DbType.String, 255),
					new SqlParameterData(@"@Frei12", DbType.String, 255),
					new SqlParameterData(@"@Frei13", DbType.String, 255),
					new SqlParameterData(@"@Frei14", DbType.String, 255),
					new SqlParameterData(@"@Frei15", DbType.String, 255),
					new SqlParameterData(@"@Bez1", DbType.String, 255),
					new SqlParameterData(@"@Bez2", DbType.String, 255),
					new SqlParameterData(@"@Bez3", DbType.String, 255),
					new SqlParameterData(@"@Baujahr", DbType.Int16), 
					new SqlParameterData(@"@Fabrikat", DbType.String, 255),
					new SqlParameterData(@"@Fangtype", DbType.String, 255),
					new SqlParameterData(@"@Temperaturklasse", DbType.String, 10),
					new SqlParameterData(@"@Russbrandklasse", DbType.String, 1),
					new SqlParameterData(@"@Kondensatklasse", DbType.String, 1),
					new SqlParameterData(@"@Chkrussbrand", DbType.String, 1),
					new SqlParameterData(@"@Chkfeuchte", DbType.String, 1),
					new SqlParameterData(@"@Chkluft", DbType.String, 1),
					new SqlParameterData(@"@Chkrueckstrom", DbType.String, 1),
					new SqlParameterData(@"@Chkpruefoeffnung", DbType.String, 1),
					new SqlParameterData(@"@Kesaherstellerid", DbType.Int32), 
					new SqlParameterData(@"@Kesatypid", DbType.Int32), 
					new SqlParameterData(@"@Herstellerid", DbType.Int32), 
					new SqlParameterData(@"@Parteiid", DbType.Int32), 
					new SqlParameterData(@"@Stockwerkid", DbType.Int32), 
					new SqlParameterData(@"@Rauchfanggruppeid", DbType.Int32), 
					new SqlParameterData(@"@Aussen", DbType.String, 1),
					new SqlParameterData(@"@Projektguid", DbType.String, 38),
					new SqlParameterData(@"@Guid", DbType.String, 38),
				}, ParameterCreated = true };
        }
    }
}
