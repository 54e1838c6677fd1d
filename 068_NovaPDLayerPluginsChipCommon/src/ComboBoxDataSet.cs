/*
 * Gives list controls two small value types: a struct that pairs a raw byte with a float shown to
 * the user, and a name and data item that raises change notices so a bound view can follow edits
 * to either field.
 */
using System.ComponentModel;

namespace Nova.PDLayer.Plugins.ChipCommon
{


    public struct ShiftClockMapTable
    {
        public byte Value { get; set; }
        public float UIValue { get; set; }
    }
    

    /// <summary>
    /// Equality goes by Data alone, so two items with different names but equal data compare equal,
    /// and an item whose Data is null equals nothing, not even another null-data item.
    /// </summary>
    public class ComboBoxDataSet : INotifyPropertyChanged
    {
        private string _name = "UnKnown";

        private object _data;

        public event PropertyChangedEventHandler PropertyChanged;


        public ComboBoxDataSet(string name, object data)
        {
            _name = name;
            _data = data;
        }

        public string Name
        {
            set
            {
                _name = value;
                // The event fires on every set, even when the new value equals the old one.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
            }
            get
            {
                return _name;
            }
        }

        public object Data
        {
            set
            {
                _data = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Data"));
            }
            get
            {
                return _data;
            }
        }

        public override bool Equals(object obj)
        {
            var comboBoxDataSet = obj as ComboBoxDataSet;

            if (comboBoxDataSet == null)
            {
                return false;
            }

            if (Data == null)
            {
                return false;
            }

            return Data.Equals(comboBoxDataSet.Data);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A list control that shows items through ToString displays Name here, while Data stays
        /// the value behind the choice.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
