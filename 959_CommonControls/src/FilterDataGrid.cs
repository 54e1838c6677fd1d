using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Common.Controls
{
    /// <summary>
    /// The device-manager list grid with filters and pages (Common.Controls). ItemSourceAll holds
    /// every item of the source; the filters keep some of them (ItemsCount), and of those the grid
    /// shows one page (ItemSourceBeforePage). OnItemsChanged is raised whenever the shown items
    /// change, OnRemoveAllFilterClicked when every filter is removed.
    /// </summary>
    public class FilterDataGrid : NovaDataGrid
    {
        private readonly Dictionary<string, Predicate<object>> _filters = new Dictionary<string, Predicate<object>>();
        private INotifyCollectionChanged _observedSource;
        private HashSet<object> _pageSet = new HashSet<object>();
        private int _pageSize = int.MaxValue;
        private int _pageIndex;

        public FilterDataGrid()
        {
            ItemSourceAll = new ObservableCollection<object>();
            ItemSourceBeforePage = new List<object>();
        }

        /// <summary>Raised when the items shown change (source, filter or page).</summary>
        public event DependencyPropertyChangedEventHandler OnItemsChanged;

        /// <summary>Raised when every filter is removed.</summary>
        public event DependencyPropertyChangedEventHandler OnRemoveAllFilterClicked;

        /// <summary>Every item of the source, in its order.</summary>
        public ObservableCollection<object> ItemSourceAll { get; private set; }

        /// <summary>The items of the current page (those the grid shows).</summary>
        public List<object> ItemSourceBeforePage { get; private set; }

        /// <summary>How many items the filters keep (on all pages).</summary>
        public int ItemsCount { get; private set; }

        /// <summary>Items a page (all on one page unless set).</summary>
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value < 1 ? 1 : value; Refilter(); }
        }

        /// <summary>The page shown, from 0.</summary>
        public int PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value < 0 ? 0 : value; Refilter(); }
        }

        /// <summary>How many pages the kept items fill (at least one).</summary>
        public int PageCount
        {
            get { return Math.Max(1, (ItemsCount + _pageSize - 1) / _pageSize); }
        }

        /// <summary>Sets (or with null removes) the filter of one column.</summary>
        public void SetFilter(string column, Predicate<object> filter)
        {
            if (filter == null)
            {
                _filters.Remove(column);
            }
            else
            {
                _filters[column] = filter;
            }
            _pageIndex = 0;
            Refilter();
        }

        /// <summary>Removes every filter and shows the first page.</summary>
        public void RemoveAllFilter()
        {
            bool had = _filters.Count > 0;
            _filters.Clear();
            _pageIndex = 0;
            Refilter();
            OnRemoveAllFilterClicked?.Invoke(this, new DependencyPropertyChangedEventArgs(ItemsSourceProperty, had, false));
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            if (_observedSource != null)
            {
                _observedSource.CollectionChanged -= Source_CollectionChanged;
            }
            _observedSource = newValue as INotifyCollectionChanged;
            if (_observedSource != null)
            {
                _observedSource.CollectionChanged += Source_CollectionChanged;
            }
            Refilter();
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Refilter();
        }

        /// <summary>Reads the source again and applies the filters and the page.</summary>
        public void Refilter()
        {
            ItemSourceAll = new ObservableCollection<object>(ItemsSource == null ? Enumerable.Empty<object>() : ItemsSource.Cast<object>());
            List<object> kept = ItemSourceAll.Where(item => _filters.Values.All(f => f(item))).ToList();
            ItemsCount = kept.Count;
            if (_pageIndex >= PageCount)
            {
                _pageIndex = PageCount - 1;
            }
            long skip = (long)_pageIndex * _pageSize;
            ItemSourceBeforePage = kept.Skip((int)Math.Min(skip, int.MaxValue)).Take(_pageSize).ToList();
            _pageSet = new HashSet<object>(ItemSourceBeforePage);
            if (ItemsSource != null)
            {
                Items.Filter = item => _pageSet.Contains(item);
            }
            OnItemsChanged?.Invoke(this, new DependencyPropertyChangedEventArgs(ItemsSourceProperty, null, ItemsCount));
        }
    }
}
