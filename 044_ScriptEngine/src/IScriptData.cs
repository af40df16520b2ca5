using System.Collections.Generic;
using MeldaVex.DBConnection;

namespace ScriptEngine
{
    /// <summary>
    /// The data a script works on: the tables and records of a document, its globals and the
    /// properties that are written into the finished document.
    /// </summary>
    public interface IScriptData
    {
        /// <summary>The object a control hands to its scripts (the list item being worked on).</summary>
        object ExchangeObject { get; set; }

        Dictionary<string, object> Globals { get; }

        Dictionary<string, object> Properties { get; }

        IRec CurrentRecord { get; }

        object GetFieldValue(string fieldName);

        void AddProperty(string name, object value);

        void AddGlobal(string name, object value);

        object GetNewRecord(string tableName, string parameter);

        System.Collections.IList GetTable(string tableName);

        object GetCloneRecord(RecordBase record);

        object HandleAction(int action, object parameter);

        string GetDeleteFolder();
    }
}
