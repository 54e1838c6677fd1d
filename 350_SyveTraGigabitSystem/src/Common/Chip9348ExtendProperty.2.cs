/*
 * Holds nine byte settings for one channel, each in a private field that starts at 0, and each
 * passed to NotifyPropertyChanged under its own name when set. CopyTo writes all nine into another
 * instance of this type through the setters, and Clone copies them into a fresh instance.
 * Chip9348RGBVExtendPropey keeps four of these objects, one per channel.
 */
#region


#endregion

namespace SyveTra.GigabitSystem.Common
{
    public class Chip9348ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// None of these fields has an initializer, so every setting starts at 0 until it is set.
        /// This is why Chip9348RGBVExtendPropey assigns its channel values in its constructor.
        /// </summary>
        private byte _currentSet1;
        private byte _currentSet2;
        private byte _currentGain;
        private byte _lowGrayscaleCompensation;
        private byte _firstScanCompensation;
        private byte _compensationMode;
        private byte _currentSet3;
        private byte _nextGhostAbatement;
        private byte _adjustment;

        /// <summary>
        ///     电流设置1
        /// </summary>
        public byte CurrentSet1
        {
            // Any byte is stored unchanged; no range is enforced here.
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
        ///     当前增益
        /// </summary>
        public byte CurrentGain
        {
            // CurrentGain is also reached through RedGain, GreenGain and BlueGain on
            // Chip9348RGBVExtendPropey. Those properties cast an int down to byte before the value
            // lands here.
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
        ///     复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip9348ExtendProperty))
            {
                return false;
            }
            var temp = (Chip9348ExtendProperty)obj;
            // Each assignment goes through a setter, so the target calls NotifyPropertyChanged for
            // all nine names, even when a value is unchanged.
            temp.CurrentSet1 = CurrentSet1;
            temp.CurrentSet2 = CurrentSet2;
            temp.CurrentGain = CurrentGain;
            temp.LowGrayscaleCompensation = LowGrayscaleCompensation;
            temp.FirstScanCompensation = FirstScanCompensation;
            temp.CompensationMode = CompensationMode;
            temp.CurrentSet3 = CurrentSet3;
            temp.NextGhostAbatement = NextGhostAbatement;
            temp.Adjustment = Adjustment;
            // The method returns true without calling base.CopyTo, so only these nine values reach
            // the target. False comes only from a null target or one of another type.
            return true;
        }

        public override object Clone()
        {
            var temp = new Chip9348ExtendProperty();

            // CopyTo always succeeds for this new non-null instance of the right type, so Clone
            // never returns null here.
            return CopyTo(temp) ? temp : null;
        }
    }
}
