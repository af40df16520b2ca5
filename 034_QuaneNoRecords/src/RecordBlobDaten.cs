/*
 * Holds one stored binary item with its object key, date, type, name and extension, plus a second
 * byte array, and can write the bytes to disk. A tracked property's field is only assigned when
 * the value differs and Changed returns true. LoadProperty fills the fields straight from a data
 * reader and bypasses Changed.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using WNClassLibrary;

namespace QuaneNo.Records
{
    [Serializable]
    public class RecordBlobDaten : MeldaVex.DBConnection.RecordId
    {
        public string Objekt
        {
            get
            { return objekt; }
            set
            {
                // Equal values are ignored before Changed is called, and a false result from
                // Changed keeps the old value. The other tracked setters follow the same pattern.
                if (!MhFunctions.IsEqual(objekt, value))
                    if (Changed("Objekt", value))
                        objekt = value;
            }
        }

        public DateTime? Datum
        {
            get
            { return datum; }
            set
            {
                if (!MhFunctions.IsEqual(datum, value))
                    if (Changed("Datum", value))
                        datum = value;
            }
        }

        public int? Blobtyp
        {
            get
            { return blobtyp; }
            set
            {
                if (!MhFunctions.IsEqual(blobtyp, value))
                    if (Changed("Blobtyp", value))
                        blobtyp = value;
            }
        }

        public string Name
        {
            get
            { return name; }
            set
            {
                if (!MhFunctions.IsEqual(name, value))
                    if (Changed("Name", value))
                        name = value;
            }
        }

        public string Extension
        {
            get
            { return extension; }
            set
            {
                if (!MhFunctions.IsEqual(extension, value))
                    if (Changed("Extension", value))
                        extension = value;
            }
        }

        /// <summary>
        /// The array is stored by reference, so later edits to the caller's array change this
        /// record's data without passing through Changed.
        /// </summary>
        public Byte[] Data
        {
            get
            { return data; }
            set
            {
                if (!MhFunctions.IsEqual(data, value))
                    if (Changed("Data", value))
                        data = value;
            }
        }

        public byte[] Steuer
        {
            get
            { return steuer; }
            set
            {
                if (!MhFunctions.IsEqual(steuer, value))
                    if (Changed("Steuer", value))
                        steuer = value;
            }
        }

        /// <summary>
        /// A plain property outside change tracking, and LoadProperty never fills it.
        /// </summary>
        public string Filename { get; set; }

        public void SaveToFile(string path)
        {
            // Nothing is written when Data is null or path is empty. The file is named by Name, so
            // a null Name makes Path.Combine throw, and an existing file is overwritten.
            if ((Data != null) && !String.IsNullOrEmpty(path))
            {
                File.WriteAllBytes(Path.Combine(path, Name), Data);
            }
        }

        public void SaveToFileName(string filename) 
        {
            // Same as SaveToFile, but it takes a full file name, so Name is not used.
            if ((Data != null) && !String .IsNullOrEmpty (filename ))
            {
                File.WriteAllBytes(filename, Data);
            }

        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "OBJEKT":
                    // NULL text columns load as empty strings, while DATUM and BLOBTYP load as
                    // null.
                    objekt = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    break;
                case "DATUM":
                    datum = reader.IsDBNull(index) ? new DateTime?() : reader.GetDateTime(index);
                    break;
                case "BLOBTYP":
                    blobtyp = reader.IsDBNull(index) ? new int?() : reader.GetInt32(index);
                    break;
                case "NAME":
                    name = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    break;
                case "EXTENSION":
                    extension = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    break;
                case "DATA":
                    // GetValue is cast with as, so a value that is not a byte[] also becomes null.
                    data = reader.IsDBNull(index) ? null : reader.GetValue(index) as byte[];
                    break;
                case "STEUER":
                    steuer = reader.IsDBNull(index) ? null : reader.GetValue(index) as byte[];
                    break;
                default:
                    // Unknown columns go to the base class. Returning true marks the column as
                    // handled here.
                    return base.LoadProperty(reader, propName, index);
            }
            return true;
        }

        #region Variablen
        int? blobtyp = null;
        Byte[] data = null;
        DateTime? datum = null;
        /// <summary>
        /// These string fields stay null until they are set or loaded.
        /// </summary>
        string extension;
        string name;
        string objekt;
        byte[] steuer;
        #endregion
    }
}
