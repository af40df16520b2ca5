using System.Collections.Generic;

namespace EventTypes {
    // bekannte und zu überwachende Kombination aus Mitarbeiter und Google-Account

    public interface IDefineSync {
        /// <summary>
        /// Each pair links a staff member to a Google calendar that is monitored.
        /// </summary>
        List<SyncCombination> SyncPairs { get; }

        void Insert(string mitarbeiterName, string googleId);

        void Delete(SyncCombination syncItem);
    }
}
