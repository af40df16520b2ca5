/*
 * Static lookups keyed by numeric table id, with no state shared between them, so the methods can
 * be called in any order. GetChainedTables builds a query definition for a dependent PLANLEISTUNG
 * row, but only when a delete arrives for table 30. HasBlobs sorts table ids by a fixed exclusion
 * list. GetTableFields maps a table id and a database version to an array of column names. Ids
 * that no case covers give null from the two builders and true from HasBlobs.
 */
using System.Collections.Generic;
using System.Data;
using MHSingleton;
using ValreVio;
using QuaneNo.Entities;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine {
/// <summary>
/// Keeps no fields. Every answer comes from a switch on the table id, so results change only when
/// these case lists are edited.
/// </summary>
public static class DataCheckTables {
    /// <summary>
    /// Get chained tables.
    /// </summary>
    /// <param name="record">The record</param>
    /// <returns>The chained table definition.</returns>
    public static TableCollection GetChainedTables(RecordChange record) {
      // Only table id 30 gets a chained definition. Every other id skips the switch and reaches
      // the null return at the end.
      switch (record.Tabid) {
        case 30:
          // The mask test needs every bit of RecordState.Delete to be set and ignores other flags,
          // so a record carrying Delete plus other state still qualifies. Without the Delete bit,
          // control breaks out and null is returned.
          if ((record.State & RecordState.Delete) == RecordState.Delete) {
            TableCollection tc = new TableCollection();
            // The returned collection holds exactly one description, named PLANLEISTUNG, whose
            // SELECT reads the listed columns for a single ID.
            TableDescription td = tc.AddNewItem("PLANLEISTUNG");
            td.SqlSelect =
              @"SELECT Objekt, LfdNr, Bezeichnung, 
                                        Text, Rechnungstext, Jahresmodus, JahrNext, Kunde, ParteiID, Rauchfang, Feuerstaette
                                FROM PLANLEISTUNG WHERE ID=@PLANLEISTUNG";
            // The parameter is declared as Int32 but gets no value here. The caller must fill
            // @PLANLEISTUNG with the row ID before the SELECT is run.
            td.Parameters.Add(new SqlParameterData("@PLANLEISTUNG", DbType.Int32));
            return tc;
          }

          break;
      }

      // Null, not an empty collection, means that no chained table applies, so callers must check
      // for null before using the result.
      return null;
    }

    /// <summary>
    /// Check if the table has a blobs fields..
    /// </summary>
    /// <param name="tableId">The table id</param>
    /// <returns>True, if the table has a binary field; otherwise false.</returns>
    public static bool HasBlobs(int tableId) {
      // Answers by exclusion: the sixteen ids listed below return false, and any other id,
      // including ids no table uses, returns true.
      switch (tableId) {
        case 17:
        case 30:
        case 49:
        case 50:
        case 51:
        case 53:
        case 57:
        case 59:
        case 60:
        case 64:
        case 70:
        case 88:
        case 91:
        case 101:
        case 102:
        case 110:

          return false;

        default:
          // For example, 30 returns false, while 31 or a negative id lands here and returns true.
          return true;
      }
    }

    /// <summary>
    /// Get The table fields.
    /// </summary>
    /// <param name="tableId">The table id</param>
    /// <param name="dbVersion">The database version</param>
    /// <returns>The table fields.</returns>
    private static IEnumerable<string> GetTableFields(int tableId, int dbVersion) {
      // Each case returns a new array of column names for one table id. Ids without a case, and
      // some id and version pairs, return null, so callers must treat null as having no field
      // list.
      switch (tableId) {
        case 1:
          return new[] { "ID", "BEZEICHNUNG", "EINTRAGSTYP" };
        case 2:
          return new[] { "ID", "STRASSE", "ORT" };
        case 9:
          return new[] { "BLZ", "SWIFT", "BANKNAME", "ID" };
        case 13:
          return new[] { "ID", "OBJEKT", "NAME", "ART", "DATUM", "INHALT", "NR", "JAHR", "REFERENZID", "LETZTEAENDERUNG", "STRINGFELD", "ARCHIVID", "FORMULARTYP" };
        case 16:
          return new[] { "ID", "KENNUNG", "BRENNSTOFFART", "TEXT" };
        case 20:
          return new[] { "ID", "WERT", "TYP", "KENNUNG" };
        case 22:
          return new[] { "ID", "KENNUNG", "TEXT" };
        case 23:
          return new[] { "ID", "OBJEKT", "BEZEICHNUNG", "TYPBEZEICHNUNG", "RAUCHFANG", "PARTEIID", "BETRIEB", "W_BAUJAHR", "W_LAGE", "AGGREGATSZUSTAND", "BRENNSTOFFART", "BRENNSTOFFTYP",
            "BRENNERTYP", "ALTANLAGE", "W_TYPE", "NENNLEISTUNG_MAX", "NENNBELASTUNG_MAX", "PRUEFBAR", "PRUEFPFLICHT", "LETZTEPRUEFUNG", "NAECHSTEPRUEFUNG", "PRUEFINTERVALL",  
            "EIGENPRUEFUNG", "KESSELHERSTELLER", "PRUEFERNAME"};
        case 24:
          return new[] { "BEZEICHNUNG", "PERSON", "DVRNR", "UIDNR", "DGNR", "CREDITORID" };
        case 30:
          // The same list is repeated word for word under ids 101 and 102, so changing only one
          // copy makes these ids differ.
          return new[] { "KBID", "OBJEKT", "PLANLEISTUNG", "TARIF", "KEHRUNGPLAN", "KEHRUNG", "MITARBEITER",
                                "PLANTAG", "KEHRTAG", "VERSUCHE", "ERSCHWERNIS", "BRENNSTOFF", "STK", "GM", "PAUSCHALE",
                                "ZUSCHLAG", "GEBZUSCHLAG", "KEHRINFO", "ROUTE", "PLANMITARBEITER", "LETZTEKEHRUNG",
                                "LETZTERMITARBEITER", "BEZEICHNUNG", "TEXT", "RECHNUNGSTEXT", "JAHRESMODUS", "JAHRNEXT",
                                "KUNDE", "PARTEIID", "RAUCHFANG", "FEUERSTAETTE" };
        case 34:
          // Ids 34, 41, 48, 69, 73, 103, 74, 104 and 79 switch lists at dbVersion 10300: versions
          // below it get the older list, and 10300 and above get the newer one. For example, 10299
          // yields the four names here, while 10300 yields five, with MANDATID.
          if (dbVersion < 10300) {
            return new[] { "NUMMER", "ID", "PERSON", "ZAHLUNGSART" };
          }
          return new[] { "NUMMER", "ID", "PERSON", "ZAHLUNGSART", "MANDATID" };
        case 41:
          if (dbVersion < 10300) {
            return new[] { "ID", "DATENSATZ", "OBJEKT", "ERSTELLDATUM", "WARNDATUM", "BEHEBUNGSDATUM", "BEANSTANDUNG", "ZUSATZ", 
              "NUMMER", "TEXT", "LEBENSGEFAHR", "PARTEIID", "MANGELID", "TERMINID", "TITEL" };
          }
          // The newer list is not a plain extension of the older one. It adds LFDNR and
          // ERLEDIGTID, puts LFDNR before MANGELID, and no longer contains TERMINID.
          return new[] { "ID", "DATENSATZ", "OBJEKT", "ERSTELLDATUM", "WARNDATUM", "BEHEBUNGSDATUM", "BEANSTANDUNG", "ZUSATZ",
              "NUMMER", "TEXT", "LEBENSGEFAHR", "PARTEIID", "LFDNR", "MANGELID", "ERLEDIGTID", "TITEL" };
        case 42:
          return new[] { "NUMMER", "TITEL", "INHALT", "VORSCHLAG", "GRUPPE", "FRIST", "FEUERBESCHAU", "ID", "MOBILE", "BEFUND", "KATEGORIE" };
        case 44:
          return new[] { "BEZEICHNUNG", "PERSON", "ID", "AKTIV" };
        case 47:
          return new[] { "ID", "INHALT", "OBJEKT", "ERSTELLDATUM", "WARNDATUM", "QUITTIERT", "ZUSTAENDIG" };
        case 48:
          if (dbVersion < 10300) {
            return new[] { "NUMMER", "ID", "BEWOHNER", "KUNDE", "PREISKLASSE", "FIRMA", "MODUS", "KEHRBUCH", "MITARBEITER", "MITARBEITER2",
                "MITARBEITER3", "ABRECHNEN", "SUCHCODE", "FREITEXT", "OBJEKTTYP", "BESITZER", "KEHRKARTE", "TEXT", "AUFNAHME", "MESSUNG",
                "ROUTE", "ROUTE2", "ROUTE3", "WEGZEIT", "VEREINBARUNG", "HK", "AKTIVIERT", "GELOESCHT", "KEHRKUNDE", "VONZEIT",
                "BISZEIT", "ABRMONAT", "ARBEITSSTATUS", "ROUTEKURZ", "ROUTENNAME", "LETZTEKEHRUNG", "STATUSID" };
          }
          // Compared with the older list, TerminFixierung and KontrolleKehrung are inserted before
          // LETZTEKEHRUNG, and they are the only names in this list written in mixed case.
          return new[] { "NUMMER", "ID", "BEWOHNER", "KUNDE", "PREISKLASSE", "FIRMA", "MODUS", "KEHRBUCH", "MITARBEITER", "MITARBEITER2",
                "MITARBEITER3", "ABRECHNEN", "SUCHCODE", "FREITEXT", "OBJEKTTYP", "BESITZER", "KEHRKARTE", "TEXT", "AUFNAHME", "MESSUNG",
                "ROUTE", "ROUTE2", "ROUTE3", "WEGZEIT", "VEREINBARUNG", "HK", "AKTIVIERT", "GELOESCHT", "KEHRKUNDE", "VONZEIT",
                "BISZEIT", "ABRMONAT", "ARBEITSSTATUS", "ROUTEKURZ", "ROUTENNAME", 
                "TerminFixierung", "KontrolleKehrung", "LETZTEKEHRUNG", "STATUSID"};
        case 50:
          return new[] { "ID", "OBJEKTID", "ARBEITSSTATUS", "KUNDE", "PREISKLASSE", "FIRMA", "MODUS", "KEHRBUCH", "MITARBEITER", "MITARBEITER2",
                "MITARBEITER3", "ABRECHNEN", "SUCHCODE", "FREITEXT", "OBJEKTTYP", "BESITZER", "KEHRKARTE", "TEXT", "AUFNAHME", "MESSUNG",
                "ROUTE", "ROUTE2", "ROUTE3", "WEGZEIT", "VEREINBARUNG", "HK", "AKTIVIERT", "GELOESCHT", "KEHRKUNDE", "VONZEIT",
                "BISZEIT", "ABRMONAT", "ROUTEKURZ", "ROUTENNAME", 
                "TerminFixierung", "KontrolleKehrung", "LETZTEKEHRUNG", "STATUSID" };
        case 53:
          return new[] { "ID", "NAME", "WERT" };
        case 54:
          return new[] { "ID", "PLZ", "STAAT", "ORT", "VORWAHL" };
        case 56:
          return new[] { "ID", "OBJEKT", "WGSNR", "KUNDE", "STIEGE", "GESCHOSS", "LFDNR", "KEHRKARTE", "OBJEKTTYP", "FREITEXT", "PERSON" };
        case 57:
        // Four ids share one field list. Of these four, only 110 is also in the HasBlobs false
        // list, so HasBlobs returns true for 57's neighbours 111 and 112.
        case 110:
        case 111:
        case 112:
          return new[] { "ID", "NAME1", "NAME2", "NAME3", "ADRESSE", "TEL1", "TEL2", "EMAIL", "BLZ", "KTONR", "FAX", "TITEL",
                                "ANREDE", "VORNAME", "HNR", "HNRTXT", "WWW", "KENNWORT", "TEL3", "SMSINDEX" };
        case 58:
          return new[] { "KEHRUNGPLAN", "LFDNR", "BEZEICHNUNG", "TEXT", "RECHNUNGSTEXT", "JAHRESMODUS", "KUNDE", "PARTEIID",
                        "RAUCHFANG", "FEUERSTAETTE"  };
        case 59:
          return new[] { "ID", "BEZEICHNUNG", "DATUM", "ORDERSTRING" };
        case 60:
          return new[] { "ID", "OBJEKT", "POOLID" };
        case 62:
          return new[] { "OBJEKT", "BEZEICHNUNG", "ID", "TYPBEZEICHNUNG", "DURCHMESSER1", "DURCHMESSER2", "FANGHOEHE", "FANGART", "NOTIZ",
                  "LAGEPUTZTUER", "LAGEKEHRTUER", "KEHRUNGVON", "ANSCHLUSS", "GRUPPE", "FANGSYSTEM", "BAUSTOFF", "CEZEICHENVORH", "CEZEICHEN" };
        case 69:
          if (dbVersion < 10300 ) {
            return new[] { "ID", "KURZBEZEICHNUNG", "ROUTENNAME" };
          }
          return new[] { "ID", "KURZBEZEICHNUNG", "ROUTENNAME", "AKTIVIERT" };
        case 70:
          return new[] { "ID", "ROUTE", "ANZAHLKEHRUNGEN", "MITARBEITER", "TERMIN1", "TERMIN2", "TERMIN3", "TERMIN4", "TERMIN5",
                        "TERMIN6", "TERMIN7", "TERMIN8", "TERMIN9", "TERMIN10", "TERMIN11", "TERMIN12"  };
        case 71:
          return new[] { "ID", "TARIFNR", "NAME", "NAMEKEHRBUCH", "NAMERECH", "KEHRBUCHDRUCK", "KEHRLISTENDRUCK", "FUERMOBILE",
                                "MOBILEPFLICHT", "JAHRESMODUS", "KATEGORIE", "GRUPPENTEXT", "HAUPTZEIT", "NEBENZEIT" };
        case 73:
        case 103:
          if (dbVersion < 10300) {
            return new[] { "ID", "DATUM", "OBJEKT", "HK", "MITARBEITER", "MONAT", "TERMINTYP", "BEZEICHNUNG", "TEXT", "ERLEDIGTID",
                                    "VONZEIT", "BISZEIT", "PARTEIID", "REFERENZID", "REMINDER", "PFLICHTTERMIN" };
          }
          // The newer list for 73 and 103 adds AufgabenID and drops PFLICHTTERMIN, which exists
          // only below version 10300.
          return new[] { "ID", "DATUM", "OBJEKT", "HK", "MITARBEITER", "MONAT", "TERMINTYP", "BEZEICHNUNG", "TEXT", "ERLEDIGTID",
                                    "VONZEIT", "BISZEIT", "PARTEIID", "REFERENZID", "AufgabenID", "REMINDER" };
        case 74:
        case 104:
          if (dbVersion < 10300) {
            return new[] { "ID", "OBJEKT", "DATUM", "MITARBEITER", "ZEIT", "TERMINTYP", "STATUSID", "UTEXT", "BEMERKUNG", "REFERENZID", "LOCKED", "MONAT" };
          }
          // Compared with the older list, the newer one for 74 and 104 adds BEZEICHNUNG, ZTEXT,
          // PARTEIID and AufgabenID.
          return new[] { "ID", "OBJEKT", "BEZEICHNUNG", "DATUM", "MITARBEITER", "ZEIT", "TERMINTYP", "STATUSID", "UTEXT", "ZTEXT", "BEMERKUNG", "REFERENZID", 
              "LOCKED", "PARTEIID", "AufgabenID", "MONAT" };
        case 79:
          if (dbVersion < 10300) {
            // Id 79 has no field list below version 10300, so it returns null there, just as an
            // unknown id does.
            return null;
          }
          return new[] { "ID", "OBJEKT", "MITARBEITER", "DATUM", "BEZEICHNUNG", "TEXT", "PERIODE", "TERMINTYP", "PARTEIID", "REFERENZID", "REFERENZ", "LETZTEDURCHFUEHRUNG",
              "FAELLIGBIS", "NAECHSTERTERMIN" };
        case 81:
          // This test is strict, unlike the other version checks: only versions above 10300 get
          // the list, so 10300 itself falls through to null along with all lower versions.
          if (dbVersion > 10300) {
            return new[] { "ID", "DATUMUNTERSCHRIFT", "IBAN", "BIC" };
          }
          return null;
        case 101:
        case 102:
          return new[] { "KBID", "OBJEKT", "PLANLEISTUNG", "TARIF", "KEHRUNGPLAN", "KEHRUNG", "MITARBEITER",
                                "PLANTAG", "KEHRTAG", "VERSUCHE", "ERSCHWERNIS", "BRENNSTOFF", "STK", "GM", "PAUSCHALE",
                                "ZUSCHLAG", "GEBZUSCHLAG", "KEHRINFO", "ROUTE", "PLANMITARBEITER", "LETZTEKEHRUNG",
                                "LETZTERMITARBEITER", "BEZEICHNUNG", "TEXT", "RECHNUNGSTEXT", "JAHRESMODUS", "JAHRNEXT",
                                "KUNDE", "PARTEIID", "RAUCHFANG", "FEUERSTAETTE" };
      }
      // Reached for any id without a case, for example 3 or 100.
      return null;
    }
  }
} // namespace
