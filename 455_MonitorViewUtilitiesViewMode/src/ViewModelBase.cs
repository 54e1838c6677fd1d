using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Monitor.View.Utilities.ViewMode
{
    /// <summary>
    /// Base of the monitor view models: property change notification and lookup of the
    /// application's localized strings.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged, unless the value is unchanged.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// As above, with the property named by an expression such as () => Name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, Expression<Func<T>> propertyExpression)
        {
            MemberExpression member = (MemberExpression)propertyExpression.Body;
            return SetProperty(ref storage, value, member.Member.Name);
        }

        /// <summary>
        /// The string the application resources hold under key, or defaultValue when there is
        /// none.
        /// </summary>
        public string GetResource(string key, string defaultValue = "")
        {
            object value = Application.Current == null ? null : Application.Current.TryFindResource(key);
            return value == null ? defaultValue : value.ToString();
        }
    }
}
