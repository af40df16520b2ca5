/*
 * Builds staff and appointment export files in the EXC folder under the data path and uploads them
 * over FTP. Execute runs three steps in order. CreateFiles reads staff, firm, object and
 * appointment rows in one database transaction and writes CSV and XML files. CreateFtpChannel
 * stores a connected FtpService in the ftp field. SendFiles uses that field to upload the CSVs,
 * then zip archives of the CSV and XML files. A step runs only when the one before it returned
 * true. Progress and failures go out as status events, with positive codes for progress and
 * negative codes for errors. RecordFtpTermin holds one appointment row read through LoadProperty.
 */
namespace FTPTransfer.Engine
{
    using MHSingleton;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using WNClassLibrary;
    using ValreVio;
    using QuaneNo.Records;
    using MeldaVex.DBConnection;
    using MeldaVex.DBLoader;
    using MeldaVex.FtpService;
    using MeldaVex.GZip;

    /// <summary>
    /// Uses the controller and the data connection from the base class. Each run of Execute
    /// rebuilds the export files and replaces the ftp channel.
    /// </summary>
    public class DataModulFtpTransfer : DataModulBase
    {
        private const string KO_EXCHANGEXML = "Exchange.xml";
        /// <summary>
        /// Set only by CreateFtpChannel. SendFiles dereferences it, so SendFiles must not run
        /// before a successful CreateFtpChannel.
        /// </summary>
        private FtpService ftp;
        /// <summary>
        /// Holds the four table descriptions that CreateFiles looks up by name.
        /// </summary>
        private readonly TableCollection tableDefinition;

