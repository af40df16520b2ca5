/*
 * Builds the description of the EMISSION table: one SELECT, INSERT, UPDATE and DELETE text plus a
 * typed parameter for each placeholder they use. The single factory method creates a new
 * TableDescription, attaches the four SQL texts, registers the parameters and then sets
 * ParameterCreated. The SELECT list, the INSERT column and VALUES lists, the UPDATE assignments
 * and the parameter registrations all follow the same column order. UPDATE and DELETE find the row
 * through the shared @Id parameter. Adding or removing a column means changing all of these places
 * together, or the lists stop lining up.
 */
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
  public partial class TableFactory
  {
    #region Tabellen

    /// <summary>
    /// Creates a new TableDescription on every call and keeps no static state, so two callers never
    /// share an instance. It takes no arguments; the whole result is fixed by the literals below.
    /// </summary>
    public static TableDescription GetTableEmissionFix()
    {
      // The SQL texts below name the table in their own text, so this constructor argument does
      // not appear in any statement string.
      var _tb = new TableDescription("Emission");

      // The SELECT has no WHERE clause, so it returns every row of EMISSION. Its column order is
      // the order used by the INSERT list, the UPDATE assignments and the parameter registrations.
      // The verbatim string keeps a line break and tabs, which SQL reads as plain whitespace.
      _tb.SqlSelect = @"SELECT ID, OBJEKT, FEUERSTAETTE, DATUM, PRUEFER, BELASTUNG, ART, EM_ABGASTEMP, EM_HEIZRAUMTEMP, EM_CO2, EM_RUSSZAHL, EM_STAUBGEHALT, EM_O2, OELFREIHEIT, NOTIZ, EM_H2OTEMP, EM_DRUCK, EM_CO, EM_NOX, EM_COUNVERD, EM_NOUNVERD, OK, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, ANLASS, KESSELDICHT, REGELUNG, HEIZFLAECHE, ZUENDVORGANG, RAUCHGASKLAPPE, EXPLKLAPPE, RUSSBELAG, STROEMUNG, SCHIKANE, BELUEFTUNG, ENTLUEFTUNG, ROST, BRENNSTOFFOK, LRG, PROGRAMM, ZUSATZEINR, MESSGERAET1, MESSGERAET2, MESSGERAET3, VERLUST, VERLUSTMANUELL, VERBRAUCH, STRAHLUNG_JN, O2_BEZUG, RUSS1, RUSS2, RUSS3, EINHEIT, LASTCHANGEID, STRINGFELD, FRIST, TL_ABGASTEMP, TL_HEIZRAUMTEMP, TL_CO2, TL_O2, TL_DRUCK, TL_CO, TL_NOX, TL_COUNVERD, TL_NOUNVERD, TL_VERLUST, TL_H2OTEMP, SICHERHEITOK, VERBINDUNGSSTKOK, ARCHIVID, PDFID, FS_ZUG, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, HDBDATUM, HDBSTATUS, HDBERRMESS
							FROM EMISSION";

      // Columns pair with VALUES placeholders by position. Each placeholder is the column name
      // with only its first letter capitalized, for example EM_ABGASTEMP takes @Em_abgastemp and
      // B01 takes @B01. If the two lists differ in length, the database rejects the statement. If
      // they are reordered against each other, values land in the wrong columns. ID is written
      // from @Id, so the caller supplies the key value.
      _tb.SqlInsert = @"INSERT INTO EMISSION (
							ID, OBJEKT, FEUERSTAETTE, DATUM, PRUEFER, BELASTUNG, ART, EM_ABGASTEMP, EM_HEIZRAUMTEMP, EM_CO2, EM_RUSSZAHL, EM_STAUBGEHALT, EM_O2, OELFREIHEIT, NOTIZ, EM_H2OTEMP, EM_DRUCK, EM_CO, EM_NOX, EM_COUNVERD, EM_NOUNVERD, OK, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, ANLASS, KESSELDICHT, REGELUNG, HEIZFLAECHE, ZUENDVORGANG, RAUCHGASKLAPPE, EXPLKLAPPE, RUSSBELAG, STROEMUNG, SCHIKANE, BELUEFTUNG, ENTLUEFTUNG, ROST, BRENNSTOFFOK, LRG, PROGRAMM, ZUSATZEINR, MESSGERAET1, MESSGERAET2, MESSGERAET3, VERLUST, VERLUSTMANUELL, VERBRAUCH, STRAHLUNG_JN, O2_BEZUG, RUSS1, RUSS2, RUSS3, EINHEIT, LASTCHANGEID, STRINGFELD, FRIST, TL_ABGASTEMP, TL_HEIZRAUMTEMP, TL_CO2, TL_O2, TL_DRUCK, TL_CO, TL_NOX, TL_COUNVERD, TL_NOUNVERD, TL_VERLUST, TL_H2OTEMP, SICHERHEITOK, VERBINDUNGSSTKOK, ARCHIVID, PDFID, FS_ZUG, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, HDBDATUM, HDBSTATUS, HDBERRMESS)
							VALUES (
							@Id, @Objekt, @Feuerstaette, @Datum, @Pruefer, @Belastung, @Art, @Em_abgastemp, @Em_heizraumtemp, @Em_co2, @Em_russzahl, @Em_staubgehalt, @Em_o2, @Oelfreiheit, @Notiz, @Em_h2otemp, @Em_druck, @Em_co, @Em_nox, @Em_counverd, @Em_nounverd, @Ok, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Anlass, @Kesseldicht, @Regelung, @Heizflaeche, @Zuendvorgang, @Rauchgasklappe, @Explklappe, @Russbelag, @Stroemung, @Schikane, @Belueftung, @Entlueftung, @Rost, @Brennstoffok, @Lrg, @Programm, @Zusatzeinr, @Messgeraet1, @Messgeraet2, @Messgeraet3, @Verlust, @Verlustmanuell, @Verbrauch, @Strahlung_jn, @O2_bezug, @Russ1, @Russ2, @Russ3, @Einheit, @Lastchangeid, @Stringfeld, @Frist, @Tl_abgastemp, @Tl_heizraumtemp, @Tl_co2, @Tl_o2, @Tl_druck, @Tl_co, @Tl_nox, @Tl_counverd, @Tl_nounverd, @Tl_verlust, @Tl_h2otemp, @Sicherheitok, @Verbindungsstkok, @Archivid, @Pdfid, @Fs_zug, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Hdbdatum, @Hdbstatus, @Hdberrmess)";

      // ID appears in SET and in WHERE, both bound to @Id. The assignment therefore writes back
      // the value that matched, and this statement never changes a row's key. Every other column
      // is overwritten from its parameter on each update, including columns the caller did not
      // edit.
      _tb.SqlUpdate = @"UPDATE EMISSION SET
							ID=@Id, OBJEKT=@Objekt, FEUERSTAETTE=@Feuerstaette, DATUM=@Datum, PRUEFER=@Pruefer, BELASTUNG=@Belastung, ART=@Art, EM_ABGASTEMP=@Em_abgastemp, EM_HEIZRAUMTEMP=@Em_heizraumtemp, EM_CO2=@Em_co2, EM_RUSSZAHL=@Em_russzahl, EM_STAUBGEHALT=@Em_staubgehalt, EM_O2=@Em_o2, OELFREIHEIT=@Oelfreiheit, NOTIZ=@Notiz, EM_H2OTEMP=@Em_h2otemp, EM_DRUCK=@Em_druck, EM_CO=@Em_co, EM_NOX=@Em_nox, EM_COUNVERD=@Em_counverd, EM_NOUNVERD=@Em_nounverd, OK=@Ok, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, ANLASS=@Anlass, KESSELDICHT=@Kesseldicht, REGELUNG=@Regelung, HEIZFLAECHE=@Heizflaeche, ZUENDVORGANG=@Zuendvorgang, RAUCHGASKLAPPE=@Rauchgasklappe, EXPLKLAPPE=@Explklappe, RUSSBELAG=@Russbelag, STROEMUNG=@Stroemung, SCHIKANE=@Schikane, BELUEFTUNG=@Belueftung, ENTLUEFTUNG=@Entlueftung, ROST=@Rost, BRENNSTOFFOK=@Brennstoffok, LRG=@Lrg, PROGRAMM=@Programm, ZUSATZEINR=@Zusatzeinr, MESSGERAET1=@Messgeraet1, MESSGERAET2=@Messgeraet2, MESSGERAET3=@Messgeraet3, VERLUST=@Verlust, VERLUSTMANUELL=@Verlustmanuell, VERBRAUCH=@Verbrauch, STRAHLUNG_JN=@Strahlung_jn, O2_BEZUG=@O2_bezug, RUSS1=@Russ1, RUSS2=@Russ2, RUSS3=@Russ3, EINHEIT=@Einheit, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, FRIST=@Frist, TL_ABGASTEMP=@Tl_abgastemp, TL_HEIZRAUMTEMP=@Tl_heizraumtemp, TL_CO2=@Tl_co2, TL_O2=@Tl_o2, TL_DRUCK=@Tl_druck, TL_CO=@Tl_co, TL_NOX=@Tl_nox, TL_COUNVERD=@Tl_counverd, TL_NOUNVERD=@Tl_nounverd, TL_VERLUST=@Tl_verlust, TL_H2OTEMP=@Tl_h2otemp, SICHERHEITOK=@Sicherheitok, VERBINDUNGSSTKOK=@Verbindungsstkok, ARCHIVID=@Archivid, PDFID=@Pdfid, FS_ZUG=@Fs_zug, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, HDBDATUM=@Hdbdatum, HDBSTATUS=@Hdbstatus, HDBERRMESS=@Hdberrmess
							WHERE ID=@Id";

      // The three pieces join to "DELETE FROM EMISSION WHERE ID=@Id". The leading space in the
      // second and third pieces keeps the keywords apart; without it the text would read
      // "DELETEFROM EMISSIONWHERE". If no row has that ID, nothing is removed.
      _tb.SqlDelete = @"DELETE" +
                  @" FROM EMISSION" +
                  @" WHERE ID=@Id";

      _tb.AutoGenerateChangeSql = true;

      // Each registration name must match its placeholder exactly, including the @ sign. @Id
      // serves the inserted ID value and the WHERE clauses of update and delete alike. As Int32 it
      // holds -2147483648 to 2147483647.
      _tb.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
      // The number after DbType.String is the declared length. Both OBJEKT and FEUERSTAETTE get
      // 10. The string lengths used in this method are 1, 10, 40 and 255.
      _tb.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
      _tb.Parameters.Add(new SqlParameterData("@Feuerstaette", DbType.String, 10));
      // DATUM is one of three DateTime parameters, with FRIST and HDBDATUM.
      _tb.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
      _tb.Parameters.Add(new SqlParameterData("@Pruefer", DbType.Int32));
      // DbType.Single is a 32-bit float with about 7 significant digits, so a value such as
      // 123.456789 is carried as roughly 123.4568. Most EM_, TL_ and Z parameters use this type.
      _tb.Parameters.Add(new SqlParameterData("@Belastung", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Art", DbType.String, 40));
      _tb.Parameters.Add(new SqlParameterData("@Em_abgastemp", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_heizraumtemp", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_co2", DbType.Single));
      // Int16 covers -32768 to 32767. EM_RUSSZAHL shares this type with RUSS1 to RUSS3, EINHEIT
      // and ARCHIVID.
      _tb.Parameters.Add(new SqlParameterData("@Em_russzahl", DbType.Int16));
      _tb.Parameters.Add(new SqlParameterData("@Em_staubgehalt", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_o2", DbType.Single));
      // A String of length 1 takes a single character. OK, the B01 to B15 group and the run from
      // KESSELDICHT to ZUSATZEINR are declared the same way.
      _tb.Parameters.Add(new SqlParameterData("@Oelfreiheit", DbType.String, 1));
      // @Notiz and @Stringfeld are the only string parameters registered without a length.
      _tb.Parameters.Add(new SqlParameterData("@Notiz", DbType.String));
      _tb.Parameters.Add(new SqlParameterData("@Em_h2otemp", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_druck", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_co", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_nox", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_counverd", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Em_nounverd", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Ok", DbType.String, 1));
      // FREI1 to FREI9 and the later FREI10 to FREI15 share length 255 but sit apart. Registration
      // follows the column order, where FREI10 to FREI15 come after the Z group.
      _tb.Parameters.Add(new SqlParameterData("@Frei1", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei2", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei3", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei4", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei5", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei6", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei7", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei8", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei9", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Anlass", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Kesseldicht", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Regelung", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Heizflaeche", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Zuendvorgang", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Rauchgasklappe", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Explklappe", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Russbelag", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Stroemung", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Schikane", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Belueftung", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Entlueftung", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Rost", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Brennstoffok", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Lrg", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Programm", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Zusatzeinr", DbType.String, 1));
      // MESSGERAET1 to MESSGERAET3 are Int32, unlike the Single measurement values around them.
      _tb.Parameters.Add(new SqlParameterData("@Messgeraet1", DbType.Int32));
      _tb.Parameters.Add(new SqlParameterData("@Messgeraet2", DbType.Int32));
      _tb.Parameters.Add(new SqlParameterData("@Messgeraet3", DbType.Int32));
      _tb.Parameters.Add(new SqlParameterData("@Verlust", DbType.Single));
      // @Verlustmanuell is a one-character string, while @Verlust before it is Single.
      _tb.Parameters.Add(new SqlParameterData("@Verlustmanuell", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Verbrauch", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Strahlung_jn", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@O2_bezug", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Russ1", DbType.Int16));
      _tb.Parameters.Add(new SqlParameterData("@Russ2", DbType.Int16));
      _tb.Parameters.Add(new SqlParameterData("@Russ3", DbType.Int16));
      _tb.Parameters.Add(new SqlParameterData("@Einheit", DbType.Int16));
      _tb.Parameters.Add(new SqlParameterData("@Lastchangeid", DbType.Int32));
      _tb.Parameters.Add(new SqlParameterData("@Stringfeld", DbType.String));
      _tb.Parameters.Add(new SqlParameterData("@Frist", DbType.DateTime));
      // Each TL_ parameter is Single, like its EM_ counterpart above, and TL_VERLUST matches
      // VERLUST. TL_H2OTEMP comes last in the TL_ group although EM_H2OTEMP sits earlier among the
      // EM_ columns, because registration mirrors the column lists.
      _tb.Parameters.Add(new SqlParameterData("@Tl_abgastemp", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_heizraumtemp", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_co2", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_o2", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_druck", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_co", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_nox", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_counverd", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_nounverd", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_verlust", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Tl_h2otemp", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Sicherheitok", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Verbindungsstkok", DbType.String, 1));
      // @Archivid is Int16 (up to 32767), while @Pdfid next to it is Int32.
      _tb.Parameters.Add(new SqlParameterData("@Archivid", DbType.Int16));
      _tb.Parameters.Add(new SqlParameterData("@Pdfid", DbType.Int32));
      // @Fs_zug is the only Double here: a 64-bit float with about 15 to 16 significant digits.
      _tb.Parameters.Add(new SqlParameterData("@Fs_zug", DbType.Double));
      // B01 to B15 are fifteen one-character strings, registered in numeric order like their
      // columns.
      _tb.Parameters.Add(new SqlParameterData("@B01", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B02", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B03", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B04", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B05", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B06", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B07", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B08", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B09", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B10", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B11", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B12", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B13", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B14", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@B15", DbType.String, 1));
      // Z01 to Z15 are fifteen Single values and follow directly after B15, as in the column
      // lists.
      _tb.Parameters.Add(new SqlParameterData("@Z01", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z02", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z03", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z04", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z05", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z06", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z07", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z08", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z09", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z10", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z11", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z12", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z13", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z14", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Z15", DbType.Single));
      _tb.Parameters.Add(new SqlParameterData("@Frei10", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei11", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei12", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei13", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei14", DbType.String, 255));
      _tb.Parameters.Add(new SqlParameterData("@Frei15", DbType.String, 255));
      // The HDB parameters come last in every list: HDBDATUM as DateTime, HDBSTATUS as one
      // character, HDBERRMESS up to 255 characters.
      _tb.Parameters.Add(new SqlParameterData("@Hdbdatum", DbType.DateTime));
      _tb.Parameters.Add(new SqlParameterData("@Hdbstatus", DbType.String, 1));
      _tb.Parameters.Add(new SqlParameterData("@Hdberrmess", DbType.String, 255));

      // The flag is set only after the final Add, so it becomes true once the full list is in
      // place. A parameter added below this line would join the list after the flag is already
      // set.
      _tb.ParameterCreated = true;

      // The caller receives the only reference to this new instance.
      return _tb;
    }

    #endregion
  }
}
