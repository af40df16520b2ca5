// Stand-in for the Outlook profile behind NetOffice.OutlookApi (Outlook is a host program, not
// here): an XML file named by the environment variable OUTLOOK_PROFILE, read when the stand-in
// Application starts, with the accounts it lists (display names, an address where they are one)
// and the folder where MailItem.Send puts each sent mail as an .eml file. Without a profile the
// Application does not start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace NetOffice
{
    [XmlRoot("OutlookProfile")]
    public class OutlookProfile
    {
        [XmlArrayItem("Account")]
        public List<string> Accounts { get; set; } = new List<string>();

        public string OutboxFolder { get; set; }

        internal static OutlookProfile Load()
        {
            string file = Environment.GetEnvironmentVariable("OUTLOOK_PROFILE");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                throw new InvalidOperationException("Kein Outlook-Profil (OUTLOOK_PROFILE): " + file);
            using (var stream = File.OpenRead(file))
                return (OutlookProfile)new XmlSerializer(typeof(OutlookProfile)).Deserialize(stream);
        }
    }
}
