/*
 * Holds the extra settings for the 5153 driver chip, on top of those inherited from
 * Chip5152ExtendProperty. It has byte and bool tuning values, plus a third set of 16-bit register
 * command words for red, green, blue and red 2.5V. Every setter stores its value and then raises
 * NotifyPropertyChanged with the property's own name, so anything bound by name sees each change.
 * CopyTo writes this class's values into another Chip5153ExtendProperty through those setters,
 * then passes the same target to the base CopyTo and returns its result. Clone builds a fresh
 * instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5153芯片专用配置信息
    /// </summary>
    public class Chip5153ExtendProperty : Chip5152ExtendProperty
    {
        /// <summary>
        /// The setter raises the change notification on every assignment, even when the new value
        /// equals the old one. The string passed must stay identical to the property name, or
        /// listeners bound by name will not refresh. The other setters in this class follow the
        /// same store-then-notify pattern.
        /// </summary>
        public byte EliminateAfterLow
        {
            get
            {
                return _eliminateAfterLow;
            }
            set
            {
                _eliminateAfterLow = value;
                NotifyPropertyChanged("EliminateAfterLow");
            }
        }

        /// <summary>
        /// Byte-valued settings such as this one accept any value from 0 to 255, and no setter in
        /// this class clamps or validates. Any range rule must be enforced by whoever assigns them.
        /// </summary>
        public byte FirstSweepEliminationMaster
        {
            get
            {
                return _firstSweepEliminationMaster;
            }
            set
            {
                _firstSweepEliminationMaster = value;
                NotifyPropertyChanged("FirstSweepEliminationMaster");
            }
        }
        /// <summary>
        /// Bool settings start as false and are copied as they are. Setting true or false always
        /// raises the notification, whether or not the value changed.
        /// </summary>
        public bool FirstSweepEliminationMedium
        {
            get
            {
                return _firstSweepEliminationMedium;
            }
            set
            {
                _firstSweepEliminationMedium = value;
                NotifyPropertyChanged("FirstSweepEliminationMedium");
            }
        }
        public byte FirstSweepEliminationSecond
        {
            get
            {
                return _firstSweepEliminationSecond;
            }
            set
            {
                _firstSweepEliminationSecond = value;
                NotifyPropertyChanged("FirstSweepEliminationSecond");
            }
        }
        public byte LowAshColorCompensationOne
        {
            get
            {
                return _lowAshColorCompensationOne;
            }
            set
            {
                _lowAshColorCompensationOne = value;
                NotifyPropertyChanged("LowAshColorCompensationOne");
            }
        }
        public byte LowAshColorCompensationTwo
        {
            get
            {
                return _lowAshColorCompensationTwo;
            }
            set
            {
                _lowAshColorCompensationTwo = value;
                NotifyPropertyChanged("LowAshColorCompensationTwo");
            }
        }
        public bool LowAshEnhanceUniformity
        {
            get
            {
                return _lowAshEnhanceUniformity;
            }
            set
            {
                _lowAshEnhanceUniformity = value;
                NotifyPropertyChanged("LowAshEnhanceUniformity");
            }
        }
        public bool GrayHorizontalStripesEliminate
        {
            get
            {
                return _grayHorizontalStripesEliminate;
            }
            set
            {
                _grayHorizontalStripesEliminate = value;
                NotifyPropertyChanged("GrayHorizontalStripesEliminate");
            }
        }

        public bool EnhancedModeOne
        {
            get
            {
                return _enhancedModeOne;
            }
            set
            {
                _enhancedModeOne = value;
                NotifyPropertyChanged("EnhancedModeOne");
            }
        }
        public bool SlowOpen
        {
            get
            {
                return _slowOpen;
            }
            set
            {
                _slowOpen = value;
                NotifyPropertyChanged("SlowOpen");
            }
        }
        /// <summary>
        /// SwapErrorPoint is stored as a raw byte with no range check. CopyTo carries it across
        /// after the register words.
        /// </summary>
        public byte SwapErrorPoint
        {
            get
            {
                return _swapErrorPoint;
            }
            set
            {
                _swapErrorPoint = value;
                NotifyPropertyChanged("SwapErrorPoint");
            }
        }
        public bool EnhancedModeTwo
        {
            get
            {
                return _enhancedModeTwo;
            }
            set
            {
                _enhancedModeTwo = value;
                NotifyPropertyChanged("EnhancedModeTwo");
            }
        }


        #region 寄存器配置33
        /// <summary>
        /// 红色配置寄存器第三个命令
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            // The four third-command words are plain ushort values with no validation. CopyTo
            // copies all four, so a register word added here also needs a line there, or Clone
            // will leave it at zero.
            get
            {
                return _redRegValueConfigThird;
            }
            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        /// <summary>
        /// 绿色配置寄存器第三个命令
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get
            {
                return _greenRegValueConfigThird;
            }
            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }

        /// <summary>
        /// 蓝色配置寄存器第三个命令
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get
            {
                return _blueRegValueConfigThird;
            }
            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }

        /// <summary>
        /// 红色2.5V配置寄存器第三个命令
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get
            {
                return _vRedRegValueConfigThird;
            }
            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }
        #endregion


        #region 字段定义
        /// <summary>
        /// All fields start at zero or false. A freshly constructed instance, including the one
        /// Clone creates before CopyTo runs, holds these defaults until values are copied over.
        /// </summary>
        private byte _eliminateAfterLow = 00;
        private byte _firstSweepEliminationMaster = 00;
        private bool _firstSweepEliminationMedium = false;
        private byte _firstSweepEliminationSecond = 00;
        private byte _lowAshColorCompensationOne = 00;
        private byte _lowAshColorCompensationTwo = 00;
        private bool _lowAshEnhanceUniformity = false;
        private bool _grayHorizontalStripesEliminate = false;
        private bool _enhancedModeOne = false;
        private bool _slowOpen = false;
        private byte _swapErrorPoint = 00;
        private bool _enhancedModeTwo = false;

        //3月初调试
        private ushort _redRegValueConfigThird = 0x0000;
        private ushort _greenRegValueConfigThird = 0x0000;
        private ushort _blueRegValueConfigThird = 0x0000;
        private ushort _vRedRegValueConfigThird = 0x0000;
        #endregion
        /// <summary>
        /// Returns false without touching the target when obj is null or not a
        /// Chip5153ExtendProperty. The type test also accepts any subclass, which then receives
        /// only the members known to this class and its bases.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            else if (!(obj is Chip5153ExtendProperty))
            {
                return false;
            }
            else
            {
                // Each assignment below goes through the target's public setter, so the target
                // raises one change notification per copied member.
                Chip5153ExtendProperty copyToObj = (Chip5153ExtendProperty)obj;
                
                //2020年9月1更新5153新增寄存器c0/c1
                copyToObj.EliminateAfterLow = this.EliminateAfterLow;
                copyToObj.EnhancedModeOne = this.EnhancedModeOne;
                copyToObj.EnhancedModeTwo = this.EnhancedModeTwo;
                copyToObj.FirstSweepEliminationMaster = this.FirstSweepEliminationMaster;
                copyToObj.FirstSweepEliminationMedium = this.FirstSweepEliminationMedium;
                copyToObj.FirstSweepEliminationSecond = this.FirstSweepEliminationSecond;
                copyToObj.GrayHorizontalStripesEliminate = this.GrayHorizontalStripesEliminate;
                copyToObj.LowAshColorCompensationOne = this.LowAshColorCompensationOne;
                copyToObj.LowAshColorCompensationTwo = this.LowAshColorCompensationTwo;
                copyToObj.LowAshEnhanceUniformity = this.LowAshEnhanceUniformity;

                //03月初调试 寄存器33
                copyToObj.RedRegValueConfigThird = this.RedRegValueConfigThird;
                copyToObj.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
                copyToObj.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
                copyToObj.VRedRegValueConfigThird = this.VRedRegValueConfigThird;

                // SlowOpen and SwapErrorPoint are copied after the register words. The order has
                // no effect on the result, since every setter only stores its value.
                copyToObj.SlowOpen = this.SlowOpen;
                copyToObj.SwapErrorPoint = this.SwapErrorPoint;
                
                // The base class then copies its own members into the same target, and its return
                // value becomes this method's result. A false from the base therefore reaches
                // callers even though this class's members have already been written.
                return base.CopyTo(obj);
            }
        }

        /// <summary>
        /// The new instance is returned only when CopyTo reports success; otherwise null is
        /// returned. Callers must check the result before casting and using it.
        /// </summary>
        public override object Clone()
        {
            Chip5153ExtendProperty obj = new Chip5153ExtendProperty();
            if (CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }
    }
}
