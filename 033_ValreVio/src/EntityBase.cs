/*
 * Keeps column values in a case-insensitive dictionary keyed by property name instead of in a data
 * item. Subclass properties call Get and Set, which use the caller's member name as the key, and
 * Set routes each change through SetPropValue. LoadProperty finds the matching public property by
 * reflection, converts the reader value to that property's type and writes the dictionary
 * directly. The Id lives in the same dictionary under "Id".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Entity whose column values are kept by property name: a column is loaded into the public
    /// property of its name (after the table's field prefix), changes are tracked as with the
    /// data-item entities.
    /// </summary>
    public abstract class EntityBase : RecordId
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        protected T Get<T>([CallerMemberName] string name = null)
        {
            // A missing key and a value of another type both give default(T). A stored int 5 read
            // as int? gives 5.
            return values.TryGetValue(name, out var v) && v is T t ? t : default(T);
        }

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            values[name] = SetPropValue(name, Get<T>(name), value);
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            var name = CheckPrefix(propName);
            // Properties declared by RecordBase or RecordId are skipped, so their columns fall
            // through to base.LoadProperty.
            var prop = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase) && p.CanWrite &&
                                     p.DeclaringType != typeof(RecordBase) && p.DeclaringType != typeof(RecordId));
            if (prop == null)
                return base.LoadProperty(reader, propName, index);
            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            object value = reader.IsDBNull(index) ? null : reader.GetValue(index);
            // Example: a decimal 12 for an int? property becomes the int 12 through
            // Convert.ChangeType, and any value for a string property becomes its ToString(). A
            // value that cannot be converted makes ChangeType throw.
            if (value != null && !type.IsInstanceOfType(value))
                value = type == typeof(string) ? value.ToString() : Convert.ChangeType(value, type);
            // Only strings lose trailing blanks: "AB   " loads as "AB".
            if (value is string s && type == typeof(string))
                value = s.TrimEnd();
            values[prop.Name] = value;
            return true;
        }

        protected override int? IdGetter()
        {
            return Get<int?>("Id");
        }

        protected override void IdSetter(int? value)
        {
            // Writes the key directly, bypassing SetPropValue, unlike Set.
            values["Id"] = value;
        }
    }
}
