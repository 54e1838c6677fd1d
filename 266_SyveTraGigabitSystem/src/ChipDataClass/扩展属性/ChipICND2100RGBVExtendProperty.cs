/*
 * Converts the colour register settings of a four-channel chip (red, green, blue, VRed) to and
 * from an 8-byte group inside a fixed-length parameter table. ToArray calls GetFirstGroupBytes,
 * and FromArray calls FromFirstGroupBytes. Both use FirstRegisterAddr as the byte offset into the
 * table. Each colour's 16-bit register keeps its upper 12 bits from the stored value. Bit 3
 * carries the ghost-elimination flag and bits 0–2 the turning-point voltage. UpdateParamer fills
 * gains and scan settings from the scan board, but only the four per-colour objects reach the
 * table. The Export attribute lets MEF discover the class as a ChipBaseExtendPropey.
 */
using System;

using SyveTra.GigabitSystem.Common;

using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass.扩展属性
{
    /// <summary>
    /// 芯片属性的的扩展封装
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipICND2100RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor
    {
        #region --私有颜色定义 Value
        /// <summary>
        /// Selects which stored register field GetDataFromExtend reads. GetFirstGroupBytes only
        /// passes Red, Green and Blue, because the VRed slot is copied from red.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
        #endregion

        #region --平台专用 Property
        /// <summary>
        /// 扫描类型
        /// </summary>
        [XmlIgnore]
        public ScanType ScanType
        {
            set { _scanType = value; }
            get { return _scanType; }
        }
        #endregion

        #region --共有对外参数属性
        /// <summary>
        /// 芯片的库版本(研究员发新库，就必须改这个值)
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// 是否为新硬件
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// These four objects hold the only state that ToArray writes and FromArray reads. CopyTo
        /// also copies nothing else.
        /// </summary>
        public ChipICND2100ExtendProperty RedProperty = new ChipICND2100ExtendProperty();
        public ChipICND2100ExtendProperty GreenProperty = new ChipICND2100ExtendProperty();
        public ChipICND2100ExtendProperty BlueProperty = new ChipICND2100ExtendProperty();
        public ChipICND2100ExtendProperty VRedProperty = new ChipICND2100ExtendProperty();


        #region ---私有成员
        /// <summary>
        /// These are defaults until UpdateParamer overwrites the scan type, ghost flag, sub-field
        /// count, gains and swipe flag from the scan board.
        /// </summary>
        private ScanType _scanType = Common.ScanType.SCAN_1_1;
        private int _partNumPerRef = 1;
        private ChipType _configChipType = ChipType.ICND2100RGBV;
        private int _redGain = 255;
        private int _greenGain = 255;
        private int _blueGain = 255;
        private int _vRedGain = 255;
        private bool _isStarSwipPoint = false;
        private bool _isClearGhost = true;
        private bool _isSupportGhostClear = true;
        /// <summary>
        /// Has no setter here, so it stays false unless a subclass assigns this protected field.
        /// </summary>
        protected bool _lowAshOptimization = false;  //自动增强低灰度
        private bool _enhancedModeSwitch = true;     //是否使能自动增强模式
        private byte _enhancedMode = 0;              //自动增强显示效果模式    00：角码模式      非00：徒增亮度模式
        private bool _usingBright = false;           //是否启用APS调节亮度
        private bool _usingSpecialGamma = false;
        #endregion
        #region --参数包 Value 和 Property
        /// <summary>
        /// Holds two bytes per colour times four colours. GetFirstGroupBytes and
        /// FromFirstGroupBytes index bytes 0–7 directly, so this length must stay at least 8.
        /// </summary>
        protected int DATA_LEN_FIRST_REG = 8;
        // 是否透传配置相关的数据在registerData中指向位置的起始地址
        protected int _configDataStartIndex = 0;
        #endregion
        #endregion

        #region --参数 Property
        #region --LED颜色增益值Property
        /// <summary>
        /// 红色增益值
        /// </summary>		
        [XmlIgnore]
        public int RedGain
        {
            get { return _redGain; }
            set { _redGain = value; }
        }

        /// <summary>
        /// 绿色增益值
        /// </summary>		
        [XmlIgnore]
        public int GreenGain
        {
            get { return _greenGain; }
            set { _greenGain = value; }
        }

        /// <summary>
        /// 蓝色增益值
        /// </summary>		
        [XmlIgnore]
        public int BlueGain
        {
            get { return _blueGain; }
            set { _blueGain = value; }
        }
        /// <summary>
        /// VRed色增益值
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get { return _vRedGain; }
            set { _vRedGain = value; }
        }

        /// <summary>
        /// 是否开启扫前白场，说明该模块需要开启扫前白场，一般双拉机种才会开启，如PLM5141
        /// </summary>		
        [XmlIgnore]
        public bool IsStarSwipPoint
        {
            get { return _isStarSwipPoint; }
            set { _isStarSwipPoint = value; }
        }
        #endregion

        #region ---共有系统参数属性(独立的)
        /// <summary>
        /// 是否消影
        /// </summary>
        [XmlIgnore]
        public bool IsClearGhost
        {
            set { _isClearGhost = value; }
            get { return _isClearGhost; }
        }

        /// <summary>
        /// 芯片是否支持消影
        /// </summary>
        public bool IsSupportGhostClear
        {
            // Read-only, and true unless a subclass changes the backing field.
            get { return _isSupportGhostClear; }
        }

        /// <summary>
        /// 低灰优化(打开增强低灰度)
        /// </summary>
        [XmlIgnore]
        public bool LowAshOptimization
        {
            get { return _lowAshOptimization; }
        }
        /// <summary>
        /// (芯片使能)自动增强模式开关(自动增强低灰度使能)  false:关闭低灰优化		true:开启低灰优化
        /// </summary>
        [XmlIgnore]
        public bool EnhancedModeSwitch
        {
            set { _enhancedModeSwitch = value; }
            get { return _enhancedModeSwitch; }
        }
        /// <summary>
        /// 自动增强显示效果模式    0：角码模式      非0：徒增亮度模式
        /// </summary>
        [XmlIgnore]
        public byte EnhancedMode
        {
            set { _enhancedMode = value; }
            get { return _enhancedMode; }
        }
        /// <summary>
        /// This and the similar capability flags below are hard-wired to false and have no setters,
        /// so callers cannot enable them on this chip.
        /// </summary>
        [XmlIgnore]
        public bool IsSupportReduceHighContrast
        {
            get { return false; }
        }

        /// <summary>
        /// 呼吸灯是否开启
        /// </summary>
        [XmlIgnore]
        public bool IsSetUsingBright
        {
            get { return false; }
        }

        /// <summary>
        /// 是否启用APS调节亮度
        /// </summary>
        [XmlIgnore]
        public bool UsingBright
        {
            set { _usingBright = value; }
            get { return _usingBright; }
        }

        /// <summary>
        /// 是否开启专用GAMMA
        /// </summary>
        [XmlIgnore]
        public bool IsSetUsingSpecialGamma
        {
            get { return false; }
        }

        /// <summary>
        /// 是否启用专用GAMMA
        /// </summary>
        [XmlIgnore]
        public bool UsingSpecialGamma
        {
            set { _usingSpecialGamma = value; }
            get { return _usingSpecialGamma; }
        }
        [XmlIgnore]
        public bool IsSetShiftUnitNum { get { return false; } }
        [XmlIgnore]
        public bool IsSetNewTiming { get { return false; } }
        [XmlIgnore]
        public bool IsSupportDriverInterDeghostEnable { get { return false; } }
        [XmlIgnore]
        public bool IsSetReduceHighContrast { get { return false; } }
        #endregion

        #region ---私有参数属性
        /// <summary>
        /// ConfigDataLen and FirstDataLen return the same length, and ConfigDataStartIndex and
        /// FirstStartIndex return the same start index, which is 0 by default.
        /// </summary>
        [XmlIgnore]
        public int ConfigDataLen
        {
            get { return DATA_LEN_FIRST_REG; }
        }

        [XmlIgnore]
        public int ConfigDataStartIndex
        {
            get { return _configDataStartIndex; }
        }
        /// <summary>
        /// 芯片注册的第一个寄存器的地址
        /// </summary>
        [XmlIgnore]
        public int FirstRegisterAddr
        {
            // Used as the table offset by both FromArray and ToArray, so the group occupies bytes
            // 0x8D to 0x94. Array.Copy throws ArgumentException if the table is shorter than 0x95
            // bytes.
            get { return 0x008D; }//注册到first寄存器
        }

        /// <summary>
        /// 第1组寄存器的数据长度
        /// </summary>
        [XmlIgnore]
        public int FirstDataLen
        {
            get { return DATA_LEN_FIRST_REG; }
        }

        /// <summary>
        /// 第1组寄存器数据的起始字节位置
        /// </summary>
        [XmlIgnore]
        public int FirstStartIndex
        {
            get { return _configDataStartIndex; }
        }

        /// <summary>
        /// 第1组寄存器随参数表（FirstRegisterAddr）发送，不单独发命令
        /// </summary>
        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Callers get null instead of a command object, which means the group has no command
            // of its own.
            return null;
        }
        #endregion
        #endregion

        #region --COS --构造函数
        public ChipICND2100RGBVExtendProperty()
            : base()
        {
            // Sets the inherited chip type so the base class identifies this instance as
            // ICND2100RGBV.
            ChipType = _configChipType;
        }

        /// <summary>
        /// 配置from扫描板通用参数
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            // Copies values field by field and always returns true. A null scanBoardProperty
            // throws NullReferenceException. The per-colour objects are left untouched, so this
            // does not change what ToArray writes.
            _scanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            _isClearGhost = scanBoardProperty.IsClearGhost;
            _partNumPerRef = scanBoardProperty.SubFields;
            _redGain = scanBoardProperty.RedGain;
            _greenGain = scanBoardProperty.GreenGain;
            _blueGain = scanBoardProperty.BlueGain;
            _vRedGain = scanBoardProperty.VRedGain;
            _isStarSwipPoint = scanBoardProperty.IsStarSwipPoint;

            return true;
        }

        #endregion
        #region --COS --复写Object
        /// <summary>
        /// 复写COPY TO方法
        /// </summary>	
        public override bool CopyTo(object obj)
        {
            // Returns false without touching anything when the target is null or of another type.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND2100RGBVExtendProperty))
            {
                return false;
            }

            ChipICND2100RGBVExtendProperty chip = (ChipICND2100RGBVExtendProperty)obj;
            // 获取芯片每个子类的Property
            bool state = true;
            if (!RedProperty.CopyTo(chip.RedProperty))
            {
                state = false;
            }
            if (!GreenProperty.CopyTo(chip.GreenProperty))
            {
                state = false;
            }
            if (!BlueProperty.CopyTo(chip.BlueProperty))
            {
                state = false;
            }

            if (!VRedProperty.CopyTo(chip.VRedProperty))
            {
                state = false;
            }
            return state;
        }

        /// <summary>
        /// 复写clone方法
        /// </summary>
        /// <returns></returns>	
        public override object Clone()
        {
            // The new instance keeps constructor defaults for every field that CopyTo does not
            // copy. Clone returns null if any per-colour copy reports failure.
            ChipICND2100RGBVExtendProperty chip = new ChipICND2100RGBVExtendProperty();

            if (CopyTo(chip))
            {

                return chip;
            }
            return null;
        }
        #endregion

        #region --COS --介绍：数组对象和自身对象之间的转换
        /// <summary>
        /// 转为本类专用的属性
        /// </summary>
        public override bool FromArray(Byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts only a table of exactly the maximum length. Any other length returns false
            // and leaves this object and scanProperty unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            byte[] firstGroup = null;
            firstGroup = new byte[DATA_LEN_FIRST_REG];
            Array.Copy(data, FirstRegisterAddr, firstGroup, 0, DATA_LEN_FIRST_REG);
            FromFirstGroupBytes(firstGroup);

            // Stores this instance itself, not a clone, so later changes to this object are
            // visible through scanProperty.
            scanProperty.ChipPropey = this;
            return true;
        }

        /// <summary>
        /// 转为byte
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref Byte[] data)
        {
            // Rejects a table of the wrong length. On success, only the 8 group bytes are
            // overwritten and the rest of the table keeps its contents.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            byte[] firstGroup = null;
            firstGroup = GetFirstGroupBytes();
            Array.Copy(firstGroup, 0, data, FirstRegisterAddr, DATA_LEN_FIRST_REG);
            return true;
        }

        public byte[] GetFirstGroupBytes()
        {
            UInt16 regValue = 0;
            byte[] data = new byte[DATA_LEN_FIRST_REG];

            // For example, with RedRegValueConfigFirst 0x1234, IsEliminateShadow true and
            // TurningPointVoltage 5, regValue becomes 0x123D. That gives data[0] = 0x3D and
            // data[1] = 0x12 in little-endian order.
            regValue = GetDataFromExtend(RedProperty, ColorType.Red);
            data[0] = (byte)((regValue & 0x00ff));
            data[1] = (byte)((regValue & 0xff00) >> 8);

            regValue = GetDataFromExtend(GreenProperty, ColorType.Green);
            data[2] = (byte)((regValue & 0x00ff));
            data[3] = (byte)((regValue & 0xff00) >> 8);

            regValue = GetDataFromExtend(BlueProperty, ColorType.Blue);
            data[4] = (byte)((regValue & 0x00ff));
            data[5] = (byte)((regValue & 0xff00) >> 8);
            //vred自动跟随R
            data[6] = data[0];
            data[7] = data[1];
            // Because bytes 6–7 mirror red, VRedProperty's own settings never reach the table.
            // Reading this array back gives VRed red's values.
            return data;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            UInt16 redRegValue = 0;
            UInt16 greenRegValue = 0;
            UInt16 blueRegValue = 0;
            UInt16 vredRegValue = 0;
            // Rebuilds each register little-endian, so bytes 0x3D, 0x12 give 0x123D. Bit 3 (here
            // 1) becomes IsEliminateShadow true, and the low three bits give TurningPointVoltage
            // 5.
            redRegValue = (UInt16)(((data[1]) << 8) + data[0]);
            greenRegValue = (UInt16)(((data[3]) << 8) + data[2]);
            blueRegValue = (UInt16)(((data[5]) << 8) + data[4]);
            vredRegValue = (UInt16)(((data[7]) << 8) + data[6]);

            RedProperty.IsEliminateShadow = GetFromEliminateShadow((redRegValue & 0x08) >> 3);
            RedProperty.TurningPointVoltage = (redRegValue & 0x07);
            // Stores the full value in the field that matches this colour, the same field
            // GetDataFromExtend reads. That way the upper 12 bits survive a read-then-write round
            // trip.
            RedProperty.RedRegValueConfigFirst = redRegValue;
            
            GreenProperty.IsEliminateShadow = GetFromEliminateShadow((greenRegValue & 0x08) >> 3);
            GreenProperty.TurningPointVoltage = (greenRegValue & 0x07);
            GreenProperty.GreenRegValueConfigFirst = greenRegValue;

            BlueProperty.IsEliminateShadow = GetFromEliminateShadow((blueRegValue & 0x08) >> 3);
            BlueProperty.TurningPointVoltage = (blueRegValue & 0x07);
            BlueProperty.BlueRegValueConfigFirst = blueRegValue;

            VRedProperty.IsEliminateShadow = GetFromEliminateShadow((vredRegValue & 0x08) >> 3);
            VRedProperty.TurningPointVoltage = (vredRegValue & 0x07);
            // Stored for completeness, but GetFirstGroupBytes never reads VRedProperty, so this
            // value does not influence what ToArray writes.
            VRedProperty.VRedRegValueConfigFirst = vredRegValue;
            return true;
        }

        /// <summary>
        /// Starts from the colour-specific stored register, or 0 when no case matches. It then
        /// replaces the low four bits with the flag and voltage from the same extend object.
        /// </summary>
        private UInt16 GetDataFromExtend(ChipICND2100ExtendProperty extend, ColorType color)
        {
            UInt16 regValue = 0;

            switch (color)
            {
                case ColorType.Red:
                    {
                        regValue = extend.RedRegValueConfigFirst;
                        break;
                    }
                case ColorType.Green:
                    {
                        regValue = extend.GreenRegValueConfigFirst;
                        break;
                    }
                case ColorType.Blue:
                    {
                        regValue = extend.BlueRegValueConfigFirst;
                        break;
                    }
            }
            int eliminateShadow = GetIsEliminateShadow(extend.IsEliminateShadow);
            // The 0xFFF0 mask clears bits 0–3 first, and the shift binds tighter than the ORs.
            // TurningPointVoltage is ORed in unmasked, so it must stay within 0–7 to avoid
            // touching bit 3 or higher.
            regValue = (UInt16)((regValue & 0xFFF0) | eliminateShadow << 3 | extend.TurningPointVoltage);//bit 3为消影配置，VOLTAGE为拐点电压配置
            return regValue;
        }
        private int GetIsEliminateShadow(bool isEliminateShadow)
        {
            // Converts the flag to the single bit placed at position 3 of the register.
            if (isEliminateShadow)
            {
                return 1;
            }
            else
                return 0;
        }

        private bool GetFromEliminateShadow(int eliminateShadow)
        {
            // Only exactly 1 maps to true. Callers pass a value already shifted down from bit 3,
            // so it is always 0 or 1.
            if (eliminateShadow == 1)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Maps the sub-field count to a clock-rate code: 1 or less gives 0, 2 gives 1, 3 gives 2,
        /// and 4 gives 3. Counts above 4 match no branch and also return 0.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0; //0:one clk; 1:two clk; 2:four clk; 3:six clk.
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = 1;
            }
            else if (partNumPerRef <= 3)
            {
                mutiRate = 2;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 3;
            }
            return mutiRate;
        }
        #endregion
    }
}
