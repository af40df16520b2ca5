/*
 * Base for a sync data source that loads calendars and events lazily and caches them, filling them
 * through two abstract hooks implemented by subclasses. Each list loads on its first read, or for
 * items also on AppendItem: the list is cleared and handed to its hook. Assigning a different
 * Combination marks the items stale, so the next read reloads them. Categories stay cached. The
 * mainSource flag decides which category of the combination belongs to this source.
 */
using System;
using System.Collections.Generic;

namespace EventTypes {
    public abstract class SyncDataSourceBase {
        private bool categoriesLoaded;
        private bool itemsLoaded;
        private readonly List<GenericCalendar> categories;
        private readonly List<GenericEvent> items;
        private readonly bool isMainSource;
        private SyncCombination combination;

        // subklasse muss diese Methode (ein)implementieren
        protected abstract void InternalLoadCategories(List<GenericCalendar> categoryItems);

        // subklasse muss diese Methode (ein)implementieren
        protected abstract void InternalLoadItems(List<GenericEvent> eventItems);

        protected SyncDataSourceBase(bool mainSource) {
            isMainSource = mainSource;
            categories = new List<GenericCalendar>();
            items = new List<GenericEvent>();
        }

        public IEnumerable<ISyncCategory> Categories {
            get {
                if (!categoriesLoaded)
                    LoadCategories();

                return categories;
            }
        }

        public IEnumerable<GenericEvent> Items {
            get {
                if (!itemsLoaded) {
                    LoadItems();
                }

                // Returns the live list, so a caller that keeps it sees the changes from later
                // reloads and appends.
                return items;
            }
        }

        protected void AppendItem(GenericEvent item) {
            // Loading first keeps a later first load from clearing the appended item.
            if (!itemsLoaded) {
                LoadItems();
            }

            this.items.Add(item);
        }

        /// <summary>
        /// Falls back to today when there is no combination or its LastSync is null. The
        /// two-argument SyncCombination constructor limits LastSync to at most 15 days back.
        /// </summary>
        public DateTime? StartDate => Combination?.LastSync ?? DateTime.Today;

        public SyncCombination Combination {
            get => combination;
            set {
                // ggf alle bereits gecashten Items verwerfen
                if (combination != value) itemsLoaded = false;
                combination = value;
            }
        }

        public ISyncCategory Category => isMainSource ? Combination?.Category1 : Combination?.Category2;

        public void WriteItems(IEnumerable<GenericEvent> changedItems) {
            foreach (var item in changedItems) {
                // Each item goes to WriteItem, which does nothing unless a subclass overrides it.
                WriteItem(item);
            }
        }

        // subklasse kann diese Methode überschreiben
        public virtual void WriteItem(GenericEvent item) { }

        private void LoadCategories() {
            // The flag is set before the hook runs, so a hook that reads Categories gets the list
            // as it is being filled instead of recursing. If the hook throws, the partial list is
            // kept and is not loaded again.
            categoriesLoaded = true;
            categories.Clear();

            InternalLoadCategories(categories);
        }

        private void LoadItems() {
            // As with categories, setting the flag first keeps a hook that reads Items or
            // AppendItem from starting a second load.
            itemsLoaded = true;
            items.Clear();
            InternalLoadItems(items);
        }

    }
}
