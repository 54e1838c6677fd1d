/*
 * Holds the on/off state of a set of monitoring-item check boxes and reports each toggle to a
 * listener. Every property except Sdrchecked stores its value through SetProperty, which handles
 * change notification. It then fires PropertySelectedChangedEvent with the new value and the
 * property's own name as a string. A subscriber can keep its own list of chosen items by switching
 * on that name, without reading the properties back.
 */
using Monitor.View.DataConvert;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.ComponentAdd
{
    public class UC_CategoryViewModel : ViewModelBase
    {
        /// <summary>
        /// isSelect is the value just assigned, and propertyName is the literal name of the
        /// property that was set.
        /// </summary>
        public delegate void OnPropertySelectedChanged(bool isSelect,string propertyName);

        /// <summary>
        /// Raised after the backing field is updated, so a handler that reads the property sees the
        /// new value. With no subscriber, the null-conditional call skips the event and the setter
        /// only updates the field.
        /// </summary>
        public event OnPropertySelectedChanged PropertySelectedChangedEvent;

        private bool _sdrChecked;
        /// <summary>
        /// Sdrchecked only raises change notification and never fires PropertySelectedChangedEvent,
        /// so listeners of that event are not told when it changes.
        /// </summary>
        public bool Sdrchecked
        {
            get { return _sdrChecked; }
            set
            {
                SetProperty<bool>(ref _sdrChecked, value);
            }
        }

        private bool _srdTempurate;
        public bool SrdTempurate
        {
            get { return _srdTempurate; }
            set
            {
                SetProperty<bool>(ref _srdTempurate, value);
                // The event is invoked on every assignment, even when the value did not change, so
                // a handler may receive the same state twice.
                PropertySelectedChangedEvent?.Invoke(value, "SrdTempurate");
            }
        }

        private bool _srdVoltage;
        public bool SrdVoltage
        {
            get { return _srdVoltage; }
            set
            {
                SetProperty<bool>(ref _srdVoltage, value);
                PropertySelectedChangedEvent?.Invoke(value, "SrdVoltage");
            }
        }

        private bool _SrdFanSpeed;
        public bool SrdFanSpeed
        {
            get { return _SrdFanSpeed; }
            set
            {
                // The backing field starts with a capital letter, unlike its neighbours, but the
                // string sent is still the property name SrdFanSpeed.
                SetProperty<bool>(ref _SrdFanSpeed, value);
                PropertySelectedChangedEvent?.Invoke(value, "SrdFanSpeed");
            }
        }

        private bool _videoSignal;
        public bool VideoSignal
        {
            get { return _videoSignal; }
            set
            {
                SetProperty<bool>(ref _videoSignal, value);
                PropertySelectedChangedEvent?.Invoke(value, "VideoSignal");
            }
        }

        private bool _ethPort;
        public bool EthPort
        {
            get { return _ethPort; }
            set
            {
                SetProperty<bool>(ref _ethPort, value);
                PropertySelectedChangedEvent?.Invoke(value, "EthPort");
            }
        }

        private bool _rcvWortStatus;
        /// <summary>
        /// The string sent is RcvWorkStatus, the property name, not the backing field's spelling.
        /// </summary>
        public bool RcvWorkStatus
        {
            get { return _rcvWortStatus; }
            set
            {
                SetProperty<bool>(ref _rcvWortStatus, value);
                PropertySelectedChangedEvent?.Invoke(value, "RcvWorkStatus");
            }
        }

        private bool _rcvTempurate;
        public bool RcvTempurate
        {
            get { return _rcvTempurate; }
            set
            {
                SetProperty<bool>(ref _rcvTempurate, value);
                PropertySelectedChangedEvent?.Invoke(value, "RcvTempurate");
            }
        }

        private bool _rcvVoltage;
        public bool RcvVoltage
        {
            get { return _rcvVoltage; }
            set
            {
                SetProperty<bool>(ref _rcvVoltage, value);
                PropertySelectedChangedEvent?.Invoke(value, "RcvVoltage");
            }
        }

        private bool _errorRate;
        public bool ErrorRate
        {
            get { return _errorRate; }
            set
            {
                SetProperty<bool>(ref _errorRate, value);
                PropertySelectedChangedEvent?.Invoke(value, "ErrorRate");
            }
        }

        private bool _boxWorkStatus;
        public bool BoxWorkStatus
        {
            get { return _boxWorkStatus; }
            set
            {
                SetProperty<bool>(ref _boxWorkStatus, value);
                PropertySelectedChangedEvent?.Invoke(value, "BoxWorkStatus");
            }
        }

        private bool _boxHumidity;
        public bool BoxHumidity
        {
            get { return _boxHumidity; }
            set
            {
                SetProperty<bool>(ref _boxHumidity, value);
                // Each flag here is independent: checking one never changes another, unlike the
                // exclusive time-span view models.
                PropertySelectedChangedEvent?.Invoke(value, "BoxHumidity");
            }
        }

        private bool _boxDoorStatus;
        public bool BoxDoorStatus
        {
            get { return _boxDoorStatus; }
            set
            {
                SetProperty<bool>(ref _boxDoorStatus, value);
                PropertySelectedChangedEvent?.Invoke(value, "BoxDoorStatus");
            }
        }

        private bool _smoke;
        public bool Smoke
        {
            get { return _smoke; }
            set
            {
                SetProperty<bool>(ref _smoke, value);
                PropertySelectedChangedEvent?.Invoke(value, "Smoke");
            }
        }

        private bool _boxFanSpeed;
        public bool BoxFanSpeed
        {
            get { return _boxFanSpeed; }
            set
            {
                SetProperty<bool>(ref _boxFanSpeed, value);
                PropertySelectedChangedEvent?.Invoke(value, "BoxFanSpeed");
            }
        }

        private bool _moduleTempurate;
        public bool ModuleTempurate
        {
            get { return _moduleTempurate; }
            set
            {
                SetProperty<bool>(ref _moduleTempurate, value);
                PropertySelectedChangedEvent?.Invoke(value, "ModuleTempurate");
            }
        }

        private bool _moduleVoltage;
        public bool ModuleVoltage
        {
            get { return _moduleVoltage; }
            set
            {
                SetProperty<bool>(ref _moduleVoltage, value);
                PropertySelectedChangedEvent?.Invoke(value, "ModuleVoltage");
            }
        }

        private bool _moduleSwing;
        public bool ModuleSwing
        {
            get { return _moduleSwing; }
            set
            {
                SetProperty<bool>(ref _moduleSwing, value);
                PropertySelectedChangedEvent?.Invoke(value, "ModuleSwing");
            }
        }

        private bool _moduleWorkTime;
        public bool ModuleWorkTime
        {
            get { return _moduleWorkTime; }
            set
            {
                SetProperty<bool>(ref _moduleWorkTime, value);
                PropertySelectedChangedEvent?.Invoke(value, "ModuleWorkTime");
            }
        }

        private bool _pointCheck;
        public bool PointCheck
        {
            get { return _pointCheck; }
            set
            {
                SetProperty<bool>(ref _pointCheck, value);
                // A new item added to this class needs the same two steps, SetProperty and then
                // the event with its exact property name, or listeners of the event will never
                // hear of it.
                PropertySelectedChangedEvent?.Invoke(value, "PointCheck");
            }
        }
    }
}
