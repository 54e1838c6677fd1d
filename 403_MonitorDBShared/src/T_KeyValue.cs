/*
 * Stores a string Key and Value, plus the Id and UpdateDate inherited from DBModel.
 */
using SQLite;

namespace Monitor.DB.Shared
{
    public class T_KeyValue : DBModel
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
