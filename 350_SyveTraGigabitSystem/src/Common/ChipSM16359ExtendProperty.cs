/*
 * Holds SM16359 chip settings as individual fields plus four 16-bit register words. Each is
 * exposed through a property whose setter stores the value and then calls NotifyPropertyChanged
 * with the property's name. This class itself neither packs the settings into the register words
 * nor unpacks them: both are stored and copied independently, and keeping them consistent is up to
 * callers. CopyTo assigns every property of another instance through these setters, so the target
 * raises one change notification per property. Clone builds a fresh instance and fills it the same
 * way.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM16359扩展属性类
    /// </summary>
    public class ChipSM16359ExtendProperty : ChipBaseExtendPropey
    {
        #region 私有变量

        /// <summary>消影功能</summary>
        private bool _isShadowsEnable = true;

        /// <summary>
        /// 第一寄存器配置字段
        /// </summary> 
        private ushort _regValueConfigFirst = 0xFF39;

        /// <summary>低灰补偿2 </summary>
        private byte _lowAshCompensationTwo;

        /// <summary>低灰补偿1</summary>
        private byte _lowAshCompensationOne;

        /// <summary>
        /// 开短路功能
        /// </summary>
        private bool _isOpenTest;

        /// <summary>
        /// 开短路电压档次
        /// </summary>
        private byte _openTestVoltageGrade;

        /// <summary>
        /// 消隐模式
        /// </summary>
        private byte _blankingMode = 2;

        /// <summary>
        /// 第二寄存器配置字段
        /// </summary>
        private ushort _regValueConfigSecond = 0x000B;

        /// <summary>
        /// 节能模式
        /// </summary>
        private bool _isEnergySaving;

        /// <summary>
        /// 消隐间隔时间1
        /// </summary>
        private byte _shadowVoltageOne;

        /// <summary>
        /// 消隐间隔时间2
        /// </summary>
        private byte _shadowVoltageTwo;

        /// <summary>
        /// 第三寄存器配置字段
        /// </summary>
        private ushort _regValueConfigThird = 0x0C00;

        /// <summary>
        /// 第四寄存器配置字段
        /// </summary>
        private ushort _regValueConfigForth;

        /// <summary>
        /// 告警模式
        /// </summary>
        private bool _isAdvancedMode;

        /// <summary>
        /// PWM模式
        /// </summary>
        private byte _pwmMode;

        #endregion

        #region 公开变量

        /// <summary>
        /// 消影功能
        /// </summary>
        public bool IsShadowsEnable
        {
            // The backing field starts as true, so a new instance has this feature on until it is
            // set otherwise.
            get { return _isShadowsEnable; }
            set
            {
                _isShadowsEnable = value;
                // The string passed must equal the property name, and every setter here follows
                // that rule, so renaming a property means changing its string too. The
                // notification fires on every assignment, even when the value is unchanged.
                NotifyPropertyChanged("IsShadowsEnable");
            }
        }

        /// <summary>
        /// 低灰补偿2 
        /// </summary>
        public byte LowAshCompensationTwo
        {
            get { return _lowAshCompensationTwo; }
            set
            {
                _lowAshCompensationTwo = value;
                NotifyPropertyChanged("LowAshCompensationTwo");
            }
        }

        /// <summary>
        /// 第一寄存器配置字段 
        /// </summary>
        public ushort RegValueConfigFirst
        {
            // Defaults to 0xFF39; the second, third and fourth register words default to 0x000B,
            // 0x0C00 and 0.
            get { return _regValueConfigFirst; }
            set
            {
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst");
            }
        }

        /// <summary>
        /// 低灰补偿1
        /// </summary>
        public byte LowAshCompensationOne
        {
            get { return _lowAshCompensationOne; }
            set
            {
                _lowAshCompensationOne = value;
                NotifyPropertyChanged("LowAshCompensationOne");
            }
        }

        /// <summary>
        /// 开短路功能
        /// </summary>
        public bool IsOpenTest
        {
            get { return _isOpenTest; }
            set
            {
                _isOpenTest = value;
                NotifyPropertyChanged("IsOpenTest");
            }
        }

        /// <summary>
        /// 开短路电压档次
        /// </summary>
        public byte OpenTestVoltageGrade
        {
            get { return _openTestVoltageGrade; }
            set
            {
                _openTestVoltageGrade = value;
                NotifyPropertyChanged("OpenTestVoltageGrade");
            }
        }

        /// <summary>
        /// 消隐模式 
        /// </summary>
        public byte BlankingMode
        {
            // Defaults to 2, while the other byte settings start at 0.
            get { return _blankingMode; }
            set
            {
                _blankingMode = value;
                NotifyPropertyChanged("BlankingMode");
            }
        }

        /// <summary>
        /// 第二寄存器配置字段
        /// </summary>
        public ushort RegValueConfigSecond
        {
            get { return _regValueConfigSecond; }
            set
            {
                _regValueConfigSecond = value;
                NotifyPropertyChanged("RegValueConfigSecond");
            }
        }

        /// <summary>
        /// 节能模式
        /// </summary>
        public bool IsEnergySaving
        {
            get { return _isEnergySaving; }
            set
            {
                _isEnergySaving = value;
                NotifyPropertyChanged("IsEnergySaving");
            }
        }

        /// <summary>
        /// 消隐间隔时间1
        /// </summary>
        public byte ShadowVoltageOne
        {
            get { return _shadowVoltageOne; }
            set
            {
                _shadowVoltageOne = value;
                NotifyPropertyChanged("ShadowVoltageOne");
            }
        }

        /// <summary>
        /// 消隐间隔时间2 
        /// </summary>
        public byte ShadowVoltageTwo
        {
            get { return _shadowVoltageTwo; }
            set
            {
                _shadowVoltageTwo = value;
                NotifyPropertyChanged("ShadowVoltageTwo");
            }
        }

        /// <summary>
        /// 第三寄存器配置字段
        /// </summary>
        public ushort RegValueConfigThird
        {
            get { return _regValueConfigThird; }
            set
            {
                _regValueConfigThird = value;
                NotifyPropertyChanged("RegValueConfigThird");
            }
        }

        /// <summary>
        /// 第四寄存器配置字段
        /// </summary>
        public ushort RegValueConfigForth
        {
            get { return _regValueConfigForth; }
            set
            {
                _regValueConfigForth = value;
                NotifyPropertyChanged("RegValueConfigForth");
            }
        }

        /// <summary>
        /// 告警模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// PWM模式
        /// </summary>
        public byte PWMModle
        {
            get { return _pwmMode; }
            set
            {
                _pwmMode = value;
                // The notification name uses the property's own spelling, PWMModle, not the field
                // name.
                NotifyPropertyChanged("PWMModle");
            }
        }

        #endregion

        #region 公开函数
        /// <summary>
        /// 把当前复制数据到参数的对象中
        /// </summary>
        /// <param name="obj">待复制的实体</param>
        /// <returns>true:复制成功,false:复制失败</returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or for another type without changing obj.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipSM16359ExtendProperty))
            {
                return false;
            }

            ChipSM16359ExtendProperty result = (ChipSM16359ExtendProperty)obj;
            // Each assignment goes through the target's setter, so the target raises a change
            // notification for each of the fifteen properties before the base copy runs.
            result.IsShadowsEnable = IsShadowsEnable;

            result.LowAshCompensationTwo = LowAshCompensationTwo;
            // The register word is copied as stored, alongside the individual settings, and is not
            // rebuilt from them.
            result.RegValueConfigFirst = RegValueConfigFirst;
            result.LowAshCompensationOne = LowAshCompensationOne;
            result.IsOpenTest = IsOpenTest;

            result.OpenTestVoltageGrade = OpenTestVoltageGrade;
            result.BlankingMode = BlankingMode;
            result.RegValueConfigSecond = RegValueConfigSecond;
            result.IsEnergySaving = IsEnergySaving;

            result.ShadowVoltageOne = ShadowVoltageOne;
            result.ShadowVoltageTwo = ShadowVoltageTwo;
            result.RegValueConfigThird = RegValueConfigThird;
            result.RegValueConfigForth = RegValueConfigForth;

            result.IsAdvancedMode = IsAdvancedMode;
            result.PWMModle = PWMModle;

            // This class's values are already on obj even if the base copy reports failure; only
            // the base result decides the return value.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆后的对象</returns>
        public override object Clone()
        {
            // The new instance first holds the initialiser defaults, which CopyTo then overwrites;
            // null is returned if CopyTo fails.
            ChipSM16359ExtendProperty result = new ChipSM16359ExtendProperty();
            if (this.CopyTo(result))
            {
                return result;
            }

            return null;
        }

        #endregion
    }

}
