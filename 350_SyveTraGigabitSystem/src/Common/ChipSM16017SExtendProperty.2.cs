/*
 * Extends the Chip5152ExtendProperty settings with values for the SM16017S chip. These are three
 * red/green/blue byte triples, which their doc comments tag as registers 0xD, 0xE and 0xF, plus an
 * advanced-mode switch and four 16-bit configuration words. Each setter stores the value and then
 * raises NotifyPropertyChanged with the property name. CopyTo writes the fourteen properties
 * declared here into a same-typed target, then passes that target to the base class's CopyTo, and
 * the base's return value becomes the result. Clone builds a default instance and returns it only
 * if that whole chain reports success; otherwise it returns null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 新增恒流芯片参数
    /// </summary>
    public class ChipSM16017SExtendProperty : Chip5152ExtendProperty
    {
        /// <summary>
        /// 0xD 寄存器
        /// </summary>
        private byte _rEliminateAfterLow = 0x05;
        /// <summary>
        /// 0xD 寄存器
        /// </summary>
        public byte REliminateAfterLow
        {
            get
            {
                return this._rEliminateAfterLow;
            }
            set
            {
                this._rEliminateAfterLow = value;
                // The setter accepts any byte without a range check and notifies under the exact
                // property name. Keep that string in step with the property if it is renamed.
                this.NotifyPropertyChanged("REliminateAfterLow");
            }
        }

        /// <summary>
        /// 0xD 寄存器
        /// </summary>
        private byte _gEliminateAfterLow = 0x05;
        /// <summary>
        /// 0xD 寄存器
        /// </summary>
        public byte GEliminateAfterLow
        {
            get
            {
                return this._gEliminateAfterLow;
            }
            set
            {
                this._gEliminateAfterLow = value;
                this.NotifyPropertyChanged("GEliminateAfterLow");
            }
        }

        /// <summary>
        /// 0xD 寄存器
        /// </summary>
        private byte _bEliminateAfterLow = 0x05;
        /// <summary>
        /// 0xD 寄存器
        /// </summary>
        public byte BEliminateAfterLow
        {
            get
            {
                return this._bEliminateAfterLow;
            }
            set
            {
                this._bEliminateAfterLow = value;
                this.NotifyPropertyChanged("BEliminateAfterLow");
            }
        }

        /// <summary>
        /// 0xE 寄存器
        /// </summary>
        private byte _rDimCompensation = 0x00;
        /// <summary>
        /// 0xE 寄存器
        /// </summary>
        public byte RDimCompensation
        {
            get
            {
                return this._rDimCompensation;
            }
            set
            {
                this._rDimCompensation = value;
                this.NotifyPropertyChanged("RDimCompensation");
            }
        }

        /// <summary>
        /// 0xE 寄存器
        /// </summary>
        private byte _gDimCompensation = 0x03;
        /// <summary>
        /// 0xE 寄存器
        /// </summary>
        public byte GDimCompensation
        {
            get
            {
                return this._gDimCompensation;
            }
            set
            {
                this._gDimCompensation = value;
                this.NotifyPropertyChanged("GDimCompensation");
            }
        }

        /// <summary>
        /// 0xE 寄存器
        /// </summary>
        private byte _bDimCompensation = 0x03;
        /// <summary>
        /// 0xE 寄存器
        /// </summary>
        public byte BDimCompensation
        {
            get
            {
                return this._bDimCompensation;
            }
            set
            {
                this._bDimCompensation = value;
                this.NotifyPropertyChanged("BDimCompensation");
            }
        }

        /// <summary>
        /// 0xF 寄存器
        /// </summary>
        private byte _rLowAshImprovement = 0x06;
        /// <summary>
        /// 0xF 寄存器
        /// </summary>
        public byte RLowAshImprovement
        {
            get
            {
                return this._rLowAshImprovement;
            }
            set
            {
                this._rLowAshImprovement = value;
                this.NotifyPropertyChanged("RLowAshImprovement");
            }
        }

        /// <summary>
        /// 0xF 寄存器
        /// </summary>
        private byte _gLowAshImprovement = 0x07;
        /// <summary>
        /// 0xF 寄存器
        /// </summary>
        public byte GLowAshImprovement
        {
            get
            {
                return this._gLowAshImprovement;
            }
            set
            {
                this._gLowAshImprovement = value;
                this.NotifyPropertyChanged("GLowAshImprovement");
            }
        }

        /// <summary>
        /// 0xF 寄存器
        /// </summary>
        private byte _bLowAshImprovement = 0x07;
        /// <summary>
        /// 0xF 寄存器
        /// </summary>
        public byte BLowAshImprovement
        {
            get
            {
                return this._bLowAshImprovement;
            }
            set
            {
                this._bLowAshImprovement = value;
                this.NotifyPropertyChanged("BLowAshImprovement");
            }
        }

        /// <summary>
        /// 是否使用高级配置模式
        /// </summary>
        private bool _isAdvancedMode = false;
        /// <summary>
        /// 是否使用高级配置模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return this._isAdvancedMode;
            }
            set
            {
                this._isAdvancedMode = value;
                this.NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// 模式下红色灰阶配置寄存器值
        /// </summary>
        private UInt16 _redRegValueConfigFirst = 0xA300;
        /// <summary>
        /// 模式下红色灰阶配置寄存器值
        /// </summary>
        public UInt16 RedRegValueConfigFirst
        {
            get
            {
                return this._redRegValueConfigFirst;
            }
            set
            {
                this._redRegValueConfigFirst = value;
                this.NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 模式下绿色灰阶配置寄存器值
        /// </summary>
        private UInt16 _greenRegValueConfigFirst = 0xAF84;
        /// <summary>
        /// 模式下绿色灰阶配置寄存器值
        /// </summary>
        public UInt16 GreenRegValueConfigFirst
        {
            get
            {
                return this._greenRegValueConfigFirst;
            }
            set
            {
                this._greenRegValueConfigFirst = value;
                this.NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 模式下蓝色灰阶配置寄存器值
        /// </summary>
        private UInt16 _blueRegValueConfigFirst = 0xAF84;
        /// <summary>
        /// 模式下蓝色灰阶配置寄存器值
        /// </summary>
        public UInt16 BlueRegValueConfigFirst
        {
            get
            {
                return this._blueRegValueConfigFirst;
            }
            set
            {
                this._blueRegValueConfigFirst = value;
                this.NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 模式下VRed灰阶配置寄存器值
        /// </summary>
        private UInt16 _vRedRegValueConfigFirst = 0xA300;
        /// <summary>
        /// 模式下VRed灰阶配置寄存器值
        /// </summary>
        public UInt16 VRedRegValueConfigFirst
        {
            get
            {
                return this._vRedRegValueConfigFirst;
            }
            set
            {
                this._vRedRegValueConfigFirst = value;
                this.NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }

        #region ICloneable 成员
        /// <summary>
        /// 复制自身到目标实例，并返回目标实例
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The is test accepts this type and its subclasses. Null or any other type returns
            // false before anything is written or the base is called.
            if (!(obj is ChipSM16017SExtendProperty))
            {
                return false;
            }

            ChipSM16017SExtendProperty objTarget = (ChipSM16017SExtendProperty)obj;
            // Each assignment runs the target's setter, so every copied property raises its own
            // change notification on the target.
            objTarget.RDimCompensation = this.RDimCompensation;
            objTarget.GDimCompensation = this.GDimCompensation;
            objTarget.BDimCompensation = this.BDimCompensation;
            objTarget.REliminateAfterLow = this.REliminateAfterLow;
            objTarget.GEliminateAfterLow = this.GEliminateAfterLow;
            objTarget.BEliminateAfterLow = this.BEliminateAfterLow;
            objTarget.RLowAshImprovement = this.RLowAshImprovement;
            objTarget.GLowAshImprovement = this.GLowAshImprovement;
            objTarget.BLowAshImprovement = this.BLowAshImprovement;
            objTarget.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            objTarget.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            objTarget.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            objTarget.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            // IsAdvancedMode is the last of this class's values to be written, so a listener that
            // reacts to it on the target already sees the new register values.
            objTarget.IsAdvancedMode = this.IsAdvancedMode;
            // Copies the inherited Chip5152 settings through the base method, whose return value
            // becomes this method's result. If that call returns false, the fourteen values above
            // have already been written to the target.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆当前实例
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipSM16017SExtendProperty objTarget = new ChipSM16017SExtendProperty();
            // This succeeds only if this class's checks and the base CopyTo both succeed.
            // Otherwise the partly filled instance is dropped and null is returned.
            if (this.CopyTo(objTarget))
            {
                return objTarget;
            }

            return null;
        }
        #endregion
    }
}
