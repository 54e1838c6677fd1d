/*
 * Wraps a string-keyed dictionary of OneCOMHWBaseInfo records; the property reads and writes the
 * field directly, and the field starts null.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public class AllCOMHWBaseInfo
    {
        private Dictionary<string, OneCOMHWBaseInfo> _allInfoDict;
        public Dictionary<string, OneCOMHWBaseInfo> AllInfoDict
        {
            get{ return _allInfoDict;}
            set{_allInfoDict = value;}
        }
    }
}
