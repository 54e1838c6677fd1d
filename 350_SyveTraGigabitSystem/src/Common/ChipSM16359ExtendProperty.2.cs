/*
 * Holds a chip's settings as properties whose setters store into private backing fields and raise
 * NotifyPropertyChanged with the property's own name. Starting values come from the field
 * initializers near the end of the class. The 16-bit RegValueConfig properties keep raw register
 * words alongside the individual settings. Nothing here keeps the two in agreement or packs
 * settings into bytes. CopyTo assigns through the public setters, so the target raises a change
 * notification for each property before the base class copies its own state.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16359ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 开启重影消除
        /// </summary>
        public bool IsShadowsEnable
        {
            get { return _isShadowsEnable; }
            set
            {
                // The value is stored as given, with no range check or comparison against the old
                // value.
                _isShadowsEnable = value;
                // The notification fires on every assignment, including one that leaves the value
                // unchanged. The string must stay equal to the property name, or listeners bound
                // by name will not see the update.
                NotifyPropertyChanged("IsShadowsEnable");
            }
        }

        /// <summary>
        ///  灰阶在 1~255 的低灰补偿，细节调节
        /// </summary>
        public byte LowAshCompensationTwo
        {
            get { return _lowAshCompensationTwo; }
            set
            {
                // Any byte is accepted; no limit is applied here.
                _lowAshCompensationTwo = value;
                NotifyPropertyChanged("LowAshCompensationTwo");
            }
        }

        /// <summary>
        /// 自定义通信方式重配置寄存器1
        /// </summary>
        public ushort RegValueConfigFirst
        {
            get { return _regValueConfigFirst; }
            set
            {
                // The raw 16-bit word is kept as given and is not split into or derived from the
                // other properties.
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst");
            }
        }

        /// <summary>
        /// 灰阶在 0~1 的低灰补偿，这里主要是针对暗灰情况
        /// </summary>
        public byte LowAshCompensationOne
        {
            get { return _lowAshCompensationOne; }
            set
            {
                // Like the other compensation value, this accepts any byte.
                _lowAshCompensationOne = value;
                NotifyPropertyChanged("LowAshCompensationOne");
            }
        }

        /// <summary>
        /// 开路检测功能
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
        /// 为开路判断的阈值
        /// </summary>
        public byte OpenTestVoltageGrade
        {
            get { return _openTestVoltageGrade; }
            set
            {
                // The threshold is stored without validation against IsOpenTest; the two are set
                // independently.
                _openTestVoltageGrade = value;
                NotifyPropertyChanged("OpenTestVoltageGrade");
            }
        }

        /// <summary>
        /// 选择需要消除重影的 LED 灯。从 0~65535 共有 2 的 16 次方种组合，
        /// 00H 代表消除全部 LED 灯重影，FFH 代表不消除重影
        /// </summary>
        public byte BlankingMode
        {
            get { return _blankingMode; }
            set
            {
                // This starts at 2 from its field initializer and accepts any byte.
                _blankingMode = value;
                NotifyPropertyChanged("BlankingMode");
            }
        }
        /// <summary>
        ///  自定义通信方式重配置寄存器2
        /// </summary>
        public ushort RegValueConfigSecond
        {
            get { return _regValueConfigSecond; }
            set
            {
                // Like the other register words, this is a raw value that is not checked against
                // the individual settings.
                _regValueConfigSecond = value;
                NotifyPropertyChanged("RegValueConfigSecond");
            }
        }

        /// <summary>
        /// 省电模式控制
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
        /// 消隐电压调节【低八位】
        /// </summary>
        public byte ShadowVoltageOne
        {
            get { return _shadowVoltageOne; }
            set
            {
                // The low part of the blanking voltage is stored as a separate byte.
                _shadowVoltageOne = value;
                NotifyPropertyChanged("ShadowVoltageOne");
            }
        }

        /// <summary>
        /// 消隐电压调节【高四位】
        /// </summary>
        public byte ShadowVoltageTwo
        {
            get { return _shadowVoltageTwo; }
            set
            {
                // This is stored as a full byte; nothing here combines it with ShadowVoltageOne or
                // limits it to four bits.
                _shadowVoltageTwo = value;
                NotifyPropertyChanged("ShadowVoltageTwo");
            }
        }

        /// <summary>
        ///  自定义通信方式重配置寄存器3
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
        ///  自定义通信方式重配置寄存器4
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
        /// 高级功能控制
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
        /// The backing field is _pwmMode, while the notification string uses the property's
        /// spelling "PWMModle", so a rename must change the property and the string together.
        /// </summary>
        public byte PWMModle
        {
            get { return _pwmMode; }
            set
            {
                _pwmMode = value;
                NotifyPropertyChanged("PWMModle");
            }
        }

        /// <summary>
        /// These are the starting values of a new instance: shadow removal on, BlankingMode 2, and
        /// the first three register words 0xFF39, 0xB and 0xC00, with every other value false or
        /// zero.
        /// </summary>
        private bool _isShadowsEnable = true;
        private byte _lowAshCompensationTwo = 0x0;
        private ushort _regValueConfigFirst = 0xFF39;
        private byte _lowAshCompensationOne = 0x0;
        private bool _isOpenTest = false;
        private byte _openTestVoltageGrade = 0x0;
        private byte _blankingMode = 0x2;
        private ushort _regValueConfigSecond = 0xB;
        private bool _isEnergySaving = false;
        private byte _shadowVoltageOne = 0x0;
        private byte _shadowVoltageTwo = 0x0;
        private ushort _regValueConfigThird = 0xC00;
        private ushort _regValueConfigForth = 0x0;
        private bool _isAdvancedMode = false;
        private byte _pwmMode = 0x0;

        #region ICopy 成员

        /// <summary>
        /// A null target or another type gives false before anything is assigned.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipSM16359ExtendProperty))
            {
                return false;
            }

            ChipSM16359ExtendProperty chipSM16359ExtendProperty = (ChipSM16359ExtendProperty)obj;
            // All fifteen properties are copied through their setters, in this order, so the
            // target raises one notification per line. A property added to the class must also be
            // added here, or Clone will leave it at its initializer.
            chipSM16359ExtendProperty.IsShadowsEnable = this.IsShadowsEnable;//开启重影消除
            chipSM16359ExtendProperty.LowAshCompensationTwo = this.LowAshCompensationTwo;//灰阶在 1~255的低灰补偿，细节调节
            chipSM16359ExtendProperty.RegValueConfigFirst = this.RegValueConfigFirst;//自定义通信方式重配置寄存器1：
            chipSM16359ExtendProperty.LowAshCompensationOne = this.LowAshCompensationOne;//灰阶在 0~1 的低灰补偿，这里主要是针对暗灰情况，
            chipSM16359ExtendProperty.IsOpenTest = this.IsOpenTest;//开路检测功能
            chipSM16359ExtendProperty.OpenTestVoltageGrade = this.OpenTestVoltageGrade;//为开路判断的阈值
            chipSM16359ExtendProperty.BlankingMode = this.BlankingMode;//【07H】LED消隐开关量寄存器
            chipSM16359ExtendProperty.RegValueConfigSecond = this.RegValueConfigSecond;//自定义通信方式重配置寄存器2
            chipSM16359ExtendProperty.IsEnergySaving = this.IsEnergySaving;//省电模式控制
            chipSM16359ExtendProperty.ShadowVoltageOne = this.ShadowVoltageOne;//消隐电压调节
            chipSM16359ExtendProperty.ShadowVoltageTwo = this.ShadowVoltageTwo;//消隐电压调节
            chipSM16359ExtendProperty.RegValueConfigThird = this.RegValueConfigThird;//自定义通信方式重配置寄存器3
            chipSM16359ExtendProperty.RegValueConfigForth = this.RegValueConfigForth;//自定义通信方式重配置寄存器4
            chipSM16359ExtendProperty.IsAdvancedMode = this.IsAdvancedMode;//高级功能控制
            chipSM16359ExtendProperty.PWMModle = this.PWMModle;
            // The result is whatever the base class copy reports, after every property here has
            // already been assigned.
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            // The new instance starts from the field initializers, which CopyTo then overwrites.
            ChipSM16359ExtendProperty chipSM16359ExtendProperty = new ChipSM16359ExtendProperty();
            if (CopyTo(chipSM16359ExtendProperty))
            {
                return chipSM16359ExtendProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
