using System;
using System.Collections;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// Edits one record of a list (a list box or combo box of a form, the defect list): Insert
    /// adds a new record of the list's kind, Edit and Delete take an existing one; Post writes the
    /// list's changes to the database and tells the listeners.
    /// </summary>
    public class EditList
    {
        public EditList(IRecordList source)
        {
            Source = source;
        }

        public event DataChangeEventHandler OnDataChange;

        public IRecordList Source { get; }

        public IList Src => Source;

        public RecordBase Record { get; private set; }

        public RecordBase.UpdateStates UpdateState { get; private set; } = RecordBase.UpdateStates.None;

        public RecordBase Insert(object param)
        {
            var type = (Source as RecordList)?.ItemType ?? param?.GetType();
            Record = param as RecordBase ?? (type == null ? null : (RecordBase)Activator.CreateInstance(type));
            if (Record == null) return null;
            Record.UpdateState = RecordBase.UpdateStates.Insert;
            if (Record.Table == null) Record.Table = (Source as RecordList)?.Table;
            UpdateState = RecordBase.UpdateStates.Insert;
            return Record;
        }

        public RecordBase Edit(object record)
        {
            Record = record as RecordBase;
            UpdateState = RecordBase.UpdateStates.Update;
            return Record;
        }

        public void Delete(object record)
        {
            Record = record as RecordBase;
            if (Record == null) return;
            UpdateState = RecordBase.UpdateStates.Delete;
            if (Source is RecordList list && ((IList)list).Contains(Record)) list.Delete(Record);
            Post();
        }

        /// <summary>An inserted record joins the list; the list's changes are written.</summary>
        public bool Post()
        {
            if (UpdateState == RecordBase.UpdateStates.Insert && Record != null && !Source.Contains(Record))
                Source.Add(Record);
            else if (UpdateState == RecordBase.UpdateStates.Update && Record != null && Record.UpdateState == RecordBase.UpdateStates.None)
                Record.UpdateState = RecordBase.UpdateStates.Update;
            var ok = (Source as RecordList)?.Post() ?? true;
            OnDataChange?.Invoke(this, new DataChangeEventArgs(Record, UpdateState));
            return ok;
        }
    }
}

namespace MeldaVex.DBConnection
{
    public delegate void DataChangeEventHandler(object sender, DataChangeEventArgs e);

    /// <summary>The record an edit list posted and what was done with it.</summary>
    public class DataChangeEventArgs : EventArgs
    {
        public DataChangeEventArgs(RecordBase record, RecordBase.UpdateStates updateState)
        {
            Record = record;
            UpdateState = updateState;
        }

        public RecordBase Record { get; }

        public RecordBase.UpdateStates UpdateState { get; }

        /// <summary>The record handed to the change scripts.</summary>
        public object Parameter => Record;
    }
}
