/* What FillPDF reads and writes beyond tables.sql and hdb.sql: the filed documents BEFUND (the
   filled PDF as blob DATEI after the read-back) with their generator GEN_BEFUND (the number of a
   new filled document), the defects MANGEL (a new one numbered by GEN_MANGEL) with their
   catalogue MANGELINHALT, the constants of a
   measuring device and the device of an employee. */

CREATE TABLE BEFUND (
  ID integer NOT NULL,
  OBJEKT varchar(10),
  DATEINAME varchar(255),
  NAME varchar(255),
  DATUM timestamp,
  ART varchar(20),
  JAHR smallint,
  REFERENZID integer,
  DATEI blob,
  PRIMARY KEY (ID)
);

CREATE GENERATOR GEN_BEFUND;

CREATE TABLE MANGELINHALT (
  ID integer NOT NULL,
  NUMMER varchar(20),
  TITEL varchar(255),
  FRIST smallint,
  VORSCHLAG varchar(1000),
  INHALT varchar(1000),
  PRIMARY KEY (ID)
);

CREATE TABLE MANGEL (
  ID integer NOT NULL,
  DATENSATZ integer,
  OBJEKT varchar(10),
  ERSTELLDATUM timestamp,
  WARNDATUM timestamp,
  BEHEBUNGSDATUM timestamp,
  BEANSTANDUNG char(1),
  TABELLE integer,
  ZUSATZ varchar(1000),
  NUMMER varchar(20),
  TEXT varchar(1000),
  LEBENSGEFAHR char(1),
  TERMINID integer,
  PARTEIID integer,
  LASTCHANGEID integer,
  STRINGFELD varchar(255),
  LFDNR smallint,
  MANGELID integer,
  ERLEDIGTID integer,
  ERFASSUNG smallint,
  STATUS smallint,
  PRIMARY KEY (ID)
);

ALTER TABLE MESSGERAET ADD KONSTANTEN varchar(255);
ALTER TABLE MITARBEITER ADD MESSGERAET1 integer;

COMMIT;

CREATE GENERATOR GEN_MANGEL;

SET TERM ^ ;
CREATE TRIGGER MANGEL_BI FOR MANGEL ACTIVE BEFORE INSERT POSITION 0
AS
BEGIN
  IF (NEW.ID IS NULL) THEN NEW.ID = GEN_ID(GEN_MANGEL, 1);
END^
SET TERM ; ^

COMMIT;
