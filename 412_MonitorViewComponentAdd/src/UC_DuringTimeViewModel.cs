/*
 * Keeps five time-span check boxes mutually exclusive, like a radio group. Setting any one to true
 * first sets the other four to false through their own setters, then stores the new value. Setting
 * one to false touches nothing else, so all five can end up false.
 */
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.ComponentAdd
{
    public class UC_DuringTimeViewModel : ViewModelBase
    {
        private bool _curDayChecked;
        public bool CurDayChecked
        {
            get { return _curDayChecked; }
            set
            {
                // The others are cleared before SetProperty, so listeners see the old choice turn
                // off before the new one turns on. Each cleared setter receives false and skips
                // its own clearing block, so the calls do not loop back here.
                if(value)
                {
                    ThreeDaysChecked = false;
                    AWeekChecked = false;
                    HalfAMonthChecked = false;
                    OneMonthChecked = false;
                }

                SetProperty<bool>(ref _curDayChecked, value);
            }
        }

        private bool _threeDaysChecked;
        public bool ThreeDaysChecked
        {
            get { return _threeDaysChecked; }
            set
            {
                if (value)
                {
                    CurDayChecked = false;
                    AWeekChecked = false;
                    HalfAMonthChecked = false;
                    OneMonthChecked = false;
                }

                SetProperty<bool>(ref _threeDaysChecked, value);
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
                    ThreeDaysChecked = false;
                    HalfAMonthChecked = false;
                    OneMonthChecked = false;
                }

                SetProperty<bool>(ref _aWeekChecked, value);
            }
        }

        private bool _halfMonthChecked;
        public bool HalfAMonthChecked
        {
            get { return _halfMonthChecked; }
            set
            {
                if (value)
                {
                    CurDayChecked = false;
                    ThreeDaysChecked = false;
                    AWeekChecked = false;
                    OneMonthChecked = false;
                }

                SetProperty<bool>(ref _halfMonthChecked, value);
            }
        }

        private bool _oneMonthChecked;
        public bool OneMonthChecked
        {
            get { return _oneMonthChecked; }
            set
            {
                // Example: with ThreeDaysChecked true, assigning OneMonthChecked = true sets the
                // other four to false, and only ThreeDays actually changes. Then true is stored
                // here.
                if (value)
                {
                    CurDayChecked = false;
                    ThreeDaysChecked = false;
                    AWeekChecked = false;
                    HalfAMonthChecked = false;
                }

                SetProperty<bool>(ref _oneMonthChecked, value);
            }
        }
    }
}
