/*
 * Defines an abstract, database-bound list of records, a generic list type that stores them, and
 * the event argument types the list raises. Load clears the list and its pending deletes, raises
 * OnBeforeLoad, then passes the table description and the list to the transaction's Fill. Post
 * snapshots the changed records and hands each one to the transaction's PostUpdates, raising
 * AfterPost after each success. Optionally, Post then accepts the changes and forgets the deletes.
 * Records added through either list interface pass through Attach, which binds them to this list
 * and to its table when they have none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldaVex.DBLoader;

namespace MeldaVex.DBConnection
{
    public class BeforeLoadEventArgs : EventArgs
    {
        public BeforeLoadEventArgs(RecordList recList, IDataTransaction transaction)
        {
            RecList = recList;
            Transaction = transaction;
        }

        public RecordList RecList { get; }

        public IDataTransaction Transaction { get; }
    }

    /// <summary>
    /// Raised by PostIn once for each record whose PostUpdates succeeded. A record that fails stops
    /// the run before its event.
    /// </summary>
    public class AfterPostEventArgs<T> : EventArgs
    {
        public AfterPostEventArgs(T record, int pos, int count)
        {
            Record = record;
            Pos = pos;
            Count = count;
        }

        public T Record { get; }

        /// <summary>Position of the record among those posted (from 1), and their number.</summary>
        public int Pos { get; }

        public int Count { get; }
    }

    public class GetObjectEventArgs : EventArgs
    {
        public GetObjectEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Left null when no handler is attached or no handler sets it, and RequestExternalObject
        /// then returns null.
        /// </summary>
        public object Value { get; set; }
    }

    /// <summary>
    /// A list of records bound to a connection and a table description: Load reads it, Post
    /// writes the inserts, changes and deletes of its records.
    /// </summary>
    public abstract class RecordList : IRecordList
    {
        /// <summary>
        /// Records taken out by Delete that still need a database delete. They are no longer in the
        /// list, so GetChangedRecords adds them on its own. The field is emptied by LoadIn and by a
        /// Post with acceptChanges.
        /// </summary>
        private readonly List<RecordBase> deleted = new List<RecordBase>();

        protected RecordList()
        {
        }

        protected RecordList(IDbConnectionModul dbConn, TableDescription table)
        {
            DbConn = dbConn;
            Table = table;
        }

        public IDbConnectionModul DbConn { get; set; }

        public TableDescription Table { get; set; }

        /// <summary>Raised before the rows are read (args: this list, the transaction).</summary>
        public event EventHandler<BeforeLoadEventArgs> OnBeforeLoad;

        /// <summary>Raised for each record written.</summary>
        public event EventHandler<AfterPostEventArgs<IRecBase>> AfterPost;

        /// <summary>Asked by the records for context objects (settings, list type ...).</summary>
        public event EventHandler<GetObjectEventArgs> GetExternalObject;

        /// <summary>The record class made for each row.</summary>
        public abstract Type ItemType { get; }

        protected abstract IEnumerable<RecordBase> Records { get; }

        public void DoBeforeLoad(RecordList recList, IDataTransaction transaction)
        {
            OnBeforeLoad?.Invoke(this, new BeforeLoadEventArgs(recList, transaction));
        }

        internal object RequestExternalObject(RecordBase record, string name)
        {
            var args = new GetObjectEventArgs(name);
            // The record, not the list, is passed as sender.
            GetExternalObject?.Invoke(record, args);
            return args.Value;
        }

        internal void AddLoaded(RecordBase record)
        {
            // IList.Add also calls Attach, which sets RecordList again and fills a missing Table.
            record.RecordList = this;
            ((IList)this).Add(record);
        }

        /// <summary>
        /// Reads the list anew, in the given transaction or in one of its own.
        /// </summary>
        public bool Load(IDataTransaction transaction = null)
        {
            // With a given transaction the DbConn and Table checks are skipped, and the caller
            // keeps ownership of that transaction.
            if (transaction != null)
                return LoadIn(transaction);
            if (DbConn == null || Table == null)
                return false;
            using (var conn = DbConn.OpenDataConnection())
            {
                if (conn == null)
                    return false;
                using (var trans = conn.GetDataTransaction(true))
                {
                    return LoadIn(trans);
                }
            }
        }

        private bool LoadIn(IDataTransaction transaction)
        {
            // Any unposted changes and pending deletes are dropped before the fresh read.
            Clear();
            deleted.Clear();
            DoBeforeLoad(this, transaction);
            return transaction.Fill(Table, this);
        }

        /// <summary>
        /// Marks a record for deletion and takes it out of the list; a record not yet in the
        /// database is only taken out.
        /// </summary>
        public void Delete(RecordBase record)
        {
            // Only the Insert state counts as never written and is just taken out. Every other
            // state, the InsertWithId states included, is marked Delete and queued.
            if (record.UpdateState != RecordBase.UpdateStates.Insert)
            {
                record.UpdateState = RecordBase.UpdateStates.Delete;
                deleted.Add(record);
            }
            ((IList)this).Remove(record);
        }

        /// <summary>
        /// The records that have something to write, deletes first.
        /// </summary>
        public IEnumerable<RecordBase> GetChangedRecords()
        {
            // Deletes come first. For example, deleted [A] with items [B: None, C: Update] gives
            // [A, C]. ToList fixes the result, so later changes to the list don't alter a running
            // post.
            return deleted.Concat(Records.Where(r => r.UpdateState != RecordBase.UpdateStates.None)).ToList();
        }

        /// <summary>
        /// Writes the changes, in the given transaction or in one of its own. With acceptChanges
        /// the records count as unchanged afterwards.
        /// </summary>
        public bool Post(IDataTransaction transaction = null, bool acceptChanges = true)
        {
            if (transaction == null)
            {
                if (DbConn == null)
                    return false;
                using (var conn = DbConn.OpenDataConnection())
                {
                    if (conn == null)
                        return false;
                    using (var trans = conn.GetDataTransaction(false))
                    {
                        bool ok = PostIn(trans, acceptChanges);
                        // A rollback happens only here, on failure, before the transaction is
                        // disposed.
                        if (!ok)
                            trans.Rollback();
                        return ok;
                    }
                }
            }
            // A caller-owned transaction is not rolled back on failure; that is left to the
            // caller.
            return PostIn(transaction, acceptChanges);
        }

        private bool PostIn(IDataTransaction transaction, bool acceptChanges)
        {
            var changed = GetChangedRecords().ToList();
            int pos = 0;
            foreach (var rec in changed)
            {
                // A record's own Table wins over the list's. The first failure returns at once, so
                // earlier records are already sent in this transaction but are not accepted, and
                // deleted keeps its entries.
                if (!transaction.PostUpdates(rec.Table ?? Table, rec))
                    return false;
                AfterPost?.Invoke(this, new AfterPostEventArgs<IRecBase>(rec, ++pos, changed.Count));
            }
            // Without acceptChanges, states and deletes stay, so a later Post sends the same
            // records again.
            if (acceptChanges)
            {
                foreach (var rec in changed)
                    rec.AcceptChanges();
                deleted.Clear();
            }
            return true;
        }

        #region IList

        public abstract int Count { get; }

        public abstract void Clear();

        /// <summary>
        /// The backing store that the non-generic IList members forward to.
        /// </summary>
        protected abstract IList Inner { get; }

        object IList.this[int index] { get => Inner[index]; set => Inner[index] = value; }

        bool IList.IsReadOnly => false;

        bool IList.IsFixedSize => false;

        object ICollection.SyncRoot => Inner.SyncRoot;

        bool ICollection.IsSynchronized => false;

        int IList.Add(object value)
        {
            // A value that is not a RecordBase throws InvalidCastException here, before anything
            // is added.
            Attach((RecordBase)value);
            return Inner.Add(value);
        }

        bool IList.Contains(object value) => Inner.Contains(value);

        int IList.IndexOf(object value) => Inner.IndexOf(value);

        void IList.Insert(int index, object value)
        {
            Attach((RecordBase)value);
            Inner.Insert(index, value);
        }

        /// <summary>
        /// Removing a record neither resets its RecordList nor queues a delete; only Delete does
        /// that.
        /// </summary>
        void IList.Remove(object value) => Inner.Remove(value);

        void IList.RemoveAt(int index) => Inner.RemoveAt(index);

        void ICollection.CopyTo(Array array, int index) => Inner.CopyTo(array, index);

        IEnumerator IEnumerable.GetEnumerator() => Inner.GetEnumerator();

        protected void Attach(RecordBase record)
        {
            record.RecordList = this;
            // A record that already has a table keeps it, and PostIn then writes it through that
            // table.
            if (record.Table == null)
                record.Table = Table;
        }

        #endregion
    }

    public class RecordList<T> : RecordList, IList<T> where T : RecordBase
    {
        /// <summary>
        /// Serves as both Records and Inner, so IList, IList&lt;T&gt; and GetChangedRecords all see
        /// the same items.
        /// </summary>
        private readonly List<T> items = new List<T>();

        public RecordList()
        {
        }

        public RecordList(IDbConnectionModul dbConn, TableDescription table) : base(dbConn, table)
        {
        }

        public override Type ItemType
        {
            get
            {
                var type = Table?.RecordType;
                // For example, if Table.RecordType is a subclass of T, that subclass is returned;
                // when it is unset or unrelated to T, T itself is returned.
                return type != null && typeof(T).IsAssignableFrom(type) ? type : typeof(T);
            }
        }

        protected override IEnumerable<RecordBase> Records => items;

        protected override IList Inner => items;

        public override int Count => items.Count;

        /// <summary>
        /// Setting through the indexer skips Attach, so the new record's RecordList and Table are
        /// left as they were.
        /// </summary>
        public T this[int index] { get => items[index]; set => items[index] = value; }

        public bool IsReadOnly => false;

        public void Add(T item)
        {
            Attach(item);
            items.Add(item);
        }

        /// <summary>
        /// Only the items are cleared; the pending deletes are emptied separately by LoadIn.
        /// </summary>
        public override void Clear() => items.Clear();

        public bool Contains(T item) => items.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);

        public int IndexOf(T item) => items.IndexOf(item);

        public void Insert(int index, T item)
        {
            Attach(item);
            items.Insert(index, item);
        }

        public bool Remove(T item) => items.Remove(item);

        public void RemoveAt(int index) => items.RemoveAt(index);

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
