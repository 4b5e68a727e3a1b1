/*
 * Lets a bound grid sort by clicking a column header: ApplySortCore sorts the underlying list in
 * place by the chosen property and direction, stores them for the Core properties, and raises a
 * Reset so the view redraws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace OutlookConnect.Common
{
    /// <summary>
    /// BindingList die een DataGridView laat sorteren door op een kolomkop te klikken.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        /// <summary>
        /// ToList ensures Items wraps a List&lt;T&gt;, which the cast in ApplySortCore relies on.
        /// </summary>
        public SortableBindingList(IEnumerable<T> items)
            : base(items.ToList())
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => sortProperty != null;
        protected override PropertyDescriptor SortPropertyCore => sortProperty;
        protected override ListSortDirection SortDirectionCore => sortDirection;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Comparer.Default puts null before any value and throws when values are not
            // IComparable; descending just swaps the arguments.
            Comparison<T> vergelijk = (a, b) => Comparer.Default.Compare(prop.GetValue(a), prop.GetValue(b));
            ((List<T>)Items).Sort(direction == ListSortDirection.Ascending ? vergelijk : (a, b) => vergelijk(b, a));
            sortProperty = prop;
            sortDirection = direction;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
