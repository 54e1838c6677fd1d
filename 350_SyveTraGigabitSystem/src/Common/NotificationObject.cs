/*
 * Supplies NotificationObject, a base class that raises INotifyPropertyChanged events for its
 * subclasses, and ComboBoxDataSet, a name and data pair built on it whose equality is decided by
 * its Data value alone.
 */
using System;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 属性变更通知类
    /// </summary>
    [Serializable]
    public class NotificationObject : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// 触发属性变更事件
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            // Raising only when a handler is attached avoids invoking a null delegate; the sender
            // passed to handlers is always this instance.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this,
                                     new PropertyChangedEventArgs(propertyName)
                                     );
            }
        }
    }

    public class ComboBoxDataSet : NotificationObject
    {
        private string _name = "UnKnown";
        private object _data;

        /// <summary>
        /// 名称属性
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 值属性
        /// </summary>
        public object Data
        {
            get { return _data; }
            set
            {
                _data = value;
                NotifyPropertyChanged("Data");
            }
        }

        /// <summary>
        /// Fields are set directly, so construction raises no PropertyChanged and the default name
        /// is always replaced by the argument.
        /// </summary>
        public ComboBoxDataSet(string name, object data)
        {
            this._name = name;
            this._data = data;
        }

        /// <summary>
        /// Two items are equal when their Data values are equal by Data.Equals; names are ignored,
        /// and an item whose own Data is null returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ComboBoxDataSet other = obj as ComboBoxDataSet;
            if(other == null)
            {
                return false;
            }
            if(this.Data == null)
            {
                return false;
            }
            return this.Data.Equals(other.Data);
        }

        public override int GetHashCode()
        {
            // Hashes by Data to stay consistent with Equals, falling back to the reference-based
            // hash when Data is null.
            return this.Data == null ? base.GetHashCode() : this.Data.GetHashCode();
        }


    }
}
