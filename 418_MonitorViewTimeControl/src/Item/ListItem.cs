using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.TimeControl.Item
{
    /// <summary>
    /// One day in the week list: its shown title, its DayOfWeek number and whether it is ticked.
    /// </summary>
    public class ListItem : ViewModelBase
    {
        private string _title;
        private int _value;
        private bool _isChecked;

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public int Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { SetProperty(ref _isChecked, value); }
        }
    }
}
