/*
 * Holds three integers, Ms, Us and Ns, and raises PropertyChanged with the property's name on
 * every set, even when the new value equals the old one, so bound views refresh.
 */
using System;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.UI
{
    [Serializable]
    public class EmtDelayTime:INotifyPropertyChanged
    {
        public int Ms
        {
            get { return _ms; }
            set
            {
                _ms = value;
                this.NotifyPropertyChanged("Ms");
            }
        }
        public int Us
        {
            get { return _us; }
            set
            {
                _us = value;
                this.NotifyPropertyChanged("Us");
            }
        }
        public int Ns
        {
            get { return _ns; }
            set
            {
                _ns = value;
                this.NotifyPropertyChanged("Ns");
            }
        }

        /// <summary>
        /// Defaults of 30, 30 and 24 apply to every new instance, including the one Sender3DConfig
        /// creates for its DelayTime.
        /// </summary>
        private int _ms = 30;
        private int _us = 30;
        private int _ns = 24;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            // With no subscribers the event is null, and the change is simply not announced.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
