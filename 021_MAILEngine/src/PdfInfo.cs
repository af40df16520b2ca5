/*
 * Wraps the files that are mailed. FtpInfo only tracks whether a file is still in an ERSTELLT
 * folder. PdfInfo also splits the file name into type, object and number, and it reads the PDF's
 * document information with Xfinium the first time one of those values is needed. The Keywords
 * text is split into lines that fill fixed fields by position and by ini-style names, and each
 * value is also kept in a property dictionary that GetZusatzParameter searches by code, name or
 * line index. MoveToSended moves the file into a target folder and marks it sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MHSingleton;
using WNClassLibrary;
using Xfinium.Pdf;

namespace MAILEngine
{
    public class FtpInfo : IFtpItem
    {
        private readonly FileInfo fileInfo;

        private bool gesendet;

        public FileInfo FileInfo { get { return fileInfo; } }
        public bool Gesendet { get { return gesendet; } }

        public FtpInfo(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
            // Sent means the folder path does not contain ERSTELLT in any letter case; a null
            // DirectoryName leaves it false.
            if (fileInfo.DirectoryName != null)
                gesendet = !fileInfo.DirectoryName.ToUpper().Contains("ERSTELLT");
        }

        public override string ToString()
        {
            return FileInfo.Name;
        }
    }

    /// <summary>
    /// The name parts are parsed in the constructor. PDF metadata is read lazily on first access to
    /// one of its properties.
    /// </summary>
    public class PdfInfo : IFtpItem
    {
        private readonly FileInfo fileInfo;

        private readonly string typ;
        private readonly string nr;
        private readonly string objekt;
        private string name;
        private string email;
        private string titel;
        private string firma;
        private string ertragsgruppe;
        private string zusatzInfo;
        private bool gesendet;
        private string betreff;
        private string dateiname;
        private string anrede;
        private string syntax;
        private bool jedeRechnungExtra;

        private Dictionary<string, string> userProps;
        /// <summary>
        /// Set at the start of LoadPdf, so the file is read at most once, even when reading fails.
        /// </summary>
        private bool loaded;

        public FileInfo FileInfo
        {
            get { return fileInfo; }
        }
        public string Filename
        {
            get { return FileInfo.Name; }
        }
        public string Typ
        {
            get { return typ; }
        }
        public string Nr
        {
            get { return nr; }
        }
        public string Objekt
        {
            get { return objekt; }
        }

        public string Name
        {
            get
            {
                if (!loaded) LoadPdf();
                return name;
            }
        }
        public string Email
        {
            get
            {
                if (!loaded) LoadPdf();
                return email;
            }
        }
        public string Titel
        {
            get
            {
                if (!loaded) LoadPdf();
                return titel;
            }
        }
        public string Firma
        {
            get
            {
                if (!loaded) LoadPdf();
                return firma;
            }
        }
        public string Ertragsgruppe
        {
            get
            {
                if (!loaded) LoadPdf();
                return ertragsgruppe;
            }
        }

        public string ZusatzInfo
        {
            get
            {
                if (!loaded) LoadPdf();
                return zusatzInfo;
            }
        }

        /// <summary>
        /// Gesendet does not trigger loading; the others load the PDF like the properties above.
        /// </summary>
        public bool Gesendet { get { return gesendet; } }
        public string Betreff { get { if (!loaded) LoadPdf(); return betreff; } }
        public string Dateiname { get { if (!loaded) LoadPdf(); return dateiname; } }
        public string Anrede { get { if (!loaded) LoadPdf(); return anrede; } }
        public string Syntax { get { if (!loaded) LoadPdf(); return syntax; } }
        public bool JedeRechnungExtra { get { if (!loaded) LoadPdf(); return jedeRechnungExtra; } }

        public PdfInfo(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;

            userProps = new Dictionary<string, string>();
            loaded = false;
            
            // Name starts as the file name and is replaced by the third Keywords line once the PDF
            // is loaded.
            name = fileInfo.Name;
            if (fileInfo.DirectoryName != null)
                gesendet = !fileInfo.DirectoryName.ToUpper().Contains("ERSTELLT");

            // With three or more parts split on '_', the first is Typ, the last is Nr and the
            // rest, rejoined with '_', is Objekt: RE_Haus_A_17.pdf gives RE, Haus_A and 17.pdf,
            // with the extension kept in Nr.
            string[] fileParts = fileInfo.Name.Split('_');
            int cnt = fileParts.Length;
            if (cnt >= 3)
            {
                typ = fileParts[0];
                objekt = "";
                for (int i = 1; i < cnt - 1; i++)
                {
                    objekt += (i == 1 ? "" : "_") + fileParts[i];
                }
                nr = fileParts[cnt - 1];
            }
            // Names with fewer than three parts leave Typ and Nr null; these, and names with an
            // empty middle part, use the whole file name as Objekt.
            if (string.IsNullOrEmpty(objekt))
                objekt = fileInfo.Name;
        }

        public override string ToString()
        {
            return Name;
        }

        void AddUserProps(string key, string value)
        {
            // Duplicate keys keep their first value, so a positional entry wins over a later ini
            // line with the same name.
            if (!userProps.ContainsKey(key))
                userProps.Add(key, value);
        }

        private void LoadPdf()
        {
            try
            {
                loaded = true;

                PdfFixedDocument pdf = new PdfFixedDocument(FileInfo.FullName);

                // The document Subject supplies the recipient address, and Keywords supplies the
                // extra lines.
                email = pdf.DocumentInformation.Subject;

                titel = pdf.DocumentInformation.Title;
                zusatzInfo = pdf.DocumentInformation.Keywords;

                // If Keywords is null this Split throws; the exception is logged, and Email and
                // Titel keep the values already read.
                string[] zeilen = zusatzInfo.Split('\n');
                int i = 0;
                foreach (var zeile in zeilen)
                {
                    if (i == 0)
                    {
                        AddUserProps("ReNr", zeile);
                    }
                    if (i == 1)
                    {
                        anrede = zeile.Trim();
                        AddUserProps("NameAnrede", zeile.Trim());
                    }
                    if (i == 2)
                    {
                        name = zeile.Trim();
                        AddUserProps("Name", zeile.Trim());
                    }
                    if (i == 3)
                    {
                        AddUserProps("Auftragsreferenz", zeile.Trim());
                    }
                    // The counter advances only here, once per line, after the earlier position
                    // checks have used it.
                    if (i++ == 4)
                    {
                        AddUserProps("InterneBezeichnung", zeile.Trim());
                    }
                    // Independently of its position, each line is also checked for a known ini
                    // name, so a later Anrede line overrides the positional salutation.
                    if (zeile.HasIniName("Firma"))
                    {
                        firma = zeile.GetIniValue();
                        AddUserProps("Firma", firma);
                    }
                    else if (zeile.HasIniName("Gruppe"))
                    {
                        ertragsgruppe = zeile.GetIniValue();
                        AddUserProps("Gruppe", ertragsgruppe);
                    }
                    else if (zeile.HasIniName("Betreff"))
                    {
                        betreff = zeile.GetIniValue();
                        AddUserProps("Betreff", betreff);
                    }
                    else if (zeile.HasIniName("Dateiname"))
                    {
                        dateiname = zeile.GetIniValue();
                        AddUserProps("Dateiname", dateiname);
                    }
                    else if (zeile.HasIniName("Anrede"))
                    {
                        anrede = zeile.GetIniValue();
                        AddUserProps("Anrede", anrede);
                    }
                    else if (zeile.HasIniName("Syntax"))
                    {
                        syntax = zeile.GetIniValue();
                        AddUserProps("Syntax", syntax);
                        // The flag is set when the Syntax value contains X:1, and ModulMailSender
                        // then sends each PDF of a group separately.
                        jedeRechnungExtra = syntax.Contains("X:1");
                    }
                    else if (zeile.HasIniName("Ertragsgruppe"))
                    {
                        string gruppe = zeile.GetIniValue();
                        // Ertragsgruppe overrides a Gruppe value only when it is non-empty, and
                        // the stored property is the resulting value.
                        if (!string.IsNullOrEmpty(gruppe))
                        {
                            ertragsgruppe = gruppe;
                        }
                        AddUserProps("Ertragsgruppe", ertragsgruppe);
                    }
                    else
                    {
                        // Lines with an unknown name are kept under that name for
                        // GetZusatzParameter.
                        string ini = zeile.GetIniName();
                        if (!string.IsNullOrEmpty(ini))
                        {
                            AddUserProps(ini, zeile.GetIniValue());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
            }
        }

        public bool MoveToSended(string outputPfad)
        {
            try
            {
                // An existing file of the same name in the target folder is deleted first, so
                // MoveTo does not fail on it.
                if (!Directory.Exists(outputPfad))
                {
                    Directory.CreateDirectory(outputPfad);
                }
                if (File.Exists(Path.Combine(outputPfad, FileInfo.Name)))
                {
                    File.Delete(Path.Combine(outputPfad, FileInfo.Name));
                }

                // MoveTo also repoints this FileInfo to the new path, and Gesendet is set only
                // after the move has succeeded.
                FileInfo.MoveTo(Path.Combine(outputPfad, FileInfo.Name));
                gesendet = true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Codes 100 to 110 return fixed fields, with 100 always empty; other values are looked up
        /// as property names, then as a zero-based Keywords line index, so 2 returns the third line
        /// untrimmed; anything else gives an empty string.
        /// </summary>
        public string GetZusatzParameter(string param)
        {
            switch (param)
            {
                case "100":
                    return "";
                case "101":
                    return Name;
                case "102":
                    return Titel;
                case "103":
                    return Email;
                case "104":
                    return Objekt;
                case "105":
                    return Ertragsgruppe;
                case "106":
                    return Nr;
                case "107":
                    return Typ;
                case "108":
                    return Dateiname;
                case "109":
                    return Betreff;
                case "110":
                    return Anrede;
            }

            // Loading here fills userProps before the lookup.
            if (!loaded) LoadPdf();
            if (userProps.TryGetValue(param, out string prop)) return prop;

            string[] zeilen = (ZusatzInfo ?? "").Split('\n');
            if (int.TryParse(param, out int i) && i < zeilen.Length)
                return zeilen[i];

            return "";
        }
    }
}
