/*
 * Presents an IConcurrentObservableList as a read-only list for binding. Reads go straight to the
 * wrapped list, and both change events are forwarded to it rather than re-raised.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Elnolin.Collections;

namespace Typhon.PluginHost.Collections
{
    public class ReadOnlyBindableCollection<T> : IReadOnlyList<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly IConcurrentObservableList<T> _collection;

        #region Constructor

        public ReadOnlyBindableCollection(IConcurrentObservableList<T> collection)
        {
            _collection = collection;
        }
        #endregion

        #region INotifyCollectionChanged - Event and Methods

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                // Subscribers are attached to the wrapped list itself, so the sender they receive
                // is that list, not this wrapper.
                _collection.CollectionChanged += value;
            }
            remove
            {
                _collection.CollectionChanged -= value;
            }
        }

        #endregion

        #region INotifyPropertyChanged - Event

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _collection.PropertyChanged += value;
            }
            remove
            {
                _collection.PropertyChanged -= value;
            }
        }

        #endregion

        #region IReadOnlyList Members

        /// <summary>
        /// Count and the indexer read the live wrapped list on every call; nothing is copied.
        /// </summary>
        public int Count => _collection.Count;

        public T this[int index] => _collection[index];

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public IEnumerator<T> GetEnumerator() => _collection.GetEnumerator();

        #endregion

    }
}
