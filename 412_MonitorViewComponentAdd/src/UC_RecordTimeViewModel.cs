/*
 * Applies the same exclusive-choice pattern to four record periods: current day, a week, a month
 * and three months. Assigning true to one clears the other three through their setters before
 * storing the value. Assigning false changes only that property, so none may be checked.
 */
using Monitor.View.Utilities.ViewMode;


namespace Monitor.View.ComponentAdd
{
    public class UC_RecordTimeViewModel : ViewModelBase
    {
        private bool _curDayChecked;
        public bool CurDayChecked
        {
            get { return _curDayChecked; }
            set
            {
                // The other setters are called with false, which skips their clearing block, so
                // this never recurses.
                if (value)
                {
                    AWeekChecked = false;
                    AMonthChecked = false;
                    ThreeMonthChecked = false;
                }

                SetProperty<bool>(ref _curDayChecked, value);
            }
        }

        private bool _aWeekChecked;
        public bool AWeekChecked
        {
            get { return _aWeekChecked; }
            set
            {
                if (value)
                {
                    CurDayChecked = false;
                    AMonthChecked = false;
                    ThreeMonthChecked = false;
                }

                SetProperty<bool>(ref _aWeekChecked, value);
            }
        }

        private bool _aMonthChecked;
        public bool AMonthChecked
        {
            get { return _aMonthChecked; }
            set
            {
                if (value)
                {
                    CurDayChecked = false;
                    AWeekChecked = false;
                    ThreeMonthChecked = false;
                }

                SetProperty<bool>(ref _aMonthChecked, value);
            }
        }

        private bool _threeMonthChecked;
        public bool ThreeMonthChecked
        {
            get { return _threeMonthChecked; }
            set
            {
                if (value)
                {
                    CurDayChecked = false;
                    AWeekChecked = false;
                    AMonthChecked = false;
                }

                // Example: with AWeekChecked true, setting ThreeMonthChecked true leaves only
                // ThreeMonthChecked true.
                SetProperty<bool>(ref _threeMonthChecked, value);
            }
        }

    }


}