        public DataModulFtpTransfer(DbController cont) : base(cont)
        {
            this.tableDefinition = new TablesFtpTermine();
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so no FTP connection is attempted when file creation
        /// fails. The return value of SendFiles is not checked here.
        /// </summary>
        public void Execute()
        {
            if (this.CreateFiles() && this.CreateFtpChannel())
            {
                this.SendFiles();
            }
            // This closing status is raised on every path, whether the run succeeded or failed.
            this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(10, "Sync beendet", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
        }

        /// <summary>
        /// Every status event is forwarded to the controller under the same fixed notification
        /// code.
        /// </summary>
        protected void InvokeStatusChangedEvent(object sender, StatusChangedEventArgs e)
        {
            base.Controller.InvokeNotifyChange(0x169, e);
        }

        /// <summary>
        /// Keeps only the ASCII digits 0 to 9 and drops everything else. For example, "+49
        /// (0)30-123" becomes "49030123". Null or empty input returns null. Input that has no
        /// digits returns an empty string, not null.
        /// </summary>
        private string FormatTelNr(string telnr)
        {
            if (string.IsNullOrEmpty(telnr))
            {
                return null;
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < telnr.Length; i++)
            {
                char ch = telnr[i];
                if ("1234567890".IndexOf(ch) >= 0)
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns true only after the appointment CSV and XML files are written. A failure in the
        /// staff files is reported but does not stop the run. Database errors and a missing object
        /// or appointment set return false before any file is touched.
        /// </summary>
        private bool CreateFiles()
        {
            RecordList<RecordTerminExchange> data;
            try
            {
                // This description is kept in a local because its instance is compared later to
                // tell firm rows apart from object rows.
                TableDescription firmaTable = this.tableDefinition.GetTableDescription("FTPFIRMA");
                RecordList<RecordMitarbeiter> mitarbeiterListe = new RecordList<RecordMitarbeiter>();
                RecordList<RecordObjekt> objekte = new RecordList<RecordObjekt>();
                RecordList<RecordFtpTermin> termine = new RecordList<RecordFtpTermin>();
                try
                {
                    // A false return inside these using blocks still disposes the transaction and
                    // the connection.
                    using (IDataConnection connection = base.DbConn.OpenDataConnection())
                    {
                        if (connection == null)
                        {
                            return false;
                        }
                        using (IDataTransaction transaction = connection.GetDataTransaction(false))
                        {
                            transaction.Fill<RecordMitarbeiter>(this.tableDefinition.GetTableDescription("FTPMITARBEITER"), mitarbeiterListe);
                            // Firm rows go into the same list as the object rows. Each row keeps
                            // its source description in Table, which is how the CSV loop
                            // recognises firm rows later.
                            transaction.Fill<RecordObjekt>(firmaTable, objekte);
                            TableDescription objekteTable = this.tableDefinition.GetTableDescription("FTPOBJEKTE");
                            objekteTable.GetParameterByName("@Jahr").Value = DateTime.Now.Year;
                            // Fill appends to objekte, so the firm rows stay at the front of the
                            // list, followed by the object rows for the current calendar year.
                            transaction.Fill<RecordObjekt>(objekteTable, objekte);
                            // The list already contains the firm rows at this point. This check
                            // therefore fails only when both the firm query and the object query
                            // return nothing.
                            if (!objekte.Any<RecordObjekt>())
                            {
                                return false;
                            }
                            TableDescription termineTable = this.tableDefinition.GetTableDescription("FTPTERMINE");
                            // In December the appointment query looks at the following year, so
                            // that upcoming appointments are exported. In every other month it
                            // uses the current year.
                            termineTable.GetParameterByName("@Jahr").Value = (DateTime.Today.Month == 12) ? (DateTime.Now.Year + 1) : DateTime.Now.Year;
                            transaction.Fill<RecordFtpTermin>(termineTable, termine);
                            if (!termine.Any<RecordFtpTermin>())
                            {
                                return false;
                            }
                        }
                    }
                    this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(1, "Objekte und Termine geladen", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                }
                catch (Exception exception)
                {
                    // Load errors are logged and end the run before the EXC folder is created.
                    SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Exception, null);
                    return false;
                }
                // CreateDirectory does nothing if the folder already exists. The CSV paths below
                // are built by plain concatenation, so DataPath must end in a path separator for
                // them to land in the same folder as the XML files.
                Directory.CreateDirectory(Path.Combine(base.DevInfo.Config.DataPath, "EXC"));
                // With no staff rows, no staff files are written. Any staff files left from an
                // earlier run stay in the folder and are still picked up by SendFiles.
                if (mitarbeiterListe.Any<RecordMitarbeiter>())
                {
                    try
                    {
                        // The CSV files are written as UTF-16, while the XML writers use the
                        // StreamWriter default of UTF-8.
                        using (StreamWriter writer = new StreamWriter($"{base.DevInfo.Config.DataPath}EXC\\Mitarbeiter.csv", false, UnicodeEncoding.Unicode))
                        {
                            writer.WriteLine("Kennung;Anrede;Titelname;");
                            foreach (RecordMitarbeiter record in mitarbeiterListe)
                            {
                                // Each value is wrapped in double quotes and separated by
                                // semicolons. The header line ends with a semicolon but the data
                                // rows do not.
                                writer.WriteLine("\"" + record.Bezeichnung + "\";\"" + record.Anrede + "\";\"" + record.Titelname + "\"");
                            }
                        }
                        XmlSerializer serializer = new XmlSerializer(mitarbeiterListe.GetType());
                        using (StreamWriter mitarbeiterXml = new StreamWriter(Path.Combine(Path.Combine(base.DevInfo.Config.DataPath, "EXC"), "Mitarbeiter.xml")))
                        {
                            serializer.Serialize(mitarbeiterXml, mitarbeiterListe);
                        }
                        this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(2, "Mitarbeiterdatei erstellt", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                    }
                    catch (Exception)
                    {
                        // A staff file error is only reported. The appointment export still runs.
                        this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(-2, "Fehler beim Erstellen der Mitarbeiterdatei!", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                    }
                }
                else
                {
                    this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(-2, "Keine Mitarbeiterdatei vorhanden? / Fehler beim Laden der Mitarbeiter", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                }
                // Collects one exchange record per object, in the same order as the CSV rows, for
                // the XML file.
                data = new RecordList<RecordTerminExchange>();
                this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(3, "Vorbereitung Erstellung Kehrtermine", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                try
                {
                    // Any exception while the rows are built or written jumps to the catch below.
                    // It reports status -4, and the method then returns false at its end.
                    using (StreamWriter termineCsv = new StreamWriter($"{base.DevInfo.Config.DataPath}EXC\\Kehrtermine.csv", false, UnicodeEncoding.Unicode))
                    {
                        termineCsv.WriteLine("Nummer;ID;Kennung;SmsIndex;EmailPermission;Anrede;TitelName;Name2;Name3;PLZ;Ort;Strasse;HNR;HNRTxt;Adresse;EMail;Tel1;Tel2;Tel3;VonZeit;BisZeit;HKTermin;Termin1;Mitarb1;Termin2;Mitarb2;Termin3;Mitarb3;Termin4;Mitarb4;Termin5;Mitarb5;Termin6;Mitarb6;Termin7;Mitarb7;Termin8;Mitarb8;Termin9;Mitarb9;Termin10;Mitarb10;Termin11;Mitarb11;Termin12;Mitarb12;");
                        foreach (RecordObjekt objekt in objekte)
                        {
                            StringBuilder builder = new StringBuilder();
                            // Writes the first 19 quoted fields and opens the quote of the VonZeit
                            // field. Smsindex & 15 keeps only the low four bits, so 19 becomes 3.
                            // Any positive email permission becomes "1". Phone numbers keep only
                            // their digits.
                            builder.Append("\"" + objekt.Objekt + "\";\"" + objekt.Id + "\";\"" + objekt.Suchfeld + "\";\"" + (objekt.Smsindex & 15) + "\";\"" + (objekt.Emailpermission > 0 ? "1" : "0") + "\";\"" + objekt.Anrede + "\";\"" + objekt.Titelname + "\";\"" + objekt.Name2 + "\";\"" + objekt.Name3 + "\";\"" + objekt.Plz + "\";\"" + objekt.Ort + "\";\"" + objekt.Strasse + "\";\"" + objekt.Hnr + "\";\"" + objekt.Hnrtxt + "\";\"" + objekt.Adresse + "\";\"" + objekt.Email + "\";\"" + this.FormatTelNr(objekt.Tel1) + "\";\"" + this.FormatTelNr(objekt.Tel2) + "\";\"" + this.FormatTelNr(objekt.Tel3) + "\";\"");
                            RecordTerminExchange item = new RecordTerminExchange();
                            item.CopyPerson(objekt);
                            item.Objekt = objekt.Objekt;
                            // A reference comparison with the firm description. Rows loaded
                            // through FTPOBJEKTE fail it and take the else branch.
                            if (objekt.Table == firmaTable)
                            {
                                builder.Append(MhConvert.VonZeit2TimeSpan(objekt.Vonzeit).ToString(@"hh\:mm") + "\";\"" + MhConvert.VonZeit2TimeSpan(objekt.Biszeit).ToString(@"hh\:mm") + "\";");
                                // This leaves the HKTermin column empty for firm rows.
                                builder.Append(";");
                                // With no staff loaded, the synthetic appointments carry an empty
                                // staff field.
                                string ersterMitarbeiter = mitarbeiterListe.FirstOrDefault<RecordMitarbeiter>()?.Bezeichnung;
                                // Builds twelve appointments on consecutive days, from today
                                // through today plus 11 days. This fills every Termin and Mitarb
                                // pair in the header.
                                for (int i = 0; i < 12; i++)
                                {
                                    RecordFtpTermin record = new RecordFtpTermin
                                    {
                                        Datum = DateTime.Today.AddDays(i),
                                        Mitarbeiter = ersterMitarbeiter
                                    };
                                    builder.Append("\"" + record.DatumStr + "\";\"");
                                    builder.Append(record.Mitarbeiter+"\";");
                                    item.Termine.Add(record);
                                }
                            }
                            else
                            {
                                // An appointment whose Objekt is null throws here, which ends in
                                // status -4. The list keeps the query's sort order: date
                                // ascending, with HK rows first on the same date.
                                List<RecordFtpTermin> objektTermine = (from p in termine
                                   where p.Objekt.Equals(objekt.Objekt)
                                   select p).ToList<RecordFtpTermin>();
                                // The CSV's HKTermin column uses the first HK appointment.
                                // item.HkTermin is set in the loop below and ends up holding the
                                // last one.
                                RecordFtpTermin hkTermin = objektTermine.FirstOrDefault<RecordFtpTermin>(q => q.Hk);
                                // A lifted comparison with a null time is false. So the first
                                // appointment's time window is used only when one of its times is
                                // a positive value. Otherwise the object's own window is used.
                                if (objektTermine.Any<RecordFtpTermin>() &&
                                    (objektTermine[0].VonZeit > 0 || objektTermine[0].Biszeit > 0))
                                {
                                    builder.Append(MhConvert.VonZeit2TimeSpan(objektTermine[0].VonZeit).ToString(@"hh\:mm") + "\";\"" + MhConvert.VonZeit2TimeSpan(objektTermine[0].Biszeit).ToString(@"hh\:mm") + "\";");
                                }
                                else
                                {
                                    builder.Append(MhConvert.VonZeit2TimeSpan(objekt.Vonzeit).ToString(@"hh\:mm") + "\";\"" + MhConvert.VonZeit2TimeSpan(objekt.Biszeit).ToString(@"hh\:mm") + "\";");
                                }
                                // Without an HK appointment the HKTermin field is left empty.
                                if (hkTermin != null)
                                {
                                    builder.Append("\"" + hkTermin.DatumStr + "\";");
                                }
                                else
                                {
                                    builder.Append(";");
                                }
                                // Writes one Termin and Mitarb pair per included appointment. The
                                // column count of a row therefore follows the number of
                                // appointments, not the twelve pairs in the header.
                                foreach (RecordFtpTermin termin in objektTermine)
                                {
                                    // For objects flagged SmsIndexNurHk, non-HK appointments are
                                    // kept only when their Parteiid equals the object Id. HK
                                    // appointments are always kept.
                                    if (objekt.SmsIndexNurHk && !termin.Hk)
                                    {
                                        if (termin.Parteiid == objekt.Id)
                                        {
                                            builder.Append("\"" + termin.DatumStr+"\";\"");
                                            builder.Append(termin.Mitarbeiter + "\";");
                                            item.Termine.Add(termin);
                                        }
                                    }
                                    else
                                    {
                                        builder.Append("\"" + termin.DatumStr+"\";\"");
                                        builder.Append(termin.Mitarbeiter + "\";");
                                        item.Termine.Add(termin);
                                    }
                                    // This runs even for appointments filtered out above. A
                                    // skipped appointment cannot be HK, though, so only included
                                    // ones are assigned.
                                    if (termin.Hk)
                                    {
                                        item.HkTermin = termin;
                                    }
                                }
                            }
                            termineCsv.WriteLine(builder.ToString());
                            // The exchange record gets the same appointments that were written to
                            // this CSV row.
                            data.Add(item);
                        }
                    }
                    // The XML is written only after the CSV is complete. An error in the CSV step
                    // leaves any older XML file in place.
                    XmlSerializer termineSerializer = new XmlSerializer(data.GetType());
                    using (StreamWriter termineXml = new StreamWriter(Path.Combine(Path.Combine(base.DevInfo.Config.DataPath, "EXC"), "Kehrtermine.xml")))
                    {
                        termineSerializer.Serialize(termineXml, data);
                    }
                    this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(4, "Datei für Kehrtermine erstellt", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                    return true;
                }
                catch (Exception exception)
                {
                    this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(-4, "Fehler beim Erstellen der Datei für die Kehrtermine", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                    SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Exception, null);
                }
            }
            catch (Exception exception)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Exception, null);
                return false;
            }
            // Reached only after the appointment export failed and was reported in the catch
            // above.
            return false;
        }

        /// <summary>
        /// Returns true only when Connect succeeds. Both a false result and an exception report
        /// status -6, log the error and return false.
        /// </summary>
        private bool CreateFtpChannel()
        {
            try
            {
                // Reads the connection settings from Exchange.xml in the ini folder.
                this.ftp = new FtpService(Path.Combine(base.DevInfo.Config.IniPath, "Exchange.xml"), UnitLogin.GetPw(""), true);
                // The local EXC folder and the *.csv mask are passed at connect time. The uploads
                // in SendFiles then name files relative to that folder.
                if (this.ftp.Connect(Path.Combine(base.DevInfo.Config.DataPath, "EXC"),"", "*.csv"))
                {
                    return true;
                }
                try
                {
                    // The exception is thrown and caught at once so that a refused connection is
                    // logged like any other failure.
                    throw new Exception("FTP-Verbindung konnte nicht hergestellt werden");
                }
                catch (Exception exception)
                {
                    this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(-6, "Fehler beim Verbinden mit dem FTP-Server!", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                    SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Exception, null);
                }
                return false;
            }
            catch (Exception exception2)
            {
                this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(-6, "Fehler beim Verbinden mit dem FTP-Server!", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                SingletonProvider<MhErrorLogger>.Instance.Add(exception2, MhLogEntry.MessageStatus.Exception, null);
                return false;
            }
        }

        /// <summary>
        /// Its result is not used by Execute. Failures show up only as status -5 and a log entry.
        /// </summary>
        private bool SendFiles()
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(base.DevInfo.Config.DataPath + @"EXC\");
                // GetFiles returns every matching file in the folder, so CSV and XML files left
                // from earlier runs are uploaded and zipped too. The .zip archives match neither
                // mask.
                FileInfo[] files = info.GetFiles("*.csv");
                FileInfo[] source = info.GetFiles("*.xml");
                List<string> list = new List<string>();
                foreach (FileInfo info2 in files)
                {
                    list.Add(info2.Name);
                }
                // The CSV upload result is kept rather than checked here, so the zips are still
                // built and sent when this upload fails.
                bool sent = this.ftp.Upload(list.ToArray(), "", true);
                Dictionary<string, FileInfo[]> dictionary = new Dictionary<string, FileInfo[]>();
                // An archive is built only for a file type that has files. If neither type has
                // files, the second upload gets an empty name list.
                if (files.Any<FileInfo>())
                {
                    dictionary.Add(Path.Combine(info.FullName, "Kehrtermine.zip"), files);
                }
                if (source.Any<FileInfo>())
                {
                    dictionary.Add(Path.Combine(info.FullName, "KehrtermineXML.zip"), source);
                }
                foreach (KeyValuePair<string, FileInfo[]> pair in dictionary)
                {
                    // Deleting the previous archive first means the zip is built from scratch.
                    if (File.Exists(pair.Key))
                    {
                        File.Delete(pair.Key);
                    }
                    // The dictionary keys are full paths; the upload takes bare file names,
                    // relative to the folder given to Connect. The two calls differ in their last
                    // flag.
                    ZipService.ZipToFile(pair.Value, pair.Key, true, "<zip-password>");
                }
                string[] fileNames = dictionary.Keys.Select(Path.GetFileName).ToArray<string>();
                // The zip upload is the first operand, so it always runs. A failure of either
                // upload throws, which reports status -5.
                if (!this.ftp.Upload(fileNames, "", false) || !sent)
                {
                    throw new IOException("Dateien konnten nicht vollständig übertragen werden");
                }
                this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(5, "Dateien an FTP übertragen", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                return true;
            }
            catch (Exception exception)
            {
                this.InvokeStatusChangedEvent(this, new StatusChangedEventArgs(-5, "Fehler beim Übertragen auf FTP-Server!", "Ftp-Transfer", "FTPTransfer", DateTime.Now));
                SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Exception, null);
                return false;
            }
        }
    }

    /// <summary>
    /// XmlSerializer writes only public read/write properties. Objekt and Parteiid have no setter,
    /// so they do not appear in Kehrtermine.xml.
    /// </summary>
    [Serializable]
    public class RecordFtpTermin : RecordId
    {
        private DateTime datum;
        private bool hk;
        private string mitarbeiter;
        private string objekt;
        private int? parteiid;
        private short? vonzeit;
        private short? biszeit;

        /// <summary>
        /// Maps the FTP appointment query's columns to fields by column name and hands every other
        /// name to the base class. DATUM, OBJEKT and MITARBEITER are read without a DBNull check. A
        /// null in one of those columns throws inside the try, and the column is reported as not
        /// loaded.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            try
            {
                switch (propName)
                {
                    case "DATUM":
                        this.datum = reader.GetDateTime(index);
                        return true;

                    case "PARTEIID":
                        // A DBNull party id becomes null, so it never equals an object Id in the
                        // SmsIndexNurHk filter.
                        this.parteiid = reader.IsDBNull(index) ? null : new int?(reader.GetInt32(index));
                        return true;

                    case "OBJEKT":
                        this.objekt = reader.GetString(index);
                        return true;

                    case "MITARBEITER":
                        this.mitarbeiter = reader.GetString(index);
                        return true;

                    case "HK":
                        // Only the exact string "J" counts as an HK appointment. DBNull and any
                        // other value count as not HK.
                        this.hk = !reader.IsDBNull(index) && (reader.GetString(index) == "J");
                        return true;

                    case "VONZEIT":
                        this.vonzeit = reader.IsDBNull(index) ? null : new short?(reader.GetInt16(index));
                        return true;

                    case "BISZEIT":
                        this.biszeit = reader.IsDBNull(index) ? null : new short?(reader.GetInt16(index));
                        return true;
                }
                return base.LoadProperty(reader, propName, index);
            }
            catch (Exception)
            {
                // Any read or cast error returns false instead of throwing.
                return false;
            }
        }

        /// <summary>
        /// Only the hour is tested. An appointment at 00:30 prints as the date alone, while one at
        /// 08:15 prints as "dd.MM.yyyy 08:15".
        /// </summary>
        public string DatumStr => 
            (this.datum.Hour == 0) ? this.datum.ToString("dd.MM.yyyy") : this.datum.ToString("dd.MM.yyyy HH:mm");

        public string Objekt =>
            this.objekt;

        public int? Parteiid =>
            this.parteiid;

        public DateTime Datum
        {
            get =>
                this.datum;

            set =>
                this.datum = value;
        }

        public string Mitarbeiter
        {
            get =>
                this.mitarbeiter;

            set =>
                this.mitarbeiter = value;
        }

        public bool Hk
        {
            get =>
                this.hk;

            set =>
                this.hk = value;
        }

        public short? VonZeit
        {
            get =>
                this.vonzeit;

            set =>
                this.vonzeit = value;
        }

        public short? Biszeit
        {
            get =>
                this.biszeit;

            set =>
                this.biszeit = value;
        }
    }
}
