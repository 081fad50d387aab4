using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace SOLRELIO.ComponentModel
{
    /// <summary>
    /// Defines an observable list in which CollectionChanged event is raised.
    /// </summary>
    [Serializable()]
    public class ObservableList<T> : IEnumerable<T>, INotifyCollectionChanged
    {
        /// <summary>
        /// The list behaves like a set: null values are rejected, and a value already present by
        /// Equals is ignored.
        /// </summary>
        private List<T> _list;

        /// <summary>
        /// Gets the element at the specified index.
        /// </summary>
        public T this[int index]
        {
            // Read-only access; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
            get { return _list[index]; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableList&lt;T&gt;"/> class.
        /// </summary>
        public ObservableList()
        {
            _list = new List<T>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableList&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="list">The list with items to add to the new list.</param>
        public ObservableList(IEnumerable<T> list)
            : this()
        {
            if (list == null) throw new ArgumentNullException("list");

            // No handler can be attached while the constructor runs, so these additions reach no
            // subscriber.
            foreach (var item in list)
            {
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
                // One Add event is raised per newly added item rather than a single batch event;
                // duplicates raise nothing.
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
            // For a non-nullable value type T this comparison is always false, so only null
            // references and empty nullables throw.
            if (value == null) throw new ArgumentNullException("value");

            // Contains is a linear scan, so adding n items costs O(n²) comparisons in total.
            if (!_list.Contains(value))
            {
                _list.Add(value);
                // Duplicates are never stored, so IndexOf finds the item just appended, at Count -
                // 1.
                RaiseCollectionChanged(NotifyCollectionChangedAction.Add, value, _list.IndexOf(value));
            }
        }

        /// <summary>
        /// Removes the specified value from the list.
        /// </summary>
        public void Remove(T value)
        {
            if (value == null) throw new ArgumentNullException("value");

            // An absent value is a no-op with no event. The index is taken before removal, so the
            // event reports the old position.
            int index = _list.IndexOf(value);
            if (index >= 0)
            {
                _list.RemoveAt(index);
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
            // Returns a snapshot; later changes to the list do not affect the array.
            return new List<T>(_list).ToArray();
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
            // Changing the list while this enumerator is in use throws InvalidOperationException.
            return _list.GetEnumerator();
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
