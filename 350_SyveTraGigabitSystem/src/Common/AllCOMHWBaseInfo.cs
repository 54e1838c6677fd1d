/*
 * Serializable wrapper around one string-keyed dictionary of OneCOMHWBaseInfo entries, so the
 * whole set can be persisted through the SerializableDictionary type.
 */
using System;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class AllCOMHWBaseInfo
    {
        private SerializableDictionary<string, OneCOMHWBaseInfo> _allInfoDict = new SerializableDictionary<string, OneCOMHWBaseInfo>();
               
        public SerializableDictionary<string, OneCOMHWBaseInfo> AllInfoDict
        {
            get { return _allInfoDict; }
            set { _allInfoDict = value; }
        }
    }
}
