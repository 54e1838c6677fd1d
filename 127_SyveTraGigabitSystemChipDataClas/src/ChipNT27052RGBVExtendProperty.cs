/*
 * Holds the chip's register image as four ChipNT27052ExtendProperty channel sets (red, green, blue
 * and VRed) and exposes typed views of packed register bits. Most setting properties read their
 * bits from the blue set and write the same bits into all four sets through SetRegDefaultValue;
 * IsAdvancedMode, GCLK_ADD and SUB_ADD live in VRed alone. GetSpecialGroupBytes and
 * FromSpecialGroupBytes move the 34 registers of all four sets to and from one interleaved
 * 272-byte buffer, which GetCurrentGainSendCmds also sends. ToArray writes fixed marker bytes, the
 * MaxGammaValue set by ChipNT27052Caculator.GetGrayDepth and a PLL-scaled display time into a scan
 * board array. The constructor builds the 256-step current gain table that the gain lookups use.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Each of the four channel fields is a separate ChipNT27052ExtendProperty with its own
    /// RegValue and RemoveBadPointsRegValue arrays. The serialization loops index RegValue from 0
    /// to REGLENGTH − 1, so every set must hold at least 34 registers.
    /// </summary>
    [NeedReflect()]
    /// <summary>
    /// NT27052电流调节和点检
    /// </summary>
    public class ChipNT27052RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ISupportPointDetect
    {
        /// <summary>
        /// 某一通道寄存器长度
        /// </summary>
        public const int REGLENGTH = 34;
        /// <summary>
        /// 消坏点寄存器参数长度
        /// </summary>
        public const int REGREMOVEBADPOINTSLENGTH = 6;
        /// <summary>
        /// 红色ChipProperty
        /// </summary>
        public ChipNT27052ExtendProperty RedProperty = new ChipNT27052ExtendProperty();
        /// <summary>
        /// 绿色ChipProperty
        /// </summary>
        public ChipNT27052ExtendProperty GreenProperty = new ChipNT27052ExtendProperty();
        /// <summary>
        /// 蓝色ChipProperty
        /// </summary>
        public ChipNT27052ExtendProperty BlueProperty = new ChipNT27052ExtendProperty();
        /// <summary>
        /// VRed ChipProperty
        /// </summary>
        public ChipNT27052ExtendProperty VRedProperty = new ChipNT27052ExtendProperty();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipNT27052RGBVExtendProperty(){
            // Uses the same ChipType code and flag as ChipNT27052Info.ChipType, so the two must
            // change together.
            this.ChipType = new ChipType(310, false);
            // The gain table is built here, so GetDefaultGain, GetStepCurrentGain and GetGainRange
            // work on a fresh instance. If null is assigned through CurrentGainStepInfo,
            // GetGainRange reports zeros while the other two lookups throw NullReferenceException.
            this._currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();

            // Point detection counts by quantity, with no thresholds and no register
            // configuration, which fits GetPointDetectRegistorCmdInfo returning null.
            this.PointDetectParameter = new PointDetectParameter();
            this.PointDetectParameter.DetectType = DetectPointType.QuantityPointDetect;
            this.PointDetectParameter.IsUseThreshold = false;
            this.PointDetectParameter.ThresholdGradeCount = 0;
            this.PointDetectParameter.IsNeedConfigRegister = false;
            this.PointDetectParameter.ConfigGroupType = RegisterGroupType.SpecialRegisterGroup;
        }

        /// <summary>
        /// 特殊寄存器组寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                // Places 27 in the top byte (0x1B000000); GetCurrentGainSendCmds uses the same 27
                // shifted by 8 as its high address.
                return 27 << 24;
            }
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        public byte ScanType
        {
            // Register 3 bits 7..2 hold the scan type minus one, so a 6-bit field of 0 reads as 1
            // and setting 32 stores 31. The getter reads blue, and the setter writes all four
            // channels.
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[3], 7, 2) + 1); }
            set { SetRegDefaultValue(3, (ushort)(value - 1), 7, 2); }
        }
        public byte Subfiled
        {
            // A two-bit field, 0–3. ChipNT27052Caculator.GetRefNumPerVs turns it into 16 ×
            // 2^Subfiled, so 2 gives 64.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[4], 5, 4); }
            set { SetRegDefaultValue(4, value, 5, 4); }
        }
        /// <summary>
        /// N
        /// </summary>
        public byte Pll_N
        {
            // A five-bit field, 0–31. ChipNT27052Caculator replaces N, M and P values of 0 with 1,
            // but ToArray uses the raw register values.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 7, 3); }
            set { SetRegDefaultValue(0, value, 7, 3); }
        }
        /// <summary>
        /// P
        /// </summary>
        public byte Pll_P
        {
            // P is split across two registers: its upper bits sit in register 0 bits 2..0 and its
            // lowest bit in register 1 bit 7, giving 0–15. For P = 5, the fields hold 2 and 1, and
            // the getter computes (2 << 1) + 1 = 5.
            get { return (byte)((UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 2, 0) << 1) + UShortOperation.GetBitsValue(BlueProperty.RegValue[1], 7, 7)); }
            set {
                // An odd value stores (value − 1) >> 1 and sets the low bit; an even value stores
                // value >> 1 and clears it, so 6 stores 3 and 0.
                if (value % 2 == 1)
                {
                    SetRegDefaultValue(0, (ushort)((value - 1) >> 1), 2, 0);
                    SetRegDefaultValue(1, 1, 7, 7);
                }
                else
                {
                    SetRegDefaultValue(0, (ushort)(value >> 1), 2, 0);
                    SetRegDefaultValue(1, 0, 7, 7);
                }
            }
        }
        /// <summary>
        /// M
        /// </summary>
        public byte Pll_M
        {
            // A seven-bit field, 0–127. It shares register 1 with P's low bit in bit 7, so each
            // setter must write only its own bit range.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[1], 6, 0); }
            set { SetRegDefaultValue(1, value, 6, 0); }
        }
        /// <summary>
        /// 灰度
        /// </summary>
        public byte GrayScale
        {
            // A two-bit field, 0–3. The calculator maps 0, 1, 2 and 3 to 2^16, 2^15, 2^14 and 2^13
            // gray levels.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[4], 1, 0); }
            set { SetRegDefaultValue(4, value, 1, 0); }
        }
        /// <summary>
        /// 启用小场自加功能
        /// </summary>
        public bool IsAdvancedMode
        {
            // Lives only in VRed register 0 bit 0; the setter rewrites that single bit directly
            // and leaves red, green and blue untouched.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 显示时间
        /// </summary>
        public byte DisplayTime
        {
            // A three-bit field, 0–7, which are exactly the cases ToArray converts into a display
            // time.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[2], 4, 2); }
            set { SetRegDefaultValue(2, value, 4, 2); }
        }
        /// <summary>
        /// GCLK add
        /// </summary>
        public ushort GCLK_ADD
        {
            // A ten-bit field, 0–1023, in VRed register 32 only;
            // ChipNT27052Caculator.GetGclkNumPerScan adds it to the per-scan GCLK count.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[32], 9, 0); }
            set { SetVRedRegDefaultValue(32, value, 9, 0); }
        }
        /// <summary>
        /// SUB add
        /// </summary>
        public ushort SUB_ADD
        {
            // A ten-bit field in VRed register 31 only; ChipNT27052Caculator.GetRefNumPerVs adds
            // it to 16 × 2^Subfiled.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[31], 9, 0); }
            set { SetVRedRegDefaultValue(31, value, 9, 0); }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // Eight bytes per register index (two per channel) times 34 registers is 272
                // bytes. GetSpecialGroupBytes produces exactly this length and
                // FromSpecialGroupBytes requires at least it.
                return REGLENGTH * 8;
            }
        }
        /// <summary>
        /// 获取特殊寄存器组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] bytes = new byte[REGLENGTH * 8];

            // Bytes are interleaved by register index, low byte first: index i occupies bytes 8i
            // to 8i + 7 in the order red, green, blue, VRed. Register 3, for example, fills bytes
            // 24–31, with blue's low byte at 28.
            for (int i = 0; i < REGLENGTH; i++)
            {
                //R
                bytes[i * 8] = (byte)(RedProperty.RegValue[i]);
                bytes[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                //G
                bytes[i * 8 + 2] = (byte)(GreenProperty.RegValue[i]);
                bytes[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                //B
                bytes[i * 8 + 4] = (byte)(BlueProperty.RegValue[i]);
                bytes[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                //VR
                bytes[i * 8 + 6] = (byte)(VRedProperty.RegValue[i]);
                bytes[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return bytes;
        }

        /// <summary>
        /// 特殊寄存器组
        /// </summary>
        /// <param name="data">寄存器组的数据</param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A null buffer or one shorter than 272 bytes is rejected before any register changes.
            // Longer buffers are accepted, and bytes past 271 are ignored.
            if (data == null || data.Length < REGLENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REGLENGTH; i++)
            {
                // The exact inverse of GetSpecialGroupBytes: each 16-bit value is rebuilt from its
                // low and high byte and written into the existing RegValue arrays.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }
        /// <summary>
        /// 将此实例的内容复制到dest的实例中去。
        /// </summary>
        /// <param name="obj">目的实例</param>
        /// <returns>是否复制成功</returns>
        public override bool CopyTo(object obj)
        {
            bool retVal = false;
            // A null destination or one of another type returns false without changing anything.
            if (!(obj is ChipNT27052RGBVExtendProperty))
            {
                return false;
            }

            ChipNT27052RGBVExtendProperty destObj = (ChipNT27052RGBVExtendProperty)obj;

            destObj.IsAdvancedMode = IsAdvancedMode;
            destObj.ScanType = ScanType;
            destObj.Subfiled = Subfiled;

            // The && chain stops at the first channel whose CopyTo returns false, so later
            // channels of the destination stay uncopied.
            retVal = RedProperty.CopyTo(destObj.RedProperty)
                && GreenProperty.CopyTo(destObj.GreenProperty)
                && BlueProperty.CopyTo(destObj.BlueProperty)
                && VRedProperty.CopyTo(destObj.VRedProperty);
            return retVal;
        }

        /// <summary>
        /// 深度克隆对象
        /// </summary>
        /// <returns>新的ChipNT27052RGBVExtendProperty实例对象</returns>
        public override object Clone()
        {
            // CopyTo does not copy the gain table, GainMappingScale or the point detect settings,
            // so the clone takes those from this constructor. A failed copy returns null rather
            // than a partial clone.
            ChipNT27052RGBVExtendProperty cloneObj = new ChipNT27052RGBVExtendProperty();

            if (!CopyTo(cloneObj))
            {
                return null;
            }

            return cloneObj;
        }

        /// <summary>
        /// 将数据转换为数据数组
        /// </summary>
        /// <param name="data">数据数组引用</param>
        /// <returns>转换是否成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null array, or one of 256 bytes or fewer, returns false with nothing written.
            if (null != data && data.Length > 256)
            {
                int tempOffset = 141;
                // Each marker loop writes the same two-byte pair three times, so bytes 141–146
                // become AA 00 AA 00 AA 00. The other blocks fill 234–239, 245–250 and 344–349.
                for (int i = 0; i < 3; i++)
                {
                    data[tempOffset++] = 0xAA;
                    data[tempOffset++] = 0x00;
                }
                tempOffset = 234;
                for (int i = 0; i < 3; i++)
                {
                    data[tempOffset++] = 0xAA;
                    data[tempOffset++] = 0x01;
                }
                tempOffset = 245;
                for (int i = 0; i < 3; i++)
                {
                    data[tempOffset++] = 0x55;
                    data[tempOffset++] = 0x00;
                }
                tempOffset = 344;
                for (int i = 0; i < 3; i++)
                {
                    data[tempOffset++] = 0x55;
                    data[tempOffset++] = 0x01;
                }
                // MaxGammaValue is written low byte first, so 8192 writes 0x00 then 0x20.
                // ChipNT27052Caculator.GetGrayDepth must run first for the current value to be
                // written.
                data[93] = (byte)(scanProperty.MaxGammaValue);
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

                int DispTime = 0;
                // The PLL ratio M / N / P is taken in double from the raw register values, without
                // the zero-to-one substitution the calculator uses.
                double tDisplay = (double)this.Pll_M / this.Pll_N;
                tDisplay = tDisplay / this.Pll_P;
                // Each DisplayTime code picks a base count, divides it by the ratio, truncates and
                // then doubles the result. For example, M 8, N 2 and P 2 give a ratio of 2, and
                // code 2 yields 270 / 2 = 135, doubled to 270 (0x010E).
                switch (this.DisplayTime)
                {
                    case 0: DispTime = (int)(90 / tDisplay); break;
                    case 1: DispTime = (int)(110 / tDisplay); break;
                    case 2: DispTime = (int)(270 / tDisplay); break;
                    case 3: DispTime = (int)(410 / tDisplay); break;
                    case 4: DispTime = (int)(570 / tDisplay); break;
                    case 5: DispTime = (int)(710 / tDisplay); break;
                    case 6: DispTime = (int)(870 / tDisplay); break;
                    case 7: DispTime = (int)(1010 / tDisplay); break;
                }
                DispTime = DispTime * 2;
                byte[] tDispTime = ConvertToBytes(DispTime, 2);
                // The display time is stored high byte first at 119 and low byte at 120, the
                // opposite order to MaxGammaValue, and its high byte is repeated at 350. For 270
                // those bytes are 0x01, 0x0E and 0x01.
                data[119] = tDispTime[1];
                data[120] = tDispTime[0];
                data[350] = (byte)(DispTime >> 8);
                return true;
            }
            return false;

        }

        private byte[] ConvertToBytes(int data, int converLen)
        {
            // Splits data into converLen bytes, least significant first; 270 with length 2 gives {
            // 0x0E, 0x01 }, and any higher bytes are dropped.
            byte[] retData = new byte[converLen];
            for (int i = 0; i < converLen; i++)
            {
                retData[i] = (byte)((data >> (i * 8)) & 0xff);
            }
            return retData;
        }

        /// <summary>
        /// 从自定义数组中获取数据
        /// </summary>
        /// <param name="data">自定义数组引用</param>
        /// <returns>转换是否成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only checks for a non-null array longer than 256 bytes; neither data nor
            // scanProperty is read or changed.
            if (null != data && data.Length > 256)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The two-argument overload writes whole 16-bit defaults for registers 0–33 to red, green
        /// and blue only. VRed keeps whatever it held, including the bits that IsAdvancedMode,
        /// GCLK_ADD and SUB_ADD read.
        /// </summary>
        public override void SetChipRegisterDefaultValue(){
            SetRegDefaultValue(0, 0x0021);
            SetRegDefaultValue(1, 0x0150);
            SetRegDefaultValue(2, 0x0200);
            SetRegDefaultValue(3, 0x03FC);
            SetRegDefaultValue(4, 0x044F);
            SetRegDefaultValue(5, 0x0519);
            SetRegDefaultValue(6, 0x0696);
            SetRegDefaultValue(7, 0x070C);
            SetRegDefaultValue(8, 0x082C);
            SetRegDefaultValue(9, 0x0902);
            SetRegDefaultValue(10, 0x0A06);
            SetRegDefaultValue(11, 0x0B23);
            SetRegDefaultValue(12, 0x0C23);
            SetRegDefaultValue(13, 0x0D13);
            SetRegDefaultValue(14, 0x0E2B);
            SetRegDefaultValue(15, 0x0F28);
            SetRegDefaultValue(16, 0x1019);
            SetRegDefaultValue(17, 0x1100);
            SetRegDefaultValue(18, 0x1200);
            SetRegDefaultValue(19, 0x1300);
            SetRegDefaultValue(20, 0x1400);
            SetRegDefaultValue(21, 0x1500);
            SetRegDefaultValue(22, 0x1600);
            SetRegDefaultValue(23, 0x1700);
            SetRegDefaultValue(24, 0x1800);
            SetRegDefaultValue(25, 0x1900);
            SetRegDefaultValue(26, 0x1A80);
            SetRegDefaultValue(27, 0x1B00);
            SetRegDefaultValue(28, 0x1C00);
            SetRegDefaultValue(29, 0x1D00);
            SetRegDefaultValue(30, 0x1E00);
            SetRegDefaultValue(31, 0x1F00);
            SetRegDefaultValue(32, 0x3000);
            SetRegDefaultValue(33, 0x1F00);
            // All six bad-point entries (REGREMOVEBADPOINTSLENGTH) are set for red, green and blue
            // only. Index 3 uses the per-channel overload, so blue gets a different value there.
            SetRemoveBadPointsRegDefaultValue(0, 0x00AA);
            SetRemoveBadPointsRegDefaultValue(1, 0x01AA);
            SetRemoveBadPointsRegDefaultValue(2, 0x1640);
            SetRemoveBadPointsRegDefaultValue(3, 0x1400, 0x1400, 0x1408);
            SetRemoveBadPointsRegDefaultValue(4, 0x0055);
            SetRemoveBadPointsRegDefaultValue(5, 0x0155);
        }

        /// <summary>
        /// 设置芯片的寄存器默认值；
        /// </summary>
        /// <param name="index">寄存器的地址</param>
        /// <param name="val">默认值</param>
        private void SetRegDefaultValue(int index, ushort val)
        {
            // Replaces the whole word rather than a bit range, and only for red, green and blue,
            // unlike the bit-field overload, which also writes VRed.
            this.RedProperty.RegValue[index] = val;
            this.GreenProperty.RegValue[index] = val;
            this.BlueProperty.RegValue[index] = val;
        }

        private void SetRemoveBadPointsRegDefaultValue(int index, ushort val)
        {
            this.RedProperty.RemoveBadPointsRegValue[index] = val;
            this.GreenProperty.RemoveBadPointsRegValue[index] = val;
            this.BlueProperty.RemoveBadPointsRegValue[index] = val;
        }

        private void SetRemoveBadPointsRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            this.RedProperty.RemoveBadPointsRegValue[index] = redRegValue;
            this.GreenProperty.RemoveBadPointsRegValue[index] = greenRegValue;
            this.BlueProperty.RemoveBadPointsRegValue[index] = blueRegValue;
        }

        #region 电流调节

        /// <summary>
        /// 红色当前增益（2字节,保存时采取大小端模式）;
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort RedGain
        {
            // Each colour gain passes straight through to that channel's CurrentGain. XmlIgnore
            // keeps these gains out of XML serialization, so the values live only in the channel
            // objects.
            get
            {
                return this.RedProperty.CurrentGain;
            }
            set
            {
                this.RedProperty.CurrentGain = value;
            }
        }

        /// <summary>
        /// 绿色当前增益（2字节，保存时采取大小端模式）；
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort GreenGain
        {
            get
            {
                return this.GreenProperty.CurrentGain;
            }
            set
            {
                this.GreenProperty.CurrentGain = value;
            }
        }

        /// <summary>
        /// 蓝色当前增益（2字节，保存时采取大小端模式）；
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ushort BlueGain
        {
            get
            {
                return this.BlueProperty.CurrentGain;
            }
            set
            {
                this.BlueProperty.CurrentGain = value;
            }
        }

        /// <summary>
        /// 昆虫点增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get
            {
                return this.VRedProperty.CurrentGain;
            }
            set
            {
                // The value is cast to byte first, so anything outside 0–255 keeps only its low 8
                // bits; 300 becomes 44.
                this.VRedProperty.CurrentGain = (byte)value;
            }
        }    
        
        /// <summary>
        /// 发送增益时，是否需要读芯片
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 2字节
        /// </summary>
        private int _gainMappingScale; 
        /// <summary>
        /// 增益倍数刻度
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }
        /// <summary>
        /// 当前增益步数
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;
        /// <summary>
        /// 当前增益步数
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the table built in the constructor, or the one passed to the setter.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 创建绿卡对应的电流增益映射信息
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            // The table has 256 entries keyed 0–255, and each RegistorValue equals its key, which
            // lets GetStepCurrentGain use a register value directly as the step.
            gainStepInfo.TotalStep = 256;

            //增益步进与增益倍数映射表
            float gainTemp = 0.0388f;

            //当前增益步数刻度
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = i;
                bool isSmallStep;
                // A step is small (+0.0049 instead of +0.0050) when i is 3 mod 5 below 73, 4 mod 5
                // from 73 to 163, 0 mod 5 from 164 to 234, and 1 mod 5 from 235 on. C#'s % keeps
                // the sign, so i = 0–2 give negative remainders and are never small. That makes 50
                // small steps in total.
                if (i < 73)
                {
                    isSmallStep = (i - 3) % 5 == 0;
                }
                else if (i < 164 && i >= 73)
                {
                    isSmallStep = (i - 4) % 5 == 0;
                }
                else if (i < 235 && i >= 164)
                {
                    isSmallStep = (i - 5) % 5 == 0;
                }
                else
                {
                    isSmallStep = (i - 6) % 5 == 0;
                }

                // The gain is incremented before it is stored, so step 0 already holds 0.0388 +
                // 0.0050 = 0.0438. Step 20 holds about 0.1434 (21 increments, 4 of them small) and
                // step 255 about 1.3138, with float rounding accumulating along the way.
                if (isSmallStep)
                {
                    gainTemp += 0.0049f;
                    gainMapping.CurrentGain = Convert.ToSingle(gainTemp);
                }
                else
                {
                    gainTemp += 0.0050f;
                    gainMapping.CurrentGain = Convert.ToSingle(gainTemp);
                }

                gainStepInfo.GainStepMapping.Add(i, gainMapping);
            }

            return gainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Computes gain × 0.6 × 24 × 1000 / resistance, i.e. 14,400 × gain / resistance; gain
            // 1.0 with resistance 3600 gives 4. A zero resistance gives infinity because the math
            // is in float.
            return (0.6f) * currentGain * 24f * 1000f / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // The exact inverse of GetCurrentFromGain: 4 × 3600 / 14,400 returns gain 1.0.
            return current * resitanceValue / (0.6f * 24f * 1000f);
        }

        /// <summary>
        /// 获取默认增益步数
        /// </summary>
        /// <param name="defalutStep">默认步数</param>
        /// <param name="registorValue">默认增益对应的寄存器的值</param>
        /// <param name="currentGain">默认增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            //默认步数
            defalutStep = 20;
            // In the table built by CreateDefineCurrentGainStepInfo, step 20 maps to register
            // value 20 and a gain of about 0.1434. A table without key 20 fails this lookup.
            RegistorGainMapping temp = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = temp.RegistorValue;
            currentGain = temp.CurrentGain;

        }
        /// <summary>
        /// 获取当前电流增益
        /// </summary>
        /// <param name="registorValue">不同扫描类型单灯大小;</param>
        /// <param name="step">当前增益步数</param>
        /// <param name="currentGain">当前增益倍数</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            //获取当前增益步数
            step = registorValue;

            //获取当前增益
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        /// <summary>
        /// 获取增益范围
        /// </summary>
        /// <param name="maxGain">最大增益值</param>
        /// <param name="minGain">最小增益值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            // A null table leaves both outputs at 0. Otherwise the minimum is step 0 and the
            // maximum is step TotalStep − 1, about 0.0438 and 1.3138 for the default table.
            if (this._currentGainStepInfo != null)
            {
                int totalStep = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 发送电流增益的命令
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            return new List<RegisterCmdInfo>
            {
                new RegisterCmdInfo
                {
                    // A single command carries the full 272-byte special group of all four
                    // channels, not just the gain registers, as it stands when this method runs.
                    // HightAddress 27 << 8 is 0x1B00.
                    Address = new RegisterAddress { HightAddress = 27 << 8, LowAddress = 0 },
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialRegisterGroup
                }
            };
        }

        #endregion 电流调节

        /// <summary>
        /// 设置芯片的寄存器默认值；
        /// </summary>
        /// <param name="index">寄存器的地址</param>
        /// <param name="val">默认值</param>
        /// <param name="max">高位</param>
        /// <param name="min">低位</param>
        private void SetRegDefaultValue(int index, ushort val, byte max, byte min)
        {
            // Writes only bits max..min of the given register, in all four channel sets including
            // VRed, so the setting properties keep VRed in step with the colour channels.
            this.RedProperty.RegValue[index] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[index], max, min, val);
            this.GreenProperty.RegValue[index] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[index], max, min, val);
            this.BlueProperty.RegValue[index] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[index], max, min, val);
            this.VRedProperty.RegValue[index] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[index], max, min, val);
        }
        /// <summary>
        /// 设置芯片的寄存器默认值；
        /// </summary>
        /// <param name="index">寄存器的地址</param>
        /// <param name="val">默认值</param>
        /// <param name="max">高位</param>
        /// <param name="min">低位</param>
        private void SetVRedRegDefaultValue(int index, ushort val, byte max, byte min)
        {
            // The same bit-range write for VRed alone, used by GCLK_ADD and SUB_ADD.
            this.VRedProperty.RegValue[index] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[index], max, min, val);
        }
        #region ISupportPointDetect 成员
        /// <summary>
        /// 点检参数
        /// </summary>
        public PointDetectParameter PointDetectParameter
        {
            get;
            set;
        }
        /// <summary>
        /// 获取驱动点检寄存器的命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Both point detect command getters return null rather than an empty list, so callers
            // must check for null.
            return null;
        }
        /// <summary>
        /// 获取点检存器的命令
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }
        #endregion

    }
}
