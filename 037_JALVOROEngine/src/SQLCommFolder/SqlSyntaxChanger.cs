/*
 * Prepares SQL for the Firebird database from statement text or record objects. ChangeSyntax
 * rewrites statement text, but only when isMobile is false. CreateInsert and CreateInsertOrUpdate
 * build parameterised statements from the writable DbProperty properties of a record. LoadParams
 * fills a SqlCommand using the same "@" plus upper-case property name scheme, so the placeholders
 * and the parameters match.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SQLCommFolder
{
    /// <summary>
    /// Rausgelrößt aus SQLCommanderBase, da Vererbungsproblem, wenn das Programm abruptk.
    /// </summary>
    public static class SqlSyntaxChanger
    {
        /// <summary>
        /// Ersetz die Sql-Datenbankabfragen so, das der Firebird in der Datenbank ausgeführt werden kann und lößt die INSERT OR IGNORE-Abfragen
        /// raus falls es sich um ein mobiles Gerät handelt.
        /// </summary>
        /// <param name="inputSql"></param>
        /// <param name="isMobile"></param>
        /// <returns></returns>
        public static SqlCommand ChangeSyntax(string inputSql, bool isMobile, bool ignoreError = false)
        {
            // On a mobile device the text passes through unchanged, keeping its double quotes and
            // any INSERT OR IGNORE.
            if(!isMobile)
            {
                string newSql = inputSql.Replace("\"", "'");
                // Remove(7, 9) cuts "OR IGNORE" after "INSERT ", so "INSERT OR IGNORE INTO X"
                // becomes "INSERT  INTO X"; the second argument is forced to true whatever
                // ignoreError was.
                if (newSql.StartsWith("INSERT OR IGNORE", StringComparison.InvariantCultureIgnoreCase))
                    return new SqlCommand(newSql.Remove(7, 9), true);
                // Case-sensitive check for the phrase anywhere else in the text, for example after
                // leading blanks; it also becomes plain INSERT with the second argument forced to
                // true.
                if (newSql.Contains("INSERT OR IGNORE"))
                    return new SqlCommand(newSql.Replace("INSERT OR IGNORE", "INSERT"), true);
                return new SqlCommand(newSql, ignoreError);
            } 
            return new SqlCommand(inputSql, ignoreError);
        }

        public static string CreateInsertOrUpdate(string tableName, string matchigProperies, object record)
        {
            if (record == null) return null;

            StringBuilder sbCols = new StringBuilder();
            StringBuilder sbParams = new StringBuilder();
            sbCols.AppendLine("UPDATE OR INSERT into " + tableName + " (");
            sbParams.AppendLine("VALUES(");
            foreach (var prop in record.GetType().GetProperties())
            {
                DbProperty att = Attribute.GetCustomAttribute(prop, typeof(DbProperty)) as DbProperty;
                if (att != null && !att.ReadOnly && prop.GetValue(record, null) != null)
                {
                    sbCols.Append(prop.Name.ToUpper() + ", ");
                    sbParams.Append("@" + prop.Name.ToUpper() + ", ");
                }
            }
            //Das letzte Komma raushau
            string cols = sbCols.ToString();
            // Cuts the ", " left behind the last column; the parameter list is trimmed the same
            // way.
            cols = cols.Substring(0, cols.Length - 2);
            string par = sbParams.ToString();
            par = par.Substring(0, par.Length - 2);
            return cols + ")\n" + par + ")\n MATCHING(" + matchigProperies + ")";
        }

        /// <summary>
        /// Selects columns like CreateInsertOrUpdate but emits a plain INSERT with no MATCHING
        /// clause.
        /// </summary>
        public static string CreateInsert(string tableName, object record)
        {
            if (record == null) return null;

            StringBuilder sbCols = new StringBuilder();
            StringBuilder sbParams = new StringBuilder();
            sbCols.AppendLine("INSERT into " + tableName + " (");
            sbParams.AppendLine("VALUES(");
            foreach (var prop in record.GetType().GetProperties())
            {
                DbProperty att = Attribute.GetCustomAttribute(prop, typeof(DbProperty)) as DbProperty;
                if (att != null && !att.ReadOnly && prop.GetValue(record, null) != null)
                {
                    sbCols.Append(prop.Name.ToUpper() + ", ");
                    sbParams.Append("@" + prop.Name.ToUpper() + ", ");
                }
            }
            //Das letzte Komma raushau
            string cols = sbCols.ToString();
            cols = cols.Substring(0, cols.Length - 2);
            string par = sbParams.ToString();
            par = par.Substring(0, par.Length - 2);
            return cols + ")\n" + par + ")";
        }

        /// <summary>
        /// Adds a parameter for every writable DbProperty property, null values included, so it can
        /// hold more parameters than a text from CreateInsert names.
        /// </summary>
        public static void LoadParams(SqlCommand sql, object record)
        {
            if (record == null) return;
            foreach (var prop in record.GetType().GetProperties())
            {
                DbProperty att = Attribute.GetCustomAttribute(prop, typeof(DbProperty)) as DbProperty;
                if (att != null && !att.ReadOnly)
                {
                    object val = prop.GetValue(record, null);
                    // Only a bool true becomes "J"; false, null or any non-bool value becomes "N".
                    if (att.DbtType == DataBaseTypes.Bool) //BillIG-Logik verlangt "J"/"N" für Boole'sche Variablen
                        val = (val != null && val is Boolean && (bool)val) ? "J" : "N";
                    // Every parameter is typed DbType.String, whatever the property type.
                    SqlParameterData param = new SqlParameterData("@" + prop.Name.ToUpper(), DbType.String, val);
                    sql.Parameters.Add(param);
                }
            }
        }
    }
}
