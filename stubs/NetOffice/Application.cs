// Stand-in for NetOffice.OutlookApi.Application, NameSpace and Account of NetOffice (Outlook is a
// host program, not here): a plain Outlook in this process on the profile that
// NetOffice.OutlookProfile reads when it starts.
using System;
using System.Collections.Generic;
using System.Linq;
using NetOffice.OutlookApi.Enums;

namespace NetOffice.OutlookApi
{
    public class Application : IDisposable
    {
        private static readonly List<Application> running = new List<Application>();

        private readonly OutlookProfile profile = OutlookProfile.Load();

        public Application()
        {
            Session = new NameSpace(profile);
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

        public NameSpace Session { get; }

        public object CreateItem(OlItemType itemType)
        {
            return new MailItem(profile.OutboxFolder);
        }

        public void Dispose()
        {
            lock (running)
                running.Remove(this);
        }
    }

    public class NameSpace
    {
        private readonly OutlookProfile profile;

        internal NameSpace(OutlookProfile profile)
        {
            this.profile = profile;
        }

        public IEnumerable<Account> Accounts
        {
            get { return profile.Accounts.Select(n => new Account(n)).ToList(); }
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
