/*
 * Extends the framework ObservableCollection with bulk add, remove, replace and sort. These mutate
 * Items silently, then raise a single Count notification, a single Item[] notification and a
 * single collection-changed notification. Sorting materializes the ordered items and rebuilds the
 * collection through ClearAndAddRange, so subscribers see a Reset. Collection-changed
 * notifications are routed through an optional ICollectionChangedHandler, which is given to the
 * constructor or resolved from the IoC container. When no handler is present, the subscribers are
 * called directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using Elnolin.InversionOfControl;

namespace Elnolin.Collections
{
    public class ObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        public ObservableCollection()
        {
            // A handler is taken from the container only if one is current and has a registration;
            // otherwise the field stays null and events are raised directly.
            ResolveObservableCollectionCollectionChangedHandler();
        }

        public ObservableCollection(IEnumerable<T> collection) : base(collection)
        {
            ResolveObservableCollectionCollectionChangedHandler();
        }

        public ObservableCollection(ICollectionChangedHandler collectionChangedHandler)
        {
            // A null handler here also means events are raised directly to subscribers.
            _collectionChangedHandler = collectionChangedHandler;
        }

        public ObservableCollection(IEnumerable<T> collection, ICollectionChangedHandler collectionChangedHandler) : base(collection)
        {
            _collectionChangedHandler = collectionChangedHandler;
        }

        private ICollectionChangedHandler _collectionChangedHandler;

        /// <summary>
        /// Subscriptions are stored in this class's own delegate field, which the
        /// OnCollectionChanged override reads.
        /// </summary>
        public override event NotifyCollectionChangedEventHandler CollectionChanged;

        public void ClearAndAddRange(IEnumerable<T> dataToAdd)
        {
            // The input is materialized before Items is cleared, so a source that enumerates this
            // collection is read while it is still full.
            var dataToAddList = dataToAdd.ToList();
            if (dataToAddList.Count == 0)
            {
                // For empty input, the base Clear raises its own notifications, even when the
                // collection was already empty.
                Clear();
                return;
            }

            Items.Clear();
            // The passed flag makes subscribers see one Reset instead of a Remove for the old
            // items and an Add for the new ones.
            AddRange(dataToAddList, true);
        }

        public void AddRange(IEnumerable<T> dataToAdd, bool fireResetCommend = false)
        {
            // Prevent reentrant calls.
            CheckReentrancy();

            // Get the starting index of the inserted items.
            var startingIndex = Count;

            // Make it a list because we are looping over it multiple times.
            var dataToAddList = dataToAdd.ToList();

            // Track if we added anything.
            var didAdd = false;
            // Items.Add bypasses InsertItem, so no per-item events fire. For example, with 3
            // existing items and 2 added, startingIndex is 3 and the single Add event covers
            // indexes 3 and 4.
            foreach (var item in dataToAddList)
            {
                // Add the item but do not fire events yet.
                Items.Add(item);
                didAdd = true;
            }

            // If we did not add anything, return early.
            if (!didAdd)
            {
                // Empty input raises no notification at all.
                return;
            }

            // Notify bindings.
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged((fireResetCommend) ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset) : new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, dataToAddList, startingIndex));
        }

        public void RemoveRange(IEnumerable<T> dataToRemove, bool fireResetCommend = false)
        {
            // Prevent reentrant calls.
            CheckReentrancy();

            // Each input item removes the first equal occurrence only. A value listed twice
            // removes two occurrences, and values that are not found are skipped and left out of
            // the event.
            var removedHashSet = new List<T>();
            foreach (var item in dataToRemove)
            {
                // Remove the item but do not fire events yet.
                if (Items.Remove(item))
                {
                    removedHashSet.Add(item);
                }
            }

            // If we did not remove anything, return early.
            if (removedHashSet.Count == 0)
            {
                return;
            }

            // Notify bindings.
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // The Remove event is built without an index, so its starting index is -1.
            OnCollectionChanged((fireResetCommend) ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset) : new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedHashSet));
        }

        public void Sort<TKey>(System.Func<T, TKey> selector, SortDirection sortDirection = SortDirection.Ascending)
        {
            // OrderBy and OrderByDescending are stable, so items with equal keys keep their
            // current relative order.
            Sort(sortDirection == SortDirection.Ascending ? Items.OrderBy(selector) : Items.OrderByDescending(selector));
        }

        public void Sort<TKey>(System.Func<T, TKey> selector, IComparer<TKey> comparer, SortDirection sortDirection = SortDirection.Ascending)
        {
            Sort(sortDirection == SortDirection.Ascending ? Items.OrderBy(selector, comparer) : Items.OrderByDescending(selector, comparer));
        }

        private void Sort(IEnumerable<T> items)
        {
            // The ordered query over Items is lazy, so it must be copied here before
            // ClearAndAddRange empties Items.
            var result = items.ToList();

            ClearAndAddRange(result);
        }

        internal void ResolveObservableCollectionCollectionChangedHandler()
        {
            // Both checks are needed: a container that is current but has no registration leaves
            // the handler null.
            if (IoC.Current != null && IoC.Current.IsRegistered<ICollectionChangedHandler>())
            {
                _collectionChangedHandler = IoC.Current.Get<ICollectionChangedHandler>();
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler collectionChangedEventHandler = CollectionChanged;
            // With no subscribers, nothing is raised and the handler is not consulted.
            if (collectionChangedEventHandler == null)
            {
                return;
            }

            if (_collectionChangedHandler != null)
            {
                // Each subscriber delegate is passed separately, together with the sender and the
                // arguments, and the handler takes over invoking them. The Count and Item[]
                // property notifications do not pass through it.
                _collectionChangedHandler.Invoke(collectionChangedEventHandler.GetInvocationList().Select(x => (NotifyCollectionChangedEventHandler)x).ToList(), this, e);
                return;
            }

            collectionChangedEventHandler(this, e);
        }
    }
}
