/*
 * Extends ObservableCollection with bulk add, remove, replace and sort operations that change the
 * inner Items list directly and then raise one set of notifications instead of one per item.
 * Subscribers to CollectionChanged are kept in a private delegate. The overridden
 * OnCollectionChanged calls them one by one and sends a Reset instead of a multi-item event to any
 * WPF CollectionView, which does not accept range notifications. A handler passed to the
 * constructor is subscribed before any initial items are added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using SortDirection = Elnolin.Collections.SortDirection;

namespace Typhon.PluginHost.Collections
{
    public class BindablePropertyCollection<T> : ObservableCollection<T>
    {
        #region Fields

        /// <summary>
        /// Holds every subscriber of the overridden CollectionChanged event; the base class's own
        /// event storage is bypassed, so OnCollectionChanged reads only this.
        /// </summary>
        private NotifyCollectionChangedEventHandler _collectionChanged;
        private readonly NotifyCollectionChangedEventHandler _collectionChangedHandler;

        #endregion

        #region Constructors

        public BindablePropertyCollection()
        {
        }

        public BindablePropertyCollection(IEnumerable<T> collection)
           : this()
        {
            AddRange(collection);
        }

        public BindablePropertyCollection(NotifyCollectionChangedEventHandler collectionChangedHandler)
        {
            this._collectionChangedHandler = collectionChangedHandler;
            ResolveObservableCollectionCollectionChangedHandler();

        }

        public BindablePropertyCollection(IEnumerable<T> collection, NotifyCollectionChangedEventHandler collectionChangedHandler)
        {
            this._collectionChangedHandler = collectionChangedHandler;
            // Subscribing before AddRange lets the handler receive the initial Add event; swapping
            // the two lines would make it miss the first items.
            ResolveObservableCollectionCollectionChangedHandler();
            AddRange(collection);
        }



        #endregion

        #region Events

        public override event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                _collectionChanged += value;
            }
            remove
            {
                _collectionChanged -= value;
            }
        }

        #endregion

        #region Public methods

        public void ClearAndAddRange(IEnumerable<T> dataToAdd)
        {
            CheckReentrancy();
            // Materialised before Items.Clear so that a source that reads from this same
            // collection is captured first; a null source just leaves the collection empty.
            List<T> itemsToAdd = dataToAdd == null ? new List<T>() : dataToAdd.ToList();
            Items.Clear();
            foreach (T item in itemsToAdd)
            {
                Items.Add(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void AddRange(IEnumerable<T> dataToAdd, bool fireResetCommend = false)
        {
            if (dataToAdd == null)
            {
                return;
            }

            CheckReentrancy();
            List<T> itemsToAdd = dataToAdd.ToList();
            if (itemsToAdd.Count == 0)
            {
                return;
            }

            // Index where the new block starts; e.g. adding 3 items to a list of 2 gives
            // startIndex 2 and one Add event covering positions 2 to 4.
            int startIndex = Items.Count;
            foreach (T item in itemsToAdd)
            {
                Items.Add(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            if (fireResetCommend)
            {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            else
            {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, itemsToAdd, startIndex));
            }
        }

        public void RemoveRange(IEnumerable<T> dataToRemove, bool fireResetCommend = false)
        {
            if (dataToRemove == null)
            {
                return;
            }

            CheckReentrancy();
            List<T> itemsToRemove = dataToRemove.ToList();
            bool itemsRemoved = false;
            foreach (T item in itemsToRemove)
            {
                // IndexOf finds the first match, so duplicates are removed one at a time; removing
                // [a, a] from [a, b, a] takes index 0, then index 1 after the shift.
                int index = Items.IndexOf(item);
                if (index < 0)
                {
                    continue;
                }

                Items.RemoveAt(index);
                itemsRemoved = true;
                if (!fireResetCommend)
                {
                    // Each Remove event carries the index at the moment of removal, so handlers
                    // replaying them in order stay in step; these fire before the Count and Item[]
                    // notifications.
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
                }
            }

            // When nothing matched, no property or collection notification is raised at all.
            if (!itemsRemoved)
            {
                return;
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            if (fireResetCommend)
            {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        public void Sort<TKey>(Func<T, TKey> selector, SortDirection sortDirection = SortDirection.Ascending)
        {
            bool ascending = sortDirection == SortDirection.Ascending;
            IEnumerable<T> sortedItems;
            if (ascending)
            {
                sortedItems = Items.OrderBy(selector);
            }
            else
            {
                sortedItems = Items.OrderByDescending(selector);
            }

            Sort(sortedItems);
        }

        public void Sort<TKey>(Func<T, TKey> selector, IComparer<TKey> comparer, SortDirection sortDirection = SortDirection.Ascending)
        {
            bool ascending = sortDirection == SortDirection.Ascending;
            IEnumerable<T> sortedItems;
            if (ascending)
            {
                sortedItems = Items.OrderBy(selector, comparer);
            }
            else
            {
                sortedItems = Items.OrderByDescending(selector, comparer);
            }

            Sort(sortedItems);
        }
        #endregion

        #region Private methods

        private void Sort(IEnumerable<T> items)
        {
            CheckReentrancy();
            // Must be taken before Items.Clear, because the incoming sequence is a deferred
            // OrderBy query over Items and would otherwise yield nothing.
            List<T> sortedItems = items.ToList();
            Items.Clear();
            foreach (T item in sortedItems)
            {
                Items.Add(item);
            }

            // Count is not announced since sorting keeps the number of items unchanged.
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        internal void ResolveObservableCollectionCollectionChangedHandler()
        {
            if (_collectionChangedHandler != null)
            {
                // The lambda's target is a closure, not a CollectionView, so this handler receives
                // the original event arguments; calling this method again subscribes a second
                // copy.
                CollectionChanged += (sender, e) => _collectionChangedHandler(sender, e);
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler collectionChanged = _collectionChanged;
            if (collectionChanged == null)
            {
                return;
            }

            // A change counts as a range change only when it carries more than one new or old
            // item; single-item events pass to every handler unchanged.
            bool isRangeChange = (e.NewItems != null && e.NewItems.Count > 1) || (e.OldItems != null && e.OldItems.Count > 1);
            // BlockReentrancy holds the base class's busy flag while handlers run.
            using (BlockReentrancy())
            {
                foreach (NotifyCollectionChangedEventHandler handler in collectionChanged.GetInvocationList().Select(ToCollectionChangedEventHandler))
                {
                    // Handlers are invoked one by one so that CollectionView targets, which reject
                    // multi-item notifications, get a Reset in place of the range event.
                    if (isRangeChange && handler.Target is CollectionView)
                    {
                        handler(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    }
                    else
                    {
                        handler(this, e);
                    }
                }
            }
        }

        private static NotifyCollectionChangedEventHandler ToCollectionChangedEventHandler(Delegate handler)
        {
            return (NotifyCollectionChangedEventHandler)handler;
        }

        #endregion
    }
}
