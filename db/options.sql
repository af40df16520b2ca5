/* Tables the code reads outside the TableFactory layouts, and the seed rows. */

CREATE TABLE OPTIONS (
  ID integer NOT NULL PRIMARY KEY,
  NAME varchar(40),
  WERT varchar(255)
);

INSERT INTO OPTIONS (ID, NAME, WERT) VALUES (1, 'DB_VERSION', '3.00.02');
INSERT INTO ANWENDER (NAME, AKTIV, IDRANGE, AKT_G, TYP, JAHR, ID) VALUES ('SYSDBA', 'J', 0, 0, '1', 2024, 1);

COMMIT;
