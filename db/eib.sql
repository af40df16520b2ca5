/* What the e-invoice program (EIB: 045 TablesEib, 034 TableFactoryBeldadex.GetTableFirma) reads
   beyond tables.sql and ftp.sql: the invoices (RECHNUNG, the view VW_RECHNUNG with the customer's
   name and address), their service lines (LEISTUNGSABRECHNUNG), the bank accounts (VW_BANKKONTO,
   as a table), the open amount (GETSALDO), the company columns of the join (ORT.VORWAHL/BEZIRK,
   PERSON.FAX/WWW) and the customer's tax id. Eibstatus: 0 new, 1 incomplete, 2 send error/rejected, 3 created, 4 sent. */

ALTER TABLE ORT ADD VORWAHL varchar(10), ADD BEZIRK varchar(40);
ALTER TABLE PERSON ADD FAX varchar(40), ADD WWW varchar(80);
ALTER TABLE KUNDE ADD UIDNR varchar(40);

CREATE TABLE VW_BANKKONTO (
  ID integer NOT NULL,
  BANKNAME varchar(80),
  IBAN varchar(34),
  BIC varchar(11),
  PRIMARY KEY (ID)
);

CREATE TABLE RECHNUNG (
  ID integer NOT NULL,
  JAHR smallint,
  FIRMA smallint,
  RECHNR integer,
  KUNDE varchar(10),
  DATUM timestamp,
  BANK integer,
  RECHNUNGSBETRAG numeric(18,2),
  EIBSTATUS smallint DEFAULT 0,
  EIBMESSAGE varchar(1000),
  PRIMARY KEY (ID)
);

CREATE TABLE LEISTUNGSABRECHNUNG (
  OBJEKT varchar(10) NOT NULL,
  RECHNUNG integer NOT NULL,
  LFDNR smallint NOT NULL,
  KEHRBUCH integer,
  KONTONAME integer,
  TARIFBEZ varchar(255),
  TARIFTYP smallint,
  HLPREIS double precision,
  NLPREIS double precision,
  MINDESTPREIS double precision,
  ZUSCHLAG float,
  VONMONAT integer,
  BISMONAT integer,
  STK float,
  GM float,
  KENNZAHL smallint,
  EINHEITHL varchar(10),
  EINHEITNL varchar(10),
  PARTEIID integer,
  TARIF varchar(20),
  ANZAHL float,
  ISBRUTTO smallint,
  DETAILTEXT varchar(255),
  RECHNUNGSTEXT varchar(255),
  PROBE varchar(40),
  EXTRALEISTUNG char(1),
  EKPREIS double precision,
  EKNEBENPREIS double precision,
  KEHRTAG varchar(20),
  MITARBEITER varchar(12),
  LASTCHANGEID integer,
  SUMME double precision,
  UST_PROZ float,
  ZUSATZPROZ float,
  TAXCODE varchar(10),
  RCTYP varchar(10),
  STGRUNDLAGE varchar(10),
  VERRECHNUNGSART smallint,
  PRIMARY KEY (RECHNUNG, OBJEKT, LFDNR)
);

CREATE VIEW VW_RECHNUNG (ID, JAHR, FIRMA, RECHNR, RENR, KUNDE, DATUM, BANK, RECHNUNGSBETRAG, EIBSTATUS,
  EIBMESSAGE, KUNDETITELNAME, KUNDESTRADRESSE, KUNDEPLZ, KUNDEORT, KUNDESTAAT, KUNDEUIDNR)
AS
SELECT R.ID, R.JAHR, R.FIRMA, R.RECHNR, R.JAHR || '/' || R.FIRMA || '/' || R.RECHNR, R.KUNDE, R.DATUM, R.BANK,
  R.RECHNUNGSBETRAG, COALESCE(R.EIBSTATUS, 0), R.EIBMESSAGE, U_STR2NAME(P.TITEL, P.VORNAME, P.NAME1),
  TRIM(COALESCE(A.STRASSE, '') || ' ' || COALESCE(P.HNR, '') || COALESCE(P.HNRTXT, '')), O.PLZ, O.ORT, O.STAAT, K.UIDNR
FROM RECHNUNG R
LEFT JOIN KUNDE K ON K.NUMMER = R.KUNDE
LEFT JOIN PERSON P ON P.ID = K.PERSON
LEFT JOIN ADRESSE A ON A.ID = P.ADRESSE
LEFT JOIN ORT O ON O.ID = A.ORT;

SET TERM ^ ;
/* The open amount of an invoice at a date (RecordRechnung.RechSaldo): its amount less the
   payments booked to it up to that date. */
CREATE PROCEDURE GETSALDO (ID integer, DATUM timestamp)
RETURNS (SALDO numeric(18,2))
AS
BEGIN
  SELECT R.RECHNUNGSBETRAG - COALESCE((SELECT SUM(B.BETRAG) FROM BUCHUNGSJOURNAL1 B
    WHERE B.RECHNUNG = R.ID AND B.DATUM <= :DATUM), 0)
  FROM RECHNUNG R WHERE R.ID = :ID INTO :SALDO;
  SUSPEND;
END^
SET TERM ; ^

COMMIT;
