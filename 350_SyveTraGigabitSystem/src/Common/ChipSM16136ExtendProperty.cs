/*
 * Keeps two enable flags with their values as bindable properties for one chip type, and copies
 * them between instances. Setters store the value and notify by property name. CopyTo moves the
 * four values into another instance. Clone asks the virtual GetRealTypeObj for a blank instance
 * and then fills it with CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0048:添加缺失的参数", Justification = "<挂起>")]
    public class ChipSM16136ExtendProperty : ChipBaseExtendPropey
    {
        private bool _blankingEnable;

        public bool BlankingEnable
        {
            get
            {
                return _blankingEnable;
            }

            set
            {
                _blankingEnable = value;
                NotifyPropertyChanged("BlankingEnable");
            }
        }

        private byte _blankingVoltage;

        public byte BlankingVoltage
        {
            get
            {
                return _blankingVoltage;
            }

            set
            {
                _blankingVoltage = value;
                NotifyPropertyChanged("BlankingVoltage");
            }
        }

        /// <summary>
        /// Starts at 0, with a ushort range of 0 to 65535. The setter does not clamp.
        /// </summary>
        private ushort _lowImproveValue = 0;

        /// <summary>
        /// 低灰提升值
        /// </summary>
        public ushort LowImproveValue
        {
            get
            {
                return _lowImproveValue;
            }
            set
            {
                _lowImproveValue = value;
                NotifyPropertyChanged("LowImproveValue");
            }
        }

        private bool _lowImproveEnable;

        /// <summary>
        /// 是否开启低灰提升
        /// </summary>
        public bool LowImproveEnable
        {
            get
            {
                return _lowImproveEnable;
            }
            set
            {
                _lowImproveEnable = value;
                NotifyPropertyChanged("LowImproveEnable");
            }
        }


        #region IClone 成员
        /// <summary>
        /// Returns false for null or a non-matching type. Otherwise the four settings go through
        /// the target's setters, each raising its own notification, and the method returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16136ExtendProperty))
            {
                return false;
            }
            ChipSM16136ExtendProperty tempExtendProperty = (ChipSM16136ExtendProperty)obj;
            tempExtendProperty.BlankingEnable = this.BlankingEnable;
            tempExtendProperty.BlankingVoltage = this.BlankingVoltage;
            tempExtendProperty.LowImproveEnable = this.LowImproveEnable;
            tempExtendProperty.LowImproveValue = this.LowImproveValue;
            return true;
        }

        public override object Clone()
        {
            // The factory call lets a subclass that overrides GetRealTypeObj get a clone of its
            // own type. Only the four properties declared here are copied into it. The cast throws
            // InvalidCastException if an override returns something that is not a
            // ChipSM16136ExtendProperty.
            ChipSM16136ExtendProperty tempExtendProperty = (ChipSM16136ExtendProperty)GetRealTypeObj();
            if (CopyTo(tempExtendProperty))
            {
                return tempExtendProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Supplies the fresh instance that Clone fills. A subclass overrides it so that Clone
        /// produces that subclass.
        /// </summary>
        protected virtual object GetRealTypeObj()
        {
            return new ChipSM16136ExtendProperty();
        }
    }
}
