/*
 * Contract for a sync module. It holds the sync definitions and two data sources, selects a
 * combination, synchronizes, and writes single events to either side.
 */
using System;

namespace EventTypes {
    public interface ISyncModule<T> where T : IEquatable<T> {
        IDefineSync DefineSync { get; }

        ISyncDataSource<T> BeldadexSource { get; }
        ISyncDataSource<T> GoogleSource { get; }

        void SetCombination(SyncCombination syncCombination);

        void Synchronize(bool syncAll);

        void WriteToGoogle(GenericEvent genericEvent);
        void WriteToBeldadex(GenericEvent genericEvent);
    }
}
