using System;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// Root of the data items that hold a record's column values (one property per column,
    /// marked with <see cref="DbProperty"/>).
    /// </summary>
    [Serializable]
    public class DiBase
    {
    }

    /// <summary>
    /// Data item of a table with an integer key column ID.
    /// </summary>
    [Serializable]
    public class DiId : DiBase
    {
        [DbProperty]
        public int? Id { get; set; }
    }

    /// <summary>
    /// How a value is kept in the database. On a bool property: Bool = 'J'/'N' text. None: no type
    /// named ([DbProperty] alone), the value as it is.
    /// </summary>
    public enum DataBaseTypes
    {
        None,
        Bool,
        Bit,
        Char,
        Integer,
        SqlServer,
        OleAdo,
        MYSQL,
        Oracle,
        SqLite,
        OnlyIntersystems
    }

    /// <summary>
    /// Marks a data item property as a column (column name = property name in upper case).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DbProperty : Attribute
    {
        public DbProperty()
        {
        }

        public DbProperty(DataBaseTypes dataBase)
        {
            DbtType = dataBase;
        }

        public bool ReadOnly { get; set; }

        public DataBaseTypes DbtType { get; set; }
    }
}
