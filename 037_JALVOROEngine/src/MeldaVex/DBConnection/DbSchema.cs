using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MHSingleton;
using ValreVio;
using MeldaVex.DBLoader;

namespace MeldaVex.DBConnection {
/// <summary>
/// Database tables and fields.
/// </summary>
public class DbSchema : DataModulBase {
    /// <summary>
    /// List of Logtables.
    /// </summary>
    private readonly RecordList<RecordLogtable> logtables;

    /// <summary>
    /// List of table information.
    /// </summary>
    private readonly List<DbTableInfo> tables;

    /// <summary>
    /// List of tables with binary fields.
    /// </summary>
    private string binaryInfo;

    /// <summary>
    /// Current table.
    /// </summary>
    private DbTableInfo currentTable;

    /// <summary>
    /// Table information are loaded.
    /// </summary>
    private bool isInitialized;

    /// <summary>
    /// Initializes a new instance of the <see cref="DbSchema"/> class.
    /// </summary>
    /// <param name="ctrl">The controller</param>
    public DbSchema(DbController ctrl) : base(ctrl) {
      // Both lists are created before LoadTables runs, because it clears and refills them.
      logtables = new RecordList<RecordLogtable>();
      tables = new List<DbTableInfo>();

      // If loading fails or no connection opens, isInitialized stays false and GetCurrentTable
      // tries again on its next lookup.
      LoadTables();
    }

    /// <summary>
    /// Check if the field is available.
    /// </summary>
    /// <param name="tabId">The table id</param>
    /// <param name="fieldName">The field name</param>
    /// <returns>True, if the field is available; otherwise false</returns>
    public bool FieldIsAvailable(int tabId, string fieldName) {
      // Field names are stored upper-cased by LoadTables, so fieldName must be upper case to
      // match.
      DbTableInfo ti = GetCurrentTable(tabId);
      return ti != null && ti.Fields.Contains(fieldName);
    }

    /// <summary>
    /// Insert or update data records?
    /// </summary>
    /// <param name="tabId">The table id</param>
    /// <returns>True, if the records can be inserted or updated; otherwise false.</returns>
    public bool InsertOrUpdate(int tabId) {
      DbTableInfo ti = GetCurrentTable(tabId);
      return ti != null && ti.InsertOrUpdate;
    }

    /// <summary>
    /// Check if the record can be written.
    /// </summary>
    /// <param name="dataRecord">The data record</param>
    /// <param name="anwender">The user</param>
    /// <returns>True, if the record can be written; otherwise false.</returns>
    public bool CheckRecord(XmlDataRecord dataRecord, RecordAnwender anwender) {
      // Records flagged as deleted on the server are never written, whatever the table settings.
      if ((dataRecord.State & RecordState.DeletedOnServer) ==
          RecordState.DeletedOnServer) {
        return false;
      }

      DbTableInfo ti = GetCurrentTable(dataRecord.TableId);
      if (ti != null) {
        // User types at or above the mobile value use the mobile flags; all lower values use the
        // PC flags.
        if (anwender.AnwenderTyp >= (int)EAnwender.EAnwenderTypes.AnwenderMobile) {
          // When year checking is on, the year check replaces the write flag, so a matching year
          // allows writing even if WriteXmlMobile is false.
          if (ti.CheckYearMobile) {
            // A user without a year is compared as year 0.
            return CheckYear(dataRecord, anwender.Jahr.GetValueOrDefault());
          }
          return ti.WriteXmlMobile;
        }

        // Same rule as for mobile users, using the PC flags.
        if (ti.CheckYearPc) {
          return CheckYear(dataRecord, anwender.Jahr.GetValueOrDefault());
        }
        return ti.WriteXmlPc;
      }

      // Tables missing from LOG_TABLES are never writable.
      return false;
    }

    /// <summary>
    /// Check if it is a binary field.
    /// </summary>
    /// <param name="tableId">The table id</param>
    /// <param name="fieldname">The fieldname</param>
    /// <returns>True, if the field contains a binary field; otherwise false.</returns>
    public bool FieldIsBinary(int tableId, string fieldname) {
      // binaryInfo is one string of "tableId.FIELD;" entries, taken from the log table row with Id
      // 0. For example, table 30 and field BILD match only if "30.BILD;" is present. The trailing
      // ';' stops "30.BI" from matching "30.BILD".
      return binaryInfo != null && (";" + binaryInfo).Contains(";" + tableId + "." + fieldname + ";");
    }

    /// <summary>
    /// Get table information.
    /// </summary>
    /// <param name="tableId">The table id</param>
    /// <returns>The table information</returns>
    private DbTableInfo GetCurrentTable(int tableId) {
      // One table is cached, so repeated calls for the same table skip the list search.
      if (currentTable != null && currentTable.TableId == tableId) {
        return currentTable;
      }

      if (!isInitialized) {
        LoadTables();
      }

      DbTableInfo ti = tables.FirstOrDefault(p => p.TableId == tableId);
      if (ti != null) {
        currentTable = ti;
        return currentTable;
      }

      // The cache is cleared on a miss, so the next call always searches the list again.
      currentTable = null;
      return null;
    }

