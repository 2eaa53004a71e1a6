using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

namespace Elnolin.Collections
{
    /// <summary>
    /// Provides a variation of <see cref="ObservableCollection{T}"/> that performs
    /// events from other threads invoke delegates marshalled through the issuing threads
    /// <see cref="IDispatcherResolver"/>.
    /// </summary>
    /// <typeparam name="T">Type of the collection's items.</typeparam>
    public class ConcurrentObservableList<T> : IConcurrentObservableList<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConcurrentObservableList{T}"/> class with a
        /// specified <see cref="IDispatcherResolver"/>.
        /// </summary>
        /// <param name="dispatcherResolver">
        /// The <see cref="IDispatcherResolver"/> associated with the new instance. This resolver will be used
        /// to marashal CollectionChanged events back to subscribers on their own thread.
        /// </param>
        public ConcurrentObservableList(IDispatcherResolver dispatcherResolver)
        {
            Dispatcher = dispatcherResolver;
            this.data = new List<T>();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConcurrentObservableList{T}"/> class with a
        /// specified <see cref="IDispatcherResolver"/> and specified initial capacity.
        /// </summary>
        /// <param name="dispatcherResolver">
        /// The <see cref="IDispatcherResolver"/> associated with the new instance. This resolver will be used
        /// to marashal CollectionChanged events back to subscribers on their own thread.
        /// </param>
        /// <param name="capacity">
        /// The initial capacity of the instance.
        /// </param>
        public ConcurrentObservableList(IDispatcherResolver dispatcherResolver, int capacity)
        {
            Dispatcher = dispatcherResolver;
            this.data = new List<T>(capacity);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConcurrentObservableList{T}"/> class with a
        /// specified <see cref="IDispatcherResolver"/> and populated from a specified collection.
        /// </summary>
        /// <param name="dispatcherResolver">
        /// The <see cref="IDispatcherResolver"/> associated with the new instance. This resolver will be used
        /// to marashal CollectionChanged events back to subscribers on their own thread.
        /// </param>
        /// <param name="collection">
        /// The collection from which to populate the instance.
        /// </param>
        public ConcurrentObservableList(IDispatcherResolver dispatcherResolver, IEnumerable<T> collection)
        {
            Dispatcher = dispatcherResolver;
            this.data = new List<T>(collection);
        }

        /// <summary>
        /// Notifies subscribers of changes to the collection.
        /// <para/>
        /// EventHandlers are invoked on the thread they were subscribed from.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Notifies subscribers of property changes in the collection.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region IList<T> Members

        /// <summary>
        /// Gets the number of elements contained in the collection.
        /// </summary>
        public int Count { get {
                lock (padLock)
                {
                    return data.Count;
                }
            } }

        /// <summary>
        /// Gets a value indicating whether the <see cref="ICollection{T}"/> is read-only.
        /// </summary>
        public bool IsReadOnly { get {
                lock (padLock)
                {
                    return ((IList)data).IsReadOnly;
                }
            } }

        /// <summary>
        /// Gets or sets the value at the specified index.
        /// </summary>
        /// <param name="index">Index.</param>
        public T this[int index]
        {
            get
            {
                lock (padLock)
                {
                    return data[index];
                }
            }
            set
            {
                this.EnterWriteLock();
                T oldItem;
                try
                {
                    lock (padLock)
                    {
                        if (this.IsReadOnly)
                        {
                            throw new InvalidOperationException("Collection is ReadOnly.");
                        }

                        oldItem = this.data[index];
                        this.data[index] = value;
                    }
                    OnPropertyChanged("Item[]");
                    OnCollectionChanged(NotifyCollectionChangedAction.Replace, oldItem, value, index);
                }
                finally
                {
                    this.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="CollectionChanged"/> event with the provided arguments.
        /// </summary>
        /// <param name="e">Arguments of the event being raised.</param>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handlers = this.CollectionChanged;

            if (handlers == null)
            {
                return;
            }

            foreach (var currentHandler in handlers.GetInvocationList())
            {
                var eventHandler = (NotifyCollectionChangedEventHandler)currentHandler;
                var eventInvokeTarget = eventHandler.Target;

                var dispatcher = Dispatcher.Resolve(eventInvokeTarget);

                if (dispatcher != null && !dispatcher.CheckAccess())
                {
                    dispatcher.BeginInvoke(new Action(() => eventHandler.Invoke(this, e)));
                }
                else
                {
                    eventHandler.Invoke(this, e);
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event with the provided arguments.
        /// </summary>
        /// <param name="propertyName">Name of the property whose value changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handlers = this.PropertyChanged;

            if (handlers == null)
            {
                return;
            }

            handlers.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetSnapshot().GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A <see cref="IEnumerator{T}"/> that can be used to iterate through the collection.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            return this.GetSnapshot().GetEnumerator();
        }

        /// <summary>
        /// Adds an item to the <see cref="ICollection{T}"/>.
        /// </summary>
        /// <param name="item">The object to add to the <see cref="ICollection{T}"/>.</param>
        public void Add(T item)
        {
            this.EnterWriteLock();
            try
            {
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }
                    this.data.Add(item);
                }
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                OnCollectionChanged(NotifyCollectionChangedAction.Add, item, this.Count - 1);
            }
            finally
            {
                this.ExitWriteLock();
            }
        }


        /// <summary>
        /// Removes all items from the <see cref="ICollection{T}"/>.
        /// </summary>
        public void Clear()
        {
            this.EnterWriteLock();
            try
            {
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }
                    this.data.Clear();
                }
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        /// <summary>
        /// Determines whether the <see cref="ICollection{T}"/> contains a specific value.
        /// </summary>
        /// <param name="item">The object to locate in the <see cref="ICollection{T}"/>.</param>
        /// <returns><c>true</c> if <paramref name="item"/> is found in the <see cref="ICollection{T}"/>; otherwise, <c>false</c>.</returns>
        public bool Contains(T item)
        {
            lock (padLock)
            {
                return this.data.Contains(item);
            }
        }

        /// <summary>
        /// Copies the <see cref="ICollection{T}"/> elements to an <see cref="Array"/>, starting at a particular <see cref="Array"/> index.
        /// </summary>
        /// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of the elements copied from <see cref="ICollection{T}"/>. The <see cref="Array"/> must have zero-based indexing.</param>
        /// <param name="arrayIndex">The zero-based index in <paramref name="array"/> at which copying begins.</param>
        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (padLock)
            {
                this.data.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the <see cref="ICollection{T}"/>.
        /// </summary>
        /// <param name="item">The object to remove from the <see cref="ICollection{T}"/>.</param>
        /// <returns><c>true</c> if <paramref name="item"/> was successfully removed from the <see cref="ICollection{T}"/>; otherwise, <c>false</c>. This method also returns <c>false</c> if <paramref name="item"/> is not found in the original <see cref="ICollection{T}"/>.</returns>
        public bool Remove(T item)
        {
            this.EnterWriteLock();
            try
            {
                int index;
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }

                    index = this.data.IndexOf(item);

                    if (index < 0)
                    {
                        return false;
                    }

                    this.data.RemoveAt(index);
                }

                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                OnCollectionChanged(NotifyCollectionChangedAction.Remove, item, index);
                return true;
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        /// <summary>
        /// Determines the index of a specific item in the <see cref="IList{T}"/>.
        /// </summary>
        /// <param name="item">The object to locate in the <see cref="IList{T}"/>.</param>
        /// <returns>The index of <paramref name="item"/> if found in the list; otherwise, -1.</returns>
        public int IndexOf(T item)
        {
            lock (padLock)
            {
                return this.data.IndexOf(item);
            }
        }

        /// <summary>
        /// Inserts an item to the <see cref="IList{T}"/> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which <paramref name="item"/> should be inserted.</param>
        /// <param name="item">The object to insert into the <see cref="IList{T}"/>.</param>
        public void Insert(int index, T item)
        {
            this.EnterWriteLock();
            try
            {
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }
                    this.data.Insert(index, item);
                }
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                OnCollectionChanged(NotifyCollectionChangedAction.Add, item, index);
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        /// <summary>
        /// Removes the <see cref="IList{T}"/> item at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        public void RemoveAt(int index)
        {
            this.EnterWriteLock();
            T removedItem;
            try
            {
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }
                    removedItem = this.data[index];
                    this.data.RemoveAt(index);
                }
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                OnCollectionChanged(NotifyCollectionChangedAction.Remove, removedItem, index);
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        public void AddRange(IEnumerable<T> collection)
        {
            this.EnterWriteLock();
            try
            {
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }
                    this.data.AddRange(collection);
                }
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        public void MoveItem(int oldIndex, int newIndex)
        {
            this.EnterWriteLock();
            T itemToMove;
            try
            {
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }

                    itemToMove = this.data[oldIndex];
                    this.data.RemoveAt(oldIndex);
                    this.data.Insert(newIndex, itemToMove);
                }
                OnPropertyChanged("Item[]");
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, itemToMove, newIndex, oldIndex));
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            this.EnterWriteLock();
            try
            {
                lock (padLock)
                {
                    if (this.IsReadOnly)
                    {
                        throw new InvalidOperationException("Collection is ReadOnly.");
                    }

                    foreach (var item in items)
                    {
                        this.data.Remove(item);
                    }
                }
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        private List<T> GetSnapshot()
        {
            lock (padLock)
            {
                return new List<T>(data);
            }
        }

        private void OnCollectionChanged(NotifyCollectionChangedAction action, object item, int index)
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action, item, index));
        }

        private void OnCollectionChanged(NotifyCollectionChangedAction action, object oldItem, object newItem, int index)
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action, newItem, oldItem, index));
        }

        private void EnterWriteLock()
        {
            if (!Monitor.TryEnter(this.writeLock, this.lockTimeout))
            {
                throw new SynchronizationLockException("Could not enter write lock in time.");
            }
        }

        private void ExitWriteLock()
        {
            Monitor.Exit(this.writeLock);
        }

        private readonly TimeSpan lockTimeout = TimeSpan.FromSeconds(10);
        private readonly object writeLock = new object();
        private readonly object padLock = new object();
        private readonly IDispatcherResolver Dispatcher;

        private readonly List<T> data;
        #endregion
    }
}
