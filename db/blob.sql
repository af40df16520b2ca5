/* The blob database of the remote service (BLOBDATENBANK): the stored activity log, the data
   files of the devices, the pen pages and the findings. */

CREATE TABLE XMLLOG (
  ID integer NOT NULL PRIMARY KEY,
  DATUM timestamp,
  XML blob sub_type 1
);

CREATE GENERATOR GEN_XMLLOG;

CREATE TABLE DATEN (
  ID integer NOT NULL PRIMARY KEY,
  OBJEKT varchar(10),
  DATUM timestamp,
  BLOBTYP integer,
  NAME varchar(255),
  EXTENSION varchar(10),
  DATA blob,
  STEUER blob
);

CREATE TABLE DATEN_EPEN_PDF (
  ID integer NOT NULL PRIMARY KEY,
  OBJEKT varchar(10),
  DATUM timestamp,
  NAME varchar(255),
  DATA blob
);

CREATE TABLE DATEN_EPEN (
  DATEN_EPEN_ID integer NOT NULL PRIMARY KEY,
  DATEN_EPEN_PDF_ID integer,
  PAGE_ID varchar(32),
  OBJEKT_NR varchar(10),
  SEITE_DATUM timestamp,
  SEITE_NR integer,
  MERGE_HASH varchar(100),
  XML blob,
  PNG blob,
  OBJEKT varchar(10),
  TERMINID integer,
  DATUM timestamp,
  STATUS smallint
);

CREATE TABLE BEFUND (
  ID integer NOT NULL PRIMARY KEY,
  ARCHIVID integer
);

SET TERM ^ ;

CREATE TRIGGER XMLLOG_ID FOR XMLLOG BEFORE INSERT
AS
BEGIN
  IF (NEW.ID IS NULL) THEN NEW.ID = GEN_ID(GEN_XMLLOG, 1);
END^

SET TERM ; ^

COMMIT;
