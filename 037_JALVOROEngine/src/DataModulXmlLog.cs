/*
 * Stores a list of entries as one XML document per row in the XMLLOG table, using the blob
 * connection parameters, and reads the rows in a date range back into StatusEntry objects.
 * StoreXmlLog serializes with the list's runtime type, while LoadXmlLog always deserializes as
 * List<StatusEntry>, so rows written from another list type make loading fail. Both methods log
 * exceptions as fatal and report failure by returning false instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using MHSingleton;
using WNClassLibrary;
using QuaneNo.Entities;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine {
public class DataModulXmlLog : DataModulBase {
    private readonly TableCollection tableDefinition = new TablesBlobdata();

    public DataModulXmlLog(DbController cont) : base(cont) {
    }

    public bool StoreXmlLog(IList entries) {
      try {
        if (entries.Count == 0) {
          // An empty list writes nothing and counts as success.
          return true;
        }

        string xml;
        using (var ms = new MemoryStream()) {
          var xs = new XmlSerializer(entries.GetType());
          using (var stream = new StreamWriter(ms)) {
            xs.Serialize(stream, entries);
            ms.Seek(0, SeekOrigin.Begin);
            using (var re = new StreamReader(ms)) {
              xml = re.ReadToEnd();
            }
          }
        }

        SqlCommand com = new SqlCommand("INSERT INTO XMLLOG (Datum, XML) VALUES (@Datum, @Xml)");
        // Only the date part of the current time is stored, so all writes made on one day share
        // the same Datum value.
        com.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime, DateTime.Now.Date));
        com.Parameters.Add(new SqlParameterData("@Xml", DbType.String, xml));
        using (IDataConnection ic = DbConn.OpenDataConnection(((IBeldadexConfiguration)DevInfo.Config).BlobParams)) {
          // A missing connection yields false without writing or throwing.
          if (ic == null) {
            return false;
          }

          using (IDataTransaction it = ic.GetDataTransaction(false)) {
            return it.ExecuteCommand(com);
          }
        }
      } catch (Exception exc) {
        SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.Fatal);
        return false;
      }
    }

    public bool LoadXmlLog(List<StatusEntry> entries, DateTime vonDatum, DateTime bisDatum) {
      try {
        // The output list is cleared first, so after a failure it may hold the entries read before
        // the error.
        entries.Clear();

        RecordList<RecordFields> xmlData = new RecordList<RecordFields>();
        TableDescription tableLog = tableDefinition.GetTableDescription("XMLLOG");
        tableLog.GetParameterByName("@VonDatum").Value = vonDatum;
        // Adding 1430 minutes moves the upper bound to 23:50 of that day. For example, a bisDatum
        // of midnight on the 5th covers rows up to 23:50 on the 5th.
        tableLog.GetParameterByName("@BisDatum").Value = bisDatum.AddMinutes(1430);

        using (IDataConnection ic = DbConn.OpenDataConnection(((IBeldadexConfiguration)DevInfo.Config).BlobParams)) {
          using (IDataTransaction it = ic.GetDataTransaction(false)) {
            it.Fill(tableLog, xmlData);
          }
        }

        foreach (RecordFields fd in xmlData) {
          string xml = fd.GetValue("XML").ToString();
          List<StatusEntry> list = new List<StatusEntry>();
          using (MemoryStream mem = new MemoryStream()) {
            using (StreamWriter sw = new StreamWriter(mem)) {
              sw.Write(xml);
              sw.Flush();
              mem.Seek(0, SeekOrigin.Begin);
              using (StreamReader re = new StreamReader(mem)) {
                XmlSerializer xs = new XmlSerializer(list.GetType());
                list = (List<StatusEntry>)xs.Deserialize(re);
              }
            }

            foreach (StatusEntry se in list) {
              // Every loaded entry gets Stored set to true and is appended in row order, then in
              // its order within that row's list.
              se.Stored = true;
              entries.Add(se);
            }
          }
        }
      } catch (Exception exc) {
        SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.Fatal);
        return false;
      }

      return true;
    }
  } // class
} // namespace
