/*
 * Abstract base for a chip's register configuration. Each derived chip class turns its settings
 * into main-register bytes with ToBytes, parses them back with FromBytes, and supplies mask and
 * threshold bytes. Protected fields hold capability flags and per-register data lengths and start
 * indices, which a derived class assigns and matching get-only properties expose. The constructor
 * calls SetConfigChipType, so the derived class runs that code as soon as an instance is built.
 * The second through forty-seventh registers, plus a special one, are virtual hooks whose defaults
 * return null or false, so a derived class overrides only the registers its chip has.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 功能类接口
    /// </summary>
    public abstract class ChipRegistorConfigBase
    {
        /// <summary>
        /// All bool fields in this group start as false. Only derived classes can assign them, and
        /// outside code reads them through the get-only properties further down.
        /// </summary>
        protected bool _isUseThreshold;
        protected bool _isOpenClearBlankLine;
        /// <summary>
        /// The second through seventh and the special register each have a flag here, exposed by
        /// IsUseSecondRegistor through IsUseSpecialRegistor. No flag exists for registers eight and
        /// above.
        /// </summary>
        protected bool _isUseSecondRegistor;
        protected bool _isUseThirdRegistor;
        protected bool _isUseFourRegistor;
        protected bool _isUseFiveRegistor;
        protected bool _isUseSixRegistor;
        protected bool _isUseSevenRegistor;
        protected bool _isUseSpecialRegistor;
        /// <summary>
        /// Starts at 0 and is read through ThresholdGradeCount, which has no setter, so only a
        /// derived class changes it.
        /// </summary>
        protected int _thresholdGradeCount;
        /// <summary>
        /// Unlike the capability flags, the threshold type can also be written from outside through
        /// the Threshold property.
        /// </summary>
        protected ThresholdType _threshold;
        protected bool _isSupportGhostClear;
        protected bool _isDeadPix;
        protected bool _lowAshOptimization;

        #region 增加滚动黑屏配置寄存器，修改群发亮度
        /// <summary>
        /// Byte count of the main register's configuration data, read through ConfigDataLen. Every
        /// length in this group starts at 11, and a derived class reassigns only the ones whose
        /// register differs.
        /// </summary>
        protected int DATA_LEN = 11;
        /// <summary>
        /// There is one length per extra register that has a flag above. Registers eight onward
        /// have no length field, so for them this class records no size.
        /// </summary>
        protected int DATA_LEN_SECOND_REG = 11;
        protected int DATA_LEN_THIRD_REG = 11;
        protected int DATA_LEN_FOUR_REG = 11;
        protected int DATA_LEN_FIVE_REG = 11;
        protected int DATA_LEN_SIX_REG = 11;
        protected int DATA_LEN_SEVEN_REG = 11;
        protected int DATA_LEN_SPECIAL_REG = 11;

        /// <summary>
        /// Read-only view of DATA_LEN; the value changes only when a derived class assigns the
        /// protected field.
        /// </summary>
        public int ConfigDataLen
        {
            get { return DATA_LEN; }
        }

        public int ConfigSecondDataLen
        {
            get { return DATA_LEN_SECOND_REG; }
        }

        public int ConfigThirdDataLen
        {
            get { return DATA_LEN_THIRD_REG; }
        }

        public int ConfigFourDataLen
        {
            get { return DATA_LEN_FOUR_REG; }
        }

        public int ConfigFiveDataLen
        {
            get { return DATA_LEN_FIVE_REG; }
        }

        public int ConfigSixDataLen
        {
            get { return DATA_LEN_SIX_REG; }
        }

        public int ConfigSevenDataLen
        {
            get { return DATA_LEN_SEVEN_REG; }
        }

        public int ConfigSpecialDataLen
        {
            get { return DATA_LEN_SPECIAL_REG; }
        }

        /// <summary>
        /// Start index of the main register's data, read through ConfigDataStartIndex. Each
        /// register in this group has its own field starting at 3, so a derived class can move one
        /// register's index without affecting the others.
        /// </summary>
        protected int _configDataStartIndex = 3;
        protected int _configSecondDataStartIndex = 3;
        protected int _configThirdDataStartIndex = 3;
        protected int _configFourDataStartIndex = 3;
        protected int _configFiveDataStartIndex = 3;
        protected int _configSixDataStartIndex = 3;
        protected int _configSpecialDataStartIndex = 3;

        public int ConfigDataStartIndex
        {
            get { return _configDataStartIndex; }
        }

        public int ConfigSecondDataStartIndex
        {
            get { return _configSecondDataStartIndex; }
        }

        public int ConfigThirdDataStartIndex
        {
            get { return _configThirdDataStartIndex; }
        }

        public int ConfigFourDataStartIndex
        {
            get { return _configFourDataStartIndex; }
        }

        public int ConfigFiveDataStartIndex
        {
            get { return _configFiveDataStartIndex; }
        }

        public int ConfigSixDataStartIndex
        {
            get { return _configSixDataStartIndex; }
        }

        public int ConfigSpecialDataStartIndex
        {
            get { return _configSpecialDataStartIndex; }
        }

        public bool IsUseThreshold
        {
            get { return _isUseThreshold; }
        }

        public bool IsOpenClearBlankLine
        {
            get { return _isOpenClearBlankLine; }
        }

        /// <summary>
        /// These IsUse properties have no setter, so outside code cannot switch a register on; only
        /// the derived chip class decides which extra registers it reports.
        /// </summary>
        public bool IsUseSecondRegistor
        {
            get { return _isUseSecondRegistor; }
        }

        public bool IsUseThirdRegistor
        {
            get { return _isUseThirdRegistor; }
        }

        public bool IsUseFourRegistor
        {
            get { return _isUseFourRegistor; }
        }

        public bool IsUseFiveRegistor
        {
            get { return _isUseFiveRegistor; }
        }

        public bool IsUseSixRegistor
        {
            get { return _isUseSixRegistor; }
        }

        public bool IsUseSevenRegistor
        {
            get { return _isUseSevenRegistor; }
        }

        public bool IsUseSpecialRegistor
        {
            get { return _isUseSpecialRegistor; }
        }

        public int ThresholdGradeCount
        {
            get { return _thresholdGradeCount; }
        }

        /// <summary>
        /// One of the few members outside code can write, along with SelectDetectPointType,
        /// IsDeadPix, the gain properties, ConfigChipType and RegistorCfgGroup. The setter stores
        /// the value without any check.
        /// </summary>
        public ThresholdType Threshold
        {
            set { _threshold = value; }
            get { return _threshold; }
        }

        /// <summary>
        /// Starts as DetectPointType.None and, unlike the capability flags, any caller can change
        /// it.
        /// </summary>
        protected DetectPointType _selectDetectPointType = DetectPointType.None;
        public DetectPointType SelectDetectPointType
        {
            get { return _selectDetectPointType; }
            set { _selectDetectPointType = value; }
        }
        #endregion

        /// <summary>
        /// Reports only whether the chip supports ghost clearing; whether clearing is on is the
        /// separate IsClearGhost value.
        /// </summary>
        public bool IsSupportGhostClear
        {
            get { return _isSupportGhostClear; }
        }

        /// <summary>
        /// The only bool field in this class that starts as true. It has no public setter, so only
        /// a derived class can turn it off.
        /// </summary>
        protected bool _isClearGhost = true;
        public bool IsClearGhost
        {
            get { return _isClearGhost; }
        }


        /// <summary>
        /// Unlike the other capability flags, this one is publicly writable, so a caller can
        /// replace whatever a derived class assigned.
        /// </summary>
        public bool IsDeadPix
        {
            set { _isDeadPix = value; }
            get { return _isDeadPix; }
        }

        public bool LowAshOptimization
        {
            get { return _lowAshOptimization; }
        }
        #region 增加R/G/B光色矫正功能

        /// <summary>
        /// A public field, not a property, starting at 4; any caller can overwrite it directly.
        /// </summary>
        public int GainMappingScale = 4;

        /// <summary>
        /// The red, green and blue gains start at 128. Each setter stores the value as given, so
        /// the whole 0 to 65535 range of UInt16 is accepted.
        /// </summary>
        private UInt16 _redGain = 128;
        public UInt16 RedGain
        {
            get { return _redGain; }
            set { _redGain = value; }
        }

        private UInt16 _greenGain = 128;
        public UInt16 GreenGain
        {
            get { return _greenGain; }
            set { _greenGain = value; }
        }

        private UInt16 _blueGain = 128;
        public UInt16 BlueGain
        {
            get { return _blueGain; }
            set { _blueGain = value; }
        }

        /// <summary>
        /// Has no initializer, so this gain starts at 0 rather than the 128 used by the three
        /// colour gains.
        /// </summary>
        private UInt16 _vRedGain;
        public UInt16 VRedGain
        {
            get { return _vRedGain; }
            set { _vRedGain = value; }
        }

        #endregion

        /// <summary>
        /// False by default and get-only from outside; derived classes set it.
        /// </summary>
        protected bool _isExtendCfgCmd;
        public bool IsExtendCfgCmd
        {
            get { return _isExtendCfgCmd; }
        }

        /// <summary>
        /// Starts as false and is read through IsMultiParseData; only derived classes can set it.
        /// </summary>
        protected bool _isMultiParseData;
        public bool IsMultiParseData
        {
            get { return _isMultiParseData; }
        }

        /// <summary>
        /// Also has a public setter, so a value assigned while the object was being built can be
        /// replaced later.
        /// </summary>
        protected ChipType _configChipType;
        public ChipType ConfigChipType
        {
            get { return _configChipType; }
            set { _configChipType = value; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it starts at the zero value of
        /// RegistorCfgGroupType until something assigns it.
        /// </summary>
        public RegistorCfgGroupType RegistorCfgGroup { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipRegistorConfigBase()
        {
            // The call is virtual, so the derived override runs before the derived class's own
            // constructor body. It can use the derived field initializers, which have already run,
            // but not anything the derived constructor assigns.
            SetConfigChipType();
        }


        /// <summary>
        /// Abstract, so every concrete chip class supplies its own main-register byte layout.
        /// ConfigDataLen and ConfigDataStartIndex are the length and start index published
        /// alongside it.
        /// </summary>
        public abstract byte[] ToBytes();
        /// <summary>
        /// Abstract counterpart of ToBytes: each chip parses its own main-register bytes and
        /// returns a bool. The default extra-register parse hooks below return false.
        /// </summary>
        public abstract bool FromBytes(byte[] data);

        /// <summary>
        /// 获取mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public abstract bool GetMask(out byte[] data);

        /// <summary>
        /// 获取阈值信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public abstract bool GetThresholdByte(out byte[] data);

        /// <summary>
        /// 获取当前注册器的芯片类型
        /// </summary>
        public abstract void SetConfigChipType();

        #region 增加滚动黑屏配置寄存器

        /// <summary>
        /// 转成二进制配置 返回null时说明没有第二个寄存器
        /// </summary>
        /// <returns></returns>
        public virtual byte[] ToBytesSecondReg() { return null; }

        /// <summary>
        /// 从二进制数据中解析对象
        /// </summary>
        public virtual bool FromBytesSecondReg(byte[] data) { return false; }

        /// <summary>
        /// 获取mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool GetMaskSecondReg(out byte[] data)
        {
            // C# requires an out parameter to be assigned on every return path, so the default
            // sets data to null before returning false. Every mask hook in this class follows this
            // pattern.
            data = null;
            return false;
        }

        /// <summary>
        /// Default for a chip without a third register is null, the same convention the
        /// second-register hook documents, so a result must be checked for null before use.
        /// </summary>
        public virtual byte[] ToBytesThirdReg()
        {
            return null;
        }

        public virtual bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// The default parse hook returns false without touching data, so it also accepts a null
        /// array without throwing.
        /// </summary>
        public virtual bool FromBytesThirdReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFourReg()
        {
            return null;
        }

        public virtual bool GetMaskFourReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// From the fifth register on, each register's hooks follow the same three defaults as
        /// registers two to four; only the method names differ.
        /// </summary>
        public virtual bool FromBytesFiveReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFiveReg()
        {
            return null;
        }

        public virtual bool GetMaskFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesSixReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesSixReg()
        {
            return null;
        }

        public virtual bool GetMaskSixReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesFourReg(byte[] data)
        {
            return false;
        }

        public virtual bool FromBytesSevenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesSevenReg()
        {
            return null;
        }

        public virtual bool GetMaskSevenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Registers eight onward have no IsUse flag, length or start index in this class. A
        /// derived class that overrides these hooks makes such a register visible only through a
        /// non-null or true result.
        /// </summary>
        public virtual bool FromBytesEightReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesEightReg()
        {
            return null;
        }

        public virtual bool GetMaskEightReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesNineReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesNineReg()
        {
            return null;
        }

        public virtual bool GetMaskNineReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// A derived class that does not override this register gets false here rather than an
        /// exception, whatever array is passed.
        /// </summary>
        public virtual bool FromBytesTenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTenReg()
        {
            return null;
        }

        public virtual bool GetMaskTenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesElevenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesElevenReg()
        {
            return null;
        }

        public virtual bool GetMaskElevenReg(out byte[] data)
        {
            data = null;
            return false;
        }



        public virtual bool FromBytesTwelveReg(byte[] data)
        {
            return false;
        }


        public virtual byte[] ToBytesTwelveReg()
        {
            return null;
        }

        public virtual bool GetMaskTwelveReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirteenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirteenReg()
        {
            return null;
        }

        public virtual bool GetMaskThirteenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesForteenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesForteenReg()
        {
            return null;
        }

        public virtual bool GetMaskForteenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Each register up to forty-seven repeats the same three defaults: parse returns false,
        /// serialize returns null, and the mask returns false with data set to null.
        /// </summary>
        public virtual bool FromBytesFifteenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFifteenReg()
        {
            return null;
        }

        public virtual bool GetMaskFifteenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesSixteenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesSixteenReg()
        {
            return null;
        }

        public virtual bool GetMaskSixteenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesSeveteenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesSeveteenReg()
        {
            return null;
        }

        public virtual bool GetMaskSeveteenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesEighteenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesEighteenReg()
        {
            return null;
        }

        public virtual bool GetMaskEighteenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesNineteenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesNineteenReg()
        {
            return null;
        }

        public virtual bool GetMaskNineteenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// A derived class may override any subset of a register's three hooks. If it overrides
        /// ToBytes without GetMask, the mask query for that register still reports false with a
        /// null array.
        /// </summary>
        public virtual bool FromBytesTwentyReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentyOneReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyOneReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyOneReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentyTwoReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyTwoReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyTwoReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentyThreeReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyThreeReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyThreeReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentyFourReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyFourReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyFourReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentyFiveReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyFiveReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentySixReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentySixReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentySixReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentySevenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentySevenReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentySevenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentyEightReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyEightReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyEightReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesTwentyNineReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesTwentyNineReg()
        {
            return null;
        }

        public virtual bool GetMaskTwentyNineReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// If only FromBytes is overridden, ToBytes keeps returning null, so the register can be
        /// parsed into the object but yields no bytes to write.
        /// </summary>
        public virtual bool FromBytesThirtyReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtyOneReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyOneReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyOneReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtyTwoReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyTwoReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyTwoReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtyThreeReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyThreeReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyThreeReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtyFourReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyFourReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyFourReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtyFiveReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyFiveReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtySixReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtySixReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtySixReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtySevenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtySevenReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtySevenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtyEightReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyEightReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyEightReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesThirtyNineReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesThirtyNineReg()
        {
            return null;
        }

        public virtual bool GetMaskThirtyNineReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Each register's hooks are independent virtual methods. Overriding one register's trio
        /// has no effect on the defaults of any other register.
        /// </summary>
        public virtual bool FromBytesFortyReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortyReg()
        {
            return null;
        }

        public virtual bool GetMaskFortyReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesFortyOneReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortyOneReg()
        {
            return null;
        }

        public virtual bool GetMaskFortyOneReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesFortyTwoReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortyTwoReg()
        {
            return null;
        }

        public virtual bool GetMaskFortyTwoReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesFortyThreeReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortyThreeReg()
        {
            return null;
        }

        public virtual bool GetMaskFortyThreeReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesFortyFourReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortyFourReg()
        {
            return null;
        }

        public virtual bool GetMaskFortyFourReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesFortyFiveReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortyFiveReg()
        {
            return null;
        }

        public virtual bool GetMaskFortyFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }

        public virtual bool FromBytesFortySixReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortySixReg()
        {
            return null;
        }

        public virtual bool GetMaskFortySixReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Forty-seven is the highest numbered register hook; only the special register, the merge
        /// hooks and the gain hook follow.
        /// </summary>
        public virtual bool FromBytesFortySevenReg(byte[] data)
        {
            return false;
        }

        public virtual byte[] ToBytesFortySevenReg()
        {
            return null;
        }

        public virtual bool GetMaskFortySevenReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Unlike registers eight to forty-seven, the special register has a flag, a length and a
        /// start index in this class, read through IsUseSpecialRegistor, ConfigSpecialDataLen and
        /// ConfigSpecialDataStartIndex. These start at false, 11 and 3.
        /// </summary>
        public virtual byte[] ToBytesSpecialReg()
        {
            return null;
        }

        /// <summary>
        /// Same out-parameter default as the numbered mask hooks: data is null and the result is
        /// false.
        /// </summary>
        public virtual bool GetMaskSpecialReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Returns false without reading data, matching the other parse hooks.
        /// </summary>
        public virtual bool FromBytesSpecialReg(byte[] data)
        {
            return false;
        }



        /// <summary>
        /// 将两个注册器的值进行合并
        /// </summary>
        /// <param name="firstData">第一个寄存器返回数据</param>
        /// <param name="secondData">第二个寄存器返回数据</param>
        /// <returns></returns>
        public virtual bool FormMultiParseData(byte[] firstData, byte[] secondData)
        {
            // The base version returns false without reading either array, so null inputs pass
            // through without an exception.
            return false;
        }

        /// <summary>
        /// 将两个注册器的值进行合并
        /// </summary>
        /// <param name="firstData">第一个寄存器返回数据</param>
        /// <param name="secondData">第二个寄存器返回数据</param>
        /// <returns></returns>
        public virtual bool FormMultiParseDataPer(byte[] firstData, byte[] secondData)
        {
            // Same signature and default as FormMultiParseData. The base class behaves identically
            // for both, so any difference comes only from a derived override.
            return false;
        }

        /// <summary>
        /// 获取当前灰度修正值寄存器
        /// </summary>
        /// <returns></returns>
        public virtual byte[] GetCurrentGainReg()
        {
            // Returns null by default. RedGain, GreenGain, BlueGain and VRedGain are stored in
            // this class, but this base version builds nothing from them, so only an override
            // produces gain register bytes.
            return null;
        }
        #endregion
    }
}
