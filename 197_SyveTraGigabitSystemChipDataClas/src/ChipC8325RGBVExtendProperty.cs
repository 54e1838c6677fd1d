/*
 * Keeps the C8325 register state for four channel sets (red, green, blue and VRed), each a
 * ChipC8325ExtendProperty of four 16-bit registers, and converts it to and from the scan-board
 * parameter byte array. Shared settings such as scan type, subfield, gray depth and Gclk selection
 * are written to red, green and blue together and read back from red, while the advanced-mode and
 * low-gray flags live in VRed alone. ToArray pushes scan-board values into the registers and then
 * writes four register groups at fixed offsets, and FromArray reads the same offsets back. The
 * gain members map each colour's 6-bit gain field onto a 64-step table.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public partial class ChipC8325RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor
    {
        #region field
        /// <summary>
        /// Bytes per register group: for each of the four channel sets, the register's low byte
        /// followed by its high byte.
        /// </summary>
        const int RegistorDataLen = 8; 
        public ChipC8325ExtendProperty RedProperty = new ChipC8325ExtendProperty();
        public ChipC8325ExtendProperty GreenProperty = new ChipC8325ExtendProperty();
        public ChipC8325ExtendProperty BlueProperty = new ChipC8325ExtendProperty();
        public ChipC8325ExtendProperty VRedProperty = new ChipC8325ExtendProperty();
        /// <summary>
        /// Returned by every group's start-index property; the four groups differ only in their
        /// byte offsets.
        /// </summary>
        const int ScannerCMDRegistorStartIndex = 0x2000000;
        /// <summary>
        /// Backing value for ScanType. The initial 64 is not written into the registers until the
        /// setter runs, and the getter returns this field rather than reading the registers back.
        /// </summary>
        byte _scanType = 64;
        CurrentGainStepInfo _currentGainStepInfo;
        int _gainMappingScale;
        #endregion

        #region ctor
        public ChipC8325RGBVExtendProperty()
        {
            base.ChipType = Common.ChipType.C8325;
            // _currentGainStepInfo feeds GetDefaultGain, GetStepCurrentGain and GetGainRange. The
            // CurrentGainStepInfo getter returns this field, and its setter replaces it.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #endregion
        #region source interface
        [System.Xml.Serialization.XmlIgnore]
        public byte ScanType
        {
            get { return _scanType; }
            set
            {
                _scanType = value;
                // Subtraction happens before the mask: 64 gives 63, 32 gives 31, and 0 wraps to -1
                // and masks to 63. The result goes into bits 9..6 of register 0 for red, green and
                // blue.
                var temp = (byte)(_scanType - 1 & 0x3f);
                SetAllRegsValue(0,9, 6, temp);
            }
        }
        
        /// <summary>
        /// 是否开启低灰优化
        /// </summary>
        public bool IsOpenLowGrayOptimize
        {
            get
            {
                // Only VRed register 1 bit 0 carries this flag. In the red, green and blue sets
                // that bit belongs to the GrayDepth field.
                return VRedProperty.GetRegValue(1, 0, 0) == 1;
            }
            set
            {
                VRedProperty.SetRegValue(1, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public byte SubField
        {
            // Decodes the 2-bit field in red register 0 bits 11..10 as a power of two: 0 gives 1,
            // 1 gives 2, 2 gives 4 and 3 gives 8. These are the bits that ChipC8325ExtendProperty
            // calls RefreshRate.
            get { return (byte)Math.Pow(2, (byte)RedProperty.GetRegValue(0, 11, 10)); }
            set
            {
                byte temp;
                // Only 1, 2 and 4 map to their own codes. 8 and every other value, such as 3 or
                // 16, become code 3, which reads back as 8.
                if (value == 1)
                {
                    temp = 0;
                }
                else if (value == 2)
                {
                    temp = 1;
                }
                else if (value == 4)
                {
                    temp = 2;
                }
                else
                {
                    temp = 3;
                }
                SetAllRegsValue(0,  11, 10, temp);
            }
        }
        
        public byte GrayDepth
        {
            get
            {
                var temp = (byte)RedProperty.GetRegValue(1, 1, 0);
                // The field counts down from 16: field 0 means 16 bits and field 3 means 13 bits.
                return (byte)(16 - temp);
            }
            set
            {
                var temp = value;
                // Depth is clamped to 13..16 and stored as 3 minus (depth minus 13). For example,
                // 14 stores 2 and reads back as 16 - 2 = 14, while 12 is clamped to 13 and stores
                // 3.
                if (temp < 13)
                {
                    temp = 13;
                }
                if (temp > 16)
                {
                    temp = 16;
                }
                SetAllRegsValue(1, 1, 0, (UInt16)((3 - (temp - 13)) & 0x3));
            }
        }

        /// <summary>
        /// 列时钟选择
        /// </summary>
        public byte GclkSelection
        {
            get { return (byte)RedProperty.GetRegValue(2, 11, 10); }
            // Written to register 2 bits 11..10 of red, green and blue; the getter reads red only.
            set { SetAllRegsValue(2,11, 10, value); }
        }

        /// <summary>
        /// 是否启用增强模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // VRed register 0 bit 0. GetFirstGroupBytes and FromArray carry this flag through byte
            // 6 of the first group.
            get { return VRedProperty.GetRegValue(0, 0, 0) == 1; }
            set { VRedProperty.SetRegValue(0, 0, 0, (ushort)(value ? 1 : 0)); }
        }

        #endregion

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        
        public override bool CopyTo(object obj)
        {
            if (obj == null || !(obj is ChipC8325RGBVExtendProperty))
            {
                return false;
            }

            var dest = (ChipC8325RGBVExtendProperty) obj;
            // These assignments run first, but the register arrays copied below overwrite every
            // register bit they set. ScanType is the one whose stored _scanType field reaches dest
            // only through this step. VRedGain, GainMappingScale and CurrentGainStepInfo are not
            // copied, so dest keeps its own values for them.
            dest.IsOpenLowGrayOptimize = IsOpenLowGrayOptimize;
            dest.IsAdvancedMode = IsAdvancedMode;
            dest.GrayDepth = GrayDepth;
            dest.SubField = SubField;
            dest.ScanType = ScanType;
            dest.RedGain = RedGain;
            dest.GreenGain = GreenGain;
            dest.BlueGain = BlueGain;
            
            // Copies the four register arrays whole; && stops at the first set that reports
            // failure, and the later sets are then left uncopied.
            return 
                RedProperty.CopyTo(dest.RedProperty) &&
                GreenProperty.CopyTo(dest.GreenProperty) &&
                BlueProperty.CopyTo(dest.BlueProperty) &&
                VRedProperty.CopyTo(dest.VRedProperty);
            
        }

        public override object Clone()
        {
            var ext = new ChipC8325RGBVExtendProperty();
            if (!CopyTo(ext))
            {
                return null;
            }

            return ext;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // These three setters run before the length check, so the registers are updated even
            // when data is too short and the method returns false.
            SubField = (byte)scanProperty.SubFields;
            GrayDepth = scanProperty.GrayDepth;
            ScanType = (byte) scanProperty.StandardLedModuleProp.ScanType;
            #region 填充扫描板参数区域
            // More than 256 bytes are required. The highest offset written is 250, the last byte
            // of the six-byte fourth group that starts at 245.
            if (data.Length > 256)
            {
                // MaxGammaValue is stored little-endian, with the low byte at 93 and the high byte
                // at 94.
                data[93] = (byte)scanProperty.MaxGammaValue;
                data[94] = (byte)(((UInt16)scanProperty.MaxGammaValue) >> 8);
                data[(int) ScanDataParam.GrayDepth] = scanProperty.GrayDepth;
                data[(int) ScanDataParam.ChipVersion] = 0x3;
                #region 转换寄存器
                
                // Groups go to offsets 141, 234, 113 and 245. Byte 6 of the first group lands at
                // offset 147 and holds the advanced-mode flag that FromArray reads back. The Get
                // methods here always return new non-empty arrays, so each copy runs.
                byte[] dataLocal = this.GetFirstGroupBytes();
                if (dataLocal != null && dataLocal.Length != 0)
                {
                    Array.Copy(dataLocal, 0, data, FirstRegisterAddr, dataLocal.Length);
                }
                dataLocal = GetSecondGroupBytes();
                if (dataLocal != null && dataLocal.Length != 0)
                {
                    Array.Copy(dataLocal, 0, data, SecondRegisterAddr, dataLocal.Length);
                }
                dataLocal = GetThirdGroupBytes();
                if (dataLocal != null && dataLocal.Length != 0)
                {
                    Array.Copy(dataLocal, 0, data, ThirdRegisterAddr, dataLocal.Length);
                }
                dataLocal = GetFourthGroupBytes();
                if (dataLocal != null && dataLocal.Length != 0)
                {
                    Array.Copy(dataLocal, 0, data, FourthRegisterAddr, dataLocal.Length);
                }
                #endregion

                return true;
            }
            return false;
            #endregion
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // There is no length check, so data must hold at least 251 bytes to reach the end of
            // the fourth group at 245. One 8-byte buffer is reused for all four groups.
            byte[] dataLocal = null;
            dataLocal = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, dataLocal, 0, RegistorDataLen);
            FromFirstGroupBytes(dataLocal);

            Array.Copy(data, SecondRegisterAddr, dataLocal, 0, RegistorDataLen);
            FromSecondGroupBytes(dataLocal);

            Array.Copy(data, ThirdRegisterAddr, dataLocal, 0, RegistorDataLen);
            FromThirdGroupBytes(dataLocal);

            // Only six bytes are copied, so buffer bytes 6 and 7 still hold third-group data;
            // FromFourthGroupBytes does not read them.
            Array.Copy(data, FourthRegisterAddr, dataLocal, 0, RegistorDataLen - 2);
            FromFourthGroupBytes(dataLocal);

            // Offset 147 is first-group byte 6, which FromFirstGroupBytes has already loaded into
            // VRed register 0, so this sets the same bit again from the same byte.
            IsAdvancedMode = ((data[147] & 0x01) == 1);

            // Attaches this instance itself, not a copy. Subfield, gray depth and scan type are
            // not written back into scanProperty, and the stored ScanType value stays as it was.
            scanProperty.ChipPropey = this;

            return true;
        }

        #region gain interface

        /// <summary>
        /// 红色增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            // Bits 5..0 of red register 0, holding 0 to 63, the same range as the 64 steps in the
            // gain table. The green and blue gains use the same bits of their own sets.
            get { return RedProperty.GetRegValue(0, 5, 0); }
            set { RedProperty.SetRegValue(0, 5, 0, (UInt16)value); }
        }

        /// <summary>
        /// 绿色增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.GetRegValue(0, 5, 0); }
            set { GreenProperty.SetRegValue(0, 5, 0, (UInt16)value ); }
        }

        /// <summary>
        /// 蓝色增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.GetRegValue(0, 5, 0); }
            set { BlueProperty.SetRegValue(0, 5, 0, (UInt16)value); }
        }

        /// <summary>
        /// 增强模式红色增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain { get; set; }

        /// <summary>
        /// 设置增益之前是否需要读取寄存器
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        /// <summary>
        /// 控件增益映射关系的系数：用于指定控件映射关系的倍数
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale { get { return _gainMappingScale; } set { _gainMappingScale = value; } }

        /// <summary>
        /// 通用的电流步进与电流增益的映射关系
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo { get { return _currentGainStepInfo; } set { _currentGainStepInfo = value; } }

        /// <summary>
        /// 常见通用的电流步进与电流增益的映射关系
        /// </summary>
        /// <returns></returns>
        CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            var tempInfo = new CurrentGainStepInfo();
            // TotalStep 64 matches the six-bit gain field; GetStepCurrentGain divides 64 by this
            // count.
            tempInfo.TotalStep = 64;
            for (int i = 0; i < tempInfo.TotalStep; i++)
            {
                var tempRegistorMapping = new RegistorGainMapping();
                var bit5 = (byte)((((byte)i >> 5) & 0x1));
                var bit4 = (byte)((((byte)i >> 4) & 0x1));
                var bit3 = (byte)((((byte)i >> 3) & 0x1));
                var bit2 = (byte)((((byte)i >> 2) & 0x1));
                var bit1 = (byte)((((byte)i >> 1) & 0x1));
                var bit0 = (byte)(((byte)i & 0x1));
                tempRegistorMapping.RegistorValue = (byte)i;
                // The bit weights 16, 8, 4, 2, 1 and 0.5 add up to i/2, so the gain is (i/2 +
                // 8.5)/40. Step 0 gives 8.5/40 = 0.2125 and step 63 gives (31.5 + 8.5)/40 = 1.0,
                // in increments of 0.0125.
                tempRegistorMapping.CurrentGain = (float)(((bit5 * 16) + (bit4 * 8) + (bit3 * 4) + (bit2 * 2) + 1.0 * bit1 + bit0 * 0.5 + 8.5) / 40);
                tempInfo.GainStepMapping.Add(i, tempRegistorMapping);
            }

            return tempInfo;
        }

        /// <summary>
        /// 根据电阻值以及增益，计算电流值(mA)
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            //I=0.6*增益*24*1000/R

            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// 根据电阻值和电流值，计算出增益
        /// </summary>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            //G=I*资箱电阻/14400
            //因为涉及到.NET单精度与双精度的问题，此计算式是计算后得到了现场可用的比较接近的值，不再更改
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        /// <summary>
        /// 获取默认增益的步数，硬件寄存器的值以及增益
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            /*临界条件，默认有64，使用者可根据需要自行更改*/
            defalutStep = 63;
            // Step 63 is the last table entry. In the default table it has register value 63 and
            // gain 1.0, and a replacement table must still contain key 63.
            var tempMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = tempMapping.RegistorValue;
            currentGain = tempMapping.CurrentGain;
        }

        /// <summary>
        /// 根据电流寄存器的值计算，出步进数以及电流增益
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            /*临界条件，可以使用该表达式求取，对于临界条件返回值不一样，可以自行修改*/
            int temp = 64 / _currentGainStepInfo.TotalStep;
            // With TotalStep 64 the divisor is 1 and the step equals the register value. With
            // TotalStep 32 the divisor is 2 and register 40 gives step 20. TotalStep must stay
            // within 1..64, because a larger count makes the integer divisor 0.
            step = registorValue / temp;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

        }

        /// <summary>
        /// 获取该芯片最大与最小电流增益值
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            /*临界条件，可以使用该表达式求取，对于临界条件返回值不一样，可以自行修改*/
            maxGain = 0;
            minGain = 0;
            // Both stay 0 when no table is set. With the default table they become 0.2125 and 1.0,
            // taken from the first and last steps.
            if (_currentGainStepInfo != null)
            {
                var count = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            var cmdList = new List<RegisterCmdInfo>();
            // A single command carries all 32 bytes from GetSpecialGroupBytes, so every register
            // of every set is sent, not only the gain fields.
            var info = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialGroup,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress(){ HightAddress = 0x0200,LowAddress = 0x008D}
            };
            cmdList.Add(info);

            return cmdList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()
            { 
                new ScanParamRegisterReadCmd()
                {
                    // Reads 0x08 bytes, the same length as RegistorDataLen.
                    Address = new Common.RegisterAddress(){HightAddress = 0x1B00,LowAddress = 0x0000},
                    ReadParamDataLength = 0x08,
                }
            };
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Registers 0 and 3 are written to all four sets. Registers 1 and 2 use the
            // three-value overload, which leaves VRed's registers 1 and 2 unchanged. Traced
            // through the getters, 0xC3FF gives gain 63 (gain 1.0), SubField 1 and IsAdvancedMode
            // true, and red's 0xF502 gives GrayDepth 14.
            this.SetRegValueByIndex(0, 0xC3FF);
            this.SetRegValueByIndex(1, 0xF502, 0xD102, 0xB102);
            this.SetRegValueByIndex(2, 0xC0E2, 0xC0E1, 0xC0E0);
            this.SetRegValueByIndex(3, 0x0028);
        }
        #endregion
        
        #region source private
        void SetAllRegsValue(int index,byte high,byte low,UInt16 value)
        {
            // Writes red, green and blue only; VRed keeps its own value in these bits.
            this.RedProperty.SetRegValue(index, high, low, value);
            this.GreenProperty.SetRegValue(index, high, low, value);
            this.BlueProperty.SetRegValue(index, high, low, value);
        }
        void SetRegValueByIndex(int index, UInt16 value)
        {
            this.RedProperty.RegisterArray[index] = value;
            this.GreenProperty.RegisterArray[index] = value;
            this.BlueProperty.RegisterArray[index] = value;
            this.VRedProperty.RegisterArray[index] = value;
        }
        void SetRegValueByIndex(int index, UInt16 valueR,UInt16 valueG,UInt16 valueB)
        {
            this.RedProperty.RegisterArray[index] = valueR;
            this.GreenProperty.RegisterArray[index] = valueG;
            this.BlueProperty.RegisterArray[index] = valueB;
        }
        /// <summary>
        /// 获取数据区
        /// </summary> 
        /// <returns></returns>
        public byte[] GetGroupBytes(int index)
        {
            // Uses the same layout as each group serializer: for each set, the low byte then the
            // high byte. Unlike GetFirstGroupBytes, byte 6 for index 0 here is VRed's raw low
            // byte, not the advanced-mode flag.
            byte[] data = new byte[8];
            data[0] = (byte)RedProperty.RegisterArray[index];
            data[1] = (byte)(RedProperty.RegisterArray[index] >> 8);
            data[2] = (byte)GreenProperty.RegisterArray[index];
            data[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
            data[4] = (byte)BlueProperty.RegisterArray[index];
            data[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            data[6] = (byte)VRedProperty.RegisterArray[index];
            data[7] = (byte)(VRedProperty.RegisterArray[index] >> 8);
            return data;
        }
        #endregion

        #region IFirstGroupRegistor 成员

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FirstRegisterAddr
        {
            get { return 141; }
        }

        public byte[] GetFirstGroupBytes()
        {
            byte[] dataArray = new byte[8];
            dataArray[0] = (byte)RedProperty.RegisterArray[0];
            dataArray[1] = (byte)(RedProperty.RegisterArray[0] >> 8);
            dataArray[2] = (byte)GreenProperty.RegisterArray[0];
            dataArray[3] = (byte)(GreenProperty.RegisterArray[0] >> 8);
            dataArray[4] = (byte)BlueProperty.RegisterArray[0];
            dataArray[5] = (byte)(BlueProperty.RegisterArray[0] >> 8);
            dataArray[6] = (byte)VRedProperty.RegisterArray[0];
            dataArray[7] = (byte)(VRedProperty.RegisterArray[0] >> 8);

            /*增强模式*/
            dataArray[6] = (byte)(this.IsAdvancedMode ? 0x01 : 0x00);

            // Byte 6 was replaced by the IsAdvancedMode flag, so only bit 0 of VRed register 0's
            // low byte reaches the output and bits 1..7 go out as 0.
            return dataArray;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Needs at least 8 bytes; each pair is combined low byte first.
            if (data == null || data.Length < RegistorDataLen)
                return false;
            RedProperty.RegisterArray[0] = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[0] = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[0] = (UInt16)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[0] = (UInt16)(data[6] + (data[7] << 8));

            return true;
        }
        #endregion

        #region ISecondGroupRegistor 成员

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int SecondRegisterAddr
        {
            get { return 234; }
        }
        public byte[] GetSecondGroupBytes()
        {
            byte[] dataArray = new byte[8];
            dataArray[0] = (byte)RedProperty.RegisterArray[1];
            dataArray[1] = (byte)(RedProperty.RegisterArray[1] >> 8);
            dataArray[2] = (byte)GreenProperty.RegisterArray[1];
            dataArray[3] = (byte)(GreenProperty.RegisterArray[1] >> 8);
            dataArray[4] = (byte)BlueProperty.RegisterArray[1];
            dataArray[5] = (byte)(BlueProperty.RegisterArray[1] >> 8);
            dataArray[6] = (byte)VRedProperty.RegisterArray[1];
            dataArray[7] = (byte)(VRedProperty.RegisterArray[1] >> 8);
            return dataArray;
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            // Only null is rejected. An array shorter than eight bytes throws
            // IndexOutOfRangeException when indices up to 7 are read.
            if (data == null)
                return false;
            RedProperty.RegisterArray[1] = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[1] = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[1] = (UInt16)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[1] = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }
        #endregion

        #region IThirdGroupRegistor 成员

        public int ThirdDataLen
        {
            get {
                return RegistorDataLen;
            }
        }

        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int ThirdRegisterAddr
        {
            get { return 113; }
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] DataArray = new byte[8];
            DataArray[0] = (byte)RedProperty.RegisterArray[2];
            DataArray[1] = (byte)(RedProperty.RegisterArray[2] >> 8);
            DataArray[2] = (byte)GreenProperty.RegisterArray[2];
            DataArray[3] = (byte)(GreenProperty.RegisterArray[2] >> 8);
            DataArray[4] = (byte)BlueProperty.RegisterArray[2];
            DataArray[5] = (byte)(BlueProperty.RegisterArray[2] >> 8);
            DataArray[6] = (byte)VRedProperty.RegisterArray[2];
            DataArray[7] = (byte)(VRedProperty.RegisterArray[2] >> 8);
            return DataArray;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null) return false;
            RedProperty.RegisterArray[2] = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[2] = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[2] = (UInt16)(data[4] + (data[5] << 8));
            // Bytes 6 and 7 are ignored, and VRed register 2 is set equal to red's.
            VRedProperty.RegisterArray[2] = RedProperty.RegisterArray[2];
            return true;
        }
        #endregion

        #region IFourthGroupRegistor 成员

        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FourthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        public byte[] GetFourthGroupBytes()
        {
            // Six bytes because the fourth group carries no VRed word. This matches the six bytes
            // FromArray copies from offset 245.
            byte[] DataArray = new byte[6];
            DataArray[0] = (byte)RedProperty.RegisterArray[3];
            DataArray[1] = (byte)(RedProperty.RegisterArray[3] >> 8);
            DataArray[2] = (byte)GreenProperty.RegisterArray[3];
            DataArray[3] = (byte)(GreenProperty.RegisterArray[3] >> 8);
            DataArray[4] = (byte)BlueProperty.RegisterArray[3];
            DataArray[5] = (byte)(BlueProperty.RegisterArray[3] >> 8);
            return DataArray;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null) return false;
            RedProperty.RegisterArray[3] = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[3] = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[3] = (UInt16)(data[4] + (data[5] << 8));
            // As in the third group, VRed register 3 mirrors red rather than being read from data.
            VRedProperty.RegisterArray[3] = RedProperty.RegisterArray[3];
            return true;
        }
        #endregion

        public int SpecialDataLen
        {
            // Four registers times eight bytes per register, 32 bytes.
            get { return 8 * 4; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register i occupies bytes i*8 to i*8+7, low byte before high byte for each set; for
            // example, green register 2 is bytes 18 and 19. VRed register 0's low byte is sent raw
            // here.
            byte[] dataArray = new byte[SpecialDataLen];
            for (int i = 0; i < 4; i++)
            {
                dataArray[(i * 8) + 0] = (byte)RedProperty.RegisterArray[i];
                dataArray[(i * 8) + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                dataArray[(i * 8) + 2] = (byte)GreenProperty.RegisterArray[i];
                dataArray[(i * 8) + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                dataArray[(i * 8) + 4] = (byte)BlueProperty.RegisterArray[i];
                dataArray[(i * 8) + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                dataArray[(i * 8) + 6] = (byte)VRedProperty.RegisterArray[i];
                dataArray[(i * 8) + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return dataArray;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Inverse of GetSpecialGroupBytes. It needs 32 bytes and overwrites whole registers
            // through SetRegValue(index, value), including all four VRed registers.
            if (data == null || data.Length < SpecialDataLen) return false;
            for (int i = 0; i < 4; i++)
            {
                RedProperty.SetRegValue(i, (UInt16)(data[(i * 8) + 0] | (data[(i * 8) + 1] << 8)));
                GreenProperty.SetRegValue(i, (UInt16)(data[(i * 8) + 2] | (data[(i * 8) + 3] << 8)));
                BlueProperty.SetRegValue(i, (UInt16)(data[(i * 8) + 4] | (data[(i * 8) + 5] << 8)));
                VRedProperty.SetRegValue(i, (UInt16)(data[(i * 8) + 6] | (data[(i * 8) + 7] << 8)));
            }
            return true;
        }
    }
}
