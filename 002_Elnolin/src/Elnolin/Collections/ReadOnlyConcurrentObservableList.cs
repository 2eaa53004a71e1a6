using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Elnolin.Collections
{
    /// <summary>
    /// Provides a read-only wrapper for an <see cref="ConcurrentObservableList{T}"/>.
    /// </summary>
    /// <typeparam name="T">Type of the collection's items.</typeparam>
    public class ReadOnlyConcurrentObservableList<T> : IReadOnlyList<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOnlyConcurrentObservableList{T}"/> class that
        /// wraps a specified <see cref="ConcurrentObservableList{T}"/> instance.
        /// </summary>
        /// <param name="collection">
        /// The <see cref="ConcurrentObservableList{T}"/> wrapped by the instance.
        /// </param>
        public ReadOnlyConcurrentObservableList(IConcurrentObservableList<T> collection)
        {
            this.collection = collection;
        }

        /// <summary>
        /// Notifies subscribers of changes to the collection.
        /// <para/>
        /// EventHandlers are invoked on the thread they were subscribed from.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add => this.collection.CollectionChanged += value;
            remove => this.collection.CollectionChanged -= value;
        }

        /// <summary>
        /// Notifies subscribers of property changes in the collection.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add => this.collection.PropertyChanged += value;
            remove => this.collection.PropertyChanged -= value;
        }

        /// <summary>
        /// Gets the number of elements contained in the read-only collection.
        /// </summary>
        public int Count { get => this.collection.Count; }

        /// <summary>
        /// Gets the element at the specified index in the read-only list.
        /// </summary>
        /// <param name="index">Index.</param>
        public T this[int index] { get => this.collection[index]; }

        IEnumerator IEnumerable.GetEnumerator() => this.collection.GetEnumerator();

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A <see cref="IEnumerator{T}"/> that can be used to iterate through the collection.</returns>
        public IEnumerator<T> GetEnumerator() => this.collection.GetEnumerator();

        private readonly IConcurrentObservableList<T> collection;
    }
}
