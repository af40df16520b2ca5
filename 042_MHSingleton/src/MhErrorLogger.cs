/*
 * Keeps an in-memory list of error entries and locks that list in Add, GetErrorsAsString and
 * SaveToFile, so these can be called from several threads. Entries stay until SaveToFile writes
 * them, one line each through MhLogEntry.ToString, and then empties the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MHSingleton
{
    /// <summary>
    /// Collects the errors of the program (through SingletonProvider&lt;MhErrorLogger&gt;.Instance);
    /// SaveToFile appends the collected entries to Error.log beside the program and clears them.
    /// </summary>
    public class MhErrorLogger
    {
        private readonly List<MhLogEntry> entries = new List<MhLogEntry>();

        public void Add(Exception exception, MhLogEntry.MessageStatus status = MhLogEntry.MessageStatus.Error, Dictionary<string, string> details = null)
        {
            lock (entries)
            {
                entries.Add(new MhLogEntry(exception, status, details));
            }
        }

        public string GetErrorsAsString()
        {
            lock (entries)
            {
                return string.Join(Environment.NewLine, entries.Select(e => e.ToString()));
            }
        }

        public void SaveToFile()
        {
            lock (entries)
            {
                // An empty list writes nothing, so the log file is neither created nor touched.
                if (entries.Count == 0)
                {
                    return;
                }
                File.AppendAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error.log"), entries.Select(e => e.ToString()));
                // The list is cleared only after the append succeeds. If writing throws, the
                // entries stay for a later attempt.
                entries.Clear();
            }
        }
    }
}
