using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WNClassLibrary;

namespace MeldaVex.DBConnection
{
    /// <summary>The change bits of a log activity (LOG_ACTIVITIES.ACTIVITY_MODE).</summary>
    public static class RecordState
    {
        public const int Insert = 1;
        public const int Update = 2;
        public const int Delete = 4;
        /// <summary>The row was deleted on the server: the change is not sent.</summary>
        public const int DeletedOnServer = 8;
    }

    /// <summary>What became of a change record.</summary>
    public enum ApplyMode
    {
        Applied,
        AppliedRetry,
        Rejected,
        ContinueAndDelete
    }

    /// <summary>A connection of the data layer.</summary>
    public interface IDbConnection
    {
    }

    /// <summary>
    /// A change to apply or to send (CHANGES): the table id, the device transaction, the state
    /// (1 insert, 2 update, 4 delete; +10 sent, 20s to apply, 90s failed), the key and the record
    /// as XML or JSON.
    /// </summary>
    public class RecordChange : RecordId
    {
        private short tabid;
        private int transid;
        private short state;
        private int? referenzid;
        private string data;
        private string errorMess;
        private short cnt;

        public short Tabid { get => tabid; set => tabid = SetPropValue("Tabid", tabid, value); }

        public int Transid { get => transid; set => transid = SetPropValue("Transid", transid, value); }

        public short State { get => state; set => state = SetPropValue("State", state, value); }

        public int? Referenzid { get => referenzid; set => referenzid = SetPropValue("Referenzid", referenzid, value); }

        public string Data { get => data; set => data = SetPropValue("Data", data, value); }

        public string ErrorMess { get => errorMess; set => errorMess = SetPropValue("ErrorMess", errorMess, value); }

        public short Cnt { get => cnt; set => cnt = SetPropValue("Cnt", cnt, value); }

        /// <summary>The status reported back to the sender (2 applied, 1 rejected, 6 to retry).</summary>
        public int LogStatus { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            object value = reader.IsDBNull(index) ? null : reader.GetValue(index);
            switch (CheckPrefix(propName))
            {
                case "TABID":
                    tabid = Convert.ToInt16(value ?? 0);
                    return true;
                case "TRANSID":
                    transid = Convert.ToInt32(value ?? 0);
                    return true;
                case "STATE":
                    state = Convert.ToInt16(value ?? 0);
                    return true;
                case "REFERENZID":
                    referenzid = value == null ? (int?)null : Convert.ToInt32(value);
                    return true;
                case "DATA":
                    data = value?.ToString();
                    return true;
                case "ERRORMESS":
                    errorMess = value?.ToString();
                    return true;
                case "CNT":
                    cnt = Convert.ToInt16(value ?? 0);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>A log activity to send (LOGACTIVITIES): a change with its table name and year.</summary>
    public class RecordActivity : RecordChange
    {
        public string Tabname { get; set; }

        public short? Jahr { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "TABNAME":
                    Tabname = reader.IsDBNull(index) ? null : reader.GetString(index).Trim();
                    return true;
                case "JAHR":
                    Jahr = reader.IsDBNull(index) ? (short?)null : Convert.ToInt16(reader.GetValue(index));
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>A logged field value of an activity (LOGFIELDS, LOGBLOBFIELDS).</summary>
    public class RecordLogField : RecordId
    {
        public int State { get; set; }

        public string Fieldname { get; set; }

        public object Fieldvalue { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "STATE":
                    State = reader.IsDBNull(index) ? 0 : Convert.ToInt32(reader.GetValue(index));
                    return true;
                case "FIELDNAME":
                    Fieldname = reader.IsDBNull(index) ? null : reader.GetString(index).Trim();
                    return true;
                case "NEWVALUE":
                    Fieldvalue = reader.IsDBNull(index) ? null : reader.GetValue(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>An id with a key and a text (OPTIONS rows: Name as Kennung, Wert as Text).</summary>
    public class RecordKennung : RecordId
    {
        public string Kennung { get; set; }

        public string Name { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "KENNUNG":
                    Kennung = reader.IsDBNull(index) ? null : reader.GetValue(index).ToString();
                    return true;
                case "NAME":
                case "TEXT":
                    Name = reader.IsDBNull(index) ? null : reader.GetValue(index).ToString();
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>A row of any select: its columns in order, read and set by name (any case).</summary>
    public class RecordFields : RecordBase, IRec
    {
        public RecordFields()
        {
            Fields = new List<DataPair>();
        }

        public List<DataPair> Fields { get; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            Fields.Add(new DataPair { Name = propName, Value = reader.IsDBNull(index) ? null : reader.GetValue(index) });
            return true;
        }

        /// <summary>The value of a column by name (any case).</summary>
        public new object GetValue(string name)
        {
            return Fields.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        /// <summary>Sets the value of a column by name (any case); a new name is added.</summary>
        public void SetValue(string name, object value)
        {
            var pair = Fields.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (pair == null)
                Fields.Add(new DataPair { Name = name, Value = value });
            else
                pair.Value = value;
        }

        public override string ToString()
        {
            return string.Join(" ", Fields.Select(p => p.Value));
        }
    }
}

namespace MeldaVex.DBConnection
{
    using System;
    using System.Data;

    /// <summary>The work and appointment status of a property in a year (REWRITESTATUS).</summary>
    public class RecordObjektStatus : RecordId
    {
        public string ArbeitsStatus { get; set; }

        public string TerminStatus { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "ARBEITSSTATUS":
                    ArbeitsStatus = reader.IsDBNull(index) ? null : reader.GetValue(index).ToString();
                    return true;
                case "TERMINSTATUS":
                    TerminStatus = reader.IsDBNull(index) ? null : reader.GetValue(index).ToString();
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }

    /// <summary>The sync settings of the tables (LOG_TABLES: what is sent and read, per PC and device).</summary>
    public class TablesSettings : TableCollection
    {
        public TablesSettings()
        {
            var pc = AddNewItem("LOG_TABLES");
            pc.SqlSelect = "SELECT TABID ID, TABNAME, SQL_INSERT, SYNCWRITE, SYNCREAD, TABOPTIONS FROM LOG_TABLES";
            pc.SqlOrder = "ORDER BY TABID";
            var mobile = AddNewItem("LOG_TABLES_MOBILE");
            mobile.SqlSelect = pc.SqlSelect;
            mobile.SqlOrder = pc.SqlOrder;
        }

        /// <summary>The descriptions read for this database version.</summary>
        public void ChangeVersion(DbInfo dbInfo)
        {
            foreach (var table in this)
                table.DbInfo = dbInfo;
        }
    }
}
