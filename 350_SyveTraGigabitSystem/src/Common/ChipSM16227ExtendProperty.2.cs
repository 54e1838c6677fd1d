/*
 * Holds the settings for the SM16227 constant-current chip. There are four red/green/blue groups
 * of int values: two ghost-elimination levels, an offset compensation and a first compensation.
 * There is also an advanced-mode switch and four 16-bit configuration words. Every field starts at
 * 0 or false, so a new instance is an all-zero configuration. Each setter stores the value and
 * then calls NotifyPropertyChanged with the property name. CopyTo copies the seventeen properties
 * declared here into a same-typed target without touching inherited state, and Clone creates a
 * default instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 新增恒流芯片参数
    /// </summary>
    public class ChipSM16227ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 消隐档一写入数据红色占比
        /// </summary>
        private int _rUnderEliminateGhostOne = 0;
        /// <summary>
        /// 消隐档一写入数据红色占比
        /// </summary>
        public int RUnderEliminateGhostOne
        {
            get
            {
                return this._rUnderEliminateGhostOne;
            }
            set
            {
                this._rUnderEliminateGhostOne = value;
                // The value is stored first and the notification raised after, so a handler that
                // reads the property sees the new value. The string must equal the property name
                // for listeners to match it. Every setter in this class follows this pattern.
                this.NotifyPropertyChanged("RUnderEliminateGhostOne");
            }
        }

        /// <summary>
        /// 消隐档一写入数据绿色占比
        /// </summary>
        private int _gUnderEliminateGhostOne = 0;
        /// <summary>
        /// 消隐档一写入数据绿色占比
        /// </summary>
        public int GUnderEliminateGhostOne
        {
            get
            {
                return this._gUnderEliminateGhostOne;
            }
            set
            {
                this._gUnderEliminateGhostOne = value;
                this.NotifyPropertyChanged("GUnderEliminateGhostOne");
            }
        }

        /// <summary>
        /// 消隐档一写入数据蓝色占比
        /// </summary>
        private int _bUnderEliminateGhostOne = 0;
        /// <summary>
        /// 消隐档一写入数据蓝色占比
        /// </summary>
        public int BUnderEliminateGhostOne
        {
            get
            {
                return this._bUnderEliminateGhostOne;
            }
            set
            {
                this._bUnderEliminateGhostOne = value;
                this.NotifyPropertyChanged("BUnderEliminateGhostOne");
            }
        }

        /// <summary>
        /// 消隐档二写入数据红色占比
        /// </summary>
        private int _rUnderEliminateGhostTwo = 0;
        /// <summary>
        /// 消隐档二写入数据红色占比
        /// </summary>
        public int RUnderEliminateGhostTwo
        {
            get
            {
                return this._rUnderEliminateGhostTwo;
            }
            set
            {
                this._rUnderEliminateGhostTwo = value;
                this.NotifyPropertyChanged("RUnderEliminateGhostTwo");
            }
        }

        /// <summary>
        /// 消隐档二写入数据绿色占比
        /// </summary>
        private int _gUnderEliminateGhostTwo = 0;
        /// <summary>
        /// 消隐档二写入数据绿色占比
        /// </summary>
        public int GUnderEliminateGhostTwo
        {
            get
            {
                return this._gUnderEliminateGhostTwo;
            }
            set
            {
                this._gUnderEliminateGhostTwo = value;
                this.NotifyPropertyChanged("GUnderEliminateGhostTwo");
            }
        }

        /// <summary>
        /// 消隐档二写入数据蓝色占比
        /// </summary>
        private int _bUnderEliminateGhostTwo = 0;
        /// <summary>
        /// 消隐档二写入数据蓝色占比
        /// </summary>
        public int BUnderEliminateGhostTwo
        {
            get
            {
                return this._bUnderEliminateGhostTwo;
            }
            set
            {
                this._bUnderEliminateGhostTwo = value;
                this.NotifyPropertyChanged("BUnderEliminateGhostTwo");
            }
        }

        /// <summary>
        /// 偏移补偿写入数据红色占比
        /// </summary>
        private int _rOffsetCompsation = 0;
        /// <summary>
        /// 偏移补偿写入数据红色占比
        /// </summary>
        public int ROffsetCompsation
        {
            get
            {
                return this._rOffsetCompsation;
            }
            set
            {
                this._rOffsetCompsation = value;
                this.NotifyPropertyChanged("ROffsetCompsation");
            }
        }

        /// <summary>
        /// 偏移补偿写入数据绿色占比
        /// </summary>
        private int _gOffsetCompsation = 0;
        /// <summary>
        /// 偏移补偿写入数据绿色占比
        /// </summary>
        public int GOffsetCompsation
        {
            get
            {
                return this._gOffsetCompsation;
            }
            set
            {
                this._gOffsetCompsation = value;
                this.NotifyPropertyChanged("GOffsetCompsation");
            }
        }

        /// <summary>
        /// 偏移补偿写入数据蓝色占比
        /// </summary>
        private int _bOffsetCompsation = 0;
        /// <summary>
        /// 偏移补偿写入数据蓝色占比
        /// </summary>
        public int BOffsetCompsation
        {
            get
            {
                return this._bOffsetCompsation;
            }
            set
            {
                this._bOffsetCompsation = value;
                this.NotifyPropertyChanged("BOffsetCompsation");
            }
        }

        /// <summary>
        /// 首次补偿写入数据红色占比
        /// </summary>
        private int _rFirstCompsation = 0;
        /// <summary>
        /// 首次补偿写入数据红色占比
        /// </summary>
        public int RFirstCompsation
        {
            get
            {
                return this._rFirstCompsation;
            }
            set
            {
                this._rFirstCompsation = value;
                this.NotifyPropertyChanged("RFirstCompsation");
            }
        }

        /// <summary>
        /// 首次补偿写入数据绿色占比
        /// </summary>
        private int _gFirstCompsation = 0;
        /// <summary>
        /// 首次补偿写入数据绿色占比
        /// </summary>
        public int GFirstCompsation
        {
            get
            {
                return this._gFirstCompsation;
            }
            set
            {
                this._gFirstCompsation = value;
                this.NotifyPropertyChanged("GFirstCompsation");
            }
        }

        /// <summary>
        /// 首次补偿写入数据蓝色占比
        /// </summary>
        private int _bFirstCompsation = 0;
        /// <summary>
        /// 首次补偿写入数据蓝色占比
        /// </summary>
        public int BFirstCompsation
        {
            get
            {
                return this._bFirstCompsation;
            }
            set
            {
                this._bFirstCompsation = value;
                this.NotifyPropertyChanged("BFirstCompsation");
            }
        }

        /// <summary>
        /// 高级模式配置
        /// </summary>
        private bool _isAdvancedMode = false;
        /// <summary>
        /// 高级模式配置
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
        /// 模式第一配置红色寄存器值
        /// </summary>
        private UInt16 _redRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置红色寄存器值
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
        /// 模式第一配置绿色寄存器值
        /// </summary>
        private UInt16 _greenRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置绿色寄存器值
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
        /// 模式第一配置蓝色寄存器值
        /// </summary>
        private UInt16 _blueRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置蓝色寄存器值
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
        /// 模式第一配置VRed寄存器值
        /// </summary>
        private UInt16 _vRedRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置VRed寄存器值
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

            // Null or any non-matching type returns false and leaves the target untouched.
            // Subclasses of this type pass the check.
            if (!(obj is ChipSM16227ExtendProperty))
            {
                return false;
            }

            ChipSM16227ExtendProperty objTarget = (ChipSM16227ExtendProperty)obj;
            // Only the seventeen properties declared in this class are written, each through its
            // setter, so the target raises seventeen change notifications. Inherited state is not
            // copied, and no base CopyTo is called.
            objTarget.RUnderEliminateGhostOne = this.RUnderEliminateGhostOne;
            objTarget.GUnderEliminateGhostOne = this.GUnderEliminateGhostOne;
            objTarget.BUnderEliminateGhostOne = this.BUnderEliminateGhostOne;
            objTarget.RUnderEliminateGhostTwo = this.RUnderEliminateGhostTwo;
            objTarget.GUnderEliminateGhostTwo = this.GUnderEliminateGhostTwo;
            objTarget.BUnderEliminateGhostTwo = this.BUnderEliminateGhostTwo;            
            objTarget.ROffsetCompsation = this.ROffsetCompsation;            
            objTarget.GOffsetCompsation = this.GOffsetCompsation;
            objTarget.BOffsetCompsation = this.BOffsetCompsation;
            objTarget.RFirstCompsation = this.RFirstCompsation;
            objTarget.GFirstCompsation = this.GFirstCompsation;
            objTarget.BFirstCompsation = this.BFirstCompsation;
            objTarget.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            objTarget.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            objTarget.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            objTarget.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            // The mode flag is written last, after the twelve colour values and the four words, so
            // a handler that reacts to it on the target finds those already updated.
            objTarget.IsAdvancedMode = this.IsAdvancedMode;
            // Once both checks pass, this reports success; none of the assignments above can make
            // it return false.
            return true;
        }

        /// <summary>
        /// 克隆当前实例
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance passes CopyTo's checks, so Clone returns an object holding this
            // instance's seventeen values and the inherited state of a new instance.
            ChipSM16227ExtendProperty objTarget = new ChipSM16227ExtendProperty();
            if (this.CopyTo(objTarget))
            {
                return objTarget;
            }

            return null;
        }
        #endregion
    }
}
