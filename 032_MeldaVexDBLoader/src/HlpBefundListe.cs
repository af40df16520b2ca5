/*
 * Keeps a list of BefundChanges entries in BefundChanges.xml in the data path, stored with
 * XmlSerializer. UpdateChangedBefundList reads the list through GetChangedBefunde, appends an
 * entry unless one with the same id exists, and writes it back with WriteNewBefundList. Each
 * method catches its own exceptions and sends them to the singleton MhErrorLogger instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MHSingleton;

namespace MeldaVex.DBLoader
{
  public class BefundChanges
  {
    /// <summary>
    /// Required by XmlSerializer, which rebuilds entries from the file.
    /// </summary>
    public BefundChanges()
    {
    }

    /// <summary>
    /// A null id is stored as 0, and LastAccess is set to the current time.
    /// </summary>
    public BefundChanges(string name, string filename, int? id, string objekt)
    {
      Name = name;
      Filename = filename;
      LastAccess = DateTime.Now;
      Id = id ?? 0;
      Objekt = objekt;
    }

    public string Name { get; set; }

    public int Id { get; set; }

    public string Objekt { get; set; }

    public string Filename { get; set; }

    public DateTime? LastAccess { get; set; }
  }

  public static class HlpBefundListe
  {
    public static void UpdateChangedBefundList(string dataPath, string name, string fileName, int? id, string objekt)
    {
      try
      {
        var ldChanges = GetChangedBefunde(dataPath);
        if (ldChanges == null)
          return;
        // Entries are matched by id only. A null id never equals any stored Id, so it always adds
        // a new entry with Id 0.
        if (ldChanges.FirstOrDefault(p => p.Id == id) == null)
        {
          ldChanges.Add(new BefundChanges(name, fileName, id, objekt));
        }
        // If reading failed, nothing is written and the existing file is kept.
        WriteNewBefundList(dataPath, ldChanges);
      }
      catch(Exception e) {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
      }
    }

    public static List<BefundChanges> GetChangedBefunde(string dataPath)
    {
      try
      {
        string filePath = Path.Combine(dataPath, @"BefundChanges.xml");

        List<BefundChanges> problemList = new List<BefundChanges>();

        // A missing file gives an empty list. Null is returned only when reading or deserializing
        // fails, and UpdateChangedBefundList then stops.
        if (File.Exists(filePath))
        {
          using (StreamReader str = new StreamReader(filePath))
          {
            XmlSerializer serializer = new XmlSerializer(typeof(List<BefundChanges>));
            problemList = (List<BefundChanges>)serializer.Deserialize(str);
          }
        }
        return problemList;
      }
      catch (Exception e)
      {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
      }

      return null;
    }

    public static void WriteNewBefundList(string dataPath, List<BefundChanges> newList)
    {
      try
      {
        string filePath = Path.Combine(dataPath, @"BefundChanges.xml");
        // An empty list leaves no file behind; otherwise the list is first written to a temporary
        // file, and the old file is only replaced once that write has succeeded.
        if (newList != null && newList.Any())
        {
          string tempPath = filePath + ".tmp";
          XmlSerializer serializer = new XmlSerializer(typeof(List<BefundChanges>));
          using (StreamWriter str = new StreamWriter(tempPath))
          {
            serializer.Serialize(str, newList);
          }
          // The overwriting copy replaces an existing file, and the temporary file is removed
          // afterwards.
          File.Copy(tempPath, filePath, true);
          File.Delete(tempPath);
        }
        else if (File.Exists(filePath))
          File.Delete(filePath);
      }
      catch (Exception e)
      {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
      }
    }
  }
}
