/*
 * Holds the register settings of an MBI5251 chip set laid out as red, green, blue and VRed
 * channels. It converts them between bit-level settings, per-group byte blocks and a 512-byte scan
 * board parameter array. Four ChipMBI5251ExtendProperty instances each carry six 16-bit registers,
 * and the named settings read and write bit fields inside them, mostly with red as the reference
 * channel. Each GetXxxGroupBytes packs one register from every channel low byte first; ToArray
 * copies those blocks to fixed offsets and FromArray reads them back through the matching
 * FromXxxGroupBytes. The gain members map the low six bits of each channel's first register to a
 * 64-step gain table built in the constructor, and the point detection members build and read back
 * a first-group command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;



namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5251 - 分组模式层，独有的属性项
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5251RGBVExtendProperty : ChipBaseExtendPropey,
        IFirstGroupRegistor,
        ISecondGroupRegistor,
        IThirdGroupRegistor,
        IFourthGroupRegistor,
        IFifthGroupRegistor,
        ISixthGroupRegistor,
        ICurrentGainChip,
        ISupportPointDetect             // 测点法相关信息
    {

        /// <summary>
        /// Eight bytes is one register from each of the four channels at two bytes apiece, the size
        /// of the first three packed groups; groups four to six are packed as six bytes even though
        /// their DataLen also reports this value.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// 扫描驱动命令
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x2000000;

        /// <summary>
        /// 测点法相关信息
        /// </summary>
        private PointDetectParameter _pointDetectParameter;

        #region 芯片属性
        /// <summary>
        /// 是新模块
        /// </summary>
        public override bool IsUseNewModule
        {
            // Fixed answers for the base class: the new-module path is in use and the library
            // version byte is 0.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }
        #endregion
        #region 独立属性
        /// <summary>
        /// GCLK使能倍频
        /// </summary>
        [XmlIgnore]
        public bool EnGCLKMutiRate
        {
            get
            {
                // The getter reads red only. The setter writes red, green, blue and the fourth
                // channel's register.
                return UShortOperation.GetBitsValue(RedProperty.Reg_Second, 9, 9) > 0;
            }
            set
            {
                // Bit 9 of the second register. The second group is not resynchronized from red
                // when it is packed, so VRed has to be written here explicitly.
                RedProperty.Reg_Second = UShortOperation.SetBitsValue(RedProperty.Reg_Second, 9, 9, (ushort)(value ? 1 : 0));
                GreenProperty.Reg_Second = UShortOperation.SetBitsValue(GreenProperty.Reg_Second, 9, 9, (ushort)(value ? 1 : 0));
                BlueProperty.Reg_Second = UShortOperation.SetBitsValue(BlueProperty.Reg_Second, 9, 9, (ushort)(value ? 1 : 0));
                VRedProperty.Reg_Second = UShortOperation.SetBitsValue(VRedProperty.Reg_Second, 9, 9, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 坏灯消隐
        /// </summary>
        [XmlIgnore]
        public bool FailureLEDElimination
        {
            get
            {
                // Bit 13 of each channel's first register, with red as the channel that is read.
                return UShortOperation.GetBitsValue(RedProperty.Reg_First, 13, 13) > 0;
            }
            set
            {
                // VRed is not written here: GetFirstGroupBytes copies bits 6 to 15 of red's first
                // register into VRed each time the group is packed, so the flag reaches VRed then.
                // GrayDepth and ScanCount rely on the same step.
                RedProperty.Reg_First = UShortOperation.SetBitsValue(RedProperty.Reg_First, 13, 13, (ushort)(value ? 1 : 0));
                GreenProperty.Reg_First = UShortOperation.SetBitsValue(GreenProperty.Reg_First, 13, 13, (ushort)(value ? 1 : 0));
                BlueProperty.Reg_First = UShortOperation.SetBitsValue(BlueProperty.Reg_First, 13, 13, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 灰度深度
        /// </summary>
        [XmlIgnore]
        public byte GrayDepth
        {
            get
            {
                // Bits 7 and 6 hold a 2-bit code that the private helpers at the end of the class
                // map to a depth of 16, 15, 14 or 13. For example, a code of 2 reads back as 14.
                return RegVauleToGrayDepth((byte)UShortOperation.GetBitsValue(RedProperty.Reg_First, 7, 6));
            }
            set
            {
                // A depth outside 13 to 16 is stored as code 0 and therefore reads back as 16.
                RedProperty.Reg_First = UShortOperation.SetBitsValue(RedProperty.Reg_First, 7, 6, GraySelectToRegVaule(value));
                GreenProperty.Reg_First = UShortOperation.SetBitsValue(GreenProperty.Reg_First, 7, 6, GraySelectToRegVaule(value));
                BlueProperty.Reg_First = UShortOperation.SetBitsValue(BlueProperty.Reg_First, 7, 6, GraySelectToRegVaule(value));
            }
        }

        /// <summary>
        /// PWM SubField
        /// </summary>
        [XmlIgnore]
        public byte SubFeild
        {
            get
            {
                // Bit 10 holds the subfield count minus one, so a stored 0 reads as 1 and a stored
                // 1 as 2.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.Reg_Second, 10, 10) + 1);
            }
            set
            {
                // The value is expected to be 1 or 2. VRed is written too because the second group
                // is not resynchronized from red.
                RedProperty.Reg_Second = UShortOperation.SetBitsValue(RedProperty.Reg_Second, 10, 10, (ushort)(value - 1));
                GreenProperty.Reg_Second = UShortOperation.SetBitsValue(GreenProperty.Reg_Second, 10, 10, (ushort)(value - 1));
                BlueProperty.Reg_Second = UShortOperation.SetBitsValue(BlueProperty.Reg_Second, 10, 10, (ushort)(value - 1));
                VRedProperty.Reg_Second = UShortOperation.SetBitsValue(VRedProperty.Reg_Second, 10, 10, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// ScanCount
        /// </summary>
        [XmlIgnore]
        public byte ScanCount
        {
            get
            {
                // Bits 10 to 8 store the scan count minus one, giving a range of 1 to 8; a stored
                // 7 reads as 8.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.Reg_First, 10, 8) + 1);
            }
            set
            {
                // Only red, green and blue are set; VRed picks up these bits from red when
                // GetFirstGroupBytes runs.
                RedProperty.Reg_First = UShortOperation.SetBitsValue(RedProperty.Reg_First, 10, 8, (ushort)(value - 1));
                GreenProperty.Reg_First = UShortOperation.SetBitsValue(GreenProperty.Reg_First, 10, 8, (ushort)(value - 1));
                BlueProperty.Reg_First = UShortOperation.SetBitsValue(BlueProperty.Reg_First, 10, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 分组模式5253是否为高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Held only in bit 0 of VRed's second register. GetSecondGroupBytes turns this bit
                // into the whole low byte at offset 6 of the packed group.
                return UShortOperation.GetBitsValue(VRedProperty.Reg_Second, 0, 0) > 0;
            }
            set
            {
                // FromSecondGroupBytes overwrites VRed's second register with red's, which
                // replaces this bit, so FromArray sets this property again afterwards from byte
                // 0xF0.
                VRedProperty.Reg_Second = UShortOperation.SetBitsValue(VRedProperty.Reg_Second, 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region 应用走线规则编辑
        /// <summary>
        /// 模组布线规则Reg_First属性值
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            // The RegValueConfig properties pass whole register values through with no masking.
            // For VRed, the first register's bits 6 to 15 are replaced by red's at the next
            // GetFirstGroupBytes.
            get { return RedProperty.Reg_First; }
            set { RedProperty.Reg_First = value; }
        }

        /// <summary>
        /// 模组布线规则GreenReg_First属性值
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get { return GreenProperty.Reg_First; }
            set { GreenProperty.Reg_First = value; }
        }
        /// <summary>
        /// 模组布线规则BlueReg_First属性值
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get { return BlueProperty.Reg_First; }
            set { BlueProperty.Reg_First = value; }
        }
        /// <summary>
        /// 模组布线规则VredReg_First属性值
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            // Once GetFirstGroupBytes has run, only the low six bits of a value set here (the VRed
            // gain) remain; the rest comes from red.
            get { return VRedProperty.Reg_First; }
            set { VRedProperty.Reg_First = value; }
        }


        /// <summary>
        /// 模组布线规则RedReg_Second属性值
        /// </summary>
        public ushort RedRegValueConfigSecond
        {
            get { return RedProperty.Reg_Second; }
            set { RedProperty.Reg_Second = value; }
        }

        /// <summary>
        /// 模组布线规则GreenReg_Second属性值
        /// </summary>
        public ushort GreenRegValueConfigSecond
        {
            get { return GreenProperty.Reg_Second; }
            set { GreenProperty.Reg_Second = value; }
        }

        /// <summary>
        /// 模组布线规则BlueReg_Second属性值
        /// </summary>
        public ushort BlueRegValueConfigSecond
        {
            get { return BlueProperty.Reg_Second; }
            set { BlueProperty.Reg_Second = value; }
        }

        /// <summary>
        /// 模组布线规则VredReg_Second属性值
        /// </summary>
        public ushort VRedRegValueConfigSecond
        {
            // Bit 0 of this register is the IsAdvancedMode flag. The packed second group replaces
            // this register's whole low byte with 0 or 1.
            get { return VRedProperty.Reg_Second; }
            set { VRedProperty.Reg_Second = value; }
        }

        /// <summary>
        /// 模组布线规则RedReg_Third属性值
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get { return RedProperty.Reg_Third; }
            set { RedProperty.Reg_Third = value; }
        }

        /// <summary>
        /// 模组布线规则GreenReg_Third属性值
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return GreenProperty.Reg_Third; }
            set { GreenProperty.Reg_Third = value; }
        }

        /// <summary>
        /// 模组布线规则BlueReg_Third属性值
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return BlueProperty.Reg_Third; }
            set { BlueProperty.Reg_Third = value; }
        }

        /// <summary>
        /// 模组布线规则VredReg_Third属性值
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return VRedProperty.Reg_Third; }
            set { VRedProperty.Reg_Third = value; }
        }


        /// <summary>
        /// 模组布线规则RedReg_Fourth属性值
        /// </summary>
        public ushort RedRegValueConfigFour
        {
            get { return RedProperty.Reg_Fourth; }
            set { RedProperty.Reg_Fourth = value; }
        }

        /// <summary>
        /// 模组布线规则GreenReg_Fourth属性值
        /// </summary>
        public ushort GreenRegValueConfigFour
        {
            get { return GreenProperty.Reg_Fourth; }
            set { GreenProperty.Reg_Fourth = value; }
        }

        /// <summary>
        /// 模组布线规则BlueReg_Fourth属性值
        /// </summary>
        public ushort BlueRegValueConfigFour
        {
            get { return BlueProperty.Reg_Fourth; }
            set { BlueProperty.Reg_Fourth = value; }
        }

        /// <summary>
        /// 模组布线规则VredReg_Fourth属性值
        /// </summary>
        public ushort VRedRegValueConfigFour
        {
            // VRed's fourth, fifth and sixth registers are held here, but GetFourthGroupBytes,
            // GetFifthGroupBytes and GetSixthGroupBytes pack only red, green and blue.
            get { return VRedProperty.Reg_Fourth; }
            set { VRedProperty.Reg_Fourth = value; }
        }


        /// <summary>
        /// 模组布线规则RedReg_Fifth属性值
        /// </summary>
        public ushort RedRegValueConfigFive
        {
            get { return RedProperty.Reg_Fifth; }
            set { RedProperty.Reg_Fifth = value; }
        }

        /// <summary>
        /// 模组布线规则GreenReg_Fifth属性值
        /// </summary>
        public ushort GreenRegValueConfigFive
        {
            get { return GreenProperty.Reg_Fifth; }
            set { GreenProperty.Reg_Fifth = value; }
        }

        /// <summary>
        /// 模组布线规则BlueReg_Fifth属性值
        /// </summary>
        public ushort BlueRegValueConfigFive
        {
            get { return BlueProperty.Reg_Fifth; }
            set { BlueProperty.Reg_Fifth = value; }
        }

        /// <summary>
        /// 模组布线规则VredReg_Fifth属性值
        /// </summary>
        public ushort VRedRegValueConfigFive
        {
            get { return VRedProperty.Reg_Fifth; }
            set { VRedProperty.Reg_Fifth = value; }
        }


        /// <summary>
        /// 模组布线规则RedReg_Sixth属性值
        /// </summary>
        public ushort RedRegValueConfigSix
        {
            get { return RedProperty.Reg_Sixth; }
            set { RedProperty.Reg_Sixth = value; }
        }

        /// <summary>
        /// 模组布线规则GreenReg_Sixth属性值
        /// </summary>
        public ushort GreenRegValueConfigSix
        {
            get { return GreenProperty.Reg_Sixth; }
            set { GreenProperty.Reg_Sixth = value; }
        }

        /// <summary>
        /// 模组布线规则BlueReg_Sixth属性值
        /// </summary>
        public ushort BlueRegValueConfigSix
        {
            get { return BlueProperty.Reg_Sixth; }
            set { BlueProperty.Reg_Sixth = value; }
        }

        /// <summary>
        /// 模组布线规则VredReg_Sixth属性值
        /// </summary>
        public ushort VRedRegValueConfigSix
        {
            get { return VRedProperty.Reg_Sixth; }
            set { VRedProperty.Reg_Sixth = value; }
        }
        #endregion

        #region 变量
        /// <summary>
        /// R芯片的配置
        /// </summary>
        public ChipMBI5251ExtendProperty RedProperty = new ChipMBI5251ExtendProperty();
        /// <summary>
        /// G芯片的配置
        /// </summary>
        public ChipMBI5251ExtendProperty GreenProperty = new ChipMBI5251ExtendProperty();
        /// <summary>
        /// B芯片的配置
        /// </summary>
        public ChipMBI5251ExtendProperty BlueProperty = new ChipMBI5251ExtendProperty();
        /// <summary>
        /// Vred芯片的配置
        /// </summary>
        public ChipMBI5251ExtendProperty VRedProperty = new ChipMBI5251ExtendProperty();

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5251RGBVExtendProperty()
        {
            // ChipType is set because GetPointDetectRegistorCmdInfo places it in byte 0 of the
            // detection payload.
            this.ChipType = ChipType.MBI5251RGBVChip;

            // Builds the default 64-step gain table. GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read it, and they follow any table assigned later through
            // CurrentGainStepInfo.
            _currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();
            // 测点法相关信息
            _pointDetectParameter = new PointDetectParameter();
            // Detection defaults: function-light detection with no threshold, although four
            // threshold grades are still recorded.
            _pointDetectParameter.DetectType = DetectPointType.FunctionLight;
            _pointDetectParameter.IsUseThreshold = false;
            _pointDetectParameter.ThresholdGradeCount = 4;
            //如果探测一版后，模组的芯片寄存器没有配置，需要每个寄存器组都进行配置
            _pointDetectParameter.IsNeedConfigRegister = true;
            // The group to reconfigure is the first one, the same group
            // GetPointDetectRegistorCmdInfo writes and GetPointDetectRegistorReadCmds reads back.
            _pointDetectParameter.ConfigGroupType = RegisterGroupType.FirstGruop;
        }

        /// <summary>
        /// 拷贝到目标数据项
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for a null or differently typed target and changes nothing in that
            // case.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5251RGBVExtendProperty))
            {
                return false;
            }
            ChipMBI5251RGBVExtendProperty vData = (ChipMBI5251RGBVExtendProperty)obj;

            // The named settings go through their setters, which write bit fields into the
            // target's channel registers; the per-channel CopyTo calls follow them.
            vData.EnGCLKMutiRate = this.EnGCLKMutiRate;
            vData.IsAdvancedMode = this.IsAdvancedMode;
            vData.FailureLEDElimination = this.FailureLEDElimination;
            vData.SubFeild = this.SubFeild;
            vData.GrayDepth = this.GrayDepth;

            bool bRet = false;

            if (!this.RedProperty.CopyTo(vData.RedProperty))
            {
                bRet = false;
            }
            if (!this.GreenProperty.CopyTo(vData.GreenProperty))
            {
                bRet = false;
            }
            if (!this.BlueProperty.CopyTo(vData.BlueProperty))
            {
                bRet = false;
            }

            if (!this.VRedProperty.CopyTo(vData.VRedProperty))
            {
                bRet = false;
            }



            // Whenever the type check passes, the method returns true; the results of the channel
            // copies above do not change that outcome.
            bRet = true;

            return bRet;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new instance's constructor sets the chip type, gain table and detection defaults
            // before this object's state is copied into it.
            ChipMBI5251RGBVExtendProperty vData = new ChipMBI5251RGBVExtendProperty();
            if (this.CopyTo(vData))
            {
                return vData;
            }
            else
            {
                // Null comes back only if CopyTo reports failure, which it does not for a freshly
                // built instance of this type.
                return null;
            }
        }

        #region 侦测功能
        /// <summary>
        /// 侦测的信息
        /// </summary>
        [XmlIgnore]
        public PointDetectParameter PointDetectParameter
        {
            get { return _pointDetectParameter; }
            set { _pointDetectParameter = value; }
        }

        /// <summary>
        /// 获取各个功能点灯的数据
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Builds one first-group write whose 11-byte payload is the chip type byte, 0x3f, 0x00
            // and then the 8 first-group bytes. This is the layout FromFirstGroupBytes recognizes
            // by its length of 11.
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();
            byte[] regValue = new byte[3 + RegistorDataLen];
            regValue[0] = (byte)this.ChipType;
            regValue[1] = 0x3f;
            regValue[2] = 0x00;
            // GetFirstGroupBytes also copies red's bits 6 to 15 into VRed's first register, so the
            // payload carries the synchronized VRed value.
            Array.Copy(this.GetFirstGroupBytes(), 0, regValue, 3, RegistorDataLen);

            // Uses the same address as GetPointDetectRegistorReadCmds, so the value written here
            // can be read back in the same 11-byte form.
            cmdList.Add(new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstGruop,
                RegisterData = regValue,
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x0100,
                    LowAddress = 0x19
                },
            });

            return cmdList;
        }

        /// <summary>
        /// 点检前读回的寄存器：检测写入的第一组（芯片类型、0x3f、0x00 与 8 字节），FromFirstGroupBytes 认得这 11 字节
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = 3 + RegistorDataLen,
                    Address = new SyveTra.GigabitSystem.Common.RegisterAddress() { HightAddress = 0x0100, LowAddress = 0x19 },
                    RegisterType = RegisterGroupType.FirstGruop
                }
            };
        }
        #endregion
        #region 数据对象操作相关的方法与属性

        #region IFirstGroupRegistor成员

        /// <summary>
        /// The six group descriptors share RegistorDataLen and ScannerCMDRegistorStartIndex; only
        /// the register address differs from group to group.
        /// </summary>
        [XmlIgnore]
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }
        [XmlIgnore]
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        [XmlIgnore]
        public int FirstRegisterAddr
        {
            // 0x8D (141) is the offset where ToArray and FromArray keep this group in the 512-byte
            // array. It is also the low address of the gain send command.
            get { return 0x8D; }
        }

        /// <summary>
        /// Packs the first register of red, green, blue and VRed, each low byte then high byte; for
        /// example, 0x071B becomes 0x1B, 0x07.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            // Changes state before packing: VRed keeps its own bits 0 to 5 (its gain) and takes
            // bits 6 to 15 from red. So VRed 0x0005 with red 0x071B becomes 0x0705, and settings
            // written only to red reach VRed.
            VRedProperty.Reg_First = (ushort)((VRedProperty.Reg_First & 0x3f) | (RedProperty.Reg_First & 0xffc0));
            byte[] bytes = new byte[]
            {
                (byte)RedProperty.Reg_First, 
                (byte)(RedProperty.Reg_First >> 8),
                
                (byte)GreenProperty.Reg_First, 
                (byte)(GreenProperty.Reg_First >> 8),

                (byte)BlueProperty.Reg_First, 
                (byte)(BlueProperty.Reg_First >> 8),

                (byte)VRedProperty.Reg_First, 
                (byte)(VRedProperty.Reg_First >> 8),
            };
            return bytes;
        }

        /// <summary>
        /// Accepts three layouts: 11 bytes with the 3-byte detection header, 8 bytes for all four
        /// channels, or 6 or 7 bytes for red, green and blue only. Null or fewer than 6 bytes
        /// returns false with nothing changed.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
            {
                return false;
            }
            // Exactly 11 bytes means the header written by GetPointDetectRegistorCmdInfo is
            // present, so reading starts at offset 3.
            if (data.Length == 11)
            {
                RedProperty.Reg_First = (ushort)(data[0 + 3] + (data[1 + 3] << 8));
                GreenProperty.Reg_First = (ushort)(data[2 + 3] + (data[3 + 3] << 8));
                BlueProperty.Reg_First = (ushort)(data[4 + 3] + (data[5 + 3] << 8));
                VRedProperty.Reg_First = (ushort)(data[6 + 3] + (data[7 + 3] << 8));
            }
            else
            {
                // Any other length of 6 or more reads from offset 0, so a 9- or 10-byte array is
                // read through its first 8 bytes.
                RedProperty.Reg_First = (ushort)(data[0] + (data[1] << 8));
                GreenProperty.Reg_First = (ushort)(data[2] + (data[3] << 8));
                BlueProperty.Reg_First = (ushort)(data[4] + (data[5] << 8));
                // With 6 or 7 bytes, VRed's first register keeps its previous value.
                if (!(data.Length < 8))
                {
                    VRedProperty.Reg_First = (ushort)(data[6] + (data[7] << 8));
                }

            }
            return true;
        }

        /// <summary>
        /// Every GetXxxGroupCmdInfo in this class throws NotSupportedException. Register commands
        /// here come from GetPointDetectRegistorCmdInfo and GetCurrentGainSendCmds.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();        // 一般不会用到
        }

        #endregion

        #region ISecondGroupRegistor成员

        [XmlIgnore]
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }
        [XmlIgnore]
        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        [XmlIgnore]
        public int SecondRegisterAddr
        {
            // 0xEA is 234, so this block covers bytes 234 to 241. Its offset 6 lands on 0xF0, the
            // byte ToArray also writes for the advanced mode flag.
            get { return 0xEA; }
        }


        /// <summary>
        /// Packs the second registers in red, green, blue, VRed order, two bytes each, low byte
        /// first.
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            byte[] bytes = new byte[8]
            {
                (byte)RedProperty.Reg_Second, 
                (byte)(RedProperty.Reg_Second >> 8),

                (byte)GreenProperty.Reg_Second, 
                (byte)(GreenProperty.Reg_Second >> 8),

                (byte)BlueProperty.Reg_Second, 
                (byte)(BlueProperty.Reg_Second >> 8),

                (byte)VRedProperty.Reg_Second,
                (byte)(VRedProperty.Reg_Second >> 8),
            };
            // Byte 6, VRed's low byte, is replaced outright by 0 or 1, so VRed's bits 1 to 7 never
            // reach the output. VRed 0x06FF, whose bit 0 sets the flag, packs as 0x01, 0x06.
            if (IsAdvancedMode)
            {
                // 5253分组模式是否为高级模式在这个寄存器位的第一位。
                // 161220,芯片库需要定高级模式对应位为1
                bytes[6] = 1;
            }
            else
            {
                bytes[6] = 0;
            }
            return bytes;
        }


        /// <summary>
        /// 2010-10-13 从数据中提取
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            // Indexes 0 to 5 with no length check, so data must hold at least 6 bytes or an
            // IndexOutOfRangeException results. Bytes 6 and 7 are not read.
            RedProperty.Reg_Second = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.Reg_Second = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.Reg_Second = (ushort)(data[4] + (data[5] << 8));

            // Copying red into VRed also replaces the IsAdvancedMode bit with red's bit 0, which
            // is why FromArray applies the flag after this call.
            VRedProperty.Reg_Second = RedProperty.Reg_Second;
            return true;
        }
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();        // 一般不会用到
        }
        #endregion

        #region IThirdGroupRegistor成员

        [XmlIgnore]
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }
        [XmlIgnore]
        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        [XmlIgnore]
        public int ThirdRegisterAddr
        {
            // 0x71 is 113, so this block covers bytes 113 to 120 of the array.
            get { return 0x71; }
        }


        public byte[] GetThirdGroupBytes()
        {
            byte[] bytes = new byte[8]
            {
                (byte)RedProperty.Reg_Third, 
                (byte)(RedProperty.Reg_Third >> 8),
                
                (byte)GreenProperty.Reg_Third, 
                (byte)(GreenProperty.Reg_Third >> 8),
                
                (byte)BlueProperty.Reg_Third, 
                (byte)(BlueProperty.Reg_Third >> 8),

                (byte)VRedProperty.Reg_Third,
                (byte)(VRedProperty.Reg_Third >> 8),
            };
            return bytes;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            // Same rules as the second group: at least 6 bytes are needed, and VRed is copied from
            // red rather than read from bytes 6 and 7.
            RedProperty.Reg_Third = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.Reg_Third = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.Reg_Third = (ushort)(data[4] + (data[5] << 8));

            VRedProperty.Reg_Third = RedProperty.Reg_Third;

            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();        // 一般不会用到
        }
        #endregion

        #region IFourthGroupRegistor成员
        [XmlIgnore]
        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }
        [XmlIgnore]
        public int FourthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        [XmlIgnore]
        public int FourthRegisterAddr
        {
            // 0xF5 is 245, so the 6-byte block covers bytes 245 to 250.
            get { return 0xF5; }
        }


        /// <summary>
        /// Only six bytes: groups four to six leave VRed's register out of the packed data,
        /// although FourthDataLen reports 8.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            byte[] bytes = new byte[6]
            {
                (byte)RedProperty.Reg_Fourth, 
                (byte)(RedProperty.Reg_Fourth >> 8),

                (byte)GreenProperty.Reg_Fourth, 
                (byte)(GreenProperty.Reg_Fourth >> 8),

                (byte)BlueProperty.Reg_Fourth, 
                (byte)(BlueProperty.Reg_Fourth >> 8),
            };
            return bytes;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.Reg_Fourth = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.Reg_Fourth = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.Reg_Fourth = (ushort)(data[4] + (data[5] << 8));

            // VRed mirrors red here, which keeps its unpacked register in step with the other
            // channels.
            VRedProperty.Reg_Fourth = RedProperty.Reg_Fourth;
            return true;
        }

        /// <summary>
        /// Declared to return a list, unlike the other groups, but it throws NotSupportedException
        /// like them.
        /// </summary>
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotSupportedException();        // 一般不会用到
        }
        #endregion

        #region IFifthGroupRegistor成员

        [XmlIgnore]
        public int FifthDataLen
        {
            get { return RegistorDataLen; }
        }
        [XmlIgnore]
        public int FifthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        [XmlIgnore]
        public int FifthRegisterAddr
        {
            // 0x158 and 0x15E (344 and 350) put the fifth and sixth 6-byte blocks back to back, at
            // 344 to 349 and 350 to 355.
            get { return 0x158; }
        }


        public byte[] GetFifthGroupBytes()
        {
            byte[] bytes = new byte[6]
            {
                (byte)RedProperty.Reg_Fifth,
                (byte)(RedProperty.Reg_Fifth >> 8),

                (byte)GreenProperty.Reg_Fifth, 
                (byte)(GreenProperty.Reg_Fifth >> 8),

                (byte)BlueProperty.Reg_Fifth,
                (byte)(BlueProperty.Reg_Fifth >> 8),
            };
            return bytes;
        }

        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.Reg_Fifth = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.Reg_Fifth = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.Reg_Fifth = (ushort)(data[4] + (data[5] << 8));

            // As with the other groups, this reader needs at least 6 bytes, and VRed takes red's
            // value.
            VRedProperty.Reg_Fifth = RedProperty.Reg_Fifth;
            return true;
        }

        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            throw new NotSupportedException();        // 一般不会用到
        }
        #endregion

        #region ISixthGroupRegistor成员

        [XmlIgnore]
        public int SixthDataLen
        {
            get { return RegistorDataLen; }
        }
        [XmlIgnore]
        public int SixthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        [XmlIgnore]
        public int SixthRegisterAddr
        {
            get { return 0x15E; }
        }


        public byte[] GetSixthGroupBytes()
        {
            byte[] bytes = new byte[6]
            {
                (byte)RedProperty.Reg_Sixth,
                (byte)(RedProperty.Reg_Sixth >> 8),

                (byte)GreenProperty.Reg_Sixth, 
                (byte)(GreenProperty.Reg_Sixth >> 8),

                (byte)BlueProperty.Reg_Sixth, 
                (byte)(BlueProperty.Reg_Sixth >> 8),
            };
            return bytes;
        }

        public bool FromSixthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.Reg_Sixth = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.Reg_Sixth = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.Reg_Sixth = (ushort)(data[4] + (data[5] << 8));

            // VRed takes red's value, as in the fourth and fifth groups.
            VRedProperty.Reg_Sixth = RedProperty.Reg_Sixth;
            return true;
        }

        public RegisterCmdInfo GetSixthGroupCmdInfo()
        {
            throw new NotSupportedException();        // 一般不会用到
        }
        #endregion


        #region ICurrentGainChip 实现
        /// <summary>
        /// 通用老化，红色电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Bits 5 to 0 of red's first register hold a step from 0 to 63 that indexes the
                // gain table. The setter passes the value, cast to ushort, to SetBitsValue without
                // a range check here.
                return UShortOperation.GetBitsValue(RedProperty.Reg_First, 5, 0);
            }
            set
            {
                RedProperty.Reg_First = UShortOperation.SetBitsValue(RedProperty.Reg_First, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 通用老化，绿色电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenProperty.Reg_First, 5, 0);
            }
            set
            {
                GreenProperty.Reg_First = UShortOperation.SetBitsValue(GreenProperty.Reg_First, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 通用老化，蓝色电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueProperty.Reg_First, 5, 0);
            }
            set
            {
                BlueProperty.Reg_First = UShortOperation.SetBitsValue(BlueProperty.Reg_First, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 通用老化，VRED电流增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // VRed's gain sits in the bits GetFirstGroupBytes keeps instead of copying from
                // red, so it stays independent of RedGain.
                return UShortOperation.GetBitsValue(VRedProperty.Reg_First, 5, 0);
            }
            set
            {
                VRedProperty.Reg_First = UShortOperation.SetBitsValue(VRedProperty.Reg_First, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 设置老化芯片必须先读寄存器再发送
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // GetCurrentGainSendCmds sends the whole first register of each channel. The other
                // bits in it, such as GrayDepth and ScanCount, must therefore hold the chip's
                // current values before the gain bits change.
                return true;
            }
        }

        private int _gainMappingScale = 0;

        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }
        #region 老化相关需要外部定义表格数据
        /// <summary>
        /// 除屏的寄存器配置值与电流增益的关系曲线的格式解析结构
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 除屏的寄存器配置值与电流增益的关系曲线的格式解析结构
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// 获取默认信息
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Step i maps to register value i and to a gain of (12.5 + i / 63 × 87.5) / 100. So
            // step 0 gives 0.125, step 27 gives 0.5 and step 63 gives 1.0.
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            info.TotalStep = 64;
            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = (byte)i;
                gainMapping.CurrentGain = (12.5f + i / (float)63 * 87.5f) / 100.0f;
                info.GainStepMapping.Add(i, gainMapping);
            }
            return info;
        }


        /// <summary>
        /// 由电阻值和电流增益得到电流值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float value = 0.0f;
            // Current is 0.6 × gain × 24 × 1000 / resistance; a resistance of 1000 with a gain of
            // 0.5 gives 7.2. Because this is float arithmetic, a resistance of 0 yields infinity
            // or NaN rather than an exception.
            value = 0.6f * currentGain * 24f * 1000 / resitanceValue;
            return value;
        }
        /// <summary>
        /// 由电阻值和电流值得到增益
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float value = 0.0f;
            // Inverse of GetCurrentFromGain: 7.2 × 1000 / 14400 gives back the gain of 0.5.
            value = current * resitanceValue / (0.6f * 24f * 1000f);
            return value;
        }
        /// <summary>
        /// 获取默认的增益值
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;
            // The default is step 27. In the constructor's table it maps to register value 27 and
            // gain 0.5, and the default first register 0x71B carries 27 in its gain bits.
            defalutStep = 27;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }
        /// <summary>
        /// 获取到档位的增益值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // dstep is the number of register values that share one step. With 64 steps it is 1,
            // so register value 45 is step 45; with 32 steps it is 2, so 45 maps to step 22.
            // TotalStep must be between 1 and 64, because above 64 dstep is 0 and the integer
            // division throws.
            int dstep = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / dstep;
            // Values beyond the last step are clamped to it; for example, register value 70 with
            // the default table gives step 63.
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        /// <summary>
        /// 获取增益的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // With no table both outputs stay 0. Otherwise the first and last steps give the
            // range, 0.125 to 1.0 for the default table.
            if (_currentGainStepInfo != null)
            {
                int total = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[total - 1].CurrentGain;
            }
        }
        /// <summary>
        /// 获取发送电流增益的命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> regInfoList = new List<RegisterCmdInfo>();

            // Sends the 8 first-group bytes without the 3-byte detection header to low address
            // 0x8D, the FirstRegisterAddr value. GetFirstGroupBytes resynchronizes VRed's upper
            // bits from red before the bytes are taken.
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstGruop,
                RegisterData = this.GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x0200,
                    LowAddress = 0x8D,
                }
            };
            regInfoList.Add(cmdInfo);

            return regInfoList;

        }

        #endregion

        #endregion 
        /// <summary>
        /// 转化为数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs at least 512 bytes. The fixed bytes below are written at 35 plus an offset: 35
            // + 0xB8 = 219, 35 + 0xB9 = 220, 35 + 0x41 = 100 and 35 + 0x42 = 101. These are the
            // absolute indexes FromArray reads the four compensation values from.
            if (data == null || data.Length < 512)
            {
                return false;
            }

            // 启动方式/调试串口模式 
            // 默认的位置已经经过确认，数组与组一致,请勿修改
            // 启动方式=011[Com1控制]
            data[35 + 0] = 0x03;
            // 0xFC扫描板通过C0口默认的修正系数
            // GAIN3
            data[35 + 0xb8] = scanProperty.LowAshCompensationTwo;
            // GAIN4
            data[35 + 0xb9] = scanProperty.LowAshCompensationOne;

            // GAIN1
            data[35 + 0x41] = scanProperty.LowAshCompensationOne5253;
            // GAIN2
            data[35 + 0x42] = scanProperty.LowAshCompensationTwo5253;

            // 扫描板的使能
            data[35 + 0x75] = 0x05;

            // Each group goes to its register address as an absolute index: 141–148, 234–241,
            // 113–120, 245–250, 344–349 and 350–355. None of these blocks overlaps the fixed bytes
            // written above.
            byte[] fBytes = this.GetFirstGroupBytes();
            if (fBytes != null && fBytes.Length > 0)
            {
                Array.Copy(fBytes, 0, data, this.FirstRegisterAddr, fBytes.Length);
            }
            byte[] sBytes = this.GetSecondGroupBytes();
            if (sBytes != null && sBytes.Length > 0)
            {
                Array.Copy(sBytes, 0, data, this.SecondRegisterAddr, sBytes.Length);
            }
            byte[] tBytes = this.GetThirdGroupBytes();
            if (tBytes != null && tBytes.Length > 0)
            {
                Array.Copy(tBytes, 0, data, this.ThirdRegisterAddr, tBytes.Length);
            }
            byte[] frBytes = this.GetFourthGroupBytes();
            if (frBytes != null && frBytes.Length > 0)
            {
                Array.Copy(frBytes, 0, data, this.FourthRegisterAddr, frBytes.Length);
            }
            byte[] fiBytes = this.GetFifthGroupBytes();
            if (fiBytes != null && fiBytes.Length > 0)
            {
                Array.Copy(fiBytes, 0, data, this.FifthRegisterAddr, fiBytes.Length);
            }
            byte[] sixBytes = this.GetSixthGroupBytes();
            if (sixBytes != null && sixBytes.Length > 0)
            {
                Array.Copy(sixBytes, 0, data, this.SixthRegisterAddr, sixBytes.Length);
            }
            // 芯片初级模式还是高级模式
            data[0xf0] = (byte)(IsAdvancedMode ? 1 : 0);
            // Byte 0xF0, written just above, lies inside the second group block (234 + 6). That
            // byte already held the same 0 or 1, so the two writes agree.
            return true;
        }

        /// <summary>
        /// Reverses ToArray. It reads the compensation bytes at 219, 220, 100 and 101 into
        /// scanProperty, unpacks each group from its register address, restores the advanced mode
        /// flag and points scanProperty.ChipPropey at this instance.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }

            // 发送数据中不由WEB设置的值，从数据中得到
            scanProperty.LowAshCompensationTwo = data[219];
            scanProperty.LowAshCompensationOne = data[220];

            scanProperty.LowAshCompensationOne5253 = data[100];
            scanProperty.LowAshCompensationTwo5253= data[101];

            byte[] readData = null;

            // One 8-byte buffer is reused for every group. For the 6-byte groups, bytes 6 and 7
            // keep the third group's VRed bytes, which the fourth to sixth readers do not read.
            readData = new byte[8];
            Array.Copy(data, FirstRegisterAddr, readData, 0, 8);
            // An 8-byte buffer takes the offset-0 path of FromFirstGroupBytes and sets all four
            // channels, VRed included.
            FromFirstGroupBytes(readData);

            Array.Copy(data, SecondRegisterAddr, readData, 0, 8);
            // This call copies red into VRed's second register, so the flag from 0xF0 must be
            // applied afterwards, as it is below.
            FromSecondGroupBytes(readData);

            Array.Copy(data, ThirdRegisterAddr, readData, 0, 8);
            FromThirdGroupBytes(readData);

            Array.Copy(data, FourthRegisterAddr, readData, 0, 6);
            FromFourthGroupBytes(readData);

            Array.Copy(data, FifthRegisterAddr, readData, 0, 6);
            FromFifthGroupBytes(readData);

            Array.Copy(data, SixthRegisterAddr, readData, 0, 6);
            FromSixthGroupBytes(readData);

            // 芯片初级模式还是高级模式
            IsAdvancedMode = (data[0xf0] & 1) == 1;

            // scanProperty is pointed at this instance itself, so later edits made through
            // scanProperty change this object.
            scanProperty.ChipPropey = this;
            return true;
        }


        /// <summary>
        /// Sets SubFeild and ScanCount, truncated to byte, both here and on
        /// scanBoardProperty.ChipPropey, which is this instance after FromArray. ChipPropey must be
        /// of this class; otherwise the as-cast yields null and the assignment throws
        /// NullReferenceException.
        /// </summary>
        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty == null || scanBoardProperty.ChipPropey == null)
            {
                return false;
            }

            // SubFields is expected to be 1 or 2 and ScanType 1 to 8, matching the one-bit and
            // three-bit fields with their minus-one encoding; ScanType 4, for example, stores 3.
            this.SubFeild = (byte)scanBoardProperty.SubFields;
            this.ScanCount = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;

            (scanBoardProperty.ChipPropey as ChipMBI5251RGBVExtendProperty).SubFeild = (byte)scanBoardProperty.SubFields;
            (scanBoardProperty.ChipPropey as ChipMBI5251RGBVExtendProperty).ScanCount = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;

            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Only red, green and blue receive defaults; VRed's first register follows red's bits
            // 6 to 15 at the next GetFirstGroupBytes. Read through the properties above, 0x71B
            // gives gain step 27, GrayDepth 16 and ScanCount 8, and 0x600 sets EnGCLKMutiRate with
            // SubFeild 2.
            this.RedProperty.Reg_First = 0x71B;
            this.RedProperty.Reg_Second = 0x600;
            this.RedProperty.Reg_Third = 0xFFFF;
            this.RedProperty.Reg_Fourth = 0xFFFF;
            this.RedProperty.Reg_Fifth = 0x711F;
            this.RedProperty.Reg_Sixth = 0x140;

            this.GreenProperty.Reg_First = 0x71B;
            this.GreenProperty.Reg_Second = 0x600;
            this.GreenProperty.Reg_Third = 0xFFFF;
            this.GreenProperty.Reg_Fourth = 0xFFFF;
            this.GreenProperty.Reg_Fifth = 0x711F;
            this.GreenProperty.Reg_Sixth = 0x140;

            this.BlueProperty.Reg_First = 0x71B;
            this.BlueProperty.Reg_Second = 0x600;
            this.BlueProperty.Reg_Third = 0xFFFF;
            this.BlueProperty.Reg_Fourth = 0xFFFF;
            this.BlueProperty.Reg_Fifth = 0x711F;
            this.BlueProperty.Reg_Sixth = 0x140;

            return;
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// Maps depths 16, 15, 14 and 13 to codes 0 to 3 for bits 7 and 6; any other depth falls
        /// back to code 0, which reads as 16.
        /// </summary>
        private byte GraySelectToRegVaule(byte graySelect)
        {
            switch (graySelect)
            {
                case 16: return 0x00;
                case 15: return 0x01;
                case 14: return 0x02;
                case 13: return 0x03;
                default: return 0x00;
            }
        }


        /// <summary>
        /// Inverse of GraySelectToRegVaule. The field is two bits wide, so a value above 3 reaches
        /// the default only when passed in directly.
        /// </summary>
        private byte RegVauleToGrayDepth(byte regValue)
        {
            switch (regValue)
            {
                case 0x00: return 16;
                case 0x01: return 15;
                case 0x02: return 14;
                case 0x03: return 13;
                default: return 16;
            }

        }
        #endregion
    }
}
