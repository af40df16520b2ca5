/*
 * Reads and writes record properties by name and locates, filters and copies records in record
 * lists. Lookups go through GetPath, which ignores case, walks dotted paths, asks RecordFields for
 * their own values and reflects on other objects. Locate and the filters compare values through
 * Equal as trimmed text that ignores case; only ordering operators compare numbers. The copy
 * helpers match public property names between two records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldaVex.DBConnection;

namespace WNClassLibrary.Extentions
{
    /// <summary>
    /// Record access by name for the template scripts: property names ignore case, a dotted name
    /// walks into sub-objects.
    /// </summary>
    public static class RecordExtensions
    {
        /// <summary>
        /// IgnoreCase lets "name" find "Name"; static and non-public properties never match.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public;

        /// <summary>
        /// A null name gives a null path, so the result is null.
        /// </summary>
        public static object GetValueIC(this IRec rec, string name) => GetPath(rec, name?.Split('.'));

        public static bool SetValueIC(this IRecBase rec, object value, string name)
        {
            // RecordFields take the value through their own SetValue, and the call always reports
            // true.
            if (rec is RecordFields fields)
            {
                fields.SetValue(name, value);
                return true;
            }
            var prop = rec?.GetType().GetProperty(name ?? "", Flags);
            // A missing or read-only property gives false and nothing is written.
            if (prop == null || !prop.CanWrite) return false;
            // Nullable types are unwrapped, so "12" for an int? property is converted as int to
            // 12.
            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            // Null, or an empty text for a non-string property, is written as null; any other
            // value is used as it is if its type fits, else converted, and a text such as "x" for
            // an int makes Convert.ChangeType throw.
            prop.SetValue(rec, value == null || value is string s && s.Length == 0 && type != typeof(string)
                ? null : type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            return true;
        }

        /// <summary>The first record whose field (path) has the value, compared as text; null when none.</summary>
        public static object Locate(this IRecordList list, List<string> path, object value)
        {
            // " Wien " in the record matches "wien" because both sides are trimmed and case is
            // ignored.
            return list.Cast<object>().FirstOrDefault(r => Equal(GetPath(r, path), value));
        }

        /// <summary>The records whose field (path) has the value.</summary>
        public static List<object> Filter(this IRecordList list, List<string> path, object value)
        {
            return list.Cast<object>().Where(r => Equal(GetPath(r, path), value)).ToList();
        }

        /// <summary>The records whose field compares to the value with op (=, &lt;&gt;, &lt;, &gt;, &lt;=, &gt;=).</summary>
        public static List<object> Filter(this IRecordList list, string field, string op, object value)
        {
            // The field must not be null; "A.B" is read as property B of property A.
            var path = field.Split('.');
            return list.Cast<object>().Where(r =>
            {
                var v = GetPath(r, path);
                if (op.Trim() == "=") return Equal(v, value);
                if (op.Trim() == "<>" || op.Trim() == "!=") return !Equal(v, value);
                // After the equality cases, a null on either side never satisfies an ordering
                // operator.
                if (v == null || value == null) return false;
                // "9" < "10" holds, because both parse as double; "b" and "A" fall back to text
                // comparison, which ignores case.
                int c = double.TryParse(v.ToString(), out var a) && double.TryParse(value.ToString(), out var b)
                    ? a.CompareTo(b) : string.Compare(v.ToString(), value.ToString(), StringComparison.CurrentCultureIgnoreCase);
                switch (op.Trim())
                {
                    case "<": return c < 0;
                    case ">": return c > 0;
                    case "<=": return c <= 0;
                    case ">=": return c >= 0;
                }
                // An unknown operator matches no record.
                return false;
            }).ToList();
        }

        /// <summary>The elements from index start on.</summary>
        public static T[] CopyFrom<T>(this T[] source, int start)
        {
            // A start past the end gives an empty array; a negative start copies the whole array.
            return source.Skip(start).ToArray();
        }

        private static object GetPath(object o, IEnumerable<string> path)
        {
            if (path == null) return null;
            foreach (var name in path)
            {
                // A null anywhere along the path ends the walk with null, as does a missing
                // property.
                if (o == null) return null;
                o = o is RecordFields fields ? fields.GetValue(name) : o.GetType().GetProperty(name, Flags)?.GetValue(o);
            }
            return o;
        }

        private static bool Equal(object a, object b)
        {
            // Two nulls count as equal, but one null never equals a value.
            if (a == null || b == null) return a == null && b == null;
            return string.Equals(a.ToString().Trim(), b.ToString().Trim(), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}

namespace MeldaVex.DBConnection
{
    using System.Collections.Generic;
    using System.Reflection;

    public static class RecordCopyExtensions
    {
        /// <summary>The first record whose field (by name, any case) shows the text; null when none.</summary>
        public static RecordBase LocateStr(this IRecordList list, string field, string text)
        {
            foreach (var rec in list)
            {
                // Records that are neither RecordFields nor RecordBase yield a null value, which a
                // null text still matches.
                var value = rec is RecordFields f ? f.GetValue(field) : (rec as RecordBase)?.GetValue(field);
                if (string.Equals(value?.ToString()?.Trim(), text?.Trim(), System.StringComparison.OrdinalIgnoreCase))
                    return rec as RecordBase;
            }
            return null;
        }

        /// <summary>Takes over the source's values (RecordId.CopyFrom).</summary>
        public static void CopyValues(this IRecBase dest, IRecBase source)
        {
            // Only a RecordId destination takes the values; any other destination is left
            // unchanged.
            if (dest is RecordId rb) rb.CopyFrom((object)source);
        }

        /// <summary>Takes over the source's values except the named properties.</summary>
        public static void CopyValues(this IRecBase dest, IRecBase source, List<string> except)
        {
            if (dest == null || source == null) return;
            foreach (var target in dest.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Properties declared on RecordBase or RecordId are skipped, as are read-only
                // ones, indexers and names in except, which are matched with case.
                if (!target.CanWrite || target.GetIndexParameters().Length > 0 || except.Contains(target.Name) ||
                    target.DeclaringType == typeof(RecordBase) || target.DeclaringType == typeof(RecordId))
                    continue;
                var prop = source.GetType().GetProperty(target.Name, BindingFlags.Public | BindingFlags.Instance);
                // Values are copied only when the types fit: a string goes into an object
                // property, but an int is not copied into a long.
                if (prop != null && prop.CanRead && prop.GetIndexParameters().Length == 0 && target.PropertyType.IsAssignableFrom(prop.PropertyType))
                    target.SetValue(dest, prop.GetValue(source));
            }
        }

    }
}
