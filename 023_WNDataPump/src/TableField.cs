using System;
using System.Data;
using WNClassLibrary;

namespace WNDataPump
{
    internal class TableField
    {
        public TableField(IDataReader dataReader)
        {
            // Finds columns by name, ignoring case, not by position.
            for(int i = 0; i < dataReader.FieldCount; i++)
            {
                if(dataReader.GetName(i).Equals("NAME", StringComparison.CurrentCultureIgnoreCase))
                    Name = dataReader.GetString(i);
                else if(dataReader.GetName(i).Equals("TYPE", StringComparison.CurrentCultureIgnoreCase))
                    Type = dataReader.GetString(i);
                else if(dataReader.GetName(i).Equals("DFLT_VALUE", StringComparison.CurrentCultureIgnoreCase))
                {
                    // A missing default and the literal NULL both become null, and a quoted text
                    // default goes through Between with the quote character. Only a non-null
                    // result lets DataTablePumpParam fill a column the select does not supply.
                    object value = dataReader.GetValue(i);
                    if(value is DBNull)
                        DefaultValue = null;
                    else if("NULL".Equals(value))
                        DefaultValue = null;
                    else if(value.ToString().StartsWith("'"))
                        DefaultValue = value.ToString().Between('\'');
                    else
                        DefaultValue = value;
                }
            }
        }

        public string Name { get; }
        public string Type { get; }
        public int? Idx { get; set; }
        public object DefaultValue { get; set; }
        public IDataParameter Parameter { get; set; }
    }
}
