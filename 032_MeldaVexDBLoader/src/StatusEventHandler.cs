/*
 * StatusEventHandler sets a message type on each StatusChangedEventArgs and raises StatusChanged
 * with it. ModulStatusLog turns such messages into StatusEntry items and keeps them in Entries. It
 * also indexes them in Groups, first by client name and then by service name, keeping the latest
 * time for each pair. Every read or write of Entries and Groups inside ModulStatusLog runs under
 * entryLock. Saving takes two steps in order: fetch GetUnstoredList, store those entries, then
 * call ConfirmStorage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WNClassLibrary;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// The status channel of the remote service: the modules send their messages here, each kind
    /// gets its message type, and every listener of StatusChanged receives them.
    /// </summary>
    public class StatusEventHandler : DataModulBase
    {
        public StatusEventHandler(DbController cont) : base(cont)
        {
        }

        /// <summary>
        /// Listeners get each message synchronously on the thread that sends it, and an exception
        /// in a handler comes back to that sender.
        /// </summary>
        public event StatusChangedEventHandler StatusChanged;

        public void InvokeStatusChanged(object sender, StatusChangedEventArgs e)
        {
            // With no listener attached, the null-conditional call does nothing, so a message sent
            // before anyone subscribes is simply lost.
            StatusChanged?.Invoke(sender, e);
        }

        public void SendErrorMsg(object sender, StatusChangedEventArgs e)
        {
            // The type is written into the caller's own args object, so after the call the
            // caller's instance carries FehlerMeldung too.
            e.MessageTyp = StatusMessageTyp.FehlerMeldung;
            InvokeStatusChanged(sender, e);
        }

        public void SendProgressMsg(object sender, StatusChangedEventArgs e)
        {
            e.MessageTyp = StatusMessageTyp.AktuellerStatus;
            InvokeStatusChanged(sender, e);
        }

        public void SendServiceMsg(object sender, StatusChangedEventArgs e)
        {
            // SendServiceMsg and SendApplicationInfoMsg both set Ausfuehren, so a listener cannot
            // tell them apart by MessageTyp.
            e.MessageTyp = StatusMessageTyp.Ausfuehren;
            InvokeStatusChanged(sender, e);
        }

        public void SendApplicationInfoMsg(object sender, StatusChangedEventArgs e)
        {
            e.MessageTyp = StatusMessageTyp.Ausfuehren;
            InvokeStatusChanged(sender, e);
        }

        public void SendNotificationMsg(object sender, StatusChangedEventArgs e)
        {
            // Notification messages are the only ones typed UpdateHistory.
            e.MessageTyp = StatusMessageTyp.UpdateHistory;
            InvokeStatusChanged(sender, e);
        }
    }

    /// <summary>A device of the activity log with its work steps.</summary>
    public class StatusGroup
    {
        public StatusGroup(string clientName)
        {
            ClientName = clientName;
            GroupEntries = new List<GroupEntry>();
        }

        public string ClientName { get; }

        public List<GroupEntry> GroupEntries { get; }
    }

    /// <summary>A work step of a device and when it last ran.</summary>
    public class GroupEntry
    {
        public string ServiceName { get; set; }

        /// <summary>
        /// LastSync starts at DateTime.MinValue, so the first entry of a pair always sets it in
        /// AddToGroups.
        /// </summary>
        public DateTime LastSync { get; set; }
    }

    public class StatusEntryEventArgs : EventArgs
    {
        public StatusEntryEventArgs(StatusEntry entry)
        {
            Entry = entry;
        }

        public StatusEntry Entry { get; }
    }

    /// <summary>
    /// The activity log: every status message becomes an entry, grouped by device and work step;
    /// the entries not yet stored go to the log database (XMLLOG) and can be read back.
    /// </summary>
    public class ModulStatusLog : DataModulBase
    {
        /// <summary>
        /// Entries and Groups are public lists, so code that reads them directly goes around this
        /// lock.
        /// </summary>
        private readonly object entryLock = new object();

        public ModulStatusLog(DbController cont) : base(cont)
        {
            Entries = new List<StatusEntry>();
            Groups = new List<StatusGroup>();
        }

        public List<StatusEntry> Entries { get; }

        public List<StatusGroup> Groups { get; }

        public void AddLogMessage(StatusChangedEventArgs e)
        {
            // A message with a null or empty Message produces neither an entry nor a group.
            if (string.IsNullOrEmpty(e.Message))
                return;
            // For example, ClientName null, WorkFlowKey null, Message "Timeout" and ZusatzInfo
            // "Host down" give the entry "Server", "" and "Timeout - Host down". A Zeitpunkt of
            // MinValue is replaced by the current time.
            var entry = new StatusEntry
            {
                MessId = e.MessId,
                Uhrzeit = e.Zeitpunkt == DateTime.MinValue ? DateTime.Now : e.Zeitpunkt,
                ClientName = GetClientName(e.ClientName),
                ServiceName = e.WorkFlowKey ?? "",
                Message = string.IsNullOrEmpty(e.ZusatzInfo) ? e.Message : e.Message + " - " + e.ZusatzInfo
            };
            // The add and the grouping happen under one lock, so Groups never lags behind Entries.
            lock (entryLock)
            {
                Entries.Add(entry);
                AddToGroups(entry);
            }
        }

        /// <summary>The messages of one device and work step, newest first.</summary>
        public List<string> GetClientList(string clientName, string serviceName)
        {
            lock (entryLock)
            {
                // Matching uses exact string equality. The result is a new list, so the caller can
                // use it after the lock is released.
                return Entries.Where(p => p.ClientName == clientName && p.ServiceName == serviceName)
                    .OrderByDescending(p => p.Uhrzeit)
                    .Select(p => p.Uhrzeit.ToString("dd.MM. HH:mm:ss") + " " + p.Message).ToList();
            }
        }

        public List<StatusEntry> GetUnstoredList()
        {
            lock (entryLock)
            {
                // The list is new, but the entries in it are shared, so later changes to their
                // Stored flag show through.
                return Entries.Where(p => !p.Stored).ToList();
            }
        }

        public void ConfirmStorage()
        {
            lock (entryLock)
            {
                // Every entry held at the time of the call is marked, including any added since
                // GetUnstoredList was called.
                foreach (var entry in Entries)
                    entry.Stored = true;
            }
        }

        public void RefreshGroups()
        {
            lock (entryLock)
            {
                // Rebuilding from Entries recomputes each LastSync as the maximum Uhrzeit of its
                // client and service pair.
                Groups.Clear();
                foreach (var entry in Entries)
                    AddToGroups(entry);
            }
        }

        private void AddToGroups(StatusEntry entry)
        {
            var group = Groups.FirstOrDefault(p => p.ClientName == entry.ClientName);
            if (group == null)
            {
                group = new StatusGroup(entry.ClientName);
                Groups.Add(group);
            }
            var groupEntry = group.GroupEntries.FirstOrDefault(p => p.ServiceName == entry.ServiceName);
            if (groupEntry == null)
            {
                groupEntry = new GroupEntry { ServiceName = entry.ServiceName };
                group.GroupEntries.Add(groupEntry);
            }
            // An entry older than the stored time leaves LastSync unchanged, so entries that
            // arrive out of order never move it back.
            if (entry.Uhrzeit > groupEntry.LastSync)
                groupEntry.LastSync = entry.Uhrzeit;
        }

        private static string GetClientName(string clientName)
        {
            // Messages with no client name are grouped under "Server".
            return string.IsNullOrEmpty(clientName) ? "Server" : clientName;
        }
    }
}
