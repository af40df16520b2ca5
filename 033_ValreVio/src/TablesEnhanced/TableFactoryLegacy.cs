/*
 * Adjusts generated table descriptions to the target database. By upper-cased table name, it
 * assigns a GetTableId value as TableId and drops fixed columns when the DbInfo is mobile or its
 * DbVersion is below 22101. The DsTable overload of ConvertTable dispatches to the private
 * ConvertDsTable for the removals, while the TableDescription overload handles only ANWENDER
 * through GetTableAnwender. Every path changes and returns the same object it receives.
 */
using WNClassLibrary;
using MeldaVex.DBConnection;
using System;

namespace ValreVio.TablesEnhanced
{
    public class TableFactoryLegacy
    {
        /// <summary>
        /// Name matching ignores case through ToUpper. MOBILECHANGES, ERSCHWERNIS, AUFTRAG and
        /// ARBEIT only get their TableId, ANWENDER gets the version check but no TableId, and every
        /// other name returns untouched.
        /// </summary>
        public static TableDescription ConvertTable(DbInfo dbVersion, TableDescription table)
        {
            String tableName = table.Tablename.ToUpper();
            switch (tableName)
            {
                case "MOBILECHANGES":
                    table.TableId = GetTableId.MobileChanges.ToInt16();
                    return table;
                case "ERSCHWERNIS":
                    table.TableId = GetTableId.Erschwernis.ToInt16();
                    return table;
                case "AUFTRAG":
                    table.TableId = GetTableId.Auftrag.ToInt16();
                    return table;
                case "ARBEIT":
                    table.TableId = GetTableId.Arbeit.ToInt16();
                    return table;
                case "ANWENDER":
                    return GetTableAnwender(dbVersion, table);
                default:
                    return table;
            }
        }

        public static ISqlGenerator ConvertTable(DbInfo dbVersion, DsTable table)
        {
            // Runs before the name switch, so on mobile databases RemoveField("LASTCHANGEID") is
            // called for every DsTable passed in, whatever its name.
            if (dbVersion.Mobile)
            {
                table.RemoveField("LASTCHANGEID");
            }

            String tableName = table.Name.ToUpper();
            switch (tableName)
            {
                case "ORT":
                    table.TableId = GetTableId.Ort.ToInt16();
                    // For ORT, ADRESSE, PARTEI and ADRESSBUCH the TableId is set in both cases,
                    // but the column removals in ConvertDsTable run only for mobile databases.
                    if (!dbVersion.Mobile)
                    {
                        return table;
                    }
                    return ConvertDsTable(dbVersion, table);
                case "ADRESSE":
                    table.TableId = GetTableId.Adresse.ToInt16();
                    if (!dbVersion.Mobile)
                    {
                        return table;
                    }
                    return ConvertDsTable(dbVersion, table);
                case "PARTEI":
                    table.TableId = GetTableId.Partei.ToInt16();
                    if (!dbVersion.Mobile)
                    {
                        return table;
                    }
                    return ConvertDsTable(dbVersion, table);
                case "ADRESSBUCH":
                    table.TableId = GetTableId.AdressBuch.ToInt16();
                    if (!dbVersion.Mobile)
                    {
                        return table;
                    }
                    return ConvertDsTable(dbVersion, table);
                // These four always go through ConvertDsTable, yet only ERSCHWERNIS has a case
                // there. MOBILECHANGES, AUFTRAG and ARBEIT fall to its default and come back with
                // just the TableId set.
                case "MOBILECHANGES":
                    table.TableId = GetTableId.MobileChanges.ToInt16();
                    return ConvertDsTable(dbVersion, table);
                case "ERSCHWERNIS":
                    table.TableId = GetTableId.Erschwernis.ToInt16();
                    return ConvertDsTable(dbVersion, table);
                case "AUFTRAG":
                    table.TableId = GetTableId.Auftrag.ToInt16();
                    return ConvertDsTable(dbVersion, table);
                case "ARBEIT":
                    table.TableId = GetTableId.Arbeit.ToInt16();
                    return ConvertDsTable(dbVersion, table);
                // ANWENDER gets no TableId on this path either; only the DbVersion-based removal
                // in ConvertDsTable applies.
                case "ANWENDER":
                    return ConvertDsTable(dbVersion, table);
                // PERSON skips ConvertDsTable entirely, so only its TableId is set, beyond the
                // LASTCHANGEID removal on mobile.
                case "PERSON":
                    table.TableId = GetTableId.Person.ToInt16();
                    return table;
                default:
                    return table;
            }
        }

        /// <summary>
        /// Applies the DbVersion rule of the ANWENDER case in ConvertDsTable to a TableDescription.
        /// With DbVersion 22100, KASSAKONTO, AUFTRAGLFDNR and NR are removed; with 22101 or higher,
        /// all three stay.
        /// </summary>
        private static TableDescription GetTableAnwender(DbInfo dbVersion, TableDescription table)
        {
            if (dbVersion.DbVersion < 22101)
            {
                table.RemoveField("KASSAKONTO");
                table.RemoveField("AUFTRAGLFDNR");
                table.RemoveField("NR");
            }

            return table;
        }

        private static ISqlGenerator ConvertDsTable(DbInfo dbVersion, DsTable dsTable)
        {
            // ConvertTable reaches the ADRESSE, ORT, ADRESSBUCH and PARTEI cases only when Mobile
            // is true, so their own Mobile test passes on those calls. ANWENDER and ERSCHWERNIS
            // depend on DbVersion, not on Mobile.
            switch (dsTable.Name.ToUpper())
            {
                case "ADRESSE":
                    {
                        if (dbVersion.Mobile)
                        {
                            dsTable.RemoveField("GEBIET");
                            dsTable.RemoveField("GEMEINDENR");
                            dsTable.RemoveField("STRASSENKENNZIFFER");
                        }
                        return dsTable;
                    }
                case "ORT":
                    {
                        if (dbVersion.Mobile)
                        {
                            dsTable.RemoveField("ORTKENNZIFFER");
                        }
                        return dsTable;
                    }
                case "ADRESSBUCH":
                    {
                        if (dbVersion.Mobile)
                        {
                            dsTable.RemoveField("PERSONHISTORYID");
                        }
                        return dsTable;
                    }
                case "PARTEI":
                    {
                        if (dbVersion.Mobile)
                        {
                            dsTable.RemoveField("SORTWGSNR");
                            dsTable.RemoveField("OUTLOOKID");
                            dsTable.RemoveField("GWZ1");
                            dsTable.RemoveField("GWZ2");
                            dsTable.RemoveField("GWZ3");
                            dsTable.RemoveField("PARTEINAMEAUFRECHNUNG");
                        }
                        return dsTable;
                    }
                case "ANWENDER":
                    {
                        if (dbVersion.DbVersion < 22101)
                        {
                            dsTable.RemoveField("KASSAKONTO");
                            dsTable.RemoveField("AUFTRAGLFDNR");
                            dsTable.RemoveField("NR");
                        }
                        return dsTable;
                    }
                // Below DbVersion 22101, BETRAG and ZUSCHLAG are removed; for example, 22000 drops
                // both and 22101 keeps them.
                case "ERSCHWERNIS":
                    {
                        if (dbVersion.DbVersion < 22101)
                        {
                            dsTable.RemoveField("BETRAG");
                            dsTable.RemoveField("ZUSCHLAG");
                        }
                        return dsTable;
                    }
                default:
                    return dsTable;
            }
        }
    }
}
