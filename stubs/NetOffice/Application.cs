// Stand-in for NetOffice.OutlookApi.Application, NameSpace and Account of NetOffice (Outlook is a
// host program, not here): a plain Outlook in this process whose accounts come from
// NetOffice.OutlookProfile.
using System;
using System.Collections.Generic;
using System.Linq;
using NetOffice.OutlookApi.Enums;

namespace NetOffice.OutlookApi
{
    public class Application : IDisposable
    {
        private static readonly List<Application> running = new List<Application>();

        public Application()
        {
            lock (running)
                running.Add(this);
        }

        /// <summary>The last Application of this process not yet disposed, or null.</summary>
        public static Application GetActiveInstance(bool throwOnError)
        {
            lock (running)
            {
                if (running.Count == 0 && throwOnError)
                    throw new InvalidOperationException("Outlook is not running.");
                return running.LastOrDefault();
            }
        }

        public NameSpace Session { get; } = new NameSpace();

        public object CreateItem(OlItemType itemType)
        {
            return new MailItem();
        }

        public void Dispose()
        {
            lock (running)
                running.Remove(this);
        }
    }

    public class NameSpace
    {
        public IEnumerable<Account> Accounts
        {
            get { return NetOffice.OutlookProfile.AccountNames.Select(n => new Account(n)).ToList(); }
        }
    }

    public class Account
    {
        public Account(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
