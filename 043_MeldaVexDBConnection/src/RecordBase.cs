using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// Base of all records: change tracking (SetPropValue/Changed, ChangedRecords, UpdateState),
    /// loading from a data reader (LoadProperty/AfterLoadedProperties), values by name for the
    /// SQL parameters, sub-records and the context of the owning list.
    /// </summary>
    [Serializable]
    public class RecordBase : IRecBase
    {
        public enum UpdateStates
        {
            /// <summary>Loaded and unchanged.</summary>
            None,
            /// <summary>New, not yet in the database.</summary>
            Insert,
            /// <summary>New with a key given from outside (sync).</summary>
            InsertWithId,
            /// <summary>New with a given key, changed after that.</summary>
            InsertWithId_Changed,
            /// <summary>Loaded and changed.</summary>
            Update,
            /// <summary>To be deleted.</summary>
            Delete,
            /// <summary>An insert that hit an existing key and is to be written as update.</summary>
            DuplPrimaryKeyUpdate
        }

        private readonly Dictionary<string, IRecBase> subRecords = new Dictionary<string, IRecBase>();

        protected RecordBase()
        {
            ChangedRecords = new List<string>();
            UpdateState = UpdateStates.Insert;
        }

        #region Properties

        [XmlIgnore]
        public UpdateStates UpdateState { get; set; }

        /// <summary>
        /// Names of the properties changed since loading (or since the last post).
        /// </summary>
        [XmlIgnore]
        public List<string> ChangedRecords { get; }

        [XmlIgnore, System.ComponentModel.Browsable(false)][field: NonSerialized]
        public TableDescription Table { get; set; }

        /// <summary>
        /// The list this record was loaded into or added to.
        /// </summary>
        [XmlIgnore, System.ComponentModel.Browsable(false)][field: NonSerialized]
        public RecordList RecordList { get; set; }

        /// <summary>
        /// The record whose detail list holds this record.
        /// </summary>
        [XmlIgnore, System.ComponentModel.Browsable(false)][field: NonSerialized]
        public RecordBase OwnerRecord { get; set; }

        public bool IsSelected => GetIsSelected();

        #endregion

        #region Change tracking

        /// <summary>
        /// Returns the value to store: the new one when it differs and passes
        /// InternalCheckValue (then, with changeState, the property counts as changed), else the
        /// old one.
        /// </summary>
        protected T SetPropValue<T>(string propName, T oldValue, T newValue, bool changeState = true)
        {
            if (EqualityComparer<T>.Default.Equals(oldValue, newValue))
                return oldValue;
            if (!Changed(propName, newValue, changeState))
                return oldValue;
            return newValue;
        }

        protected virtual DateTime? SetPropValue(string propName, DateTime? oldValue, DateTime? newValue, bool changeState = true)
        {
            return SetPropValue<DateTime?>(propName, oldValue, newValue, changeState);
        }

        /// <summary>
        /// Checks a new value of propName; true = accept and store it. With changeState the
        /// property is entered in ChangedRecords and a loaded record becomes an update.
        /// </summary>
        protected bool Changed(string propName, object value, bool changeState = true)
        {
            if (!InternalCheckValue(value, propName))
                return false;
            if (changeState)
            {
                if (!ChangedRecords.Contains(propName))
                    ChangedRecords.Add(propName);
                if (UpdateState == UpdateStates.None)
                    UpdateState = UpdateStates.Update;
                else if (UpdateState == UpdateStates.InsertWithId)
                    UpdateState = UpdateStates.InsertWithId_Changed;
            }
            return true;
        }

        /// <summary>
        /// Validation hook: false refuses the value.
        /// </summary>
        protected virtual bool InternalCheckValue(object value, string paramName)
        {
            return true;
        }

        /// <summary>
        /// After a post: the record is in the database as it is.
        /// </summary>
        public void AcceptChanges()
        {
            ChangedRecords.Clear();
            UpdateState = UpdateStates.None;
        }

        #endregion

        #region Loading

        /// <summary>
        /// Takes the value of one column; true when the column was known.
        /// </summary>
        public virtual bool LoadProperty(IDataReader reader, string propName, int index)
        {
            return false;
        }

        /// <summary>
        /// Strips the field prefix of this record's table from a column name.
        /// </summary>
        protected string CheckPrefix(string propName)
        {
            string prefix = Table?.FieldPrefix;
            if (!string.IsNullOrEmpty(prefix) && propName != null &&
                propName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && propName.Length > prefix.Length)
                return propName.Substring(prefix.Length);
            return propName;
        }

        protected virtual void AfterLoadedProperties(IDataReader reader)
        {
        }

        internal void InternalAfterLoaded(IDataReader reader)
        {
            AfterLoadedProperties(reader);
            foreach (var sub in subRecords.Values.OfType<RecordBase>())
                sub.InternalAfterLoaded(reader);
            foreach (var sub in subRecords.Values.OfType<RecordBase>())
                sub.AcceptChanges();
            AcceptChanges();
        }

        protected virtual DiBase CreateDataItem()
        {
            return null;
        }

        public virtual T GetData<T>() where T : class
        {
            return this as T;
        }

        protected virtual void RegisterSubRecord(string name, IRecBase subRec)
        {
            subRecords[name] = subRec;
        }

        internal void AddSubRecord(string name, RecordBase subRec)
        {
            subRec.OwnerRecord = this;
            RegisterSubRecord(name, subRec);
        }

        public IRecBase GetSubRecord(string name)
        {
            subRecords.TryGetValue(name, out var rec);
            return rec;
        }

        /// <summary>
        /// Copies what this record takes from a linked record.
        /// </summary>
        public virtual void LoadFromRecord(RecordBase chainedRec)
        {
        }

        /// <summary>
        /// Called before the record is written; false skips it.
        /// </summary>
        public virtual bool DoBeforePost(IWorkingDataTransaction trans)
        {
            return true;
        }

        #endregion

        #region Values

        /// <summary>
        /// Context of the owning list (settings, list type, data folder ...), else of the owner
        /// record.
        /// </summary>
        public object GetExternalObject(string name)
        {
            object value = RecordList?.RequestExternalObject(this, name);
            if (value == null && OwnerRecord != null)
                value = OwnerRecord.GetExternalObject(name);
            return value;
        }

        /// <summary>
        /// The value of a property by name (any case): the record's own, else its data item's.
        /// </summary>
        public object GetValue(string propName)
        {
            if (string.IsNullOrEmpty(propName))
                return null;
            var prop = FindProperty(GetType(), propName);
            if (prop != null)
                return prop.GetValue(this, null);
            var item = GetData<DiBase>();
            if (item != null)
            {
                prop = FindProperty(item.GetType(), propName);
                if (prop != null)
                    return prop.GetValue(item, null);
            }
            return null;
        }

        /// <summary>
        /// True when the record or its data item has a property of that name (any case).
        /// </summary>
        public bool HasValue(string propName)
        {
            if (FindProperty(GetType(), propName) != null)
                return true;
            var item = GetData<DiBase>();
            return item != null && FindProperty(item.GetType(), propName) != null;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            PropertyInfo found = null;
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0 || !p.CanRead)
                    continue;
                if (p.Name == name)
                    return p;
                if (found == null && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                    found = p;
            }
            return found;
        }

        public virtual object GetKeyId()
        {
            return GetValue("ID");
        }

        public virtual string GetChangeInfo()
        {
            return ToString();
        }

        public virtual object GetKey()
        {
            return GetKeyId();
        }

        public virtual object GetName()
        {
            return ToString();
        }

        protected virtual bool GetIsSelected()
        {
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Record of a table with an integer key ID; where the id lives is up to the subclass.
    /// </summary>
    [Serializable]
    public class RecordId : RecordBase
    {
        private int? id;

        public RecordId()
        {
        }

        public int? Id
        {
            get { return IdGetter(); }
            set { IdSetter(SetPropValue("Id", IdGetter(), value)); }
        }

        protected virtual int? IdGetter()
        {
            return id;
        }

        protected virtual void IdSetter(int? value)
        {
            id = value;
        }

        public override object GetKeyId()
        {
            return Id;
        }

        /// <summary>
        /// Takes over the values of the source's readable properties that this record has under
        /// the same name with a setter and a fitting type (not the list and state members of
        /// RecordBase).
        /// </summary>
        public void CopyFrom(object source)
        {
            foreach (var target in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!target.CanWrite || target.GetSetMethod() == null || target.GetIndexParameters().Length > 0 ||
                    target.DeclaringType == typeof(RecordBase))
                    continue;
                var prop = source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(p => p.Name == target.Name);
                if (prop != null && prop.CanRead && prop.GetIndexParameters().Length == 0 &&
                    target.PropertyType.IsAssignableFrom(prop.PropertyType))
                    target.SetValue(this, prop.GetValue(source));
            }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            if (CheckPrefix(propName) == "ID")
            {
                IdSetter(reader.IsDBNull(index) ? (int?)null : Convert.ToInt32(reader.GetValue(index)));
                return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }
}
