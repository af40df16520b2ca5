// Stand-in for the Outlook profile behind NetOffice.OutlookApi (Outlook is a host program, not
// here): the accounts the stand-in Application lists and the folder where MailItem.Send puts each
// sent mail as an .eml file.
using System.Collections.Generic;
using System.IO;

namespace NetOffice
{
    public static class OutlookProfile
    {
        /// <summary>Display names of the accounts (an address where they are one); none at first.</summary>
        public static List<string> AccountNames { get; } = new List<string>();

        public static string OutboxFolder { get; set; } = Path.Combine(Path.GetTempPath(), "Outlook", "Outbox");
    }
}
