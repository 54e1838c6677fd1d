/*
 * Holds twelve byte settings for one chip channel, and each setter stores its value and then calls
 * NotifyPropertyChanged with its own property name. CopyTo writes all twelve into another instance
 * through that instance's setters, and Clone fills a new instance with it. Both objects end up
 * with the same values but separate storage.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class Chip9748ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Every setting starts at 0 except LastGhostAbatement2, which starts at 2. The setters
        /// store any byte with no range check.
        /// </summary>
        private byte _currentSet1;
        public byte CurrentSet1
        {
            get { return _currentSet1; }
            set { _currentSet1 = value; NotifyPropertyChanged("CurrentSet1"); }
        }
        private byte _currentSet2;
        public byte CurrentSet2
        {
            get { return _currentSet2; }
            set { _currentSet2 = value; NotifyPropertyChanged("CurrentSet2"); }
        }
        private byte _currentSet3;
        public byte CurrentSet3
        {
            get { return _currentSet3; }
            set { _currentSet3 = value; NotifyPropertyChanged("CurrentSet3"); }
        }
        private byte _currentGain;
        public byte CurrentGain
        {
            get { return _currentGain; }
            set { _currentGain = value; NotifyPropertyChanged("CurrentGain"); }
        }
        private byte _lowGrayscaleCompensation;
        public byte LowGrayscaleCompensation
        {
            get { return _lowGrayscaleCompensation; }
            set { _lowGrayscaleCompensation = value; NotifyPropertyChanged("LowGrayscaleCompensation"); }
        }
        private byte _firstScanCompensation;
        public byte FirstScanCompensation
        {
            get { return _firstScanCompensation; }
            set { _firstScanCompensation = value; NotifyPropertyChanged("FirstScanCompensation"); }
        }
        private byte _compensationMode;
        public byte CompensationMode
        {
            get { return _compensationMode; }
            set { _compensationMode = value; NotifyPropertyChanged("CompensationMode"); }
        }
        private byte _nextGhostAbatement;
        public byte NextGhostAbatement
        {
            get { return _nextGhostAbatement; }
            set { _nextGhostAbatement = value; NotifyPropertyChanged("NextGhostAbatement"); }
        }
        private byte _adjustment;
        public byte Adjustment
        {
            get { return _adjustment; }
            set { _adjustment = value; NotifyPropertyChanged("Adjustment"); }
        }


        /// <summary>
        /// 红色本行2，4行ghost问题
        /// </summary>
        private byte _lastGhostAbatement1;
        /// <summary>
        /// 红色本行2，4行ghost问题
        /// </summary>
        public byte LastGhostAbatement1
        {
            get { return _lastGhostAbatement1; }
            set { _lastGhostAbatement1 = value; NotifyPropertyChanged("LastGhostAbatement1"); }
        }
        /// <summary>
        /// 蓝色本行2，4行ghost问题
        /// </summary>
        private byte _lastGhostAbatement2 = 2;
        /// <summary>
        /// 蓝色本行2，4行ghost问题
        /// </summary>
        public byte LastGhostAbatement2
        {
            get { return _lastGhostAbatement2; }
            set { _lastGhostAbatement2 = value; NotifyPropertyChanged("LastGhostAbatement2"); }
        }

        /// <summary>
        /// Held here as a byte rather than a flag, so values other than 0 and 1 can be stored and
        /// copied unchanged.
        /// </summary>
        private byte _failureLEDElimination;
        /// <summary>
        /// 失效LED消除
        /// </summary>
        public byte FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set { _failureLEDElimination = value; NotifyPropertyChanged("FailureLEDElimination"); }
        }

        #region
        /// <summary>
        /// Returns false for a null target or one that is not a Chip9748ExtendProperty or a
        /// subclass of it. Otherwise it copies all twelve values through the target's setters,
        /// raising a notification for each there, and returns true without calling the base CopyTo.
        /// </summary>
        public override bool CopyTo(object obj) //复制
        {
            if (obj == null)
                return false;

            if (!(obj is Chip9748ExtendProperty))
                return false;

            // The cast cannot fail because the is check above has passed, and the values go into
            // the object passed in, not into this one.
            Chip9748ExtendProperty Chip5152ExtProperty = (Chip9748ExtendProperty)obj; //得到要被复制的对象
            Chip5152ExtProperty.CurrentSet1 = this.CurrentSet1;
            Chip5152ExtProperty.CurrentSet2 = this.CurrentSet2;
            Chip5152ExtProperty.CurrentGain = this.CurrentGain;
            Chip5152ExtProperty.LowGrayscaleCompensation = this.LowGrayscaleCompensation;
            Chip5152ExtProperty.FirstScanCompensation = this.FirstScanCompensation;
            Chip5152ExtProperty.CompensationMode = this.CompensationMode;
            Chip5152ExtProperty.CurrentSet3 = this.CurrentSet3;
            Chip5152ExtProperty.NextGhostAbatement = this.NextGhostAbatement;
            Chip5152ExtProperty.Adjustment = this.Adjustment;
            Chip5152ExtProperty.LastGhostAbatement1 = this.LastGhostAbatement1;
            Chip5152ExtProperty.LastGhostAbatement2 = this.LastGhostAbatement2;
            Chip5152ExtProperty.FailureLEDElimination = this.FailureLEDElimination;
            return true;
        }
        public override object Clone() //克隆
        {
            // The fresh instance always passes CopyTo's checks, so this never returns null. The
            // result carries LastGhostAbatement2 and every other value from this object rather
            // than the defaults.
            Chip9748ExtendProperty chip9748ExtendProperty = new Chip9748ExtendProperty();

            if (CopyTo(chip9748ExtendProperty))
                return chip9748ExtendProperty;
            else
                return null;
        }
        #endregion

    }
}
