/*
 * Describes one LED driver chip type: its channel count, gain support flags, register layout and a
 * table of current-gain steps. It also converts between drive current and gain using linear
 * formulas chosen by ChipType. GetCurrentFromGain and GetGainFromCurrent mostly mirror each other:
 * for most chip groups the forward formula multiplies gain by a constant and divides by the
 * correction resistance, and the reverse multiplies current by resistance and divides by the same
 * constant. GetGainRange, GetDefaultGain and GetStepCurrentGain read a step table keyed by step
 * number to map between steps, register values and gains. GetDefaultGain takes that table from the
 * instance registered in ChipInherentProperty rather than from this object. In the two conversion
 * methods and in GetDefaultGain, chip types that no branch names leave zero results.
 */
using SyveTra.GigabitSystem.Common;
using Newtonsoft.Json;
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Plain data holder marked serializable. Every constructor sets the descriptive fields, but
    /// the register fields can be supplied only through the third constructor, because their
    /// properties have no setters.
    /// </summary>
    [Serializable()]
    public class ChipInfo
    {
        /// <summary>
        /// These defaults hold only until a constructor runs; every constructor overwrites type,
        /// description, common-chip flag, both support flags, channel count and step info.
        /// </summary>
        private ChipType _chipType = ChipType.Chip_CommonBase;
        private string _discription = string.Empty;
        private bool _isCommonChip = true;

        private bool _isSupportCurrentGain = false;
        private bool _isSupportPointDetect = false;

        /// <summary>
        /// The default of 16 is replaced by the channelCount argument in every constructor, and the
        /// value is exposed as ChannelNumPerChip.
        /// </summary>
        private byte _channelCount = 16;

        /// <summary>
        /// Step table read by GetGainRange and GetStepCurrentGain on this instance. GetGainRange
        /// tolerates null here, but GetStepCurrentGain dereferences it directly, so it needs a
        /// non-null table.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// Stays true unless the third constructor passes false; the first two constructors keep
        /// this default and leave _regNum at zero.
        /// </summary>
        private bool _regDataIsIn02Addr = true;
        /// <summary>
        /// Set only by the third constructor, where it defaults to RegConfigMode.All; the first two
        /// constructors leave it at the enum's default value.
        /// </summary>
        private RegConfigMode _regConfigMode;
        private int _regNum = 0;

        /// <summary>
        /// No constructor sets these timing and register-placement flags except _regValueIn0200,
        /// which the second constructor sets; the others change only through their property
        /// setters.
        /// </summary>
        private bool _dclkIsSeriesOutput = false;

        private bool _isDDRMode = false;

        private bool _isDoubleEdgeCount = false;

        private bool _isEndRiseEdge = false;

        private bool _regValueIn0200 = false;

        /// <summary>
        /// Runtime-only selector excluded from both XML and JSON serialization. GetDefaultGain
        /// reads it to pick default step 31 when it equals 1, or 63 otherwise, for the SUM2033
        /// group of chips.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [JsonIgnore]
        public int BeforeDefaultGainProId = 0;

        public ChipType ChipType { get { return _chipType; } set { _chipType = value; } }

        public string Discription { get { return _discription; } set { _discription = value; } }

        public bool IsCommonChip { get { return _isCommonChip; } set { _isCommonChip = value; } }

        public bool IsSupportCurrentGain { get { return _isSupportCurrentGain; } set { _isSupportCurrentGain = value; } }

        public bool IsSupportPointDetect { get { return _isSupportPointDetect; } set { _isSupportPointDetect = value; } }

        public byte ChannelNumPerChip { get { return _channelCount; } set { _channelCount = value; } }

        /// <summary>
        /// CurrentGainStepInfo, RegConfigMode, RegNum and RegDataIsIn02Addr are getter-only, so
        /// their values are fixed at construction.
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo { get { return _currentGainStepInfo; } }

        public RegConfigMode RegConfigMode { get { return _regConfigMode; } }

        public int RegNum { get { return _regNum; } }

        public bool RegDataIsIn02Addr { get { return _regDataIsIn02Addr; } }

        public bool DclkIsSeriesOutput { get { return _dclkIsSeriesOutput; } set { _dclkIsSeriesOutput = value; } }

        public bool IsDDRMode { get { return _isDDRMode; } set { _isDDRMode = value; } }

        public bool IsDoubleEdgeCount { get { return _isDoubleEdgeCount; } set { _isDoubleEdgeCount = value; } }

        public bool IsEndRiseEdge { get { return _isEndRiseEdge; } set { _isEndRiseEdge = value; } }

        public bool RegValueIn0200 { get { return _regValueIn0200; } set { _regValueIn0200 = value; } }

        /// <summary>
        /// Leaves register count, register location and config mode at their field defaults, and
        /// RegValueIn0200 at false.
        /// </summary>
        public ChipInfo(ChipType chipType, string discription, bool isCommonChip, bool isSupportCurrentGain, bool isSupportPointDetect, byte channelCount, CurrentGainStepInfo currentGainStepInfo)
        {
            _chipType = chipType;
            _discription = discription;
            _isCommonChip = isCommonChip;
            _isSupportCurrentGain = isSupportCurrentGain;
            _isSupportPointDetect = isSupportPointDetect;
            _channelCount = channelCount;
            _currentGainStepInfo = currentGainStepInfo;
        }

        /// <summary>
        /// Same as the first constructor plus the RegValueIn0200 flag; the register fields still
        /// keep their defaults.
        /// </summary>
        public ChipInfo(ChipType chipType, string discription, bool isCommonChip, bool isSupportCurrentGain, bool isSupportPointDetect, byte channelCount, CurrentGainStepInfo currentGainStepInfo, bool regValueIn0200)
        {
            _chipType = chipType;
            _discription = discription;
            _isCommonChip = isCommonChip;
            _isSupportCurrentGain = isSupportCurrentGain;
            _isSupportPointDetect = isSupportPointDetect;
            _channelCount = channelCount;
            _currentGainStepInfo = currentGainStepInfo;
            _regValueIn0200 = regValueIn0200;
        }

        /// <summary>
        /// The only constructor that sets register count, register location and config mode.
        /// Omitting regConfigMode gives RegConfigMode.All, and RegValueIn0200 stays false.
        /// </summary>
        public ChipInfo(ChipType chipType, string discription, bool isCommonChip, bool isSupportCurrentGain, bool isSupportPointDetect, byte channelCount, CurrentGainStepInfo currentGainStepInfo, int regNum, bool regDataIsIn02Addr, RegConfigMode regConfigMode = RegConfigMode.All)
        {
            _chipType = chipType;
            _discription = discription;
            _isCommonChip = isCommonChip;
            _isSupportCurrentGain = isSupportCurrentGain;
            _isSupportPointDetect = isSupportPointDetect;
            _channelCount = channelCount;
            _currentGainStepInfo = currentGainStepInfo;
            _regNum = regNum;
            _regDataIsIn02Addr = regDataIsIn02Addr;
            _regConfigMode = regConfigMode;
        }

        /// <summary>
        /// 根据增益获取大概的电流值
        /// </summary>
        /// <param name="resitanceValue">修正电阻值</param>
        /// <param name="currentGain">增益</param>
        /// <returns>电流值</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Stays 0 for any chip type the chain does not list. With a resistance of zero, float
            // division yields infinity or NaN rather than throwing.
            float currentValue = 0f;
            // The first matching branch wins. Each branch scales the gain by a chip-specific
            // constant and, in all but the last branch, divides by the correction resistance.
            if ((_chipType == ChipType.Chip_MBI5036) ||
                (_chipType == ChipType.Chip_MBI5038) ||
                (_chipType == ChipType.Chip_MBI5042) ||
                (_chipType == ChipType.Chip_SM16136) ||
                (_chipType == ChipType.Chip_MBI5050) ||
                (_chipType == ChipType.Chip_MY9262) ||
                (_chipType == ChipType.Chip_MBI5034) ||
                (_chipType == ChipType.Chip_SCL8060) ||
                (_chipType == ChipType.Chip_MBI5042B) ||
                (_chipType == ChipType.Chip_MBIA043) ||
                (_chipType == ChipType.Chip_MBI5043) ||
                (_chipType == ChipType.Chip_MBI5041B) ||
                (_chipType == ChipType.Chip_MBI5045) ||
                (_chipType == ChipType.Chip_MBI5039))
            {
                // Example: gain 1.0 with resistance 1000 gives 0.61 * 1.0 * 23 * 1000 / 1000 =
                // 14.03. The combined factor 14030 is the divisor GetGainFromCurrent uses for the
                // same chips.
                currentValue = 0.61f * currentGain * 23 * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_SUM2028)
            {
                // SUM2028, TLC5929 and the SUM2017T family use 18.3 without the 1000 factor,
                // unlike the SUM2033 group further down, which multiplies by 1000.
                currentValue = 18.3f * currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_TLC5929)
            {
                currentValue = 18.3f * currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MY9263)
            {
                // The combined factor is 14 * 1000 = 14000, matching the MY9263 divisor in
                // GetGainFromCurrent.
                currentValue = 14.0f / resitanceValue * currentGain * 1000;
            }
            else if ((_chipType == ChipType.Chip_SM16027) || (_chipType == ChipType.Chip_SM16169S) || (_chipType == ChipType.Chip_SM16159))
            {
                currentValue = 9.5f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MY9862 || (_chipType == ChipType.Chip_SM16207S) || (_chipType == ChipType.Chip_SM16227) || (_chipType == ChipType.Chip_SM16237P) || (_chipType == ChipType.Chip_SM16227P) || (_chipType == ChipType.Chip_SM16237))
            {
                currentValue = 13f * currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_SUM2017T)
            {
                currentValue = 18.3f * currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_SUM2117)
            {
                currentValue = 18.3f * currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_SUM2017TD)
            {
                currentValue = 18.3f * currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MY9163)
            {
                // Example: gain 2.0 with resistance 9 gives 18 / 9 * 2.0 = 4.0.
                currentValue = 18f / resitanceValue * currentGain;
            }
            else if (_chipType == ChipType.Chip_MBI5028)
            {
                // 9000 equals 625 * 14.4, the two divisors used for MBI5028 in GetGainFromCurrent.
                currentValue = 9000 * currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_DM13H)
            {
                currentValue = 0.615f * currentGain * 65 * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_P2518)
            {
                currentValue = 0.625f * currentGain * 16 * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_P2510)
            {
                currentValue = 0.625f * currentGain * 15 * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MBI5030)
            {
                currentValue = 0.63f * currentGain * 15.5f * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_RFT3630)
            {
                // Combined factor 1.2 * 13.12 * 1000 = 15744; the reverse formula divides by the
                // same three values in turn.
                currentValue = 1.2f * 13.12f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_SUM2030 || _chipType == ChipType.Chip_SUM2130 || _chipType == ChipType.Chip_SUM2018 || _chipType == ChipType.Chip_SUM2032)
            {
                currentValue = 9.225f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_SUM2033 || _chipType == ChipType.Chip_SUM2131 || _chipType == ChipType.Chip_SUM2035 || _chipType == ChipType.Chip_SUM2135)
            {
                currentValue = 18.3f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MBI5040 || _chipType == ChipType.Chip_IT1505 || _chipType == ChipType.Chip_TLC5948A)
            {
                currentValue = 0.305f * 23 * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MY9268)
            {
                currentValue = 9f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MBI5224)
            {
                // 18.6 * 1000 = 18600, the same as 1.24 * 15 * 1000 used by the reverse formula
                // for MBI5224.
                currentValue = 18.6f * currentGain * 1000 / resitanceValue;
            }
            else if ((_chipType == ChipType.Chip_MBI5051) ||
                   (_chipType == ChipType.Chip_MBI5052) ||
                   (_chipType == ChipType.Chip_SM16158) ||
                   (_chipType == ChipType.Chip_MBI5053) ||
                   (_chipType == ChipType.Chip_MBI5152) ||
                   (_chipType == ChipType.Chip_MBI5151) ||
                   (_chipType == ChipType.Chip_MBI5155) ||
            //---------------------------------------------------------------------------------
            //                                因为MBI5252等芯片和上述芯片的几种规格不一样，
            //                                所以在_chipType枚举出现修改调试工具发布版本时，
            //                                必须在下面的判断中加入MBI5252和ICN2053等几种芯片名，
            //                                避免这些芯片出现当前增益值计算异常的问题
            //---------------------------------------------------------------------------------
                   (_chipType == ChipType.Chip_MBI5252) ||
                   (_chipType == ChipType.Chip_ICN2053) ||
                   (_chipType == ChipType.Chip_ICND2055) ||
                   (_chipType == ChipType.Chip_ICN2065) ||
                   (_chipType == ChipType.Chip_ICN2050) ||
                   (_chipType == ChipType.Chip_MBI5153))
            {
                // Example: gain 0.5 with resistance 3050 gives 0.61 * 0.5 * 25 * 1000 / 3050 =
                // 2.5. The combined factor 15250 is the divisor used for this group in
                // GetGainFromCurrent.
                currentValue = 0.61f * currentGain * 25 * 1000 / resitanceValue;
            }
            else if ((_chipType == ChipType.Chip_MBI5253) ||
                    (_chipType == ChipType.Chip_MBI5253B) ||
                    (_chipType == ChipType.Chip_MBI5359))
            {
                // Factor 0.6 * 24 * 1000 = 14400; the reverse formula divides by 14400.001 for
                // these chips.
                currentValue = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MBI5253)
            {
                currentValue = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MBI5353 ||
                     _chipType == ChipType.Chip_MBI5354)
            {
                // MBI5353 and MBI5354 use no constant: gain 6 with resistance 2 gives 3.
                currentValue = currentGain / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MY9266 ||
                     _chipType == ChipType.Chip_MY9373 ||
                     _chipType == ChipType.Chip_MY9269)
            {
                // 9.75 * 1000 = 9750, the divisor GetGainFromCurrent uses for these three chips.
                currentValue = 9.75f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MY9366)
            {
                // 13 * 1000 = 13000, the MY9366 divisor in GetGainFromCurrent.
                currentValue = 13f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MBI5051B)
            {
                // MBI5051B's factor times 1000 is the same 14400.001 that GetGainFromCurrent
                // divides by for it.
                currentValue = 14.400001f * currentGain * 1000 / resitanceValue;
            }
            else if (_chipType == ChipType.Chip_UCS9812 || _chipType == ChipType.Chip_SM16188B)
            {
                // Ignores resistance entirely: gain 10 gives 10 * 0.18 + 2 = 3.8.
                currentValue = currentGain * 0.18f + 2f;     //目前无对应电阻公式
            }
            // Callers get 0 for unlisted chip types, the same value a zero gain produces for
            // listed ones.
            return currentValue;
        }

        /// <summary>
        /// 根据电流获取增益
        /// </summary>
        /// <param name="resitanceValue">修正电阻值</param>
        /// <param name="current">电流</param>
        /// <returns>增益</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Stays 0 for chip types the chain does not name. The groups and constants largely
            // mirror GetCurrentFromGain, with multiplication and division swapped.
            float gainValue = 0;
            //因为全局置位“增益共用调节方式”失效，详见bug15595，所以默认增益和当前增益计算进行修改
            if (_chipType == ChipType.Chip_MBI5036 || _chipType == ChipType.Chip_MBI5038 || _chipType == ChipType.Chip_MBI5042 || _chipType == ChipType.Chip_SM16136 ||
                (_chipType == ChipType.Chip_MBI5050) || (_chipType == ChipType.Chip_MY9262) ||
                (_chipType == ChipType.Chip_MBI5034) || (_chipType == ChipType.Chip_SCL8060) || (_chipType == ChipType.Chip_MBI5042B) || (_chipType == ChipType.Chip_MBI5043) || (_chipType == ChipType.Chip_MBI5041B) || (_chipType == ChipType.Chip_MBIA043) || (_chipType == ChipType.Chip_MBI5045) || (_chipType == ChipType.Chip_MBI5039))
            {
                // Reverses the 14030 factor: current 14.03 with resistance 1000 gives 14.03 * 1000
                // / 14030 = 1.0, recovering the gain from the forward example.
                gainValue = current * resitanceValue / 14030;
            }
            else if (_chipType == ChipType.Chip_SUM2028)
            {
                gainValue = current * resitanceValue / 18.3f;
            }
            else if (_chipType == ChipType.Chip_TLC5929)
            {
                gainValue = current * resitanceValue / 18.3f;
            }
            else if ((_chipType == ChipType.Chip_SM16027) || (_chipType == ChipType.Chip_SM16169S) || (_chipType == ChipType.Chip_SM16159))
            {
                // Dividing by 9.5 and then by 1000 equals dividing by 9500, the forward factor for
                // these SM chips.
                gainValue = current * resitanceValue / 9.5f / 1000;
            }
            else if (_chipType == ChipType.Chip_MY9263)
            {
                gainValue = resitanceValue * current / 14000f;
            }
            else if (_chipType == ChipType.Chip_MY9862 || (_chipType == ChipType.Chip_SM16207S) || (_chipType == ChipType.Chip_SM16227) || (_chipType == ChipType.Chip_SM16237P) || (_chipType == ChipType.Chip_SM16227P) || (_chipType == ChipType.Chip_SM16237))
            {
                gainValue = current * resitanceValue / 13f;
            }
            else if (_chipType == ChipType.Chip_SUM2017T)
            {
                gainValue = current * resitanceValue / 18.3f;
            }
            else if (_chipType == ChipType.Chip_SUM2117)
            {
                gainValue = current * resitanceValue / 18.3f;
            }
            else if (_chipType == ChipType.Chip_SUM2017TD)
            {
                gainValue = current * resitanceValue / 18.3f;
            }
            else if (_chipType == ChipType.Chip_MY9163)
            {
                gainValue = current * resitanceValue / 18f;
            }
            else if (_chipType == ChipType.Chip_MBI5028)
            {
                // 625 * 14.4 = 9000, matching the MBI5028 forward factor.
                gainValue = current * resitanceValue / 625 / 14.4f;
            }
            else if (_chipType == ChipType.Chip_DM13H)
            {
                gainValue = current * resitanceValue / 0.615f / 65 / 1000;
            }
            else if (_chipType == ChipType.Chip_P2518)
            {
                gainValue = current * resitanceValue / 0.625f / 16 / 1000;
            }
            else if (_chipType == ChipType.Chip_P2510)
            {
                gainValue = current * resitanceValue / 0.625f / 15 / 1000;
            }
            else if (_chipType == ChipType.Chip_MBI5030)
            {
                gainValue = current * resitanceValue / 0.63f / 15.5f / 1000;
            }
            else if (_chipType == ChipType.Chip_RFT3630)
            {
                gainValue = current * resitanceValue / 1.2f / 13.12f / 1000;
            }
            else if (_chipType == ChipType.Chip_SUM2030 || _chipType == ChipType.Chip_SUM2130 || _chipType == ChipType.Chip_SUM2018 || _chipType == ChipType.Chip_SUM2032)
            {
                // The chained divisions equal one division by 9225, the forward factor 9.225 *
                // 1000.
                gainValue = current * resitanceValue / 1000 / 9.225f;
            }
            else if (_chipType == ChipType.Chip_SUM2033 || _chipType == ChipType.Chip_SUM2131 || _chipType == ChipType.Chip_SUM2035 || _chipType == ChipType.Chip_SUM2135)
            {
                gainValue = current * resitanceValue / 1000 / 18.3f;
            }
            else if (_chipType == ChipType.Chip_MBI5040 || _chipType == ChipType.Chip_IT1505 || _chipType == ChipType.Chip_TLC5948A)
            {
                // The divisions by 1000, 0.305 and 23 together equal dividing by 7015, the forward
                // factor for these three chips.
                gainValue = current * resitanceValue / 1000 / 0.305f / 23;
            }
            else if (_chipType == ChipType.Chip_MY9268)
            {
                gainValue = current * resitanceValue / 1000 / 9f;
            }
            else if (_chipType == ChipType.Chip_MBI5224)
            {
                // 1.24 * 15 * 1000 = 18600, which inverts the MBI5224 forward factor 18.6 * 1000.
                gainValue = current * resitanceValue / 1.24f / 15 / 1000;
            }
            else if ((_chipType == ChipType.Chip_MBI5051) ||
                   (_chipType == ChipType.Chip_MBI5052) ||
                   (_chipType == ChipType.Chip_SM16158) ||
                   (_chipType == ChipType.Chip_MBI5053) ||
                   (_chipType == ChipType.Chip_MBI5152) ||
                   (_chipType == ChipType.Chip_MBI5151) ||
                   (_chipType == ChipType.Chip_MBI5155) ||
            //----------------------------------------------------------------------
            //      因为MBI5252等芯片和上述芯片的几种规格不一样，
            //      所以在_chipType枚举出现修改调试工具发布版本时，
            //      必须在下面的判断中加入MBI5252和ICN2053等几种芯片名，
            //      避免这些芯片出现当前增益值计算异常的问题
            //----------------------------------------------------------------------
                   (_chipType == ChipType.Chip_MBI5252) ||
                   (_chipType == ChipType.Chip_ICN2053) ||
                   (_chipType == ChipType.Chip_ICND2055) ||
                   (_chipType == ChipType.Chip_ICN2065) ||
                   (_chipType == ChipType.Chip_ICN2050) ||
                   (_chipType == ChipType.Chip_MBI5153))
            {
                // Example: current 2.5 with resistance 3050 gives 2.5 * 3050 / 15250 = 0.5, the
                // gain from the forward example.
                gainValue = current * resitanceValue / 15250;
            }
            else if ((_chipType == ChipType.Chip_MBI5253) ||
                    (_chipType == ChipType.Chip_MBI5253B) ||
                    (_chipType == ChipType.Chip_MBI5359))
            {
                // Same divisor as the MBI5051B branch below, and the same value the MBI5051B
                // forward formula multiplies by.
                gainValue = current * resitanceValue / 14400.001f;
            }
            else if (_chipType == ChipType.Chip_MBI5253)
            {
                gainValue = current * resitanceValue / 14400.001f;
            }
            else if (_chipType == ChipType.Chip_MBI5051B)
            {
                gainValue = current * resitanceValue / 14400.001f;
            }
            else if (_chipType == ChipType.Chip_MBI5353 ||
                     _chipType == ChipType.Chip_MBI5354)
            {
                // Current 3 with resistance 2 gives gain 6, which reverses the MBI5353 forward
                // example.
                gainValue = current * resitanceValue;
            }
            else if (_chipType == ChipType.Chip_MY9266 ||
                    (_chipType == ChipType.Chip_MY9373) ||
                    (_chipType == ChipType.Chip_MY9269))
            {
                // Reverses the 9.75 * 1000 forward factor of these MY chips.
                gainValue = current * resitanceValue / 9750;
            }
            else if (_chipType == ChipType.Chip_MY9366)
            {
                gainValue = current * resitanceValue / 13000;
            }
            else if (_chipType == ChipType.Chip_UCS9812 || _chipType == ChipType.Chip_SM16188B)
            {
                // Ignores resistance: current 3.6 gives (3.6 - 2.4) / 1.2 = 1.0.
                gainValue = (current - 2.4f) / 1.2f; //目前无对应电阻公式
            }

            return gainValue;
        }


        /// <summary>
        /// 获取芯片最大和最小的增益值
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs are 0 when no step table is set.
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // The code treats step 0 as the minimum and step TotalStep - 1 as the maximum, so
                // a table with TotalStep 64 is read at keys 0 and 63.
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取芯片的默认增益值及其对应的每个阶的增益值和数字量
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // All three outputs stay 0 if ChipInherentProperty does not know this chip or no
            // branch below names it.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // A fresh ChipInherentProperty is built on every call. The step table comes from the
            // ChipInfo it registers for this chip type, not from this instance's
            // _currentGainStepInfo.
            ChipInherentProperty chipProertyPlus = new ChipInherentProperty();
            if (!chipProertyPlus.ChipInherentPropertyDict.ContainsKey(_chipType))
            {
                return;
            }
            ChipInfo chipInfoPlus = chipProertyPlus.ChipInherentPropertyDict[_chipType];

            // Each branch fixes a default step number for a group of chips. That step is then used
            // as a key into the registered step table.
            if (_chipType == ChipType.Chip_MBI5036 ||
                _chipType == ChipType.Chip_MBI5038 ||
                _chipType == ChipType.Chip_MBI5042 ||
               (_chipType == ChipType.Chip_MBI5050) ||
               (_chipType == ChipType.Chip_MY9262) ||
               (_chipType == ChipType.Chip_MY9263) ||
                (_chipType == ChipType.Chip_MBI5034) ||
               (_chipType == ChipType.Chip_MBI5051) ||
               (_chipType == ChipType.Chip_MBI5052) ||
               (_chipType == ChipType.Chip_MBI5053) ||
                (_chipType == ChipType.Chip_MBI5042B) ||
                (_chipType == ChipType.Chip_MBI5043) ||
                (_chipType == ChipType.Chip_MBI5041B) ||
                (_chipType == ChipType.Chip_MBIA043) ||
                    (_chipType == ChipType.Chip_MBI5045) ||
                (_chipType == ChipType.Chip_MBI5039) ||
               (_chipType == ChipType.Chip_MBI5152) ||
               (_chipType == ChipType.Chip_MBI5151) ||
               (_chipType == ChipType.Chip_MBI5252) ||
               (_chipType == ChipType.Chip_SUM2130) ||
               (_chipType == ChipType.Chip_MBI5155) ||
               (_chipType == ChipType.Chip_MBI5153) ||
               (_chipType == ChipType.Chip_MBI5253) ||
               (_chipType == ChipType.Chip_MBI5051B))
            {
                defalutStep = 43;
            }
            else if (_chipType == ChipType.Chip_MBI5030 ||
                (_chipType == ChipType.Chip_RFT3630) ||
                (_chipType == ChipType.Chip_SUM2030) ||
                (_chipType == ChipType.Chip_SUM2018) ||
                (_chipType == ChipType.Chip_MY9266) ||
                (_chipType == ChipType.Chip_MY9269) ||
                (_chipType == ChipType.Chip_SUM2032))
            {
                defalutStep = 42;
            }
            else if (_chipType == ChipType.Chip_MY9366 ||
                     (_chipType == ChipType.Chip_SM16169S) || (_chipType == ChipType.Chip_MBI5353) ||
                     (_chipType == ChipType.Chip_MBI5354) || (_chipType == ChipType.Chip_MY9748) || (_chipType == ChipType.Chip_MY9348))
            {
                defalutStep = 63;
            }
            else if ((_chipType == ChipType.Chip_SM16159) || (_chipType == ChipType.Chip_SM16359))
            {
                defalutStep = 57;
            }
            else if (_chipType == ChipType.Chip_MBI5028 ||
                     (_chipType == ChipType.Chip_DM13H) ||
                     (_chipType == ChipType.Chip_P2518) ||
                     (_chipType == ChipType.Chip_MY9862) || (_chipType == ChipType.Chip_MY9862A) || (_chipType == ChipType.Chip_SM16207S) ||
                     (_chipType == ChipType.Chip_P2510) ||
                     (_chipType == ChipType.Chip_MBI5040) ||
                     (_chipType == ChipType.Chip_IT1505) ||
                     (_chipType == ChipType.Chip_TLC5948A) ||
                     (_chipType == ChipType.Chip_MY9268) || (_chipType == ChipType.Chip_SCL8060))
            {
                defalutStep = 32;
            }
            else if (_chipType == ChipType.Chip_MY9373 ||
                    (_chipType == ChipType.Chip_SM16237P) ||
                    (_chipType == ChipType.Chip_SM16237))
            {
                defalutStep = 31;
            }
            else if (_chipType == ChipType.Chip_SM16227 ||
                    (_chipType == ChipType.Chip_SM16227P))
            {
                // SM16227 and SM16227P default to step 0, which still goes through the table
                // lookup below, unlike unlisted chips.
                defalutStep = 0;
            }
            else if (_chipType == ChipType.Chip_MBI5224)
            {
                defalutStep = 3;
            }
            else if (_chipType == ChipType.Chip_ICN2053 || _chipType == ChipType.Chip_ICN2050 || _chipType == ChipType.Chip_VOD5153 || _chipType == ChipType.Chip_ICND2163)
            {
                // Requires the registered table for these chips to contain key 334.
                defalutStep = 334;
            }
            else if (_chipType == ChipType.Chip_ICND2055)
            {
                defalutStep = 185;
            }
            else if (_chipType == ChipType.Chip_ICN2065)
            {
                defalutStep = 185;
            }
            else if (_chipType == ChipType.Chip_MY9163)
            {
                defalutStep = 192;
            }
            else if ((_chipType == ChipType.Chip_TLC5929) || (_chipType == ChipType.Chip_MBI5359))
            {
                defalutStep = 127;
            }
            else if (_chipType == ChipType.Chip_SUM2028)
            {
                defalutStep = 11;
            }
            else if ((_chipType == ChipType.Chip_SUM2033) ||
                     (_chipType == ChipType.Chip_SM16136) ||
                     (_chipType == ChipType.Chip_SUM2131) ||
                     (_chipType == ChipType.Chip_SUM2035) ||
                     (_chipType == ChipType.Chip_SUM2135) ||
                     (_chipType == ChipType.Chip_MY9866) ||
                     (_chipType == ChipType.Chip_FM6182))
            {
                // BeforeDefaultGainProId is set by callers. A value of 1 selects 31, and any other
                // value, including the default 0, selects 63.
                if (BeforeDefaultGainProId == 1)
                {
                    defalutStep = 31;
                }
                else
                {
                    defalutStep = 63;
                }
            }
            else if (_chipType == ChipType.Chip_SUM2017T ||
                     (_chipType == ChipType.Chip_SUM2117) ||
                     (_chipType == ChipType.Chip_SUM2017TD) ||
                     (_chipType == ChipType.Chip_SM16027))
            {
                defalutStep = 31;
            }
            else if (_chipType == ChipType.Chip_SM16158)
            {
                defalutStep = 56;
            }
            else if (_chipType == ChipType.Chip_UCS9812)
            {
                defalutStep = 7;
            }
            else if (_chipType == ChipType.Chip_ICN2038S || _chipType == ChipType.Chip_ICND2046 || _chipType == ChipType.Chip_ICND2047 || _chipType == ChipType.Chip_FM6126 || _chipType == ChipType.Chip_MY9866_Common)
            {
                defalutStep = 15;
            }
            else if (_chipType == ChipType.Chip_SM16188B)
            {
                defalutStep = 14;
            }
            else if (_chipType == ChipType.Chip_MBI5253B)
            {
                defalutStep = 27;
            }
            else
            {
                // Unlisted chips return here with zeros, skipping the table lookup.
                return;
            }

            // Register value and gain both come from the same table entry at the default step, so
            // the two outputs match each other.
            RegistorGainMapping registorGainMapping = chipInfoPlus.CurrentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGainMapping.RegistorValue;
            currentGain = registorGainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值，获取每个芯片对应阶
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Set by the branches that divide a register range by the step count, and again by the
            // fallback below.
            int gapValue;
            // First, each chip group converts the register value into a step number; afterwards
            // the step is looked up in this instance's table.
            if (_chipType == ChipType.Chip_MBI5224)
            {
                // Buckets of 32 register values: 96 and above give step 3, 64 to 95 give 2, 32 to
                // 63 give 1, and anything lower gives 0. For example, 70 gives step 2.
                if (registorValue > 95)
                {
                    step = 3;
                }
                else if ((registorValue <= 95) && (registorValue > 63))
                {
                    step = 2;
                }
                else if ((registorValue <= 63) && (registorValue > 31))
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
                // The step is the register value shifted right by four, so 90 gives 5 and values 0
                // to 15 all give 0.
                step = (registorValue >> 4);
            }
            else if (_chipType == ChipType.Chip_ICN2053 || _chipType == ChipType.Chip_VOD5153 || _chipType == ChipType.Chip_ICND2163 || _chipType == ChipType.Chip_ICN2050)
            {
                // Integer division over a 384-wide register range: with TotalStep 128 the gap is
                // 3, and register 100 gives step 33. A TotalStep of zero or above 384 makes a
                // division throw DivideByZeroException.
                gapValue = 384 / _currentGainStepInfo.TotalStep;
                step = registorValue / gapValue;
            }
            else if (_chipType == ChipType.Chip_SM16237 || _chipType == ChipType.Chip_SM16237P || _chipType == ChipType.Chip_SM16159
                || _chipType == ChipType.Chip_SM16169S || _chipType == ChipType.Chip_SM16359 || _chipType == ChipType.Chip_MBI5125A
                || _chipType == ChipType.Chip_MBI5125 || _chipType == ChipType.Chip_MY9866)
            {
                // These chips store the step number itself in the register.
                step = registorValue;
            }
            else if (_chipType == ChipType.Chip_ICND2055 || _chipType == ChipType.Chip_ICN2065)
            {
                // Uses the same 256-wide scheme as the default branch, then shifts steps above 170
                // down by 42. With TotalStep 256, register 200 gives step 200 and then 158.
                gapValue = 256 / _currentGainStepInfo.TotalStep;
                step = registorValue / gapValue;
                if (step > 170)
                {
                    step = step - 42;
                }
            }
            else
            {
                // Default scheme over a 256-wide register range: with TotalStep 64 the gap is 4,
                // and register 130 gives step 32, with the remainder dropped.
                gapValue = 256 / _currentGainStepInfo.TotalStep;
                step = registorValue / gapValue;
            }
            // The table is keyed by step; a computed step with no entry falls back to the 384-wide
            // scheme below.
            if (_currentGainStepInfo.GainStepMapping.ContainsKey(step))
            {
                currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            }
            else
            {
                // The fallback overwrites step for every chip group, including those that did not
                // use a gap, so the caller receives this recomputed step even when it has no entry
                // either.
                gapValue = 384 / _currentGainStepInfo.TotalStep;
                step = registorValue / gapValue;
                if (_currentGainStepInfo.GainStepMapping.ContainsKey(step))
                {
                    currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
                }
                else
                {
                    // When neither step is found, the gain is reported as 1 while step keeps the
                    // 384-based value.
                    currentGain = 1f;
                }
            }
        }

    }
}
