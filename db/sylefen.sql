/* The boiler catalogue tables the SYLEFEN import fills (025 TableFactory, EKesakesseltypen,
   EKesakesselhersteller); the flue tables KESAFANGTYPEN and KESAFANGHERSTELLER are in tables.sql,
   its options KESALASTSYNC and KESAVOLL are rows of OPTIONS written by the program. */

CREATE TABLE KESAKESSELHERSTELLER (
  ID integer NOT NULL,
  KURZBEZEICHNUNG varchar(255),
  NAME varchar(255),
  NAME2 varchar(255),
  STRASSE varchar(255),
  PLZORT varchar(255),
  PRIMARY KEY (ID)
);

CREATE TABLE KESAKESSELTYPEN (
  ID integer NOT NULL,
  HERSTELLERID integer,
  KATEGORIEID smallint,
  BEZEICHNUNG varchar(255),
  VORRUECKLAUFID smallint,
  BRENNSTOFFID smallint,
  NENNWAERMELEISTUNG float,
  UEBERUNTERDRUCK char(1),
  ABGASTEMP float,
  STANDWAND char(1),
  ABGASSTUTZEN float,
  ERSTAUFNAHME smallint,
  SONSTIGES varchar(255),
  DATA blob sub_type 1,
  PRIMARY KEY (ID)
);

COMMIT;
