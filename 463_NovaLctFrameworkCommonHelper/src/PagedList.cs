using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.Lct.Framework.Common.Helper
{
    /// <summary>
    /// One page of a list: the items of page <c>index</c> (from 0) when the list is cut into pages
    /// of <c>pageSize</c> items. <c>pages</c> is the number of pages (at least one, at most
    /// <c>maxPages</c>); an index past the last page gives the last page.
    /// </summary>
    public class PagedList<T> : List<T>
    {
        public PagedList(IEnumerable<T> source, int index, int pageSize, int maxPages)
        {
            List<T> all = source == null ? new List<T>() : source.ToList();
            this.pageSize = pageSize < 1 ? 1 : pageSize;
            totalCount = all.Count;
            pages = Math.Max(1, Math.Min(maxPages < 1 ? int.MaxValue : maxPages, (totalCount + this.pageSize - 1) / this.pageSize));
            this.index = Math.Max(0, Math.Min(index, pages - 1));
            AddRange(all.Skip(this.index * this.pageSize).Take(this.pageSize));
        }

        /// <summary>The page (from 0).</summary>
        public int index { get; private set; }

        /// <summary>Items a page.</summary>
        public int pageSize { get; private set; }

        /// <summary>Items in the whole list.</summary>
        public int totalCount { get; private set; }

        /// <summary>Number of pages.</summary>
        public int pages { get; private set; }

        public bool hasPrev { get { return index > 0; } }

        public bool hasNext { get { return index < pages - 1; } }
    }
}
