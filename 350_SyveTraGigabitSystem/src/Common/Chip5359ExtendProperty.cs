/*
 * Holds five chip settings, two byte detection voltages and three ushort values, as a bindable
 * object. Each setter stores its value and then calls the inherited NotifyPropertyChanged with the
 * property's name. Clone builds a blank instance and fills it through CopyTo, which assigns every
 * property through those setters, so the new copy raises one notification per property while it is
 * filled.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5359芯片的扩展属性
    /// </summary>
    public class Chip5359ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 开路检测电压
        /// </summary>
        public byte OpenDetectionVoltage
        {
            get
            {
                return _openDetectionVoltage;
            }
            set
            {
                // The setter does not compare with the old value, so assigning the value the
                // property already holds still raises a notification.
                _openDetectionVoltage = value;
                // The name is passed as literal text, so renaming the property requires changing
                // this string as well.
                NotifyPropertyChanged("OpenDetectionVoltage");
            }
        }

        /// <summary>
        /// 短路检测电压
        /// </summary>
        public byte CloseDetectionVoltage
        {
            get
            {
                return _closeDetectionVoltage;
            }
            set
            {
                _closeDetectionVoltage = value;
                NotifyPropertyChanged("CloseDetectionVoltage");
            }
        }

        /// <summary>
        /// 粗调校正上限
        /// </summary>
        public ushort CoarseGrade 
        {
            get { return _coarseGrade; }
            set
            {
                _coarseGrade = value;
                NotifyPropertyChanged("CoarseGrade");
            }
        }

        /// <summary>
        /// 进阶低灰补偿
        /// </summary>
        public ushort AdvancedLowGayCompensation
        {
            get { return _advancedLowGayCompensation; }
            set
            {
                _advancedLowGayCompensation = value;
                NotifyPropertyChanged("AdvancedLowGayCompensation");
            }
        }

        /// <summary>
        /// 低灰补偿
        /// </summary>
        public ushort LowGayCompensation
        {
            get { return _lowGayCompensation; }
            set
            {
                _lowGayCompensation = value;
                NotifyPropertyChanged("LowGayCompensation");
            }
        }

        /// <summary>
        /// All five settings start at zero, so a fresh instance, including the one Clone creates
        /// before copying, holds zeros until something sets it.
        /// </summary>
        private byte _openDetectionVoltage = 0x00;
        private byte _closeDetectionVoltage = 0x00;
        private ushort _coarseGrade = 0x0000;
        private ushort _advancedLowGayCompensation = 0x0000;
        private ushort _lowGayCompensation = 0x0000;
        public override object Clone()
        {
            Chip5359ExtendProperty pAnother = new Chip5359ExtendProperty();
            // The new instance is never null and has this exact type, so both checks in CopyTo
            // pass and the else branch is not reached through this path.
            if (CopyTo(pAnother))
            {
                return pAnother;
            }
            else
            {
                return null;
            }
        }
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            // This is an is test, so an instance of a derived type is also accepted; only the five
            // properties declared here are copied onto it.
            if (!(obj is Chip5359ExtendProperty))
            {
                return false;
            }

            Chip5359ExtendProperty tempProperty = (Chip5359ExtendProperty)obj;

           
                tempProperty.OpenDetectionVoltage = OpenDetectionVoltage;
                tempProperty.CloseDetectionVoltage = CloseDetectionVoltage;
                tempProperty.CoarseGrade = CoarseGrade;
                tempProperty.AdvancedLowGayCompensation = AdvancedLowGayCompensation;
                tempProperty.LowGayCompensation = LowGayCompensation;

            return true;
        }
    }
}
