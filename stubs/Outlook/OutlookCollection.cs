// Stand-in for Outlook's object model: the base of its collections, which count from 1.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public class OutlookCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items;

        internal OutlookCollection(IEnumerable<T> items)
        {
            this.items = items.ToList();
        }

        public int Count => items.Count;

        public T this[object index] => items[Convert.ToInt32(index) - 1];

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
