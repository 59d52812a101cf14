/*
 * Event arguments carrying one item of any type, fixed at construction.
 */
using System;

namespace BELRINIX.Misc {
    public class GenericItemEventArgs<T> : EventArgs {
        public T Item { get; private set; }

        public GenericItemEventArgs(T item) {
            Item = item;
        }
    }
}
