/* What the FTP export's queries read (008 TablesFtpTermine.2.cs: FTPMITARBEITER, FTPFIRMA,
   FTPOBJEKTE, FTPTERMINE) beyond tables.sql: staff, persons, towns, customers, the
   party/object/year view (as a table), the company id and the UDF u_Str2Name as PSQL function. */

CREATE TABLE PERSON (
  ID integer NOT NULL,
  ANREDE varchar(40),
  TITEL varchar(40),
  VORNAME varchar(40),
  NAME1 varchar(80),
  NAME2 varchar(80),
  NAME3 varchar(80),
  ADRESSE integer,
  HNR smallint,
  HNRTXT varchar(20),
  TEL1 varchar(40),
  TEL2 varchar(40),
  TEL3 varchar(40),
  EMAIL varchar(80),
  SMSINDEX smallint,
  EMAILPERMISSION smallint,
  PRIMARY KEY (ID)
);

CREATE TABLE ORT (
  ID integer NOT NULL,
  PLZ varchar(10),
  STAAT varchar(5),
  ORT varchar(40),
  PRIMARY KEY (ID)
);

CREATE TABLE MITARBEITER (
  BEZEICHNUNG char(1) NOT NULL,
  PERSON integer,
  PRIMARY KEY (BEZEICHNUNG)
);

CREATE TABLE KUNDE (
  NUMMER varchar(10) NOT NULL,
  PERSON integer,
  PRIMARY KEY (NUMMER)
);

CREATE TABLE VW_PARTEIOBJEKTJAHR (
  ID integer NOT NULL,
  OBJEKT varchar(10),
  JAHR smallint,
  KENNUNG varchar(40),
  KUNDE varchar(10),
  BEWOHNER integer,
  VONZEIT smallint,
  BISZEIT smallint,
  PRIMARY KEY (ID)
);

ALTER TABLE FIRMA ADD ID integer;

SET TERM ^ ;
/* "Titel Vorname Name", the empty parts left out. */
CREATE FUNCTION U_STR2NAME (TITEL varchar(80), VORNAME varchar(80), NAME1 varchar(80))
RETURNS varchar(255)
AS
BEGIN
  RETURN TRIM(COALESCE(NULLIF(TRIM(TITEL), '') || ' ', '') || COALESCE(NULLIF(TRIM(VORNAME), '') || ' ', '')
    || COALESCE(TRIM(NAME1), ''));
END^
SET TERM ; ^

COMMIT;
