using System;

namespace EventTypes {
    public class SyncCombination {
        public int Id { get; }
        public SyncCategory Category1 { get; }
        public SyncCategory Category2 { get; }
        public DateTime? LastSync { get; }

        public SyncCombination() { }

        public SyncCombination(int id, ISyncCategory cat1, ISyncCategory cat2, DateTime? lastSync) {
            Id = id;
            Category1 = new SyncCategory(cat1);
            Category2 = new SyncCategory(cat2);

            // A missing or older LastSync is clamped to today minus 15 days, so a sync never
            // reaches back further; null is clamped as well.
            var createNew = lastSync == null || DateTime.Today.AddDays(-15) > lastSync;
            LastSync = createNew ? DateTime.Today.AddDays(-15) : lastSync;
        }

        public override string ToString() {
            return Category1.Name + "=" + Category2.Name;

        }
    }

    /// <summary>
    /// Plain copy of a category holding only Id and Name.
    /// </summary>
    [Serializable]
    public class SyncCategory : ISyncCategory {
        public SyncCategory() { }
        public SyncCategory(ISyncCategory cat) {
            Id = cat.Id;
            Name = cat.Name;
        }
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
