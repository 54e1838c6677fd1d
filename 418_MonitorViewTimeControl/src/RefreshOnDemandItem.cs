using System.Collections.Generic;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.TimeControl
{
    /// <summary>
    /// One timed refresh in the time-set list: weekly or monthly, on the ticked days (Sign: the
    /// DayOfWeek numbers or the days of the month), at Hour:Minute. IsEditing is true while the
    /// row is open for editing.
    /// </summary>
    public class RefreshOnDemandItem : ViewModelBase
    {
        private PeriodEnum _period = PeriodEnum.Weekly;
        private List<int> _sign = new List<int>();
        private int _hour;
        private int _minute;
        private bool _isEditing;

        public PeriodEnum Period
        {
            get { return _period; }
            set { SetProperty(ref _period, value); }
        }

        public List<int> Sign
        {
            get { return _sign; }
            set { SetProperty(ref _sign, value); }
        }

        public int Hour
        {
            get { return _hour; }
            set { SetProperty(ref _hour, value); }
        }

        public int Minute
        {
            get { return _minute; }
            set { SetProperty(ref _minute, value); }
        }

        public bool IsEditing
        {
            get { return _isEditing; }
            set { SetProperty(ref _isEditing, value); }
        }
    }
}
