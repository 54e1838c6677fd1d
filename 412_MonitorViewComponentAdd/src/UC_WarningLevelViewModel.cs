/*
 * Holds three alarm-level filters, all true at start, and keeps at least one of them true. Each
 * setter stores the new value, and if all three are then false it restores its own field, so
 * unchecking the last remaining level is undone.
 */
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.ComponentAdd
{
    public class UC_WarningLevelViewModel : ViewModelBase
    {
        private bool _isBreakdown = true;
        public bool IsBreakDown
        {
            get {
                return _isBreakdown;
            }
            set {
                SetProperty<bool>(ref _isBreakdown, value);
                // If this assignment left all three levels false, the field is flipped back to
                // true through SetProperty, so a second change notification is
                // raised.
                if (isAllNoChecked())
                {
                    SetProperty<bool>(ref _isBreakdown, !_isBreakdown);
                }
            }
        }

        private bool _isAlarm = true;
        public bool IsAlarm
        {
            get
            {
                return _isAlarm;
            }
            set
            {
                SetProperty<bool>(ref _isAlarm, value);
                if (isAllNoChecked())
                {
                    // Example: with IsBreakDown and IsNormal already false, IsAlarm = false stores
                    // false, finds all three unchecked and restores true.
                    SetProperty<bool>(ref _isAlarm, !_isAlarm);
                }
            }
        }

        private bool _isNormal = true;
        public bool IsNormal
        {
            get
            {
                return _isNormal;
            }
            set
            {
                SetProperty<bool>(ref _isNormal, value);
                if (isAllNoChecked())
                {
                    SetProperty<bool>(ref _isNormal, !_isNormal);
                }
            }
        }

        /// <summary>
        /// True only when all three flags are false. It reads through the getters, so the value
        /// just stored is counted.
        /// </summary>
        private bool isAllNoChecked()
        {
            return !(IsBreakDown || IsAlarm || IsNormal);
        }
    }
}
