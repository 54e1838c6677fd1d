/*
 * Holds the 5153-specific settings on top of the members inherited from Chip5152ExtendProperty.
 * These are byte-sized levels, on/off flags and four 16-bit register values. Each property stores
 * its value in a private field and then calls the inherited NotifyPropertyChanged with its own
 * name, so every assignment is reported, including one that repeats the current value. CopyTo
 * writes these values through the target's setters, then passes the same target to the base CopyTo
 * and returns that call's result. Clone builds a fresh instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5153扩展属性
    /// </summary>
    public class Chip5153ExtendProperty : Chip5152ExtendProperty
    {


        /// <summary>
        /// The byte fields in this class accept the full 0 to 255 range with no clamping. None of
        /// the fields has an initializer, so bytes and ushorts start at 0 and bools start at false.
        /// </summary>
        private byte _eliminateAfterLow;
        /// <summary>
        /// 获取或设置低灰后消除
        /// </summary>
        public byte EliminateAfterLow
        {
            get { return _eliminateAfterLow; }
            set
            {
                // The field is written before the notification is raised, so code reacting to the
                // name already reads the new value through the getter.
                _eliminateAfterLow = value;
                // The literal equals the property name. If the property is renamed and this string
                // is not, the reported name no longer matches the property.
                NotifyPropertyChanged("EliminateAfterLow");
            }
        }
        private byte _firstSweepEliminationMaster;
        /// <summary>
        /// 获取或设置第一扫消除参数主
        /// </summary>
        public byte FirstSweepEliminationMaster
        {
            get { return _firstSweepEliminationMaster; }
            set
            {
                _firstSweepEliminationMaster = value;
                NotifyPropertyChanged("FirstSweepEliminationMaster");
            }
        }
        /// <summary>
        /// FirstSweepEliminationMedium is a bool, while its Master and Second siblings are bytes,
        /// so it holds only an on/off state rather than a level.
        /// </summary>
        private bool _firstSweepEliminationMedium;
        /// <summary>
        /// 获取或设置第一扫消除参数中
        /// </summary>
        public bool FirstSweepEliminationMedium
        {
            get { return _firstSweepEliminationMedium; }
            set
            {
                _firstSweepEliminationMedium = value;
                NotifyPropertyChanged("FirstSweepEliminationMedium");
            }
        }

        private byte _firstSweepEliminationSecond;
        /// <summary>
        /// 获取或设置第一扫消除参数次
        /// </summary>
        public byte FirstSweepEliminationSecond
        {
            get { return _firstSweepEliminationSecond; }
            set
            {
                _firstSweepEliminationSecond = value;
                NotifyPropertyChanged("FirstSweepEliminationSecond");
            }
        }
        private byte _lowAshColorCompensationOne;
        /// <summary>
        /// 获取或设置低灰后增亮参数1
        /// </summary>
        public byte LowAshColorCompensationOne
        {
            get { return _lowAshColorCompensationOne; }
            set
            {
                _lowAshColorCompensationOne = value;
                NotifyPropertyChanged("LowAshColorCompensationOne");
            }
        }
        private byte _lowAshColorCompensationTwo;
        /// <summary>
        /// 获取或设置低灰后增亮参数2
        /// </summary>
        public byte LowAshColorCompensationTwo
        {
            get { return _lowAshColorCompensationTwo; }
            set
            {
                _lowAshColorCompensationTwo = value;
                NotifyPropertyChanged("LowAshColorCompensationTwo");
            }
        }
        private bool _lowAshEnhanceUniformity;
        /// <summary>
        /// 获取或设置低灰后增强均匀性
        /// </summary>
        public bool LowAshEnhanceUniformity
        {
            get { return _lowAshEnhanceUniformity; }
            set
            {
                _lowAshEnhanceUniformity = value;
                NotifyPropertyChanged("LowAshEnhanceUniformity");
            }
        }
        private bool _grayHorizontalStripesEliminate;
        /// <summary>
        /// 获取或设置灰色横纹消除
        /// </summary>
        public bool GrayHorizontalStripesEliminate
        {
            get { return _grayHorizontalStripesEliminate; }
            set
            {
                _grayHorizontalStripesEliminate = value;
                NotifyPropertyChanged("GrayHorizontalStripesEliminate");
            }
        }
        /// <summary>
        /// EnhancedModeOne and EnhancedModeTwo are separate flags, and nothing here keeps them
        /// exclusive, so both can be true at once.
        /// </summary>
        private bool _enhancedModeOne;
        /// <summary>
        /// 获取或设置增强模式1
        /// </summary>
        public bool EnhancedModeOne
        {
            get { return _enhancedModeOne; }
            set
            {
                _enhancedModeOne = value;
                NotifyPropertyChanged("EnhancedModeOne");
            }
        }
        private bool _slowOpen;
        /// <summary>
        /// 获取或设置慢开通
        /// </summary>
        public bool SlowOpen
        {
            get { return _slowOpen; }
            set
            {
                _slowOpen = value;
                NotifyPropertyChanged("SlowOpen");
            }
        }
        private byte _swapErrorPoint;
        /// <summary>
        /// 获取或设置坏点置换
        /// </summary>
        public byte SwapErrorPoint
        {
            get { return _swapErrorPoint; }
            set
            {
                _swapErrorPoint = value;
                NotifyPropertyChanged("SwapErrorPoint");
            }
        }
        private bool _enhancedModeTwo;
        /// <summary>
        /// 获取或设置增强模式2
        /// </summary>
        public bool EnhancedModeTwo
        {
            get { return _enhancedModeTwo; }
            set
            {
                _enhancedModeTwo = value;
                NotifyPropertyChanged("EnhancedModeTwo");
            }
        }
        /// <summary>
        /// The four register values are ushorts, so each holds 0 to 65535. They are set and copied
        /// independently, with no check that ties the colours together.
        /// </summary>
        private ushort _redRegValueConfigThird;
        /// <summary>
        /// 获取或设置红色变频配置寄存器3值
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get { return _redRegValueConfigThird; }
            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }
        private ushort _greenRegValueConfigThird;
        /// <summary>
        /// 获取或设置绿色变频配置寄存器3值
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }
        private ushort _blueRegValueConfigThird;
        /// <summary>
        /// 获取或设置蓝色变频配置寄存器3值
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }
        private ushort _vRedRegValueConfigThird;
        /// <summary>
        /// 获取或设置V红色变频配置寄存器3值
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return _vRedRegValueConfigThird; }
            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }


        /// <summary>
        /// Returns false without touching anything when the argument is null or is not a
        /// Chip5153ExtendProperty. The is test also lets a subclass instance through, and only the
        /// members known to this class and its bases are written to it.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5153ExtendProperty))
            {
                return false;
            }

            // The as cast cannot yield null here, because the is test above has already passed.
            // Each assignment goes through the target's setter, so copying into an object raises
            // one change notification per property.
            Chip5153ExtendProperty _newObj = obj as Chip5153ExtendProperty;
            _newObj.EliminateAfterLow = this.EliminateAfterLow;
            _newObj.EnhancedModeOne = this.EnhancedModeOne;
            _newObj.EnhancedModeTwo = this.EnhancedModeTwo;
            _newObj.FirstSweepEliminationMaster = this.FirstSweepEliminationMaster;
            _newObj.FirstSweepEliminationMedium = this.FirstSweepEliminationMedium;
            _newObj.FirstSweepEliminationSecond = this.FirstSweepEliminationSecond;
            _newObj.GrayHorizontalStripesEliminate = this.GrayHorizontalStripesEliminate;
            _newObj.LowAshColorCompensationOne = this.LowAshColorCompensationOne;
            _newObj.LowAshColorCompensationTwo = this.LowAshColorCompensationTwo;
            _newObj.LowAshEnhanceUniformity = this.LowAshEnhanceUniformity;
            _newObj.RedRegValueConfigThird = this.RedRegValueConfigThird;
            _newObj.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            _newObj.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            _newObj.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            _newObj.SlowOpen = this.SlowOpen;
            _newObj.SwapErrorPoint = this.SwapErrorPoint;

            // The 5153 values are written before the base call, so they stay on the target even if
            // the base CopyTo returns false. The base result becomes the overall result and
            // decides what Clone returns.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// Returns a new instance filled through CopyTo, or null when CopyTo reports failure, so
        /// callers must check for null before casting and using the result.
        /// </summary>
        public override object Clone()
        {
            Chip5153ExtendProperty _newObj = new Chip5153ExtendProperty();
            if (CopyTo(_newObj))
            {
                return _newObj;
            }
            return null;
        }
    }
}
