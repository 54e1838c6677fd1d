/*
 * Event data naming a database and its DataBaseType, both set once by the constructor and readable
 * only through getters.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class DatabaseChangedEventArgs:EventArgs
    {
        /// <summary>
        /// The constructor always overwrites this initializer, so a null name argument reaches
        /// DatabaseName as null.
        /// </summary>
        private string _databaseName = "";
        private DataBaseType _databaseType;

        public string DatabaseName
        {
            get { return _databaseName; }
        }

        public DataBaseType DataBaseType
        {
            get { return _databaseType; }
        }

        public DatabaseChangedEventArgs(string databaseName, DataBaseType databaseType)
        {
            _databaseName = databaseName;
            _databaseType = databaseType;
        }
    }
}
