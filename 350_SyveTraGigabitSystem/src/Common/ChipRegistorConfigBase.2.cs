
/*
 * Abstract base for chip register configurations. It holds a byte length, a start index and an
 * enable flag for each register group, plus colour gains and feature switches. For every group it
 * declares three hooks: one serialises the group into a send stream (ToBytes*), one parses a
 * stream back (FromBytes*) and one produces a parameter mask (GetMask*). The constructor calls the
 * abstract SetConfigChipType, so each derived class picks its chip type while it is being built.
 * Most layout values are protected fields behind read-only properties, so only a derived class can
 * change them. Every virtual hook here returns null or false until it is overridden, and SHIFT08
 * and USHORT_BIT0_4 are kept for byte shifts and 5-bit masks, for example 0x00AB & USHORT_BIT0_4 =
 * 0x000B.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片参数基类
    /// </summary>
    public abstract class ChipRegistorConfigBase
    {
        /// <summary>
        /// 高字节移位（一个字节的位数）
        /// </summary>
        protected const int SHIFT08 = 8;
        /// <summary>
        /// 一个字的第0到4位
        /// </summary>
        protected const ushort USHORT_BIT0_4 = 0x001F;
        /// <summary>
        /// 第一类型寄存器长度
        /// </summary>
        protected int DATA_LEN = 11;
        /// <summary>
        /// 第二类型寄存器数据长度
        /// </summary>
        protected int DATA_LEN_SECOND_REG = 11;
        /// <summary>
        /// 第三类型寄存器长度
        /// </summary>
        protected int DATA_LEN_THIRD_REG = 11;
        /// <summary>
        /// 第四类型寄存器长度
        /// </summary>
        protected int DATA_LEN_FOUR_REG = 11;
        /// <summary>
        /// 第五类型寄存器长度
        /// </summary>
        protected int DATA_LEN_FIVE_REG = 11;
        /// <summary>
        /// 第六类型寄存器长度
        /// </summary>
        protected int DATA_LEN_SIX_REG = 11;
        /// <summary>
        /// 第七类型寄存器长度
        /// </summary>
        protected int DATA_LEN_SEVEN_REG = 11;
        /// <summary>
        /// Special类型寄存器长度
        /// </summary>
        protected int DATA_LEN_SPECIAL_REG = 11;
        /// <summary>
        /// 参数第一类型寄存器起始下标
        /// </summary>
        protected int _configDataStartIndex = 3;
        /// <summary>
        /// 第二类型寄存器起始下标
        /// </summary>
        protected int _configSecondDataStartIndex = 3;
        /// <summary>
        /// 第三类型寄存器起始下标
        /// </summary>
        protected int _configThirdDataStartIndex = 3;
        /// <summary>
        /// 第四类型寄存器起始下标
        /// </summary>
        protected int _configFourDataStartIndex = 3;
        /// <summary>
        /// 第五类型寄存器起始下标
        /// </summary>
        protected int _configFiveDataStartIndex = 3;
        /// <summary>
        /// 第六类型寄存器起始下标
        /// </summary>
        protected int _configSixDataStartIndex = 3;
        /// <summary>
        /// Special类型寄存器起始下标
        /// </summary>
        protected int _configSpecialDataStartIndex = 3;
        /// <summary>
        /// 强光的倍率 默认 4倍
        /// </summary>
        public int GainMappingScale = 4;
        /// <summary>
        /// 是否使用阈值参数
        /// </summary>
        protected bool _isUseThreshold = false;
        /// <summary>
        /// 是否是打开空白行扫描
        /// </summary>
        protected bool _isOpenClearBlankLine = false;
        /// <summary>
        /// 是否使用第二类型寄存器
        /// </summary>
        protected bool _isUseSecondRegistor = false;
        /// <summary>
        /// 是否使用第三类型寄存器
        /// </summary>
        protected bool _isUseThirdRegistor = false;
        /// <summary>
        /// 是否使用第四类型寄存器
        /// </summary>
        protected bool _isUseFourRegistor = false;
        /// <summary>
        /// 是否使用第五类型寄存器
        /// </summary>
        protected bool _isUseFiveRegistor = false;
        /// <summary>
        /// 是否使用第六类型寄存器
        /// </summary>
        protected bool _isUseSixRegistor = false;
        /// <summary>
        /// 是否使用第七类型寄存器
        /// </summary>
        protected bool _isUseSevenRegistor = false;
        /// <summary>
        /// 是否使用Special寄存器
        /// </summary>
        protected bool _isUseSpecialRegistor = false;
        /// <summary>
        /// 阈值档位个数
        /// </summary>
        protected int _thresholdGradeCount = 0;
        /// <summary>
        /// 阈值
        /// </summary>
        protected ThresholdType _threshold = ThresholdType.None;
        /// <summary>
        /// 探测点类型
        /// </summary>
        protected DetectPointType _selectDetectPointType = DetectPointType.None;
        /// <summary>
        /// 是否支持鬼影清除
        /// </summary>
        protected bool _isSupportGhostClear = false;
        /// <summary>
        /// 鬼影清除开启标志位
        /// </summary>
        protected bool _isClearGhost = true;
        /// <summary>
        /// 是否显示坏点按钮
        /// </summary>
        protected bool _isDeadPix = false;
        /// <summary>
        /// 小点优化 开与关
        /// </summary>
        protected bool _lowAshOptimization = false;
        /// <summary>
        /// 芯片的红色增益
        /// </summary>
        private ushort _redGain = 128;

        /// <summary>
        /// RedGain, GreenGain and BlueGain all start at 128. The setter stores any ushort from 0 to
        /// 65535 unchanged, and nothing here limits the value to what a chip register can hold.
        /// </summary>
        public ushort RedGain
        {
            // Reads the backing field directly, so the value is whatever was last assigned, or 128
            // if nothing has assigned it.
            get { return _redGain; }
            set { _redGain = value; }
        }

        /// <summary>
        /// 芯片的绿色增益
        /// </summary>
        private ushort _greenGain = 128;

        /// <summary>
        /// Shares the default of 128 with RedGain and BlueGain, so a newly built configuration
        /// carries equal gains on all three channels until one is changed.
        /// </summary>
        public ushort GreenGain
        {
            get { return _greenGain; }
            set { _greenGain = value; }
        }

        /// <summary>
        /// 芯片的蓝色增益
        /// </summary>
        private ushort _blueGain = 128;

        /// <summary>
        /// Last of the three channel gains that default to 128; each instance keeps its own backing
        /// field, so changing one configuration's gain leaves others untouched.
        /// </summary>
        public ushort BlueGain
        {
            get { return _blueGain; }
            set { _blueGain = value; }
        }

        /// <summary>
        /// 芯片的红色增益
        /// </summary>
        private ushort _vRedGain;

        /// <summary>
        /// Unlike the three channel gains, _vRedGain has no initializer. VRedGain therefore reads 0
        /// until a caller or a derived class assigns it.
        /// </summary>
        public ushort VRedGain
        {
            get { return _vRedGain; }
            set { _vRedGain = value; }
        }

        /// <summary>
        /// 是否含有扩展参数数据
        /// </summary>
        protected bool _isExtendCfgCmd = false;

        /// <summary>
        /// 是否分段解析
        /// </summary>
        protected bool _isMultiParseData = false;

        /// <summary>
        /// Read-only from outside: only a derived class can set _isExtendCfgCmd, so the value stays
        /// false for any class that never assigns it.
        /// </summary>
        public bool IsExtendCfgCmd
        {
            get { return _isExtendCfgCmd; }
        }

        /// <summary>
        /// Exposes _isMultiParseData, which defaults to false. It is the flag that goes with
        /// FormMultiParseData and FormMultiParseDataPer further down, and only a derived class can
        /// switch it on.
        /// </summary>
        public bool IsMultiParseData
        {
            get { return _isMultiParseData; }
        }

        /// <summary>
        /// 参数长度
        /// </summary>
        public int ConfigDataLen
        {
            // DATA_LEN and the other DATA_LEN_* values are ordinary protected instance fields
            // despite their constant-style names, and all of them start at 11. A derived class can
            // reassign them, for example inside its SetConfigChipType override, and these getters
            // then report the new value.
            get
            {
                // Returns the first-group length; for the base defaults this is 11, the same as
                // every other group.
                return DATA_LEN;
            }
        }

        /// <summary>
        /// 第二类型寄存器参数长度
        /// </summary>
        public int ConfigSecondDataLen
        {
            // The second-group length is reported whether or not IsUseSecondRegistor is true; the
            // length and the enable flag are independent fields.
            get
            {
                // Returns 11 unless the derived class has reassigned DATA_LEN_SECOND_REG.
                return DATA_LEN_SECOND_REG;
            }
        }

        /// <summary>
        /// 第三类型寄存器参数长度
        /// </summary>
        public int ConfigThirdDataLen
        {
            get
            {
                // Third-group length, 11 by default. It is read the same way as the other group
                // lengths, with no check against the group's enable flag.
                return DATA_LEN_THIRD_REG;
            }
        }
        /// <summary>
        /// 第四类型寄存器参数长度
        /// </summary>
        public int ConfigFourDataLen
        {
            get
            {
                // Fourth-group length, 11 unless a derived class assigns DATA_LEN_FOUR_REG.
                return DATA_LEN_FOUR_REG;
            }
        }
        /// <summary>
        /// 第五类型寄存器参数长度
        /// </summary>
        public int ConfigFiveDataLen
        {
            get
            {
                // Fifth-group length, 11 unless changed by a derived class.
                return DATA_LEN_FIVE_REG;
            }
        }
        /// <summary>
        /// 第六类型寄存器参数长度
        /// </summary>
        public int ConfigSixDataLen
        {
            get
            {
                // Sixth-group length, 11 unless changed by a derived class.
                return DATA_LEN_SIX_REG;
            }
        }
        /// <summary>
        /// 第七类型寄存器参数长度
        /// </summary>
        public int ConfigSevenDataLen
        {
            get
            {
                // Seventh-group length, 11 by default; it pairs with the IsUseSevenRegistor flag
                // and the seventh-group hooks below.
                return DATA_LEN_SEVEN_REG;
            }
        }
        /// <summary>
        /// Special类型寄存器参数长度
        /// </summary>
        public int ConfigSpecialDataLen
        {
            get
            {
                // Special-group length, also 11 by default; it pairs with
                // ConfigSpecialDataStartIndex and IsUseSpecialRegistor.
                return DATA_LEN_SPECIAL_REG;
            }
        }

        /// <summary>
        /// 参数起始下标
        /// </summary>
        public int ConfigDataStartIndex
        {
            // Every start-index field defaults to 3. Unless a derived class changes them, the
            // first group and the second to sixth and Special groups all report the same start
            // index, 3.
            get{return _configDataStartIndex;}
        }
        /// <summary>
        /// 第二类型寄存器起始下标
        /// </summary>
        public int ConfigSecondDataStartIndex
        {
            // Second-group start index. It is 3 unless a derived class assigns
            // _configSecondDataStartIndex, and it is read-only to outside code.
            get{return _configSecondDataStartIndex;}
        }
        /// <summary>
        /// 第三类型寄存器起始下标
        /// </summary>
        public int ConfigThirdDataStartIndex
        {
            // Third-group start index, 3 by default and read-only outside the class hierarchy.
            get{return _configThirdDataStartIndex;}
        }
        /// <summary>
        /// 第四类型寄存器起始下标
        /// </summary>
        public int ConfigFourDataStartIndex
        {
            // Fourth-group start index, 3 by default.
            get{return _configFourDataStartIndex;}
        }
        /// <summary>
        /// 第五类型寄存器起始下标
        /// </summary>
        public int ConfigFiveDataStartIndex
        {
            // Fifth-group start index, 3 by default.
            get{return _configFiveDataStartIndex;}
        }
        /// <summary>
        /// 第六类型寄存器起始下标
        /// </summary>
        public int ConfigSixDataStartIndex
        {
            // Sixth-group start index, 3 by default.
            get{return _configSixDataStartIndex;}
        }
        /// <summary>
        /// Special类型寄存器起始下标
        /// </summary>
        public int ConfigSpecialDataStartIndex
        {
            // Special-group start index, 3 by default; together with ConfigSpecialDataLen it gives
            // the Special group's offset and size.
            get{return _configSpecialDataStartIndex;}
        }

        /// <summary>
        /// 是否使用阈值参数
        /// </summary>
        public bool IsUseThreshold
        {
            // False until a derived class sets _isUseThreshold. The related grade count,
            // ThresholdGradeCount, starts at 0, and GetThresholdByte is the abstract hook for the
            // threshold bytes.
            get{return _isUseThreshold;}
        }

        /// <summary>
        /// 是否是打开空白行扫描
        /// </summary>
        public bool IsOpenClearBlankLine
        {
            // Defaults to false and has no setter, so blank-line scanning is reported as on only
            // when a derived class sets _isOpenClearBlankLine.
            get{return _isOpenClearBlankLine;}
        }

        /// <summary>
        /// 是否使用第二类型寄存器
        /// </summary>
        public bool IsUseSecondRegistor
        {
            // Each IsUse*Registor flag defaults to false and has no setter. A group is reported as
            // in use only when a derived class sets the matching protected field, typically
            // alongside overriding that group's ToBytes/FromBytes/GetMask hooks.
            get { return _isUseSecondRegistor; }
        }
        /// <summary>
        /// 是否使用第三类型寄存器
        /// </summary>
        public bool IsUseThirdRegistor
        {
            // Third-group enable flag, false by default.
            get { return _isUseThirdRegistor; }
        }
        /// <summary>
        /// 是否使用第四类型寄存器
        /// </summary>
        public bool IsUseFourRegistor
        {
            // Fourth-group enable flag, false by default.
            get { return _isUseFourRegistor; }
        }
        /// <summary>
        /// 是否使用第五类型寄存器
        /// </summary>
        public bool IsUseFiveRegistor
        {
            // Fifth-group enable flag, false by default.
            get { return _isUseFiveRegistor; }
        }
        /// <summary>
        /// 是否使用第六类型寄存器
        /// </summary>
        public bool IsUseSixRegistor
        {
            // Sixth-group enable flag, false by default.
            get { return _isUseSixRegistor; }
        }
        /// <summary>
        /// 是否使用第七类型寄存器
        /// </summary>
        public bool IsUseSevenRegistor
        {
            // Seventh-group enable flag, false by default. The flags stop at the seventh group
            // plus Special, although hooks continue to the forty-seventh.
            get { return _isUseSevenRegistor; }
        }
        /// <summary>
        /// 是否使用Special寄存器
        /// </summary>
        public bool IsUseSpecialRegistor
        {
            // Special-group enable flag, false by default, with its own length and start index
            // above.
            get { return _isUseSpecialRegistor; }
        }

        /// <summary>
        /// 阈值档位个数
        /// </summary>
        public int ThresholdGradeCount
        {
            // Starts at 0 and is read-only, so a threshold-capable chip must set
            // _thresholdGradeCount itself.
            get{return _thresholdGradeCount;}
        }

        /// <summary>
        /// 阈值
        /// </summary>
        public ThresholdType Threshold
        {
            // Threshold and SelectDetectPointType both start at their None members and, unlike
            // most values here, can be set from outside the class.
            get { return _threshold; }
            set { _threshold = value; }
        }
        /// <summary>
        /// 探测点类型
        /// </summary>
        public DetectPointType SelectDetectPointType
        {
            // The setter stores any DetectPointType value without checking it against what the
            // chip supports.
            get { return _selectDetectPointType; }
            set { _selectDetectPointType = value; }
        }
        /// <summary>
        /// 是否支持鬼影清除
        /// </summary>
        public bool IsSupportGhostClear
        {
            // _isSupportGhostClear starts false while _isClearGhost starts true. A base-default
            // instance therefore reports ghost clearing as switched on even though support is
            // reported as off; a derived class decides which combination applies.
            get{return _isSupportGhostClear;}
        }

        /// <summary>
        /// 鬼影清除开启标志位
        /// </summary>
        public bool IsClearGhost
        {
            // Read-only, defaulting to true; only a derived class can turn it off.
            get{return _isClearGhost;}
        }
        /// <summary>
        /// 是否显示坏点按钮
        /// </summary>
        public bool IsDeadPix
        {
            // One of the few settable flags: outside code can toggle _isDeadPix directly, and it
            // starts false.
            get{return _isDeadPix;}
            set{_isDeadPix = value;}
        }
        /// <summary>
        /// 小点优化 开与关
        /// </summary>
        public bool LowAshOptimization
        {
            // LowAshOptimization starts false and has no setter, so only a derived class can
            // switch it on.
            get{return _lowAshOptimization;}
        }
        /// <summary>
        /// 芯片类型
        /// </summary>
        protected ChipType _configChipType;
        /// <summary>
        /// _configChipType has no initializer, so it holds the enum's zero value until
        /// SetConfigChipType or this setter assigns it. The public setter lets code outside the
        /// class hierarchy overwrite what the constructor chose.
        /// </summary>
        public ChipType ConfigChipType
        {
            get { return _configChipType; }
            set { _configChipType = value; }

        }
        /// <summary>
        /// 芯片寄存器集合
        /// </summary>
        public RegistorCfgGroupType RegistorCfgGroup { get; set; }

        /// <summary>
        /// The constructor has a single step, the abstract SetConfigChipType call, which dispatches
        /// to the derived override while the base constructor is still running.
        /// </summary>
        public ChipRegistorConfigBase()
        {
            // This is a virtual call from a base constructor. In C# the derived override runs
            // after the derived class's field initializers but before its constructor body, so it
            // can use initialised fields but not anything the derived constructor assigns.
            SetConfigChipType();
        }
        #region 虚函数
        /// <summary>
        /// 转成芯片功能参数发送流
        /// </summary>
        public abstract byte[] ToBytes();
        /// <summary>
        /// 读取芯片功能参数发送流
        /// </summary>
        public abstract bool FromBytes(byte[] data);
        /// <summary>
        /// 参数掩码
        /// </summary>
        public abstract bool GetMask(out byte[] data);
        /// <summary>
        ///获取阈值参数值
        /// </summary>
        public abstract bool GetThresholdByte(out byte[] data);
        /// <summary>
        /// 设置不同分条芯片参数类型
        /// </summary>
        public abstract void SetConfigChipType();
        /// <summary>
        /// 转成第二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesSecondReg()
        {
            // Returns null by default, so there is no second-group send stream unless a derived
            // class overrides this. The first group uses the abstract ToBytes instead and so
            // always has an implementation.
            return null;
        }
        /// <summary>
        /// 读取第二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesSecondReg(byte[] data)
        {
            // Returns false without reading data, so parsing the second group fails unless it is
            // overridden; a null data argument is accepted without error here.
            return false;
        }
        /// <summary>
        /// 第二类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskSecondReg(out byte[] data)
        {
            // An out parameter must be assigned on every path, so the default sets data to null
            // before returning false. A false result from any GetMask* default therefore always
            // comes with a null mask.
            data = null;
            return false;
        }
        /// <summary>
        /// 转成第三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirdReg()
        {
            // Third-group serialiser, null by default.
            return null;
        }

        /// <summary>
        /// 第三类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirdReg(out byte[] data)
        {
            // Same out-parameter default as the other mask hooks: data is null and the result is
            // false.
            data = null;
            return false;
        }

        /// <summary>
        /// 读取第三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirdReg(byte[] data)
        {
            // Third-group parser; the default ignores data and reports failure.
            return false;
        }
        /// <summary>
        /// 转成第四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFourReg()
        {
            // Fourth-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第四类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFourReg(out byte[] data)
        {
            // Fourth-group mask default: null data, false result.
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFiveReg(byte[] data)
        {
            // Fifth-group parser, which appears here ahead of the fifth-group serialiser;
            // declaration order has no effect on which override is called.
            return false;
        }
        /// <summary>
        /// 转成第五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFiveReg()
        {
            // Fifth-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第五类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesSixReg(byte[] data)
        {
            // Sixth-group parser, false by default whatever data contains.
            return false;
        }
        /// <summary>
        /// 转成第六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesSixReg()
        {
            // Sixth-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第六类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskSixReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFourReg(byte[] data)
        {
            // The fourth-group parser sits here, after the sixth group's hooks. Its default still
            // just returns false.
            return false;
        }
        /// <summary>
        /// 读取第七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesSevenReg(byte[] data)
        {
            // Seventh-group parser, false by default; it is the last group with an IsUse flag and
            // a length field in this class.
            return false;
        }
        /// <summary>
        /// 转成第七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesSevenReg()
        {
            // Seventh-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第七类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskSevenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesEightReg(byte[] data)
        {
            // From the eighth group onward this class holds no IsUse flag, length or start index;
            // only the three hooks exist, each returning false or null by default.
            return false;
        }
        /// <summary>
        /// 转成第八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesEightReg()
        {
            // Eighth-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第八类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskEightReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesNineReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesNineReg()
        {
            // Ninth-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第九类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskNineReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTenReg()
        {
            // Tenth-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第十类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesElevenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesElevenReg()
        {
            // Eleventh-group serialiser, null unless overridden.
            return null;
        }

        /// <summary>
        /// 第十一类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskElevenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwelveReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwelveReg()
        {
            return null;
        }

        /// <summary>
        /// 第十二类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwelveReg(out byte[] data)
        {
            // Twelfth-group mask default: null data and a false result.
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirteenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirteenReg()
        {
            return null;
        }

        /// <summary>
        /// 第十三类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirteenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesForteenReg(byte[] data)
        {
            // Fourteenth-group parser; like every FromBytes* default it returns false without
            // touching data.
            return false;
        }
        /// <summary>
        /// 转成第十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesForteenReg()
        {
            return null;
        }

        /// <summary>
        /// 第十四类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskForteenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFifteenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFifteenReg()
        {
            return null;
        }

        /// <summary>
        /// 第十五类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFifteenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesSixteenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesSixteenReg()
        {
            return null;
        }

        /// <summary>
        /// 第十六类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskSixteenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesSeveteenReg(byte[] data)
        {
            // Seventeenth-group parser, false by default.
            return false;
        }
        /// <summary>
        /// 转成第十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesSeveteenReg()
        {
            return null;
        }

        /// <summary>
        /// 第十七类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskSeveteenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesEighteenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesEighteenReg()
        {
            return null;
        }

        /// <summary>
        /// 第十八类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskEighteenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第十九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesNineteenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第十九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesNineteenReg()
        {
            return null;
        }

        /// <summary>
        /// 第十九类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskNineteenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyReg(byte[] data)
        {
            // Twentieth-group parser, false by default.
            return false;
        }
        /// <summary>
        /// 转成第二十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyOneReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyOneReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十一类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyOneReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyTwoReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyTwoReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十二类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyTwoReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyThreeReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyThreeReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十三类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyThreeReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyFourReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyFourReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十四类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyFourReg(out byte[] data)
        {
            data = null;
            // Twenty-fourth-group mask default: data is null and the result is false.
            return false;
        }
        /// <summary>
        /// 读取第二十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyFiveReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyFiveReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十五类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentySixReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentySixReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十六类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentySixReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentySevenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentySevenReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十七类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentySevenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyEightReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyEightReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十八类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyEightReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第二十九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesTwentyNineReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第二十九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesTwentyNineReg()
        {
            return null;
        }

        /// <summary>
        /// 第二十九类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskTwentyNineReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyReg(byte[] data)
        {
            // Thirtieth-group parser, false by default.
            return false;
        }
        /// <summary>
        /// 转成第三十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyOneReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyOneReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十一类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyOneReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyTwoReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyTwoReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十二类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyTwoReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyThreeReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyThreeReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十三类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyThreeReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyFourReg(byte[] data)
        {
            // Thirty-fourth-group parser, false by default.
            return false;
        }
        /// <summary>
        /// 转成第三十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyFourReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十四类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyFourReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyFiveReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyFiveReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十五类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtySixReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtySixReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十六类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtySixReg(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 读取第三十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtySevenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtySevenReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十七类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtySevenReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyEightReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十八类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyEightReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十八类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyEightReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第三十九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesThirtyNineReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第三十九类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesThirtyNineReg()
        {
            return null;
        }

        /// <summary>
        /// 第三十九类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskThirtyNineReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortyReg(byte[] data)
        {
            // Fortieth-group parser, false by default.
            return false;
        }
        /// <summary>
        /// 转成第四十类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortyReg()
        {
            return null;
        }

        /// <summary>
        /// 第四十类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortyReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortyOneReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第四十一类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortyOneReg()
        {
            return null;
        }

        /// <summary>
        /// 第四十一类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortyOneReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortyTwoReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第四十二类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortyTwoReg()
        {
            return null;
        }

        /// <summary>
        /// 第四十二类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortyTwoReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortyThreeReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第四十三类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortyThreeReg()
        {
            return null;
        }

        /// <summary>
        /// 第四十三类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortyThreeReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortyFourReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第四十四类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortyFourReg()
        {
            return null;
        }

        /// <summary>
        /// 第四十四类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortyFourReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortyFiveReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第四十五类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortyFiveReg()
        {
            return null;
        }

        /// <summary>
        /// 第四十五类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortyFiveReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortySixReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第四十六类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortySixReg()
        {
            return null;
        }

        /// <summary>
        /// 第四十六类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortySixReg(out byte[] data)
        {
            data = null;
            return false;
        }
        /// <summary>
        /// 读取第四十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesFortySevenReg(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// 转成第四十七类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesFortySevenReg()
        {
            // Forty-seventh-group serialiser, the highest numbered hook here; it returns null
            // unless overridden.
            return null;
        }

        /// <summary>
        /// 第四十七类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskFortySevenReg(out byte[] data)
        {
            data = null;
            // The last numbered mask default: data is null and the result is false.
            return false;
        }

        /// <summary>
        /// 转成SpecialReg类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual byte[] ToBytesSpecialReg()
        {
            // The Special group has its own length, start index and IsUseSpecialRegistor flag
            // above. Its serialiser defaults to null.
            return null;
        }

        /// <summary>
        /// SpecialReg类型寄存器参数掩码
        /// </summary>
        public virtual bool GetMaskSpecialReg(out byte[] data)
        {
            // Special-group mask default: null data and a false result, like the numbered groups.
            data = null;
            return false;
        }
        /// <summary>
        /// 读取SpecialReg类型寄存器芯片功能参数发送流
        /// </summary>
        public virtual bool FromBytesSpecialReg(byte[] data)
        {
            // Special-group parser, false by default regardless of data.
            return false;
        }

        /// <summary>
        /// 芯片分段合并下发参数
        /// </summary>
        public virtual bool FormMultiParseData(byte[] firstData, byte[] secondData)
        {
            // Ignores firstData and secondData and returns false, so combining two segments only
            // happens in a derived class that overrides this. IsMultiParseData is the related
            // flag, false by default.
            return false;
        }

        /// <summary>
        /// 芯片分段合并下发参数
        /// </summary>
        public virtual bool FormMultiParseDataPer(byte[] firstData, byte[] secondData)
        {
            // Same default as FormMultiParseData: both arguments are ignored and false is
            // returned.
            return false;
        }

        public virtual byte[] GetCurrentGainReg()
        {
            // Returns null by default; this hook takes no data and carries no group number in its
            // name.
            return null;
        }

        #endregion
    }
}
