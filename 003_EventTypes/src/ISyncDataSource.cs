/*
 * Contract for one side of a sync. It exposes its id, categories, equatable items, start date,
 * connection flag and current combination, and it accepts changed items to write back.
 */
using System;
using System.Collections.Generic;

namespace EventTypes {
    public interface ISyncDataSource<T> where T : IEquatable<T> {
        string Id { get; }

        IEnumerable<ISyncCategory> Categories { get; }

        IEnumerable<T> Items { get; }

        DateTime? StartDate { get; }

        bool Connected { get; set; }

        SyncCombination Combination { get; set; }

        void WriteItems(IEnumerable<T> items);

        void WriteItem(GenericEvent genericEvent);

        void ApplyUpdated();
    }
}
