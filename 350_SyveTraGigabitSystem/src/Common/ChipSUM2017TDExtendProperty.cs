/*
 * Holds the SUM2017TD chip type's advanced-mode flag and four 16-bit register words for red,
 * green, blue and VRed. Each setter stores the value and raises NotifyPropertyChanged under the
 * property's name. CopyTo copies all five values to another instance, and Clone uses it to build a
 * copy.
 */
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 此类描述SUM2017TD类型的芯片的扩展属性。
    /// </summary>
    public class ChipSUM2017TDExtendProperty : ChipBaseExtendPropey
    {
        #region 属性变量
        private bool _isAdvancedMode = false;
    
        #endregion

        #region 属性

        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// Red, green and blue start at 0x74FF. The VRed word below has no initializer, so it
        /// starts at 0.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0x74FF;
        public ushort RedRegValueConfigFirst
        {
            get
            {
                return _redRegValueConfigFirst;
            }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        private ushort _greenRegValueConfigFirst = 0x74FF;
        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return _greenRegValueConfigFirst;
            }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        private ushort _blueRegValueConfigFirst = 0x74FF;
        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return _blueRegValueConfigFirst;
            }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        private ushort _vRedRegValueConfigFirst;
        public ushort VRedRegValueConfigFirst
        {
            get
            {
                return _vRedRegValueConfigFirst;
            }
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }
        #endregion


        /// <summary>
        /// Returns false for a null target or one that is not a ChipSUM2017TDExtendProperty.
        /// Otherwise it sets all five values through the target's setters, raising five change
        /// notices there, and returns true without calling the base CopyTo.
        /// </summary>
        public override bool CopyTo(object obj)
        {

            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipSUM2017TDExtendProperty))
            {
                return false;
            }

            ChipSUM2017TDExtendProperty chipExtendProperty = (ChipSUM2017TDExtendProperty)obj;

            chipExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            chipExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            chipExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            chipExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            chipExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }


        /// <summary>
        /// CopyTo succeeds for this freshly made instance, so with the CopyTo above the filled copy
        /// is returned rather than null.
        /// </summary>
        public override object Clone()
        {
            ChipSUM2017TDExtendProperty chipExtendProperty = new ChipSUM2017TDExtendProperty();
            if (this.CopyTo(chipExtendProperty))
            {
                return chipExtendProperty;
            }
            return null;
        }
    }
}
