using System;
using System.Collections;
using System.Collections.Generic;

namespace BELRINIX.Misc {
    /// <summary>
    /// List that raises ItemAdded after an item is added or inserted and ItemRemoved after an
    /// item is removed or the list is cleared.
    /// </summary>
    public class GenericList<T> : IEnumerable<T> {
        private readonly List<T> items = new List<T>();

        public event EventHandler<GenericItemEventArgs<T>> ItemAdded;

        public event EventHandler<EventArgs> ItemRemoved;

        public int Count {
            get { return items.Count; }
        }

        public T this[int index] {
            get { return items[index]; }
        }

        public void Add(T item) {
            Insert(items.Count, item);
        }

        public void Insert(int index, T item) {
            lock (items) {
                items.Insert(index, item);
            }
            if (ItemAdded != null) {
                ItemAdded(this, new GenericItemEventArgs<T>(item));
            }
        }

        public bool Remove(T item) {
            bool removed;
            lock (items) {
                removed = items.Remove(item);
            }
            if (removed && ItemRemoved != null) {
                ItemRemoved(this, EventArgs.Empty);
            }
            return removed;
        }

        public int IndexOf(T item) {
            return items.IndexOf(item);
        }

        public void Clear() {
            lock (items) {
                items.Clear();
            }
            if (ItemRemoved != null) {
                ItemRemoved(this, EventArgs.Empty);
            }
        }

        public IEnumerator<T> GetEnumerator() {
            // A copy is enumerated, so a serial thread may add while the UI reads.
            lock (items) {
                return new List<T>(items).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
