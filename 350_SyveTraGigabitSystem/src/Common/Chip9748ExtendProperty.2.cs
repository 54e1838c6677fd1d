/*
 * Holds twelve byte settings, each in a private field and each passed to NotifyPropertyChanged
 * under its property name when set. All of them start at 0 except LastGhostAbatement2, which
 * starts at 2. CopyTo writes the twelve values into another instance of this type through the
 * setters and returns without calling base.CopyTo. Clone fills a fresh instance the same way.
 */
#region


#endregion

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///     9748工程模式的属性
    /// </summary>
    public class Chip9748ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Fields without an initializer start at 0.
        /// </summary>
        private byte _currentSet1;
        private byte _currentSet2;
        private byte _currentSet3;
        private byte _currentGain;
        private byte _lowGrayscaleCompensation;
        private byte _firstScanCompensation;
        private byte _compensationMode;
        private byte _nextGhostAbatement;
        private byte _adjustment;

        /// <summary>
        /// The explicit 0 is the value the field would have anyway; only LastGhostAbatement2 starts
        /// at a nonzero value.
        /// </summary>
        private byte _lastGhostAbatement1
            = 0;

        private byte _lastGhostAbatement2
            =
            2;

        /// <summary>
        /// This is a byte here, while the FailureLEDElimination properties of Chip2053ExtendPropety
        /// and Chip9348RGBVExtendPropey are bool. A value cannot be assigned between them without a
        /// conversion.
        /// </summary>
        private byte _failureLEDElimination;

        /// <summary>
        ///     电流设置1
        /// </summary>
        public byte CurrentSet1
        {
            get { return _currentSet1; }
            set
            {
                _currentSet1 = value;
                NotifyPropertyChanged("CurrentSet1");
            }
        }

        /// <summary>
        ///     电流设置2
        /// </summary>
        public byte CurrentSet2
        {
            get { return _currentSet2; }
            set
            {
                _currentSet2 = value;
                NotifyPropertyChanged("CurrentSet2");
            }
        }

        /// <summary>
        ///     电流设置3
        /// </summary>
        public byte CurrentSet3
        {
            get { return _currentSet3; }
            set
            {
                _currentSet3 = value;
                NotifyPropertyChanged("CurrentSet3");
            }
        }

        /// <summary>
        ///     当前增益
        /// </summary>
        public byte CurrentGain
        {
            // Any byte is stored unchanged; this class applies no range to the gain.
            get { return _currentGain; }
            set
            {
                _currentGain = value;
                NotifyPropertyChanged("CurrentGain");
            }
        }

        /// <summary>
        ///     低灰补偿
        /// </summary>
        public byte LowGrayscaleCompensation
        {
            get { return _lowGrayscaleCompensation; }
            set
            {
                _lowGrayscaleCompensation = value;
                NotifyPropertyChanged("LowGrayscaleCompensation");
            }
        }

        /// <summary>
        ///     第一行补偿
        /// </summary>
        public byte FirstScanCompensation
        {
            get { return _firstScanCompensation; }
            set
            {
                _firstScanCompensation = value;
                NotifyPropertyChanged("FirstScanCompensation");
            }
        }

        /// <summary>
        ///     补偿模式
        /// </summary>
        public byte CompensationMode
        {
            get { return _compensationMode; }
            set
            {
                _compensationMode = value;
                NotifyPropertyChanged("CompensationMode");
            }
        }

        /// <summary>
        ///     下一场消影
        /// </summary>
        public byte NextGhostAbatement
        {
            get { return _nextGhostAbatement; }
            set
            {
                _nextGhostAbatement = value;
                NotifyPropertyChanged("NextGhostAbatement");
            }
        }

        /// <summary>
        ///     微调
        /// </summary>
        public byte Adjustment
        {
            get { return _adjustment; }
            set
            {
                _adjustment = value;
                NotifyPropertyChanged("Adjustment");
            }
        }

        /// <summary>
        ///     上一场消影1
        /// </summary>
        public byte LastGhostAbatement1
        {
            // Here each instance carries both LastGhostAbatement values, whereas
            // Chip9348RGBVExtendPropey holds them once for all channels and its per-channel
            // Chip9348ExtendProperty objects have none.
            get { return _lastGhostAbatement1; }
            set
            {
                _lastGhostAbatement1 = value;
                NotifyPropertyChanged("LastGhostAbatement1");
            }
        }

        /// <summary>
        ///     上一场消影2
        /// </summary>
        public byte LastGhostAbatement2
        {
            get { return _lastGhostAbatement2; }
            set
            {
                _lastGhostAbatement2 = value;
                NotifyPropertyChanged("LastGhostAbatement2");
            }
        }

        /// <summary>
        ///     Failure LED Elimination
        /// </summary>
        public byte FailureLEDElimination
        {
            // Any byte is stored, not just 0 or 1.
            get { return _failureLEDElimination; }
            set
            {
                _failureLEDElimination = value;
                NotifyPropertyChanged("FailureLEDElimination");
            }
        }

        /// <summary>
        ///     复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Null and objects of another type return false with the target untouched.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip9748ExtendProperty))
            {
                return false;
            }
            var temp = (Chip9748ExtendProperty)obj;
            // Each write goes through a setter, so the target calls NotifyPropertyChanged for all
            // twelve names in this order, whether or not a value changed.
            temp.CurrentSet1 = CurrentSet1;
            temp.CurrentSet2 = CurrentSet2;
            temp.CurrentGain = CurrentGain;
            temp.LowGrayscaleCompensation = LowGrayscaleCompensation;
            temp.FirstScanCompensation = FirstScanCompensation;
            temp.CompensationMode = CompensationMode;
            temp.CurrentSet3 = CurrentSet3;
            temp.NextGhostAbatement = NextGhostAbatement;
            temp.Adjustment = Adjustment;
            temp.LastGhostAbatement1 = LastGhostAbatement1;
            temp.LastGhostAbatement2 = LastGhostAbatement2;
            temp.FailureLEDElimination = FailureLEDElimination;
            // The method returns true without calling base.CopyTo, so only the twelve values
            // declared here reach the target.
            return true;
        }

        public override object Clone()
        {
            var temp = new Chip9748ExtendProperty();

            // CopyTo always succeeds for this new non-null instance of the right type, so Clone
            // never returns null.
            return CopyTo(temp) ? temp : null;
        }
    }
}
