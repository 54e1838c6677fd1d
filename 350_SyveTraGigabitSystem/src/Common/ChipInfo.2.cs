/*
 * Describes one driver chip type: its capability flags, channel count, register layout,
 * transfer-mode flags and a table of gain steps. Most of the code converts between a gain value
 * and an output current, using a formula chosen by ChipType. It also maps a register value, or a
 * per-type default, to an entry in the gain-step table. GetGainRange and GetStepCurrentGain read
 * this instance's own step table, while GetDefaultGain reads the table of the entry registered for
 * the same ChipType in a freshly built ChipInherentProperty. Register-layout values are fixed at
 * construction; the transfer-mode flags are changed through setters afterwards.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 驱动芯片属性信息信息
    /// </summary>
    [Serializable]
    public class ChipInfo
    {
        /// <summary>
        /// 芯片的ID号,主要用于索引芯片在系统中的定义
        /// </summary>
        public ChipType ChipType
        {
            // Selects the branch taken by GetCurrentFromGain, GetGainFromCurrent, GetDefaultGain
            // and GetStepCurrentGain. Changing it after construction changes which branch all four
            // take, while the step table and register fields keep their old values.
            get { return _chipType; }
            set { _chipType = value; }
        }
        /// <summary>
        /// 芯片的描述
        /// </summary>
        public string Discription
        {
            get { return _discription; }
            set { _discription = value; }
        }

        /// <summary>
        /// 芯片是否是可实现芯片带载校正功能的芯片
        /// 注：此项为芯片固有属性
        /// </summary>
        public bool IsCommonChip
        {
            get { return _isCommonChip; }
            set { _isCommonChip = value; }
        }

        /// <summary>
        /// 芯片是否支持设置电流增益
        /// </summary>
        public bool IsSupportCurrentGain
        {
            // Only a stored flag: the gain and current conversions below do not read it and
            // compute for any matching chip type.
            get { return _isSupportCurrentGain; }
            set { _isSupportCurrentGain = value; }
        }

        /// <summary>
        /// 芯片是否支持定点检测
        /// </summary>
        public bool IsSupportPointDetect
        {
            get { return _isSupportPointDetect; }
            set { _isSupportPointDetect = value; }
        }

        /// <summary>
        /// 芯片的通道个数
        /// </summary>
        public byte ChannelNumPerChip
        {
            // Stored as a byte, so the count cannot exceed 255. Every constructor overwrites the
            // field's default of 16.
            get { return _channelCount; }
            set { _channelCount = value; }
        }

        /// <summary>
        /// 芯片配置电流增益及OE占空比寄存器时，不同的增益值对应的寄存器值以及电流值
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Read-only and set only through the constructors, which store the reference passed
            // in. When it is null, GetGainRange reports zeros, but GetStepCurrentGain throws
            // NullReferenceException at its table lookup.
            get { return _currentGainStepInfo; }
        }

        /// <summary>
        /// 芯片寄存器的配置方式
        /// </summary>
        public RegConfigMode RegConfigMode
        {
            // Read-only; only the ten-argument constructor assigns it, so instances built by the
            // other two keep RGB_GLOBAL.
            get { return _regConfigMode; }
        }

        /// <summary>
        /// 芯片的寄存器个数
        /// </summary>
        public int RegNum
        {
            // Only the ten-argument constructor assigns it; the other constructors leave it at 0.
            get { return _regNum; }
        }

        /// <summary>
        /// 芯片的寄存器设置区域 TRUE：寄存器的值设置在0×02区，FALSE：寄存器的值设置在0×00区
        /// </summary>
        public bool RegDataIsIn02Addr
        {
            // Defaults to true; only the ten-argument constructor can make it false.
            get { return _regDataIsIn02Addr; }
        }

        /// <summary>
        /// DCLK的发送方式  TRUE：串发送 FALSE：并发送
        /// </summary>
        public bool DclkIsSeriesOutput
        {
            // No constructor takes this flag or the DDR and edge flags below, so they start false
            // and change only through their setters.
            get { return _dclkIsSeriesOutput; }
            set { _dclkIsSeriesOutput = value; }
        }

        /// <summary>
        /// 芯片是否是DDR传输模式。TRUE：DDR模式  FALSE：非DDR模式
        /// </summary>
        public bool IsDDRMode
        {
            get { return _isDDRMode; }
            set { _isDDRMode = value; }
        }

        /// <summary>
        /// 芯片是否同时使用前后沿计数。TRUE：DDR模式  FALSE：单沿计数
        /// </summary>
        public bool IsDoubleEdgeCount
        {
            get { return _isDoubleEdgeCount; }
            set { _isDoubleEdgeCount = value; }
        }

        /// <summary>
        /// 此DDR模式是否采用前沿计数。TRUE：DDR模式采用上升沿计数   FALSE：单沿计数采用下降沿计数
        /// </summary>
        public bool IsEndRiseEdge
        {
            get { return _isEndRiseEdge; }
            set { _isEndRiseEdge = value; }
        }

        /// <summary>
        /// Set only by the eight-argument constructor or this setter; the ten-argument constructor
        /// leaves it false.
        /// </summary>
        public bool RegValueIn0200 { get => _regValueIn0200; set => _regValueIn0200 = value; }

        /// <summary>
        /// 芯片的ID号,主要用于索引芯片在系统中的定义
        /// </summary>
        private ChipType _chipType = ChipType.Chip_CommonBase;      //默认设置为通用芯片
        /// <summary>
        /// 芯片的描述
        /// </summary>
        private string _discription = string.Empty;
        /// <summary>
        /// 芯片是否是可实现芯片带载校正功能的芯片
        /// 注：此项为芯片固有属性
        /// </summary>
        private bool _isCommonChip = true;   //默认为可校正芯片
        /// <summary>
        /// 芯片是否支持设置电流增益
        /// </summary>
        private bool _isSupportCurrentGain = false;
        /// <summary>
        /// 芯片是否支持定点检测
        /// </summary>
        private bool _isSupportPointDetect = false;
        /// <summary>
        /// 芯片的通道个数
        /// </summary>
        private byte _channelCount = 16;    //默认为16通道
        /// <summary>
        /// 芯片配置电流增益及OE占空比寄存器时，不同的增益值对应的寄存器值以及电流值
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 芯片寄存器的配置方式
        /// </summary>
        private RegConfigMode _regConfigMode = RegConfigMode.RGB_GLOBAL;
        /// <summary>
        /// 芯片的寄存器个数
        /// </summary>
        private int _regNum = 0;
        /// <summary>
        /// 芯片的寄存器设置区域 TRUE：寄存器的值设置在0×02区，FALSE：寄存器的值设置在0×00区
        /// </summary>
        private bool _regDataIsIn02Addr = true;
        /// <summary>
        /// DCLK的发送方式  TRUE：串发送 FALSE：并发送
        /// </summary>
        private bool _dclkIsSeriesOutput = false;

        /// <summary>
        /// 芯片是否是DDR传输模式。TRUE：DDR模式  FALSE：非DDR模式
        /// </summary>
        private bool _isDDRMode = false;

        /// <summary>
        /// 芯片是否同时使用前后沿计数。TRUE：DDR模式  FALSE：单沿计数
        /// </summary>
        private bool _isDoubleEdgeCount = false;

        /// <summary>
        /// 此DDR模式是否采用前沿计数。TRUE：DDR模式采用上升沿计数   FALSE：单沿计数采用下降沿计数
        /// </summary>
        private bool _isEndRiseEdge = false;

        private bool _regValueIn0200 = false;

        /// <summary>
        /// 之前设置的协议类型，用于确定默认增益
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public int BeforeDefaultGainProId = 0;

        /// <summary>
        /// 驱动芯片属性信息信息构造函数
        /// </summary>
        /// <param name="chipType">芯片的ID号,主要用于索引芯片在系统中的定义</param>
        /// <param name="discription">芯片的描述</param>
        public ChipInfo(ChipType chipType, string discription, bool isCommonChip, bool isSupportCurrentGain, bool isSupportPointDetect, byte channelCount, CurrentGainStepInfo currentGainStepInfo)
        {
            // Leaves the register layout at its defaults: RegNum 0, RegDataIsIn02Addr true,
            // RegConfigMode RGB_GLOBAL and RegValueIn0200 false. The step-table reference is
            // stored as given, so later changes to that object show through here.
            this._chipType = chipType;
            this._discription = discription;
            this._isCommonChip = isCommonChip;
            this._isSupportCurrentGain = isSupportCurrentGain;
            this._isSupportPointDetect = isSupportPointDetect;
            this._channelCount = channelCount;
            this._currentGainStepInfo = currentGainStepInfo;
        }

        /// <summary>
        /// 驱动芯片属性信息信息构造函数
        /// </summary>
        /// <param name="chipType">芯片的ID号,主要用于索引芯片在系统中的定义</param>
        /// <param name="discription">芯片的描述</param>
        /// <param name="regValueIn0200">校正后的值是否存储在0200寄存器</param>
        public ChipInfo(ChipType chipType, string discription, bool isCommonChip, bool isSupportCurrentGain, bool isSupportPointDetect, byte channelCount, CurrentGainStepInfo currentGainStepInfo, bool regValueIn0200)
        {
            // Same assignments as the seven-argument constructor plus RegValueIn0200; register
            // count, area flag and configuration mode still keep their defaults.
            this._chipType = chipType;
            this._discription = discription;
            this._isCommonChip = isCommonChip;
            this._isSupportCurrentGain = isSupportCurrentGain;
            this._isSupportPointDetect = isSupportPointDetect;
            this._channelCount = channelCount;
            this._currentGainStepInfo = currentGainStepInfo;
            this._regValueIn0200 = regValueIn0200;
        }

        /// <summary>
        /// 驱动芯片属性信息信息构造函数
        /// </summary>
        /// <param name="chipType">芯片的ID号,主要用于索引芯片在系统中的定义</param>
        /// <param name="discription">芯片的描述</param>
        public ChipInfo(ChipType chipType, string discription, bool isCommonChip, bool isSupportCurrentGain, bool isSupportPointDetect, byte channelCount, CurrentGainStepInfo currentGainStepInfo, int regNum, bool regDataIsIn02Addr, RegConfigMode regConfigMode)
        {
            // Adds register count, area flag and configuration mode to the common fields;
            // RegValueIn0200 is not a parameter and stays false.
            this._chipType = chipType;
            this._discription = discription;
            this._isCommonChip = isCommonChip;
            this._isSupportCurrentGain = isSupportCurrentGain;
            this._isSupportPointDetect = isSupportPointDetect;
            this._channelCount = channelCount;
            this._currentGainStepInfo = currentGainStepInfo;
            this._regNum = regNum;
            this._regDataIsIn02Addr = regDataIsIn02Addr;
            this._regConfigMode = regConfigMode;
        }

        /// <summary>
        /// 根据目前设置的增益，计算当前的电流值（单位：mA）
        /// </summary>
        /// <param name="resitanceValue">电阻设置值（单位：欧）</param>
        /// <param name="currentGain">当前的增益值，即芯片电流寄存器设置的电流值</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Starts at 0, so a chip type that matches no branch below, for example Chip_MY9748 or
            // Chip_FM6126, yields 0 rather than an error. Branches are tested in order and the
            // first match wins, so a type listed in two branches only ever uses the earlier
            // formula.
            float current = 0.0f;
            //根据应用使用的不同芯片计算此芯片的输出电流
            if (this._chipType == ChipType.Chip_MBI5036 ||
                this._chipType == ChipType.Chip_MBI5038 ||
                this._chipType == ChipType.Chip_MBI5042 ||
                this._chipType == ChipType.Chip_SM16136 ||
                this._chipType == ChipType.Chip_MBI5050 ||
                this._chipType == ChipType.Chip_MY9262 ||
                this._chipType == ChipType.Chip_MBI5034 ||
                this._chipType == ChipType.Chip_SCL8060 ||
                this._chipType == ChipType.Chip_MBI5042B ||
                this._chipType == ChipType.Chip_MBIA043 ||
                this._chipType == ChipType.Chip_MBI5043 ||
                this._chipType == ChipType.Chip_MBI5041B ||
                this._chipType == ChipType.Chip_MBI5045 ||
                this._chipType == ChipType.Chip_MBI5039)
            {
                // Worked example: 0.61 × 23 × 1000 = 14030, so gain 1.0 with 1000 Ω gives 14.03,
                // and GetGainFromCurrent divides by the same 14030. A resistance of 0 produces
                // infinity, or NaN for gain 0, because float division does not throw.
                current = 0.61f * currentGain * 23 * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_SUM2028 ||
                this._chipType == ChipType.Chip_TLC5929)
            {
                // There is no ×1000 factor in this branch: gain 2 with 18.3 Ω gives 2.0. The three
                // single-chip branches further down repeat this same expression.
                current = 18.3f * currentGain / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MY9263)
            {
                // The integer 14 is divided by a float, so the arithmetic is done in float: 14 /
                // 1000 × 1.0 × 1000 gives 14, which equals 14000 × gain / resistance.
                current = 14 / resitanceValue * currentGain * 1000;
            }
            else if (this._chipType == ChipType.Chip_SM16027 ||
                this._chipType == ChipType.Chip_SM16169S ||
                this._chipType == ChipType.Chip_SM16159)
            {
                // 9.5 × 1000 = 9500 per unit of gain: gain 0.5 over 950 Ω gives 5.
                current = 9.5f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MY9862 ||
                this._chipType == ChipType.Chip_SM16207S ||
                this._chipType == ChipType.Chip_SM16227 ||
                this._chipType == ChipType.Chip_SM16237P ||
                this._chipType == ChipType.Chip_SM16227P ||
                this._chipType == ChipType.Chip_SM16237
                )
            {
                // No ×1000 factor here: gain 100 with 13 Ω gives 100.
                current = 13f * currentGain / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_SUM2017T)
            {
                current = 18.3f * currentGain / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_SUM2117)
            {
                current = 18.3f * currentGain / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_SUM2017TD)
            {
                current = 18.3f * currentGain / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MY9163)
            {
                // Same shape as the 14 / resistance branch above, but without ×1000; the inverse
                // divides by 18.
                current = 18 / resitanceValue * currentGain;
            }
            else if (this._chipType == ChipType.Chip_MBI5028)
            {
                // The inverse method writes the same 9000 as 625 × 14.4.
                current = 9000f * currentGain / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_DM13H)
            {
                // 0.615 × 65 × 1000 = 39975 per unit of gain, so gain 1 over 3997.5 Ω gives 10.
                current = 0.615f * currentGain * 65 * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_P2518)
            {
                // 0.625 × 16 × 1000 = 10000, so gain 1 over 1000 Ω gives 10.
                current = 0.625f * currentGain * 16 * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_P2510)
            {
                // 0.625 × 15 × 1000 = 9375 per unit of gain.
                current = 0.625f * currentGain * 15 * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5030)
            {
                // 0.63 × 15.5 × 1000 = 9765 per unit of gain.
                current = 0.63f * currentGain * 15.5f * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_RFT3630)
            {
                // 1.20 × 13.12 × 1000 = 15744 per unit of gain.
                current = 1.20f * 13.12f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_SUM2030 ||
                this._chipType == ChipType.Chip_SUM2130 ||
                this._chipType == ChipType.Chip_SUM2018 ||
                this._chipType == ChipType.Chip_SUM2032
                )
            {
                // 9.225 × 1000 = 9225 per unit of gain.
                current = 9.225f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_SUM2033 ||
                this._chipType == ChipType.Chip_SUM2131 ||
                this._chipType == ChipType.Chip_SUM2035 ||
                this._chipType == ChipType.Chip_SUM2135
                )
            {
                // The 18.3 constant matches the single-chip 18.3 branches, but this one has a
                // ×1000 factor, giving 18300 per unit of gain.
                current = 18.3f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5040)
            {
                // 0.305 × 23 × 1000 = 7015 per unit of gain; the next two branches use the same
                // expression.
                current = 0.305f * 23 * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_IT1505)
            {
                current = 0.305f * 23 * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_TLC5948A)
            {
                current = 0.305f * 23 * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MY9268)
            {
                // 9 is an integer, but currentGain is float, so the product is float: 9000 per
                // unit of gain.
                current = 9 * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5224)
            {
                // 18600 per unit of gain; the inverse expresses it as 1.24 × 15 × 1000.
                current = 18.6f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5051 ||
                this._chipType == ChipType.Chip_MBI5052 ||
                this._chipType == ChipType.Chip_SM16158 ||
                this._chipType == ChipType.Chip_MBI5053 ||
                this._chipType == ChipType.Chip_MBI5152 ||
                this._chipType == ChipType.Chip_MBI5151 ||
                this._chipType == ChipType.Chip_MBI5155 ||
                this._chipType == ChipType.Chip_MBI5252 ||
                this._chipType == ChipType.Chip_ICN2053 ||
                this._chipType == ChipType.Chip_ICND2055 ||
                this._chipType == ChipType.Chip_ICN2065 ||
                this._chipType == ChipType.Chip_ICN2050 ||
                this._chipType == ChipType.Chip_MBI5153)
            {
                // 0.61 × 25 × 1000 = 15250, the same divisor the inverse uses for this group.
                current = 0.61f * currentGain * 25 * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5253 ||
                this._chipType == ChipType.Chip_MBI5253B ||
                this._chipType == ChipType.Chip_MBI5359)
            {
                // 0.6 × 24 × 1000 = 14400; the inverse divides by 14400.001.
                current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5253)
            {
                current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5353 || this._chipType == ChipType.Chip_MBI5354)
            {
                // Gain is divided by resistance with no scaling; the inverse is simply current ×
                // resistance.
                current = 1f * currentGain / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MY9266 ||
                this._chipType == ChipType.Chip_MY9373 ||
                this._chipType == ChipType.Chip_MY9269)
            {
                // 9.75 × 1000 = 9750 per unit of gain.
                current = 9.75f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MY9366)
            {
                // 13 × 1000 = 13000 per unit of gain.
                current = 13f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_MBI5051B)
            {
                // 14.400001 × 1000 gives 14400 to within float rounding.
                current = 14.400001f * currentGain * 1000 / resitanceValue;
            }
            else if (this._chipType == ChipType.Chip_UCS9812 || _chipType == ChipType.Chip_SM16188B)
            {
                // Ignores resitanceValue entirely and is linear in the gain: gain 10 gives 0.18 ×
                // 10 + 2 = 3.8.
                current = currentGain * 0.18f + 2;
            }

            return current;
        }


        /// <summary>
        /// 根据输入的电流值，计算此值所对应的电流增益值
        /// </summary>
        /// <param name="resitanceValue">电阻设置值（单位：欧）</param>
        /// <param name="current">电流值</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Mirrors GetCurrentFromGain. Each resistance-based branch divides current ×
            // resistance by the constant the forward formula multiplies by, so feeding a forward
            // result back returns the original gain up to float rounding. Unmatched chip types
            // return 0.
            float currentGain = 0f;
            if (this._chipType == ChipType.Chip_MBI5036 ||
                this._chipType == ChipType.Chip_MBI5038 ||
                this._chipType == ChipType.Chip_MBI5042 ||
                this._chipType == ChipType.Chip_SM16136 ||
                this._chipType == ChipType.Chip_MBI5050 ||
                this._chipType == ChipType.Chip_MY9262 ||
                this._chipType == ChipType.Chip_MBI5034 ||
                this._chipType == ChipType.Chip_SCL8060 ||
                this._chipType == ChipType.Chip_MBI5042B ||
                this._chipType == ChipType.Chip_MBI5043 ||
                this._chipType == ChipType.Chip_MBI5041B ||
                this._chipType == ChipType.Chip_MBIA043 ||
                this._chipType == ChipType.Chip_MBI5045 ||
                this._chipType == ChipType.Chip_MBI5039)
            {
                // 14030 = 0.61 × 23 × 1000: current 14.03 at 1000 Ω gives gain 1.0.
                currentGain = current * resitanceValue / 14030;
            }
            else if (this._chipType == ChipType.Chip_SUM2028 ||
                this._chipType == ChipType.Chip_TLC5929)
            {
                currentGain = current * resitanceValue / 18.3f;
            }
            else if (this._chipType == ChipType.Chip_SM16027 ||
                this._chipType == ChipType.Chip_SM16169S ||
                this._chipType == ChipType.Chip_SM16159)
            {
                // Dividing by 9.5 and then by 1000 divides by 9500: current 5 at 950 Ω gives 0.5.
                currentGain = (current * resitanceValue / 9.5f) / 1000;
            }
            else if (this._chipType == ChipType.Chip_MY9263)
            {
                // Divides by 14000, matching the forward 14 × 1000.
                currentGain = resitanceValue * current / 14000;
            }
            else if (this._chipType == ChipType.Chip_MY9862 ||
                this._chipType == ChipType.Chip_SM16207S ||
                this._chipType == ChipType.Chip_SM16227 ||
                this._chipType == ChipType.Chip_SM16237P ||
                this._chipType == ChipType.Chip_SM16227P ||
                this._chipType == ChipType.Chip_SM16237
                )
            {
                currentGain = current * resitanceValue / 13;
            }
            else if (this._chipType == ChipType.Chip_SUM2017T)
            {
                currentGain = current * resitanceValue / 18.3f;
            }
            else if (this._chipType == ChipType.Chip_SUM2117)
            {
                currentGain = current * resitanceValue / 18.3f;
            }
            else if (this._chipType == ChipType.Chip_SUM2017TD)
            {
                currentGain = current * resitanceValue / 18.3f;
            }
            else if (this._chipType == ChipType.Chip_MY9163)
            {
                currentGain = current * resitanceValue / 18;
            }
            else if (this._chipType == ChipType.Chip_MBI5028)
            {
                // 625 × 14.4 = 9000, matching the forward 9000 factor.
                currentGain = current * resitanceValue / 625 / 14.4f;
            }
            else if (this._chipType == ChipType.Chip_DM13H)
            {
                // The chained divisions restate the forward product, here 0.615 × 65 × 1000 =
                // 39975; the next four branches follow the same pattern.
                currentGain = current * resitanceValue / 0.615f / 65 / 1000;
            }
            else if (this._chipType == ChipType.Chip_P2518)
            {
                currentGain = current * resitanceValue / 0.625f / 16 / 1000;
            }
            else if (this._chipType == ChipType.Chip_P2510)
            {
                currentGain = current * resitanceValue / 0.625f / 15 / 1000;
            }
            else if (this._chipType == ChipType.Chip_MBI5030)
            {
                currentGain = current * resitanceValue / 0.63f / 15.5f / 1000;
            }
            else if (this._chipType == ChipType.Chip_RFT3630)
            {
                currentGain = current * resitanceValue / 1.20f / 13.12f / 1000;
            }
            else if (this._chipType == ChipType.Chip_SUM2030 ||
                this._chipType == ChipType.Chip_SUM2130 ||
                this._chipType == ChipType.Chip_SUM2018 ||
                this._chipType == ChipType.Chip_SUM2032
                )
            {
                // Divides by 1000 × 9.225 = 9225.
                currentGain = current * resitanceValue / 1000 / 9.225f;
            }
            else if (this._chipType == ChipType.Chip_SUM2033 ||
                this._chipType == ChipType.Chip_SUM2131 ||
                this._chipType == ChipType.Chip_SUM2035 ||
                this._chipType == ChipType.Chip_SUM2135
                )
            {
                // Divides by 18.3 × 1000 = 18300, matching the forward ×1000 branch for this
                // group.
                currentGain = current * resitanceValue / 18.3f / 1000;
            }
            else if (this._chipType == ChipType.Chip_MBI5040)
            {
                // Divides by 1000 × 0.305 × 23 = 7015; the next two branches are identical.
                currentGain = current * resitanceValue / 1000 / 0.305f / 23;
            }
            else if (this._chipType == ChipType.Chip_IT1505)
            {
                currentGain = current * resitanceValue / 1000 / 0.305f / 23;
            }
            else if (this._chipType == ChipType.Chip_TLC5948A)
            {
                currentGain = current * resitanceValue / 1000 / 0.305f / 23;
            }
            else if (this._chipType == ChipType.Chip_MY9268)
            {
                currentGain = current * resitanceValue / 1000 / 9;
            }
            else if (this._chipType == ChipType.Chip_MBI5224)
            {
                // 1.24 × 15 = 18.6, so this divides by 18600, the forward constant for
                // Chip_MBI5224.
                currentGain = current * resitanceValue / 1.24f / 15 / 1000;
            }
            else if (this._chipType == ChipType.Chip_MBI5051 ||
                this._chipType == ChipType.Chip_MBI5052 ||
                this._chipType == ChipType.Chip_SM16158 ||
                this._chipType == ChipType.Chip_MBI5053 ||
                this._chipType == ChipType.Chip_MBI5152 ||
                this._chipType == ChipType.Chip_MBI5151 ||
                this._chipType == ChipType.Chip_MBI5155 ||
                this._chipType == ChipType.Chip_MBI5252 ||
                this._chipType == ChipType.Chip_ICN2053 ||
                this._chipType == ChipType.Chip_ICND2055 ||
                this._chipType == ChipType.Chip_ICN2065 ||
                this._chipType == ChipType.Chip_ICN2050 ||
                this._chipType == ChipType.Chip_MBI5153)
            {
                // 15250 = 0.61 × 25 × 1000.
                currentGain = current * resitanceValue / 15250;
            }
            else if (this._chipType == ChipType.Chip_MBI5253 ||
                this._chipType == ChipType.Chip_MBI5253B ||
                this._chipType == ChipType.Chip_MBI5359)
            {
                // Divides by 14400.001, which equals the forward 0.6 × 24 × 1000 = 14400 to within
                // float rounding.
                currentGain = current * resitanceValue / 14400.001f;
            }
            else if (this._chipType == ChipType.Chip_MBI5253)
            {
                currentGain = current * resitanceValue / 14400.001f;
            }
            else if (this._chipType == ChipType.Chip_MBI5051B)
            {
                currentGain = current * resitanceValue / 14400.001f;
            }
            else if (this._chipType == ChipType.Chip_MBI5353 || this._chipType == ChipType.Chip_MBI5354)
            {
                // Dividing by 1 leaves current × resistance.
                currentGain = current * resitanceValue / 1f;
            }
            else if (this._chipType == ChipType.Chip_MY9266 ||
                this._chipType == ChipType.Chip_MY9373 ||
                this._chipType == ChipType.Chip_MY9269)
            {
                // Divides by 9750, matching the forward 9.75 × 1000.
                currentGain = current * resitanceValue / 9750f;
            }
            else if (this._chipType == ChipType.Chip_MY9366)
            {
                // Divides by 13000, matching the forward 13 × 1000.
                currentGain = current * resitanceValue / 13000f;
            }
            else if (this._chipType == ChipType.Chip_UCS9812 || _chipType == ChipType.Chip_SM16188B)
            {
                // Does not use resitanceValue: current 3.6 gives (3.6 − 2.4) / 1.2 = 1.0.
                currentGain = (current - 2.4f) / 1.2f;
            }

            return currentGain;
        }

        /// <summary>
        /// 获取芯片的增益范围
        /// </summary>
        /// <param name="maxGain">电流增益最大值</param>
        /// <param name="minGain">电流增益最小值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs are zeroed first, so a chip with no step table reports a range of 0 to
            // 0.
            maxGain = 0;
            minGain = 0;

            if (this._currentGainStepInfo != null)
            {
                // Takes keys 0 and TotalStep − 1 as the ends of the range, so a table with
                // TotalStep 64 reads keys 0 and 63. No comparison is made; min and max come
                // straight from those two entries.
                int totalNum = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[totalNum - 1].CurrentGain;
            }
        }

        public void GetDefaultGain(out int defalutStep,out int registorValue,out float currentGain)
        {
            // All three outputs start at zero and stay there when the chip type is not registered
            // or matches no branch below.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Builds a new ChipInherentProperty on every call. The step table read at the end
            // comes from the entry registered for this ChipType, not from this instance's own
            // _currentGainStepInfo.
            ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
            if (!chipInherentProperty.ChipInherentPropertyDict.ContainsKey(this._chipType))
            {
                return;
            }

            // The ContainsKey check just above guarantees this key exists.
            ChipInfo chipInfo = chipInherentProperty.ChipInherentPropertyDict[this._chipType];
            // Picks a default step index by chip group. The index is a key into the registered
            // entry's GainStepMapping, so each listed step has to be present in that table for its
            // chip types.
            if (this._chipType == ChipType.Chip_MBI5036 ||
                this._chipType == ChipType.Chip_MBI5038 ||
                this._chipType == ChipType.Chip_MBI5042 ||
                this._chipType == ChipType.Chip_MBI5050 ||
                this._chipType == ChipType.Chip_MY9262 ||
                this._chipType == ChipType.Chip_MY9263 ||
                this._chipType == ChipType.Chip_MBI5034 ||
                this._chipType == ChipType.Chip_MBI5051 ||
                this._chipType == ChipType.Chip_MBI5052 ||
                this._chipType == ChipType.Chip_MBI5053 ||
                this._chipType == ChipType.Chip_MBI5042B ||
                this._chipType == ChipType.Chip_MBI5043 ||
                this._chipType == ChipType.Chip_MBI5041B ||
                this._chipType == ChipType.Chip_MBIA043 ||
                this._chipType == ChipType.Chip_MBI5045 ||
                this._chipType == ChipType.Chip_MBI5039 ||
                this._chipType == ChipType.Chip_MBI5152 ||
                this._chipType == ChipType.Chip_MBI5151 ||
                this._chipType == ChipType.Chip_MBI5252 ||
                this._chipType == ChipType.Chip_SUM2130 ||
                this._chipType == ChipType.Chip_MBI5155 ||
                this._chipType == ChipType.Chip_MBI5153 ||
                this._chipType == ChipType.Chip_MBI5253 ||
                this._chipType == ChipType.Chip_MBI5051B 
                )
            {
                defalutStep = 43;
            }
            else if (this._chipType == ChipType.Chip_MBI5030 ||
                this._chipType == ChipType.Chip_RFT3630 ||
                this._chipType == ChipType.Chip_SUM2030 ||
                this._chipType == ChipType.Chip_SUM2018 ||
                this._chipType == ChipType.Chip_MY9266 ||
                this._chipType == ChipType.Chip_MY9269 ||
                this._chipType == ChipType.Chip_SUM2032
                )
            {
                defalutStep = 42;
            }
            else if (this._chipType == ChipType.Chip_MY9366 ||
                this._chipType == ChipType.Chip_SM16169S ||
                this._chipType == ChipType.Chip_MBI5353 ||
                this._chipType == ChipType.Chip_MBI5354 ||
                this._chipType == ChipType.Chip_MY9748 ||
                this._chipType == ChipType.Chip_MY9348 ||
                this._chipType == ChipType.Chip_SM16359)
            {
                defalutStep = 63;
            }
            else if (this._chipType == ChipType.Chip_SM16159)
            {
                defalutStep = 57;
            }
            else if (this._chipType == ChipType.Chip_MBI5028 ||
                this._chipType == ChipType.Chip_DM13H ||
                this._chipType == ChipType.Chip_P2518 ||
                this._chipType == ChipType.Chip_MY9862 ||
                this._chipType == ChipType.Chip_MY9862A ||
                this._chipType == ChipType.Chip_SM16207S ||
                this._chipType == ChipType.Chip_P2510 ||
                this._chipType == ChipType.Chip_MBI5040 ||
                this._chipType == ChipType.Chip_IT1505 ||
                this._chipType == ChipType.Chip_TLC5948A ||
                this._chipType == ChipType.Chip_MY9268 ||
                this._chipType == ChipType.Chip_SCL8060)
            {
                defalutStep = 32;
            }
            else if (this._chipType == ChipType.Chip_MY9373 ||
                this._chipType == ChipType.Chip_SM16237P ||
                this._chipType == ChipType.Chip_SM16237)
            {
                defalutStep = 31;
            }
            else if (this._chipType == ChipType.Chip_SM16227 || this._chipType == ChipType.Chip_SM16227P)
            {
                // Chip_SM16227 and Chip_SM16227P explicitly use step 0 and go on to the table
                // lookup, unlike unlisted types, which return early.
                defalutStep = 0;
            }
            else if (this._chipType == ChipType.Chip_MBI5224)
            {
                defalutStep = 3;
            }
            else if (this._chipType == ChipType.Chip_ICN2053 ||
                this._chipType == ChipType.Chip_ICN2050 ||
                this._chipType == ChipType.Chip_VOD5153 ||
                this._chipType == ChipType.Chip_ICND2163)
            {
                defalutStep = 334;
            }
            else if (this._chipType == ChipType.Chip_ICND2055)
            {
                defalutStep = 185;
            }
            else if (this._chipType == ChipType.Chip_ICN2065)
            {
                defalutStep = 185;
            }
            else if (this._chipType == ChipType.Chip_MY9163)
            {
                defalutStep = 192;
            }
            else if (this._chipType == ChipType.Chip_TLC5929 || this._chipType == ChipType.Chip_MBI5359)
            {
                defalutStep = 127;
            }
            else if (this._chipType == ChipType.Chip_SUM2028)
            {
                defalutStep = 11;
            }
            else if (this._chipType == ChipType.Chip_SUM2033 ||
                this._chipType == ChipType.Chip_SM16136 ||
                this._chipType == ChipType.Chip_SUM2131 ||
                this._chipType == ChipType.Chip_SUM2035 ||
                this._chipType == ChipType.Chip_SUM2135 ||
                this._chipType == ChipType.Chip_MY9866 ||
                this._chipType == ChipType.Chip_FM6182
                )
            {
                // The only branch that depends on instance state: BeforeDefaultGainProId equal to
                // 1 selects step 31; any other value, including the default 0, selects 63.
                defalutStep = (this.BeforeDefaultGainProId == 1) ? 31 : 63;
            }
            else if (this._chipType == ChipType.Chip_SUM2017T ||
                this._chipType == ChipType.Chip_SUM2117 ||
                this._chipType == ChipType.Chip_SUM2017TD || 
                this._chipType == ChipType.Chip_SM16027)
            {
                defalutStep = 31;
            }
            else if (this._chipType == ChipType.Chip_SM16158)
            {
                defalutStep = 56;
            }
            else if (this._chipType == ChipType.Chip_UCS9812)
            {
                defalutStep = 7;
            }
            else if (this._chipType == ChipType.Chip_ICN2038S ||
                this._chipType == ChipType.Chip_ICND2046 ||
                this._chipType == ChipType.Chip_ICND2047 ||
                this._chipType == ChipType.Chip_FM6126 || 
                this._chipType == ChipType.Chip_MY9866_Common)
            {
                defalutStep = 15;
            }
            else if (_chipType == ChipType.Chip_SM16188B)
            {
                defalutStep = 14;
            }
            else if (this._chipType == ChipType.Chip_MBI5253B)
            {
                defalutStep = 27;
            }
            else
            {
                // Chip types with no listed default return here with all outputs still zero.
                return;
            }

            // Reads the register value and gain for the chosen step from the registered entry's
            // table; that entry's CurrentGainStepInfo must be non-null, or this line throws
            // NullReferenceException.
            RegistorGainMapping registorGainMapping = chipInfo.CurrentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGainMapping.RegistorValue;
            currentGain = registorGainMapping.CurrentGain;
        }

        /// <summary>
        /// 获取指定的寄存器值对应的增益档位及增益值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue,out int step, out float currentGain)
        {
            // Turns a register value into a step with a chip-specific rule, then looks that step
            // up in this instance's table. Every path reaches the lookup, so _currentGainStepInfo
            // must be set. For Chip_MBI5224 the register is bucketed into 32-wide bands: 80 falls
            // in 64..95 and gives step 2, 96 or more gives 3, and 31 or less gives 0.
            if (_chipType == ChipType.Chip_MBI5224)
            {
                if (registorValue > 95)
                {
                    step = 3;
                }
                else if (registorValue <= 95 && registorValue > 63)
                {
                    step = 2;
                }
                else if (registorValue <= 63 && registorValue > 31)
                {
                    step = 1;
                }
                else
                {
                    step = 0;
                }
            }
            else if (_chipType == ChipType.Chip_UCS9812 || _chipType == ChipType.Chip_SM16188B)
            {
                // Shifting right by 4 divides by 16, so register 0x70 (112) and 0x7F (127) both
                // give step 7.
                step = registorValue >> 4;
            }
            else if (_chipType == ChipType.Chip_ICN2053 || _chipType == ChipType.Chip_VOD5153 ||
                _chipType == ChipType.Chip_ICND2163 || _chipType == ChipType.Chip_ICN2050)
            {
                // Spreads a 384-wide register range evenly over the steps with integer division:
                // TotalStep 64 gives 6 per step, so register 200 maps to step 33. A TotalStep
                // above 384 makes stepValue 0, and the next line throws DivideByZeroException.
                int stepValue = 384 / _currentGainStepInfo.TotalStep;
                step = registorValue / stepValue;
            }
            else if (_chipType == ChipType.Chip_SM16237 || _chipType == ChipType.Chip_SM16237P
                || _chipType == ChipType.Chip_SM16159 || _chipType == ChipType.Chip_SM16169S
                || _chipType == ChipType.Chip_MBI5125A || _chipType == ChipType.Chip_MBI5125
                || _chipType == ChipType.Chip_MY9866
                )
            {
                // The register value is used directly as the step key.
                step = registorValue;
            }
            else if (_chipType == ChipType.Chip_ICND2055 || _chipType == ChipType.Chip_ICN2065)
            {
                // Uses a 256-wide register range: TotalStep 256 gives 1 value per step, so the
                // step equals the register value.
                int stepValue = (256 / _currentGainStepInfo.TotalStep);
                step = registorValue / stepValue;
                if (step > 170)   //上限值不在原计算范围内
                {
                    // Steps above 170 are lowered by 42, so register 200 with one value per step
                    // becomes step 158.
                    step -= 42;
                }
            }
            else
            {
                // Rule for all remaining chips: 256 / TotalStep register values per step.
                // TotalStep 64 gives 4, so register 130 gives step 32. A TotalStep above 256 makes
                // stepValue 0, and the division throws.
                int stepValue = (256 / _currentGainStepInfo.TotalStep);
                step = registorValue / stepValue;
            }

            // When the computed step is a key in this instance's table, its gain is returned
            // directly.
            if (_currentGainStepInfo.GainStepMapping.ContainsKey(step))
            {
                currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            }
            else
            {
                // Fallback: recomputes the step from a 384-wide register range, replacing the step
                // from the chip-specific rule above. With TotalStep 64, register 300 gives 300 / 6
                // = step 50.
                int stepValue = (384 / _currentGainStepInfo.TotalStep);
                step = registorValue / stepValue;
                if (_currentGainStepInfo.GainStepMapping.ContainsKey(step))
                {
                    currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
                }
                else
                {
                    // If neither computation finds a key, the step keeps its 384-based value and
                    // the gain is 1.0, so the returned step may not exist in the table.
                    currentGain = 1.0f;
                }
            }
        }

    }
}
