/*
 * Models one chip's register set as four per-color property objects (red, green, blue, VRed) and
 * converts it to and from the byte layouts sent to the hardware. Shared settings are written to
 * red, green and blue and read back from red. A few mode bits live only in VRed's first register.
 * Register and bad-point arrays are packed eight bytes per entry in red, green, blue, VRed order,
 * low byte first. The bad-point block sits at byte offset 768, so the full block is 832 bytes. A
 * companion info class reports fixed chip capabilities, and a calculator derives gray scale, GCLK
 * counts and shift counts from the chip property attached to a ScanBoardProperty.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The Export attribute lets the composition container find this type as a
    /// ChipBaseExtendPropey. The properties below are facades over the four color objects rather
    /// than independent storage.
    /// </summary>
    [NeedReflect]
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    public class ChipICND1065LRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        #region 通用寄存器参数

        /// <summary>
        /// Filled by CreateDefineCurrentGainStepInfo in the constructor, so a new instance has its
        /// 64-step table before any gain lookup runs.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// Each color object carries its own RegValue array (entries 0 to 47 used here) and
        /// BadPointRegValue array (entries 0 to 7 used here). The packers below interleave the four
        /// objects entry by entry.
        /// </summary>
        public ChipICND1065LExtendProperty RedProperty { get; set; } = new ChipICND1065LExtendProperty();
        public ChipICND1065LExtendProperty GreenProperty { get; set; } = new ChipICND1065LExtendProperty();
        public ChipICND1065LExtendProperty BlueProperty { get; set; } = new ChipICND1065LExtendProperty();
        /// <summary>
        /// VRed takes part in packing, copying and the mode bits. It is skipped by the shared
        /// setters and by SetChipRegisterDefaultValue, so its registers change only through those
        /// mode bits, FromSpecialGroupBytes or CopyTo.
        /// </summary>
        public ChipICND1065LExtendProperty VRedProperty { get; set; } = new ChipICND1065LExtendProperty();

        public ChipICND1065LRGBVExtendProperty()
        {
            base.ChipType = new ChipType(ConfigData.ChipType, false);
            // Runs after ChipType is set, so the gain table exists for every instance, including
            // the throwaway ones made by Clone and the calculator.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 每个VS的点亮时间，单位为RefreshNum
        /// </summary>
        public ushort RefNumPerVs
        {
            // The getter reads red only and the setter writes red, green and blue. Red therefore
            // stands for all three only while the value is set through here. Values loaded per
            // color, for example by FromSpecialGroupBytes, may differ, and only red's value is
            // reported.
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
            }
        }

        /// <summary>
        /// 每次刷新的SubField数
        /// </summary>
        public byte SubField
        {
            // GclkNum is truncated to a byte on read: a red GclkNum of 300 reads back as 44.
            get { return (byte)RedProperty.GclkNum; }
            set
            {
                RedProperty.GclkNum = value;
                GreenProperty.GclkNum = value;
                BlueProperty.GclkNum = value;
            }
        }

        /// <summary>
        /// 是否插帧
        /// </summary>
        public bool InsertFrameMode
        {
            get { return RedProperty.InsertFrameMode; }
            set
            {
                RedProperty.InsertFrameMode = value;
                GreenProperty.InsertFrameMode = value;
                BlueProperty.InsertFrameMode = value;
            }
        }

        /// <summary>
        /// 小于1/4扫描或3R3G3B时，此位设为1，否则为0
        /// </summary>
        public bool IsAdvancedMode
        {
            // Stored only in bit 0 of VRed's register 0; the red, green and blue registers are not
            // touched.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 手动设置
        /// </summary>
        public bool ManualSettings
        {
            // Bit 1 of the same VRed register 0 word that holds IsAdvancedMode in bit 0.
            get { return 1 == UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1); }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 低灰高刷模式
        /// 
        /// 此位置1时，低灰高刷模式开启，ck_period_lf和ck_period_hf才能生效
        /// </summary>
        public bool LowGrayHighRefMode
        {
            // With the default red register 0 value 0x0240, bit 7 is 0, so this reads false until
            // set.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[0], 7, 7) == 1; }
            set
            {
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 7, 7, (ushort)(value ? 1 : 0));
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 7, 7, (ushort)(value ? 1 : 0));
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }
            set
            {
                // The chained assignment gives green, blue and red the same value in a single
                // statement; VRed keeps its own ScanType.
                RedProperty.ScanType = GreenProperty.ScanType = BlueProperty.ScanType = value;
            }
        }

        /// <summary>
        /// GclkFreqP高4位和GclkPLL低4位共8位
        /// 同一芯片此值应该是相同的，所以同时赋值给各颜色，确保该值是一样的
        /// </summary>
        public byte GclkPLL
        {
            get { return RedProperty.GclkPLL; }
            set { RedProperty.GclkPLL = GreenProperty.GclkPLL = BlueProperty.GclkPLL = value; }
        }

        /// <summary>
        /// GclkFreqP高4位和GclkPLL低4位共8位
        /// 同一芯片此值应该是相同的，所以同时赋值给各颜色，确保该值是一样的
        /// </summary>
        public byte GclkFreqP
        {
            get { return RedProperty.GclkFreqP; }
            set { RedProperty.GclkFreqP = GreenProperty.GclkFreqP = BlueProperty.GclkFreqP = value; }
        }

        /// <summary>
        /// GclkFreqM高4位和bit_rate低4位共8位
        /// 同一芯片此值应该是相同的，所以同时赋值给各颜色，确保该值是一样的
        /// </summary>
        public byte GclkFreqM
        {
            get { return RedProperty.GclkFreqM; }
            set { RedProperty.GclkFreqM = GreenProperty.GclkFreqM = BlueProperty.GclkFreqM = value; }
        }


        #endregion        

        #region 寄存器操作

        /// <summary>
        /// 48 entries × 8 bytes gives 384 bytes. That is the size of GetSpecialGroupBytes and the
        /// minimum length FromSpecialGroupBytes accepts.
        /// </summary>
        public readonly int REG_LENGTH = 48;
        /// <summary>
        /// 8 entries × 8 bytes gives 64 bytes, read from offset 768, so 768 + 64 = 832 matches
        /// SpecialDataLen.
        /// </summary>
        public readonly int BADPOINT_REG_LENGTH = 8;

        /// <summary>
        /// 复制对象到输入的对象中（新增成员后，必须修改此函数去复制新增的成员）
        /// </summary>
        /// <param name="obj">输入的对象</param>
        /// <returns>是否复制成功</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND1065LRGBVExtendProperty))
            {
                return false;
            }

            ChipICND1065LRGBVExtendProperty property = (ChipICND1065LRGBVExtendProperty)obj;
            // IsAdvancedMode and SubField go through the setters before the per-color copies run.
            // They land in the target's VRed register 0 and in its red, green and blue GclkNum.
            property.IsAdvancedMode = IsAdvancedMode;
            property.ScanType = ScanType;
            property.SubField = SubField;

            // The && chain short-circuits. Once one color copy fails, the later colors are not
            // copied, and the target is left partly updated while the method returns false.
            if (RedProperty.CopyTo(property.RedProperty) && GreenProperty.CopyTo(property.GreenProperty) &&
                BlueProperty.CopyTo(property.BlueProperty) && VRedProperty.CopyTo(property.VRedProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 对象克隆。约定当数据成员抛出异常时调用方捕获异常。
        /// </summary>
        /// <returns>返回复制后的新对象</returns>
        public override object Clone()
        {
            ChipICND1065LRGBVExtendProperty Br = new ChipICND1065LRGBVExtendProperty();
            // A failed copy yields null rather than a half-filled object.
            return (CopyTo(Br) ? Br : null);
        }

        /// <summary>
        /// 获取特别寄存器数据的长度
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // 768 bytes up to the bad-point block plus its 64 bytes.
                return 832;
            }
        }

        /// <summary>
        /// 获取特别寄存器组地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                // GetCurrentGainSendCmds uses the same base split into high part 0x1B00 and low
                // part 0x0000.
                return 0x1b000000;
            }
        }

        /// <summary>
        /// 获取按顺序组合好的坏点参数
        /// </summary>
        /// <returns></returns>
        public byte[] GetMySpecialGroupBytes()
        {
            // Produces 64 bytes, with entry i at bytes i*8 to i*8+7. For example, red entry 1 at
            // its default 0x01AA becomes bytes 8 and 9 = 0xAA, 0x01.
            byte[] regData = new byte[8 * BADPOINT_REG_LENGTH];

            for (int i = 0; i <  BADPOINT_REG_LENGTH; i++)
            {
                ushort redRegVal = RedProperty.BadPointRegValue[i];
                ushort greenRegVal = GreenProperty.BadPointRegValue[i];
                ushort blueRegVal = BlueProperty.BadPointRegValue[i];
                ushort vredRegVal = VRedProperty.BadPointRegValue[i];

                regData[i * 8 + 0] = (byte)((redRegVal >> 0) & 0x00FF);
                regData[i * 8 + 1] = (byte)((redRegVal >> 8) & 0x00FF);
                regData[i * 8 + 2] = (byte)((greenRegVal >> 0) & 0x00FF);
                regData[i * 8 + 3] = (byte)((greenRegVal >> 8) & 0x00FF);
                regData[i * 8 + 4] = (byte)((blueRegVal >> 0) & 0x00FF);
                regData[i * 8 + 5] = (byte)((blueRegVal >> 8) & 0x00FF);
                regData[i * 8 + 6] = (byte)((vredRegVal >> 0) & 0x00FF);
                regData[i * 8 + 7] = (byte)((vredRegVal >> 8) & 0x00FF);
            }

            return regData;
        }

        /// <summary>
        /// 获取特别寄存器组的字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Produces 384 bytes. Red register 0 at its default 0x0240 becomes byte 0 = 0x40 and
            // byte 1 = 0x02. Green's copy of the same register lands in bytes 2 and 3, and so on.
            byte[] regData = new byte[8 * REG_LENGTH];

            for (int i = 0; i < REG_LENGTH; i++)
            {
                regData[i * 8 + 0] = (byte)(RedProperty.RegValue[i]); // 低
                regData[i * 8 + 1] = (byte)((RedProperty.RegValue[i] >> 8)); // 高

                regData[i * 8 + 2] = (byte)(GreenProperty.RegValue[i]);
                regData[i * 8 + 3] = (byte)((GreenProperty.RegValue[i] >> 8));

                regData[i * 8 + 4] = (byte)(BlueProperty.RegValue[i]);
                regData[i * 8 + 5] = (byte)((BlueProperty.RegValue[i] >> 8));

                regData[i * 8 + 6] = (byte)(VRedProperty.RegValue[i]);
                regData[i * 8 + 7] = (byte)((VRedProperty.RegValue[i] >> 8));
            }

            return regData;
        }

        /// <summary>
        /// 从字节数组data中获取参数到ChipICND1065LRGBVExtendProperty
        /// </summary>
        /// <param name="data">特别寄存器字节</param>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least the 384-byte register part. A shorter or null array returns false
            // with nothing changed.
            if (data == null || data.Length < (REG_LENGTH * 8))
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegValue[i] = (ushort)((data[i * 8 + 0]) | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)((data[i * 8 + 2]) | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)((data[i * 8 + 4]) | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)((data[i * 8 + 6]) | (data[i * 8 + 7] << 8));
            }

            // Between 384 and 831 bytes, the registers are loaded, the bad-point values keep their
            // old contents, and the method still returns true. Bytes 384 to 767 are never read.
            if (data.Length < this.SpecialDataLen)
            {
                return true;
            }

            for (int i = 0; i < BADPOINT_REG_LENGTH; i++)
            {
                // Same interleaving as the register part, shifted by 768. For example, i = 1 reads
                // green from bytes 778 and 779.
                RedProperty.BadPointRegValue[i] =(ushort)((data[768 + i * 8 + 0]) | (data[768 + i * 8 + 1] << 8));
                GreenProperty.BadPointRegValue[i] = (ushort)((data[768 + i * 8 + 2]) | (data[768 + i * 8 + 3] << 8));
                BlueProperty.BadPointRegValue[i] = (ushort)((data[768 + i * 8 + 4]) | (data[768 + i * 8 + 5] << 8));
                VRedProperty.BadPointRegValue[i] = (ushort)((data[768 + i * 8 + 6]) | (data[768 + i * 8 + 7] << 8));
            }

            return true;
        }

        /// <summary>
        /// 获取RGB消坏点的寄存器 值
        /// </summary>
        /// <returns></returns>
        public byte[] GetRemoveBadPointsRegValue()
        {
            // Five 8-byte slots in the same color order as GetSpecialGroupBytes.
            byte[] regValue = new byte[5 * 8];

            // The slots take RegValue entries 5, 6, 9, 6 and 9 in that order, so registers 6 and 9
            // are each copied twice before their copies get different bit patches below.
            GetRegValue(0, 5, ref regValue);
            GetRegValue(1, 6, ref regValue);
            GetRegValue(2, 9, ref regValue);
            GetRegValue(3, 6, ref regValue);
            GetRegValue(4, 9, ref regValue);

            // Each call patches the low byte of red, green and blue in one slot. The first call
            // writes 64 over bits 7 to 0, so those low bytes become 0x40 whatever register 5 held.
            SetRegValue(0, 7, 0, 64, ref regValue);
            SetRegValue(8, 1, 0, 1, ref regValue);
            SetRegValue(16, 3, 3, 1, ref regValue);
            SetRegValue(24, 1, 0, 2, ref regValue);
            SetRegValue(32, 3, 3, 0, ref regValue);

            return regValue;
        }

        /// <summary>
        /// Writes only bytes 0 to 5 of slot nVal. Bytes 6 and 7, the VRed position, stay at the
        /// zero they got when the array was allocated.
        /// </summary>
        private void GetRegValue(int nVal, int regIndex, ref byte[] regValue)
        {
            regValue[nVal * 8 + 0] = (byte)(RedProperty.RegValue[regIndex]); // 低
            regValue[nVal * 8 + 1] = (byte)((RedProperty.RegValue[regIndex] >> 8)); // 高

            regValue[nVal * 8 + 2] = (byte)(GreenProperty.RegValue[regIndex]);
            regValue[nVal * 8 + 3] = (byte)((GreenProperty.RegValue[regIndex] >> 8));

            regValue[nVal * 8 + 4] = (byte)(BlueProperty.RegValue[regIndex]);
            regValue[nVal * 8 + 5] = (byte)((BlueProperty.RegValue[regIndex] >> 8));
        }

        /// <summary>
        /// Offsets index, index+2 and index+4 are the low bytes of red, green and blue inside a
        /// slot. The high bytes and the VRed bytes are not touched.
        /// </summary>
        private void SetRegValue(int index, byte left, byte right, byte nVal, ref byte[] regValue)
        {
            regValue[index] = ByteOperation.SetBitsValue(regValue[index], left, right, nVal);
            regValue[index + 2] = ByteOperation.SetBitsValue(regValue[index + 2], left, right, nVal);
            regValue[index + 4] = ByteOperation.SetBitsValue(regValue[index + 4], left, right, nVal);
        }

        #endregion



        #region 根据解包一组数据进行取数据
      
        #region 亮线坏点
        /// <summary>
        /// 亮线坏点红点增益
        /// </summary>
        public int BadPixivRedGain
        {
            get { return this.RedProperty.BadPixelGain; }
            // The int is cast to ushort, so out-of-range input wraps: 70000 is stored as 4464.
            set { this.RedProperty.BadPixelGain = (ushort)value; }
        }

        /// <summary>
        /// 亮线坏点绿点增益
        /// </summary>
        public int BadPixivGreenGain
        {
            get { return this.GreenProperty.BadPixelGain; }
            set { this.GreenProperty.BadPixelGain = (ushort)value; }
        }

        /// <summary>
        /// 亮线坏点蓝点增益
        /// </summary>
        public int BadPixivBlueGain
        {
            get { return this.BlueProperty.BadPixelGain; }
            set { this.BlueProperty.BadPixelGain = (ushort)value; }
        }

        /// <summary>
        /// 1行到12行亮线坏点修复使能
        /// </summary>
        public int BadPointEn_1
        {
            get { return this.RedProperty.BadPointEnable_1 ; }
            // Cast to byte, so 300 is stored as 44; only the red object holds this enable.
            set { this.RedProperty.BadPointEnable_1 = (byte)value; }
        }
        #endregion

        #endregion
        #region 增益接口

        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set { BlueProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.Gain; }
            set { VRedProperty.Gain = (ushort)value; }
        }       

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always true for this chip.
            get { return true; }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; }

        /// <summary>
        /// The getter returns the table held in the field that GetDefaultGain, GetStepCurrentGain
        /// and GetGainRange use. A value assigned here replaces that field.
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

            // Sixty-four steps, keyed 0 to 63, with each key equal to its register value.
            currentGainStepInfo.TotalStep = 64;

            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();

                gainMapping.RegistorValue = i;
                // Two linear pieces. Steps 0 to 31 give (i+32)/64, from 0.5 to 0.984375. Steps 32
                // to 63 give i/32, from 1.0 to 1.96875. The table therefore rises steadily with no
                // overlap.
                if(i < 32)
                {
                    gainMapping.CurrentGain = (i + 32) * 1.0f / 64;
                }
                else
                {
                    gainMapping.CurrentGain = i * 1.0f / 32;
                }                

                currentGainStepInfo.GainStepMapping.Add(i, gainMapping);
            }

            return currentGainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Equal to 14400 × gain / resistance. For example, gain 1.0 with resistance 14400
            // gives 1.0.
            float iOut = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return iOut;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // The approximate inverse of GetCurrentFromGain, dividing by 14400.001 instead of
            // multiplying by 14400. Current 1.0 with resistance 14400 gives just under 1.0.
            float gain = current * resitanceValue / 14400.001f;
            return gain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 32 in the default table gives register value 32 and gain 1.0.
            defalutStep = 32;
            RegistorGainMapping gainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step. Anything above TotalStep−1 is
            // clamped, so 100 reads step 63 and gain 1.96875 with the default table.
            step = registorValue;

            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            // With no table both limits stay 0.
            if (null != _currentGainStepInfo)
            {
                int TotalStep = _currentGainStepInfo.TotalStep;    

                // The default table gives a minimum of 0.5 and a maximum of 1.96875.
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[TotalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registerCmdList = new List<RegisterCmdInfo>();

            RegisterCmdInfo gainCmd = new RegisterCmdInfo();
            gainCmd.Address = new ChipCommonData.RegisterAddress()
            {
                HightAddress = 0x1B00,
                LowAddress = 0x0000
            };
            // A gain change sends the full 384-byte image of all 48 registers for every color. The
            // Gain setters only update the color objects, so nothing reaches hardware until this
            // command is sent.
            gainCmd.RegisterData = GetSpecialGroupBytes();
            gainCmd.RegisterType = RegisterGroupType.Registor;

            registerCmdList.Add(gainCmd);
            return registerCmdList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // No read commands are produced, even though IsNeedReadRegistorBeforeSendGain returns
            // true.
            return new List<ScanParamRegisterReadCmd>();
        }

        #endregion

        #region 芯片参数

        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion => 0x00;

        public override void SetChipRegisterDefaultValue()
        {
            // Writes the same value to red, green and blue, except where three values are given.
            // VRed's registers are not reset here.
            SetRegDefaultValue(0, 0x0240);
            SetRegDefaultValue(1, 0x033F);
            SetRegDefaultValue(2, 0x0410);
            SetRegDefaultValue(3, 0x0500);
            SetRegDefaultValue(4, 0x0601);

            SetRegDefaultValue(5, 0x0720);
            // Registers 6, 13, 16 and 17 are the only ones whose defaults differ by color; the
            // three arguments are red, green and blue in that order.
            SetRegDefaultValue(6, 0x0C18, 0x0C1E, 0x0C1E);
            SetRegDefaultValue(7, 0x0d01);
            SetRegDefaultValue(8, 0x0E88);
            SetRegDefaultValue(9, 0x0F01);

            SetRegDefaultValue(10, 0x1040);
            SetRegDefaultValue(11, 0x1127);
            // Bit 7 of this register is later overwritten from EnableToRemoveBadPoints by
            // Get1b000300Data.
            SetRegDefaultValue(12, 0x1800);
            SetRegDefaultValue(13, 0x1906, 0x1908, 0x190A);
            // Get1b000300Data copies this register into bad-point entry 5 of each color.
            SetRegDefaultValue(14, 0x1C60);

            SetRegDefaultValue(15, 0x1DEA);
            SetRegDefaultValue(16, 0x1E71, 0x1E75, 0x1EB5);
            SetRegDefaultValue(17, 0x2040, 0x2060, 0x2060);
            SetRegDefaultValue(18, 0x2100);
            SetRegDefaultValue(19, 0x2340);

            SetRegDefaultValue(20, 0x74A0);
            // Registers 21 to 47 default to zero.
            SetRegDefaultValue(21, 0x0000);
            SetRegDefaultValue(22, 0x0000);
            SetRegDefaultValue(23, 0x0000);
            SetRegDefaultValue(24, 0x0000);

            SetRegDefaultValue(25, 0x0000);
            SetRegDefaultValue(26, 0x0000);
            SetRegDefaultValue(27, 0x0000);
            SetRegDefaultValue(28, 0x0000);
            SetRegDefaultValue(29, 0x0000);

            SetRegDefaultValue(30, 0x0000);
            SetRegDefaultValue(31, 0x0000);
            SetRegDefaultValue(32, 0x0000);
            SetRegDefaultValue(33, 0x0000);
            SetRegDefaultValue(34, 0x0000);

            SetRegDefaultValue(35, 0x0000);
            SetRegDefaultValue(36, 0x0000);
            SetRegDefaultValue(37, 0x0000);
            SetRegDefaultValue(38, 0x0000);
            SetRegDefaultValue(39, 0x0000);

            SetRegDefaultValue(40, 0x0000);
            SetRegDefaultValue(41, 0x0000);
            SetRegDefaultValue(42, 0x0000);
            SetRegDefaultValue(43, 0x0000);
            SetRegDefaultValue(44, 0x0000);

            SetRegDefaultValue(45, 0x0000);
            SetRegDefaultValue(46, 0x0000);
            SetRegDefaultValue(47, 0x0000);

            // Bad-point defaults are reset together with the registers, so a default reset always
            // leaves both arrays consistent.
            InitBadPointRegValue();
        }

        public void InitBadPointRegValue()
        {
            // The 0x00AA in red entry 0 is the marker Get1b000300Data checks. The values 0x00AA,
            // 0x01AA and 0x0055 are also the words ToArray writes into the common data array.
            SetBadPointRegDefaultValue(0, 0x00AA, 0x00AA, 0x00AA);
            SetBadPointRegDefaultValue(1, 0x01AA, 0x01AA, 0x01AA);
            SetBadPointRegDefaultValue(2, 0x1C00, 0x1C00, 0x1C00);
            SetBadPointRegDefaultValue(3, 0x1800, 0x1800, 0x1800);
            SetBadPointRegDefaultValue(4, 0x1800, 0x1800, 0x1800);

            SetBadPointRegDefaultValue(5, 0x1C00, 0x1C00, 0x1C00);
            SetBadPointRegDefaultValue(6, 0x0055, 0x0055, 0x0055);
            SetBadPointRegDefaultValue(7, 0x0155, 0x0155, 0x0155);
        }

        public void SetRegDefaultValue(int index, ushort val)
        {
            // This public overload gives all three colors one value; VRed is excluded here too.
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        private void SetBadPointRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.BadPointRegValue[index] = redRegValue;
            GreenProperty.BadPointRegValue[index] = greenRegValue;
            BlueProperty.BadPointRegValue[index] = blueRegValue;
        }
        
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }

        /// <summary>
        /// 将参数写入主卡通用数据数组
        /// </summary>
        /// <param name="data">要写入的数据数组</param>
        /// <param name="scanProperty">扫描板数据结构</param>
        /// <returns>是否写入</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null or sub-256-byte array returns false before anything is written.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // 0x23 is the same value ChipICND1065LInfo reports as DriverFunction.
            data[35] = 0x23;

            // MaxGammaValue is stored little-endian in bytes 93 and 94, the pair FromArray reads
            // back.
            data[93] = (byte)(scanProperty.MaxGammaValue >> 0);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            data[14] = 0x00;

            // Each loop writes three little-endian words. This one writes 0x00AA into bytes 0x8D
            // to 0x92, matching bad-point default entry 0.
            int i = 0x8D;

            for (int j = 0; j < 3 * 2; j += 2)
            {
                data[i + j] = 0xaa;
                data[i + j + 1] = 0x00;
            }

            // Writes 0x01AA three times into bytes 0xEA to 0xEF, matching bad-point default entry
            // 1.
            i = 0xEA;

            for (int j = 0; j < 3 * 2; j += 2)
            {
                data[i + j] = 0xaa;
                data[i + j + 1] = 0x01;
            }

            // Writes 0x0055 three times into bytes 0xF5 to 0xFA, matching bad-point default entry
            // 6.
            i = 0xF5;

            for (int j = 0; j < 3 * 2; j += 2)
            {
                data[i + j] = 0x55;
                data[i + j + 1] = 0x00;
            }

            // 8 matches BADPOINT_REG_LENGTH.
            data[0x192] = 8; // 消坏点的个数目前是8个
            // Only the low 7 bits are kept: a GrayDepth of 0x8C is written as 0x0C.
            byte[] grayDepth = { (byte)(scanProperty.GrayDepth & 0x7F) };
            data[0x1D9] = grayDepth[0];

            // The caller's ScanBoardProperty is changed as a side effect of serialization.
            scanProperty.BadPointNum = 8;
            data[0x1EA] = 5; // 10bits, 个数; 亮线坏点行数

            return true;
        }

        /// <summary>
        /// 从数组data中提取参数信息到ScanBoardProperty
        /// </summary>
        /// <param name="data">要解析的数据数组</param>
        /// <param name="scanProperty">扫描板数据结构</param>
        /// <returns>是否取回</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // Only MaxGammaValue is recovered. Bytes 93 = 0x00 and 94 = 0x04 give 1024.
            scanProperty.MaxGammaValue = data[93] + (data[94] << 8);

            return true;
        }

        public override List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {
            List<ScanParamRegisterSendCmd> commPacageList = new List<ScanParamRegisterSendCmd>();          

            // Low address 0x0300 equals 768, the same offset at which FromSpecialGroupBytes reads
            // the bad-point block. The 64-byte payload fills exactly that block.
            ScanParamRegisterSendCmd badPointCmd = new ScanParamRegisterSendCmd()
            {
                Address = new Common.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0300
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = Get1b000300Data()
            };

            commPacageList.Add(badPointCmd);

            return commPacageList;
        }

        /// <summary>
        /// 获取0x1b000300的值
        /// </summary>
        /// <returns></returns>
        private byte[] Get1b000300Data()
        {
            // If red entry 0 lacks its default marker, all red, green and blue bad-point entries
            // are reset before the patches below. Any custom bad-point values are lost in that
            // case.
            if (this.RedProperty.BadPointRegValue[0] != 0x00AA)
            {
                InitBadPointRegValue();
            }

            // Sets bit 6 of entry 3. The default 0x1800 becomes 0x1840.
            RedProperty.BadPointRegValue[3] = UShortOperation.SetBitsValue(RedProperty.BadPointRegValue[3], 6, 6, (ushort)(1));
            GreenProperty.BadPointRegValue[3] = UShortOperation.SetBitsValue(GreenProperty.BadPointRegValue[3], 6, 6, (ushort)(1));
            BlueProperty.BadPointRegValue[3] = UShortOperation.SetBitsValue(BlueProperty.BadPointRegValue[3], 6, 6, (ushort)(1));

            // Writes 2, binary 10, into bits 7 to 6 of entry 4. The default 0x1800 becomes 0x1880.
            RedProperty.BadPointRegValue[4] = UShortOperation.SetBitsValue(RedProperty.BadPointRegValue[4], 7, 6, (ushort)(2));
            GreenProperty.BadPointRegValue[4] = UShortOperation.SetBitsValue(GreenProperty.BadPointRegValue[4], 7, 6, (ushort)(2));
            BlueProperty.BadPointRegValue[4] = UShortOperation.SetBitsValue(BlueProperty.BadPointRegValue[4], 7, 6, (ushort)(2));

            // Entry 5 mirrors register 14 per color, so with defaults it becomes 0x1C60 for each.
            RedProperty.BadPointRegValue[5] = RedProperty.RegValue[14];
            GreenProperty.BadPointRegValue[5] = GreenProperty.RegValue[14];
            BlueProperty.BadPointRegValue[5] = BlueProperty.RegValue[14];

            // Red's flag drives all three colors. With the default 0x1800, enabling yields 0x1880.
            // This edits RegValue[12], which is not part of the bytes returned here but goes out
            // with the next GetSpecialGroupBytes.
            bool enableRemoveBadPoint = RedProperty.EnableToRemoveBadPoints;
            RedProperty.RegValue[12] = UShortOperation.SetBitsValue(RedProperty.RegValue[12], 7, 7, (ushort)(enableRemoveBadPoint ? 1 : 0));
            GreenProperty.RegValue[12] = UShortOperation.SetBitsValue(GreenProperty.RegValue[12], 7, 7, (ushort)(enableRemoveBadPoint ? 1 : 0));
            BlueProperty.RegValue[12] = UShortOperation.SetBitsValue(BlueProperty.RegValue[12], 7, 7, (ushort)(enableRemoveBadPoint ? 1 : 0));

            // Returns the 64 patched bytes. The patches remain in the object after the call, so
            // repeated calls give the same result.
            return GetMySpecialGroupBytes();
        }

        #endregion
    }

    /// <summary>
    /// Supplies fixed chip facts. Its DriverFunction matches byte 35 written by
    /// ChipICND1065LRGBVExtendProperty.ToArray.
    /// </summary>
    public class ChipICND1065LInfo : ChipCommonData.ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        public ChipICND1065LInfo()
        {
            // Both helpers are built once per info object, and the ScanBdCap and CommonCaculator
            // getters return those same instances.
            _scanBdCap = new ChipICND1065LScannerCapability();
            _commonCaculator = new ChipICND1065LCaculator();
        }

        #region 工具以及芯片信息类--ICommonChip
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get { return new ChipType(ConfigData.ChipType, false); } }
        /// <summary>
        /// 芯片类名
        /// </summary>
        public override string ChipName { get { return "ICND1065L"; } }
        /// <summary>
        /// 支持扫描板的能力分析
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap { get { return _scanBdCap; } }
        /// <summary>
        /// 公共部分数据计算接口
        /// </summary>
        public override ICommonCaculator CommonCaculator { get { return _commonCaculator; } }
        /// <summary>
        /// 高效低效信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new ChipHighOrLowEffectiveInfo is built on every read, so callers that edit it
                // do not affect later reads.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
        /// <summary>
        /// 芯片Gamma调节信息
        /// </summary>
        public override GammaAdjustEnum GammaAdjust
        {
            get
            {
                return GammaAdjustEnum.ChipAdjust;
            }
        }
        /// <summary>
        /// 驱动方式
        /// </summary>
        public override byte DriverFunction { get { return 0x23; } }

        /// <summary>
        /// 每个芯片驱动的通道数量
        /// </summary>
        public override byte ChannelNumPerChip { get { return 16; } }
        #endregion

        #region 芯片能力
        public override bool IsPWMChip { get { return true; } }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type; CanManualAdjustRefreshRate does the same.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Derives timing figures from a ScanBoardProperty whose ChipPropey holds a
    /// ChipICND1065LRGBVExtendProperty.
    /// </summary>
    public class ChipICND1065LCaculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The `as` cast yields null for any other property type, and the next line then
            // dereferences it, so callers must attach this chip's property.
            ChipICND1065LRGBVExtendProperty chipProp = scanPop.ChipPropey as ChipICND1065LRGBVExtendProperty;
            ushort refNumPerVs = chipProp.RefNumPerVs;
            byte subFieldNum = chipProp.SubField;

            // For example, RefNumPerVs 16 and SubField 32 give 16 × 32 × 4 = 2048. That is at most
            // 4096, so the gray scale is 12. Above 4096 and up to 8192 gives 13, and anything
            // larger gives 14.
            int tempGclkNumPerRef = refNumPerVs * subFieldNum * 4;

            byte grayScale;
            if (tempGclkNumPerRef <= 2 * 1024 * 2)
            {
                grayScale = 12;
            }
            else if (tempGclkNumPerRef <= 2 * 2048 * 2)
            {
                grayScale = 13;
            }
            else
            {
                grayScale = 14;
            }

            return grayScale;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Falls back to a freshly built default instance when ChipPropey is not this chip's
            // type.
            ChipICND1065LRGBVExtendProperty extendRGBVProperty = new ChipICND1065LRGBVExtendProperty();
            ChipICND1065LRGBVExtendProperty chipPty = scanBdProp.ChipPropey as ChipICND1065LRGBVExtendProperty;
            if (null != chipPty)
                extendRGBVProperty = chipPty;

            // The cast to double makes this a real-valued ratio of GclkFreqP to GclkFreqM.
            double R = (double)extendRGBVProperty.GclkFreqP / extendRGBVProperty.GclkFreqM;

            gclkNumPerScan = GetMaxGCLKNumPerScan(R, extendRGBVProperty, scanBdProp);
            // Valid and bright counts are fixed at 128 regardless of settings.
            validGclkNumPerScan = 128;
            brightGclkNumPerScan = 128;

            return true;
        }

        public int GetMaxGCLKNumPerScan(double R, ChipICND1065LRGBVExtendProperty extendRGBVProperty, ScanBoardProperty scanBdProperty)
        {
            // Takes the largest per-scan GCLK count among red, green and blue; VRed is not
            // considered.
            int gclsNumPerScanRed = GetGCLKNumPerScan(R, extendRGBVProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime, extendRGBVProperty.RedProperty.GclkNum, extendRGBVProperty.RedProperty.BeginTime, extendRGBVProperty.RedProperty.ShadowEliminationTime);
            int gclsNumPerScanGreen = GetGCLKNumPerScan(R, extendRGBVProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime, extendRGBVProperty.GreenProperty.GclkNum, extendRGBVProperty.GreenProperty.BeginTime, extendRGBVProperty.GreenProperty.ShadowEliminationTime);
            int gclsNumPerScanBlue = GetGCLKNumPerScan(R, extendRGBVProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime, extendRGBVProperty.BlueProperty.GclkNum, extendRGBVProperty.BlueProperty.BeginTime, extendRGBVProperty.BlueProperty.ShadowEliminationTime);
            return System.Math.Max(System.Math.Max(gclsNumPerScanRed, gclsNumPerScanGreen), gclsNumPerScanBlue);
        }

        private int GetGCLKNumPerScan(double R, byte theFirstLineSlantsDarkCompensationTime, ushort GclkNum, byte BeginTime, byte ShadowEliminationTime)
        {
            // The total is divided by R and truncated, plus 1. For example, compensation 0,
            // GclkNum 64, BeginTime 2 and ShadowEliminationTime 4 give 0 + 256 + 8 + 8 = 272. With
            // R = 2 that is 136, so the result is 137.
            return (int)(((theFirstLineSlantsDarkCompensationTime * 2 + GclkNum * 4 + BeginTime * 4 + ShadowEliminationTime * 2) / R) + 1);
        }

        /// <summary>
        /// 每个SubField的移位数
        /// </summary>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNumPerSubField;
            LEDModuleProperty ledModule = scanBdProperty.StandardLedModuleProp;
            // Regular boards compute the count from the module layout; irregular boards use
            // ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                int sectionNumPerScan = 0;
                if (ledModule.DataDirectType == DataDirectionType.PixelFirstIC)
                {
                    // Integer division counts whole modules only: width 130 with 32-pixel modules
                    // gives 4 sections.
                    sectionNumPerScan = scanBdProperty.Width / ledModule.ModulePixelCols;
                }
                else
                {
                    sectionNumPerScan = scanBdProperty.Height / ledModule.ModulePixelRows;
                }

                // For example, 4 sections × TotalPointInTable 64 gives 256. In LowHighFour mode
                // with SerialColorNum 3 this becomes 768.
                shiftNumPerSubField = sectionNumPerScan * ledModule.TotalPointInTable;

                if (ledModule.ScreenDriveType == ScreenDriveType.LowHighFour)
                {
                    shiftNumPerSubField = ledModule.SerialColorNum * shiftNumPerSubField;
                }
            }
            else
            {
                shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            return shiftNumPerSubField;
        }
    }
}
