/*
 * Encodes record values and whole records as property-element text for data exchange, and writes
 * status lines to log files. GetXmlString encodes one value, and WriteXmlData and
 * XmlDataRecord.ToXmlString both build their lines with it. GetClientName can split the log file
 * names that CreateLogfileName builds. Both status writers put their files in the LOG folder below
 * the message's DataPath.
 */
using WNClassLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using WNGlobalsNS;
using MeldaVexContent.DokumentDbExchange;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    [Serializable]
  public class DeviceInformation
  {
    public string DeviceName { get; set; }

    public string DeviceId { get; set; }

    public string ProgrammVersion { get; set; }

    public string DbVersion { get; set; }

    public DeviceInformation()
    {
    }

    /// <summary>
    /// Copies the device id and name and the loader's DbVersion from devInfo; the program version
    /// is a fixed literal.
    /// </summary>
    public DeviceInformation(IDevInfo devInfo)
    {
      DeviceId = devInfo.Config.DeviceId;
      DeviceName = devInfo.Config.DeviceName;
      ProgrammVersion = "3.3.5";
      DbVersion = devInfo.DbLoader.DbVersion.ToString();
    }
  }

  public static class DataExchange
  {
        /// <summary>
        /// Server names start with 0_ and client names with 1_, followed by the client name and a
        /// yyyyMMddHHmmss timestamp. For example, a server with client ABC gives 0_ABC_ plus 14
        /// digits.
        /// </summary>
        public static string CreateLogfileName(bool isServer, string clientName)
        {
            return (isServer ? "0_" : "1_") + clientName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// For 0_ABC_ plus a timestamp this returns ABC; a name without an underscore gives an
        /// empty string.
        /// </summary>
        public static string GetClientName(string fileName)
        {
            var parts = fileName.Split('_');
            if (parts.Length > 1)
                return parts[1];
            return "";
        }
      
    /// <summary>
    /// Any exception, such as a missing LOG folder, is swallowed, so status logging never reaches
    /// the caller.
    /// </summary>
    public static void WriteStatusMessage(StatusMessage message)
    {
      try
      {
                string messagePath = Path.Combine(message.DataPath, "LOG");
        using (StreamWriter sw = new StreamWriter(Path.Combine(messagePath, CreateLogfileName(message.IsServer, message.ClientName) + ".mss")))
        {
          sw.WriteLine(message.Id + ";" + message.ApplicationName + ";" + DateTime.Now.ToString("dd.MM.yyyy HH:mm") + ";" + message.Message);
        }
      }
      catch
      {
      }
    }

    public static void WriteStatusEntries(StatusMessage message, List<StatusEntry> entries)
    {
      try
      {
                string messagePath = Path.Combine(message.DataPath, "LOG");
        using (StreamWriter sw = new StreamWriter(Path.Combine(messagePath, CreateLogfileName(message.IsServer, message.ClientName) + ".mss")))
        {
          foreach (StatusEntry entry in entries)
          {
            // The fourth field joins Objekt, Name, Adresse and Bearbeitung with asterisks.
            sw.WriteLine(entry.MessId + ";" + message.ApplicationName + ";" + entry.Uhrzeit.ToString("dd.MM.yyyy HH:mm") + ";" + entry.Objekt + "*" + entry.Name + "*" + entry.Adresse + "*" + entry.Bearbeitung);
          }
        }
      }
      catch (Exception)
      {
      }
    }

        /// <summary>Erzeugt einen String für den Feldinhalt für die Übertragung im UpdateCommand.</summary>
        /// <param name="value">Der Feldwert.</param>
        /// <returns>Ein String im XML-Format.</returns>
        public static string GetXmlString(object value)
        {
            // The checks run in order: null and DBNull become [NULL], bool becomes J or N, and
            // byte arrays become [BLOB] plus Base64.
            if (value == null || value == DBNull.Value) return "[NULL]";

            if (value is bool)
            {
                return (bool)value ? "J" : "N";
            }
            if (value.GetType() == typeof(byte[]))
            {
                var base64String = Convert.ToBase64String((byte[])value);
                return "[BLOB]" + base64String;
            }
            if (value is DateTime sqlDateTime)
                return sqlDateTime.ToString("dd.MM.yyyy HH:mm:ss");
            // Numbers use the current culture with commas turned into dots, so 1,5 under a
            // comma-decimal culture is sent as 1.5.
            if (value is float)
                return value.ToString().Replace(',', '.');
            if (value is double)
                return value.ToString().Replace(',', '.');
            if (value is decimal)
                return value.ToString().Replace(',', '.');

            using (var xmlBuilder = new StringWriter())
            using (var writer = new XmlTextWriter(xmlBuilder) { Formatting = System.Xml.Formatting.Indented })
            {
                writer.WriteString(value.ToString());
                writer.Flush();
                // XmlTextWriter escapes text, so a<b becomes a&lt;b. Quotes and apostrophes are
                // escaped here so the value fits inside a double-quoted attribute.
                return xmlBuilder.ToString().Replace("\"", "&quot;").Replace("'", "&apos;");
            }
        }

        public static string WriteXmlData(TableDescription table, IRecBase record)
        {
            var sbSetLines = new StringBuilder();

            // Used for inserts only: C# null values are skipped, while DBNull still yields a
            // [NULL] property.
            void AppendInsertLine(StringBuilder data, string name)
            {
                var value = record.GetValue(name);
                if (value is null)
                    return;
                data.AppendLine("<property Name=\"" + name + "\" Value=\"" + GetXmlString(value) + "\" />");
            }
            
            if (record.UpdateState == RecordBase.UpdateStates.Update)
            {
                var dataToWrite = new StringBuilder();

                foreach (var name in record.ChangedRecords)
                {
                    dataToWrite.AppendLine("<property Name=\"" + name + "\" Value=\"" + GetXmlString(record.GetValue(name)) + "\" />");
                }

                return "<" + table.Tablename + ">\n" + dataToWrite + "</" + table.Tablename + ">";
            }

            if (record.UpdateState == RecordBase.UpdateStates.InsertWithId || record.UpdateState == RecordBase.UpdateStates.InsertWithId_Changed)
            {
                var options = new StringBuilder();
                var changedOnly = new List<string>();
                changedOnly.AddRange(record.ChangedRecords);
                
                // Table parameters come first, each with its first character removed to form the
                // field name. Removing that name from changedOnly stops the next loop from writing
                // it twice.
                foreach (var table_param in table.Parameters)
                {
                    var name = table_param.Name.Remove(0, 1);
                    changedOnly.Remove(name);
                    AppendInsertLine(options, name);
                }

                foreach (var name in changedOnly)
                {
                    AppendInsertLine(options, name);
                }

                return $"<{table.Tablename}>\n{options}</{table.Tablename}>";
            }

            if (record.UpdateState == RecordBase.UpdateStates.Delete)
            {
                var id = "<property Name=\"ID\" Value=\"" + record.GetKeyId() + "\" />";
                return "<" + table.Tablename + ">\n" + id + "</" + table.Tablename + ">";
            }
            // Any other update state produces no data.
            return "";
        }
        

        public static string WriteXmlFromQueue(DataCommandQueue commandQueue)
        {
            try
            {
                // Json.NET output; any serialization error results in an empty string.
                return JsonConvert.SerializeObject(commandQueue);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
