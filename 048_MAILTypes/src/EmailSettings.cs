using System;
using System.Collections.Generic;
using WNClassLibrary;

namespace MAILTypes
{
    /// <summary>
    /// The mail settings, kept in IniPath\email.xml.
    /// </summary>
    [Serializable]
    public class EmailSettings : BaseSettings, ISettings
    {
        public EmailTyp Typ { get; set; } = EmailTyp.Mime;
        public string Server { get; set; }
        public int? Port { get; set; }
        public bool Ssl { get; set; }
        public string User { get; set; }
        public string Passwort { get; set; }
        public string Absender { get; set; }
        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";
        public string AttachmentName { get; set; }
        public bool Lesebestaetigung { get; set; }
        public List<string> AdditionalAttachments { get; set; } = new List<string>();
        public string PdfPfad { get; set; }

        /// <summary>
        /// The most mails one "send all" sends; 0 means the default of 300.
        /// </summary>
        public int ProviderLimit { get; set; }
    }
}
