using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;

namespace SOLRELIO.ComponentModel
{
    /// <summary>
    /// Defines an observable sorted list in which CollectionChanged event is raised.
    /// </summary>
    [Serializable()]
    public class ObservableSortedList<T> : IEnumerable<T>, INotifyCollectionChanged
    {
        /// <summary>
        /// Items are keyed and sorted by ToString() using the default culture-sensitive string
        /// comparer. Two items with the same text collide, and the second is ignored.
        /// </summary>
        private SortedList<string, T> _list;

        /// <summary>
        /// Gets the element at the specified index.
        /// </summary>
        public T this[int index]
        {
            // The index follows sorted key order, not insertion order.
            get { return _list.Values[index]; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableSortedList&lt;T&gt;"/> class.
        /// </summary>
        public ObservableSortedList()
        {
            _list = new SortedList<string, T>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableSortedList&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="list">The list with items to add to the new list.</param>
        public ObservableSortedList(IEnumerable<T> list)
            : this()
        {
            if (list == null) throw new ArgumentNullException("list");

            foreach (var item in list)
            {
                // No handler can be attached while the constructor runs, so these additions reach
                // no subscriber.
                this.AddValue(item, false);
            }
        }

        /// <summary>
        /// Adds the specified value to the list.
        /// </summary>
        public void Add(T value)
        {
            AddValue(value, true);
        }

        /// <summary>
        /// Adds the range of values.
        /// </summary>
        /// <param name="values">The values.</param>
        public void AddRange(IEnumerable<T> values)
        {
            if (values == null) throw new ArgumentNullException("values");

            foreach (var item in values)
            {
                // One Add event is raised per newly added item; items whose text is already
                // present raise nothing.
                AddValue(item, true);
            }
        }

        /// <summary>
        /// Adds the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="notify">if set to <c>true</c> [notify].</param>
        private void AddValue(T value, bool notify)
        {
            if (value == null) throw new ArgumentNullException("value");

            // The key is taken once at insertion. If an item's ToString() later changes, Remove no
            // longer finds it. A null ToString() makes the Add below throw.
            var key = value.ToString();

            if (!_list.ContainsKey(key))
            {
                _list.Add(key, value);
                // The reported index is the sorted position, not the end. Adding "b" then "a"
                // reports "a" at index 0.
                RaiseCollectionChanged(NotifyCollectionChangedAction.Add, value, _list.IndexOfKey(value.ToString()));
            }
        }

        /// <summary>
        /// Removes the specified value from the list.
        /// </summary>
        public void Remove(T value)
        {
            if (value == null) throw new ArgumentNullException("value");

            var key = value.ToString();
            // Lookup is by text only, so any object with the same ToString() removes the stored
            // item. The event carries the passed value, not the stored one.
            int index = _list.IndexOfKey(key);
            if (index >= 0)
            {
                _list.Remove(key);
                // The index was taken before removal, so the event reports the old position.
                RaiseCollectionChanged(NotifyCollectionChangedAction.Remove, value, index);
            }
        }

        /// <summary>
        /// Removes the range of values.
        /// </summary>
        /// <param name="values">The values.</param>
        public void RemoveRange(IEnumerable<T> values)
        {
            if (values == null) throw new ArgumentNullException("values");

            foreach (var value in values)
            {
                Remove(value);
            }
        }

        /// <summary>
        /// Copies the elements of the list to a new array.
        /// </summary>
        /// <returns>An <see cref="T:T[]"/> class</returns>
        public T[] ToArray()
        {
            // Returns a snapshot in sorted order.
            return new List<T>(_list.Values).ToArray();
        }

        #region INotifyCollectionChanged Members

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private void RaiseCollectionChanged(NotifyCollectionChangedAction action, T item, int index)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(action, item, index));
            }
        }

        private void RaiseCollectionChanged(NotifyCollectionChangedAction action, IList<T> items)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(action, (object)items));
            }
        }

        #endregion

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates values in sorted key order; changing the list meanwhile throws
            // InvalidOperationException.
            return _list.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
