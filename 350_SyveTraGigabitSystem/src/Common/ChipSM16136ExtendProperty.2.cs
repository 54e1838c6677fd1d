/*
 * Holds four bindable settings for one chip: the BlankingEnable switch with a byte
 * BlankingVoltage, and the LowImproveEnable flag with a 16-bit LowImproveValue. Each setter stores
 * its field and then calls NotifyPropertyChanged with the property name. CopyTo copies all four
 * values onto another instance, and Clone gets its target from the overridable GetRealTypeObj
 * before copying into it.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16136ExtendProperty : ChipBaseExtendPropey
    {
        private bool _blankingEnable = false;//消隐使能默认是关闭。

        public bool BlankingEnable
        {
            get { return _blankingEnable; }
            set
            {
                _blankingEnable = value;
                NotifyPropertyChanged("BlankingEnable");
            }
        }

        private byte _blankingVoltage = 0;//消隐电压值，默认是0.

        public byte BlankingVoltage
        {
            get { return _blankingVoltage; }
            set
            {
                _blankingVoltage = value;
                NotifyPropertyChanged("BlankingVoltage");
            }
        }
        

        private ushort _lowImproveValue = 0;

        public ushort LowImproveValue
        {
            get { return _lowImproveValue; }
            set
            {
                _lowImproveValue = value;
                NotifyPropertyChanged("LowImproveValue");
            }
        }

        private bool _lowImproveEnable= false;

        public bool LowImproveEnable
        {
            get { return _lowImproveEnable; }
            set
            {
                _lowImproveEnable = value;
                NotifyPropertyChanged("LowImproveEnable");
            }
        }

        /// <summary>
        /// Returns false on null or a non-matching type; otherwise it copies only the four values
        /// declared in this class, so a subclass has to copy its own additions itself.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipSM16136ExtendProperty)) return false;
            ChipSM16136ExtendProperty realobj = obj as ChipSM16136ExtendProperty;
            realobj.BlankingEnable = this.BlankingEnable;
            realobj.BlankingVoltage = this.BlankingVoltage;
            realobj.LowImproveEnable = this.LowImproveEnable;
            realobj.LowImproveValue = this.LowImproveValue;
            return true;
        }

        public override object Clone()
        {
            // The cast throws InvalidCastException if an override of GetRealTypeObj returns
            // something that is neither this type nor a subclass of it.
            ChipSM16136ExtendProperty realtype = (ChipSM16136ExtendProperty)GetRealTypeObj();
            if (CopyTo(realtype)) return realtype;
            return null;
        }
        /// <summary>
        /// Overriding this lets a subclass make Clone produce an instance of its own type.
        /// </summary>
        protected virtual object GetRealTypeObj()
        {
            return new ChipSM16136ExtendProperty();
        }
    }
}