    /// <summary>
    /// Check the year of the record.
    /// </summary>
    /// <param name="dataRecord">The record</param>
    /// <param name="jahr">The year</param>
    /// <returns>True, if the record is valid; otherwise false.</returns>
    private bool CheckYear(XmlDataRecord dataRecord, short jahr) {
      // A record without a year always passes; with a year it must equal the user's year exactly.
      if (dataRecord.Jahr.HasValue) {
        return (int?)dataRecord.Jahr == jahr;
      }

      return true;
    }

    /// <summary>
    /// Load the table and field information.
    /// </summary>
    private void LoadTables() {
      try {
        TablesSettings dataTable = new TablesSettings();
        // The table description is switched to the current database version before LOG_TABLES is
        // read.
        dataTable.ChangeVersion(DevInfo.DbLoader.DbVersion);
        // Both lists are cleared so a reload does not add the same tables twice.
        logtables.Clear();
        tables.Clear();

        using (IDataConnection ic = DbConn.OpenDataConnection()) {
          if (ic == null) {
            // With no connection the lists stay empty and isInitialized stays false.
            return;
          }

          using (IDataTransaction it =
            ic.GetDataTransaction(false)) {
            it.Fill(
              dataTable.GetTableDescription(DevInfo.Config.IsPc
                ? "LOG_TABLES"
                : "LOG_TABLES_MOBILE"), logtables);

            // One column schema for all tables is read once. The loop below then filters it by
            // table name.
            DataTable dt = ic.GetSchema("Columns");
            foreach (RecordLogtable logTable in logtables) {
              string tableName = logTable.Tabname;
              // On mobile, the KEHRBUCH entry takes its columns from the LEISTUNG table.
              if (!DevInfo.Config.IsPc && tableName == "KEHRBUCH") {
                tableName = "LEISTUNG";
              }

              if (logTable.Id == 0) {
                binaryInfo = logTable.BinaryInfo;
              }

              List<string> columnList = new List<string>();
              // Table names must match exactly, including case. Column names are upper-cased for
              // FieldIsAvailable.
              for (int i = 0; i < dt.Rows.Count; i++) {
                if (dt.Rows[i]["TABLE_NAME"].Equals(tableName)) {
                  columnList.Add(dt.Rows[i]["COLUMN_NAME"].ToString().ToUpper());
                }
              }

              tables.Add(new DbTableInfo(logTable, columnList));
            }

            isInitialized = true;
          }
        }
      } catch (Exception exc) {
        // Errors are only logged. The lists may then be partly filled, and isInitialized stays
        // false.
        SingletonProvider<MhErrorLogger>.Instance.Add(exc);
      }
    }
  }

  /// <summary>
  /// Sync flags of one LOG_TABLES row, decoded from bit masks.
  /// </summary>
  internal class DbTableInfo {
    public DbTableInfo(RecordLogtable table, List<string> fieldList) {
      // If Id is null, every property keeps its default: id 0, null names and fields, and all
      // flags false.
      if (table.Id != null) {
        TableId = (int)table.Id;
        TableName = table.Tabname;
        Fields = fieldList;
        // SyncWrite bits: 1 = PC write, 2 = mobile write, 4 = PC year check, 8 = mobile year
        // check. For example, 0x05 gives PC write with a year check.
        WriteXmlPc = ((table.SyncWrite & 0x01) == 0x01);
        WriteXmlMobile = ((table.SyncWrite & 0x02) == 0x02);
        CheckYearPc = ((table.SyncWrite & 0x04) == 0x04);
        CheckYearMobile = ((table.SyncWrite & 0x08) == 0x08);
        // SyncRead bits: 1 = PC read, 2 = mobile read.
        ReadXmlPc = ((table.SyncRead & 0x01) == 0x01);
        ReadXmlMobile = ((table.SyncRead & 0x02) == 0x02);
        // True when TabOptions contains "A", or when the table id equals the character code of
        // 'I'.
        InsertOrUpdate = (table.TabOptions != null && table.TabOptions.Contains("A") || (int)table.Id == 'I');
      }
    }

    public int TableId { get; }

    public string TableName { get; }

    public List<string> Fields { get; }

    public bool WriteXmlPc { get; }

    public bool CheckYearPc { get; }

    public bool WriteXmlMobile { get; }

    public bool CheckYearMobile { get; }

    public bool ReadXmlPc { get; }

    public bool ReadXmlMobile { get; }

    public bool InsertOrUpdate { get; }
  }
} // namespace
