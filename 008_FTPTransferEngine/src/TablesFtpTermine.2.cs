/*
 * Registers four named table descriptions (staff, objects, appointments, companies) on the
 * inherited collection. Each one gets a SELECT and optionally a WHERE clause, an ORDER BY and
 * typed parameters. Callers look the descriptions up by name, so the names must stay as they are.
 */
using System;
using System.Data;

using MeldaVex.DBConnection;

namespace FTPTransfer.Engine
{
  class TablesFtpTermine : TableCollection
  {
    public TablesFtpTermine() : base()
    {
      // This description sets only a select, so it has no condition, no order and no parameters.
      this.AddNewItem("FTPMITARBEITER").SqlSelect = @"SELECT M.BEZEICHNUNG, P.Anrede, P.Titel, P.Name1, P.Name2, P.Name3, u_Str2Name(P.Titel, P.Vorname, P.NAME1) Titelname
                  FROM Mitarbeiter M 
                  JOIN Person P ON M.Person=P.ID";

      TableDescription objekteSatz = this.AddNewItem("FTPOBJE" + "KTE");
      // The left joins keep objects whose resident has no address, place or customer, with those
      // columns left null.
      objekteSatz.SqlSelect = @"SELECT O.ID, O.Kennung SUCHFELD, O.Objekt, O.VonZeit, O.BisZeit, P.SMSIndex, P.Anrede, P.Titel, P.Vorname, P.Name1, P.Name2, P.Name3, 
                         PLZ, Ort.Ort, Strasse, P.HNR, P.HnrTxt, 
                         P.Email, P.Tel1, P.Tel2, P.Tel3,
                         bin_and(PE.Emailpermission, 129) EmailPermission
                  FROM VW_ParteiObjektJahr O
                  JOIN Person P ON O.Bewohner=P.ID
                  LEFT JOIN Adresse A ON P.Adresse=A.ID
                  LEFT JOIN Ort ON A.Ort=Ort.ID
                  LEFT JOIN Kunde K ON O.Kunde = K.Nummer
                  LEFT JOIN Person PE ON K.Person = PE.ID";
      // Only residents with a positive SMSIndex in the requested year are kept, and only if that
      // object has at least one appointment in the same year.
      objekteSatz.SqlCondition = @"WHERE P.SMSIndex>0 AND O.Jahr=@Jahr
                              AND EXISTS (SELECT  * FROM Termin T
                                          WHERE T.Objekt=O.Objekt AND T.Jahr=O.Jahr)";
      objekteSatz.SqlOrder = "ORDER BY Objekt";

      objekteSatz.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));

      TableDescription termineSatz = this.AddNewItem("FTPTERMINE");
      termineSatz.SqlSelect = @"SELECT ID, Objekt, Datum, Mitarbeiter, HK, ParteiId, VonZeit, BisZeit
                  FROM Termin";
      // Keeps open appointments from today onward: a Datum of yesterday plus one day is today,
      // which is not after 'now'. Earlier years are included.
      termineSatz.SqlCondition = "WHERE  DATEADD(DAY, 1, Datum)>'now' AND Jahr<=@Jahr AND ErledigtID IS NULL";
      termineSatz.SqlOrder = "ORDER BY Objekt, Datum";

      termineSatz.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));
      termineSatz.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));

      TableDescription firmaSatz = this.AddNewItem("FTP" + "FIRMA");
      firmaSatz.SqlSelect = @"Select F.ID, F.Bezeichnung Objekt, SMSIndex, Anrede, Titel, Vorname, Name1, Name2, Name3, PLZ, Ort.Ort,
                  Strasse, HNR, HnrTxt, Email, Tel1, Tel2, Tel3
                  FROM Firma F
                  JOIN Person P ON F.Person=P.ID 
                  JOIN Adresse A ON P.Adresse=A.ID 
                  JOIN Ort ON A.Ort=Ort.ID";
      // Unlike the objects query, these inner joins drop companies without an address or place.
      firmaSatz.SqlCondition = "WHERE P.SmsIndex > 0";
    }
  }
}
