using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace SELDALIX.Core.Common
{
    /// <summary>
    /// A list source that can tell its list that one item changed inside, so that row is drawn
    /// again.
    /// </summary>
    public class CustomObservableCollection<T> : ObservableCollection<T>
    {
        public CustomObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Raises a Replace of the item by itself; an item not in the list is ignored.
        /// </summary>
        public void ReportItemChange(T item)
        {
            int index = IndexOf(item);
            if (index >= 0)
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, item, index));
        }
    }
}
