/*
 * Base class for bindable objects: subclasses call NotifyPropertyChanged with a property name to
 * raise PropertyChanged. Nothing is raised when no handlers are attached.
 */
using System;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.UI
{
    [Serializable]
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
