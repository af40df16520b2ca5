using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// One column of a table layout.
    /// </summary>
    public class RecordProperty
    {
        public RecordProperty(string name, string sqlType, int size, string domain = "", bool TaKey = false,
            bool IsNullable = false, bool computed = false, object defaultValue = null)
        {
            Name = name;
            SqlType = sqlType;
            Size = size;
            Domain = domain;
            this.TaKey = TaKey;
            this.IsNullable = IsNullable;
            Computed = computed;
            DefaultValue = defaultValue;
        }

        public string Name { get; }

        public string SqlType { get; }

        public int Size { get; }

        public string Domain { get; }

        /// <summary>Key column.</summary>
        public bool TaKey { get; }

        public bool IsNullable { get; }

        /// <summary>Computed column: read, never written.</summary>
        public bool Computed { get; }

        public object DefaultValue { get; }
    }

    /// <summary>
    /// A table layout from which the SQL of a table description is made.
    /// </summary>
    public interface ISqlGenerator
    {
        string Name { get; }

        short TableId { get; set; }

        List<RecordProperty> Properties { get; }

        void RemoveField(string name);

        string GetSelectSql();

        string GetInsertSql();

        string GetUpdateSql(IEnumerable<string> changedColumns);

        string GetDeleteSql();
    }

    /// <summary>
    /// Column layout of a table (name, type, size, domain, key, nullable, computed) and the SQL
    /// made from it.
    /// </summary>
    public class DsTable : ISqlGenerator
    {
        public DsTable(string tableName)
        {
            Name = tableName;
            Properties = new List<RecordProperty>();
        }

        public string Name { get; }

        public short TableId { get; set; }

        public List<RecordProperty> Properties { get; }

        public void RemoveField(string name)
        {
            Properties.RemoveAll(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private IEnumerable<RecordProperty> Keys => Properties.Where(p => p.TaKey);

        private IEnumerable<RecordProperty> Writable => Properties.Where(p => !p.Computed);

        private string KeyCondition => " WHERE " + string.Join(" AND ", Keys.Select(p => p.Name + "=@" + p.Name));

        public string GetSelectSql()
        {
            return "SELECT " + string.Join(", ", Properties.Select(p => p.Name)) + " FROM " + Name;
        }

        public string GetInsertSql()
        {
            var cols = Writable.ToList();
            return "INSERT INTO " + Name + " (" + string.Join(", ", cols.Select(p => p.Name)) + ") VALUES (" +
                   string.Join(", ", cols.Select(p => "@" + p.Name)) + ")";
        }

        /// <summary>
        /// SET of the changed, writable, non-key columns (all of them when changedColumns is
        /// null); null when none of them changed.
        /// </summary>
        public string GetUpdateSql(IEnumerable<string> changedColumns)
        {
            var changed = changedColumns?.Select(c => c.ToUpper()).ToList();
            var cols = Writable.Where(p => !p.TaKey && (changed == null || changed.Contains(p.Name.ToUpper()))).ToList();
            if (cols.Count == 0)
                return null;
            return "UPDATE " + Name + " SET " + string.Join(", ", cols.Select(p => p.Name + "=@" + p.Name)) + KeyCondition;
        }

        public string GetDeleteSql()
        {
            return "DELETE FROM " + Name + KeyCondition;
        }
    }
}
