/*
 * Wraps List<T> so that Add raises ItemAdded after the item is stored, and Remove raises
 * ItemRemoved before the item is taken out.
 */
using System.Collections.Generic;

namespace CommonUtils
{
    public class EventedList<T> : List<T>
    {
        public EventedList(int count)
            : base(count)
        {

        }
        public delegate void EventedListItemHandler(T item);
        public event EventedListItemHandler ItemAdded;
        public event EventedListItemHandler ItemRemoved;
        /// <summary>
        /// Hides rather than overrides the List&lt;T&gt; method, so calls made through a
        /// List&lt;T&gt; reference raise no event.
        /// </summary>
        public new void Add(T item)
        {
            base.Add(item);
            if (ItemAdded != null)
                ItemAdded.Invoke(item);
        }
        public new bool Remove(T item)
        {
            if (ItemRemoved != null)
                ItemRemoved.Invoke(item);
            return base.Remove(item);
        }
    }
}
