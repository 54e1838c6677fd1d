/*
 * Holds nine byte settings for one colour channel of a chip, and each setter stores its value and
 * then calls NotifyPropertyChanged with its own property name. CopyTo writes all nine into another
 * instance through that instance's setters, and Clone uses CopyTo to fill a new instance.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class Chip9348ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Every field starts at 0 because none of the nine has an initializer, and the setters
        /// accept any byte without range checks.
        /// </summary>
        private byte _currentSet1;
        public byte CurrentSet1
        {
            get { return _currentSet1; }
            set { _currentSet1 = value; NotifyPropertyChanged("CurrentSet1"); }
        }
        private byte _currentSet2 ;
        public byte CurrentSet2
        {
            get { return  _currentSet2; }
            set { _currentSet2 = value; NotifyPropertyChanged("CurrentSet2"); }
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
        private byte _currentSet3;
        public byte CurrentSet3
        {
            get { return _currentSet3; }
            set { _currentSet3 = value; NotifyPropertyChanged("CurrentSet3"); }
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


        #region
        /// <summary>
        /// Fails only on a null target or one that is not a Chip9348ExtendProperty. Otherwise it
        /// copies the nine values through the target's setters, so each raises a notification
        /// there, and returns true without calling the base CopyTo.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is Chip9348ExtendProperty))
                return false;

            Chip9348ExtendProperty Chip9348ExtProperty = (Chip9348ExtendProperty)obj; //得到要被复制的对象
            Chip9348ExtProperty.CurrentSet1 = this.CurrentSet1;
            Chip9348ExtProperty.CurrentSet2 = this.CurrentSet2;
            Chip9348ExtProperty.CurrentGain = this.CurrentGain;
            Chip9348ExtProperty.LowGrayscaleCompensation = this.LowGrayscaleCompensation;
            Chip9348ExtProperty.FirstScanCompensation = this.FirstScanCompensation;
            Chip9348ExtProperty.CompensationMode = this.CompensationMode;
            Chip9348ExtProperty.CurrentSet3 = this.CurrentSet3;
            Chip9348ExtProperty.NextGhostAbatement = this.NextGhostAbatement;
            Chip9348ExtProperty.Adjustment = this.Adjustment;
            return true;
        }
        public override object Clone() //克隆
        {
            // CopyTo always succeeds on a fresh instance, so this never returns null, and the copy
            // holds every value of this object.
            Chip9348ExtendProperty chip9348ExtendProperty = new Chip9348ExtendProperty();

            if (CopyTo(chip9348ExtendProperty))
                return chip9348ExtendProperty;
            else
                return null;
        }
        #endregion
    }
}
