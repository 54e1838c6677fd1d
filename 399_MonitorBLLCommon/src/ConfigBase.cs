/*
 * Common base for stored configurations; CompareTo returns 1 for any argument unless a subclass
 * overrides it.
 */
using Monitor.Common;
using System;

namespace Monitor.BLL.Common {
    public class ConfigBase : CacheItem, IComparable {

        #region Methods
        public virtual int CompareTo(object obj) {
            return 1;
        }
        #endregion

    }
}
