/*
 * Bindable list item that pairs an integer Key with a Value and a display name. It derives from
 * MVVM Light's ObservableObject, and each setter raises its change notification. ToString returns
 * DispalyName, so controls without a template show that text.
 */
using System;
using GalaSoft.MvvmLight;

namespace Common.Public.Models
{
    [Serializable]
    public class KeyAndValue : ObservableObject
    {
        private object _value;

        private int _key;

        private string _displayName;

        public object Value
        {
            get => _value;
            set
            {
                _value = value;
                this.RaisePropertyChanged("Value");
            }
        }

        public int Key
        {
            get => _key;
            set
            {
                _key = value;
                this.RaisePropertyChanged("Key");
            }
        }

        public string DispalyName
        {
            get => _displayName;
            set
            {
                _displayName = value;
                this.RaisePropertyChanged("DispalyName");
            }
        }

        /// <summary>
        /// Returns null when DispalyName was never set.
        /// </summary>
        public override string ToString()
        {
            return this.DispalyName;
        }
    }
}
