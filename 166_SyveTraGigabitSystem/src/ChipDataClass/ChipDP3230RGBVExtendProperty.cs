/*
 * Holds the DP3230 register settings as eight 16-bit words in two groups of four, and maps them to
 * and from a 512-byte scan-board parameter block. Group one sits at offset 141 and group two at
 * offset 113, each as eight little-endian bytes. Properties such as the gains, VsCorner, GlckSet
 * and the RZ timings have no storage of their own and read and write bit fields inside those
 * words, so a change to them shows up in the next ToArray or GetCurrentGainSendCmds. The gain
 * table maps register values 0 to 255 to gains of (i + 1)/256.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF exports this type under the ChipBaseExtendPropey contract. The constructor sets ChipType
    /// and builds the default 256-step gain table.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipDP3230RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, IThirdGroupRegistor, ICurrentGainChip
    {
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 33554432;

        /// <summary>
        /// 第 1 组 A区
        /// </summary>
        public ushort RedFirstReg1
        { get; set; }

        /// <summary>
        /// 第 1 组 B区
        /// </summary>
        public ushort GreenFirstReg1
        { get; set; }

        /// <summary>
        /// 第 1 组 C区
        /// </summary>
        public ushort BlueFirstReg1
        { get; set; }

        /// <summary>
        /// 第 1 组 D区
        /// </summary>
        public ushort VRedFirstReg1
        { get; set; }

        /// <summary>
        /// 第 2 组 A区
        /// </summary>
        public ushort RedFirstReg2
        { get; set; }

        /// <summary>
        /// 第 2 组 B区
        /// </summary>
        public ushort GreenFirstReg2
        { get; set; }

        /// <summary>
        /// 第 2 组 C区
        /// </summary>
        public ushort BlueFirstReg2
        { get; set; }

        /// <summary>
        /// 第 2 组 D区
        /// </summary>
        public ushort VRedFirstReg2
        { get; set; }

        bool _isOpenChannelCheck = false;
        /// <summary>
        /// 是否打开驱动芯片通道检测功能
        /// </summary>
        public bool IsOpenChannelCheck
        {
            get { return _isOpenChannelCheck; }
            set { _isOpenChannelCheck = value; }
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public ChipDP3230RGBVExtendProperty()
        {
            this.ChipType = ChipType.Chip_DP3230;
            // GetDefaultGain, GetStepCurrentGain and GetGainRange read this field, not the
            // CurrentGainStepInfo getter.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies only the eight register words and the channel-check flag. Every bit-field
        /// property comes along with them because it lives inside those words. Returns false, and
        /// leaves the target unchanged, for null or for an object that is not a
        /// ChipDP3230RGBVExtendProperty.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
                return false;

            if (!(obj is ChipDP3230RGBVExtendProperty))
            {
                return false;
            }

            ChipDP3230RGBVExtendProperty dstObj = (ChipDP3230RGBVExtendProperty)obj;
            dstObj.RedFirstReg1 = this.RedFirstReg1;
            dstObj.GreenFirstReg1 = this.GreenFirstReg1;
            dstObj.BlueFirstReg1 = this.BlueFirstReg1;
            dstObj.VRedFirstReg1 = this.VRedFirstReg1;

            dstObj.RedFirstReg2 = this.RedFirstReg2;
            dstObj.GreenFirstReg2 = this.GreenFirstReg2;
            dstObj.BlueFirstReg2 = this.BlueFirstReg2;
            dstObj.VRedFirstReg2 = this.VRedFirstReg2;

            dstObj._isOpenChannelCheck = this._isOpenChannelCheck;
            return true;
        }


        /// <summary>
        /// The new instance always has the right type for CopyTo, so a clone comes back from here.
        /// </summary>
        public override object Clone()
        {
            ChipDP3230RGBVExtendProperty dstObj = new ChipDP3230RGBVExtendProperty();
            if (this.CopyTo(dstObj))
            {
                return dstObj;
            }
            else
            {
                return null;
            }
        }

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

        /// <summary>
        /// Packs low byte first. For example, RedFirstReg1 = 12 gives bytes 12, 0, and
        /// GreenFirstReg1 = 53260 (208 × 256 + 12) gives 12, 208.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] bytes = new byte[] 
            {
                (byte)RedFirstReg1, (byte)(RedFirstReg1 >> 8),
                (byte)GreenFirstReg1, (byte)(GreenFirstReg1 >> 8),
                (byte)BlueFirstReg1, (byte)(BlueFirstReg1 >> 8),
                (byte)VRedFirstReg1, (byte)(VRedFirstReg1 >> 8)
            };
            return bytes;
        }

        /// <summary>
        /// Reverses GetFirstGroupBytes. Null or fewer than 8 bytes is rejected with no field
        /// changed, and bytes past the eighth are ignored.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (null == data || data.Length < RegistorDataLen)
                return false;

            RedFirstReg1 = (ushort)((data[0] + (data[1] << 8)));
            GreenFirstReg1 = (ushort)((data[2] + (data[3] << 8)));
            BlueFirstReg1 = (ushort)((data[4] + (data[5] << 8)));
            VRedFirstReg1 = (ushort)((data[6] + (data[7] << 8)));
            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region IThirdGroupRegistor 成员
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int ThirdRegisterAddr
        {
            get { return 113; }
        }

        /// <summary>
        /// Uses the same low-byte-first layout with the group-two words. The defaults 18, 6 and 24
        /// give 18, 0, 6, 0, 24, 0, followed by the two bytes of VRedFirstReg2.
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            return new byte[] 
            {
                (byte)RedFirstReg2, (byte)(RedFirstReg2 >> 8),
                (byte)GreenFirstReg2, (byte)(GreenFirstReg2 >> 8),
                (byte)BlueFirstReg2, (byte)(BlueFirstReg2 >> 8),
                (byte)VRedFirstReg2, (byte)(VRedFirstReg2 >> 8)
            };
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (null == data || data.Length < RegistorDataLen)
                return false;

            RedFirstReg2 = (ushort)((data[0] + (data[1] << 8)));
            GreenFirstReg2 = (ushort)((data[2] + (data[3] << 8)));
            BlueFirstReg2 = (ushort)((data[4] + (data[5] << 8)));
            VRedFirstReg2 = (ushort)((data[6] + (data[7] << 8)));
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Needs the full 512-byte block. Reads bytes 141 to 148 into group one and bytes 113 to
        /// 120 into group two. The ranges do not overlap, so the order of the two reads does not
        /// matter.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (null == data || data.Length < 512)
                return false;

            byte[] registorBytes = new byte[8];
            Array.Copy(data, this.FirstRegisterAddr, registorBytes, 0, 8);
            this.FromFirstGroupBytes(registorBytes);

            byte[] registorBytes1 = new byte[8];
            Array.Copy(data, this.ThirdRegisterAddr, registorBytes1, 0, 8);
            this.FromThirdGroupBytes(registorBytes1);

            return true;
        }

        /// <summary>
        /// Writes in place into the caller's buffer of at least 512 bytes. Byte 35 gets 15, the
        /// same number ChipDP3230Info.DriverFunction returns. Apart from that byte and the two
        /// eight-byte ranges, the buffer keeps its contents, and scanProperty is not read.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (null == data || data.Length < 512)
                return false;


            data[35] = 15;

            byte[] dataBytes = GetFirstGroupBytes();
            if (null != dataBytes && 0 != dataBytes.Length)
            {
                Array.Copy(dataBytes, 0, data, this.FirstRegisterAddr, dataBytes.Length);
            }

            byte[] dataBytes1 = GetThirdGroupBytes();
            if (null != dataBytes1 && 0 != dataBytes1.Length)
            {
                Array.Copy(dataBytes1, 0, data, this.ThirdRegisterAddr, dataBytes1.Length);
            }

            return true;
        }

        /// <summary>
        /// Sets six of the eight words; VRedFirstReg1 and VRedFirstReg2 keep their current values.
        /// Traced through the properties: RedFirstReg1 = 12 gives RedGain 12. GreenFirstReg1 =
        /// 53260 (binary 1101 0000 0000 1100) gives VsCorner 3, GlckSet 1, DisshdEn, PwmAdd and
        /// PwmOpt false, PowerSavePd true and GreenGain 12. BlueFirstReg1 = 3072 gives BlueGain 12,
        /// which matches default step 12 in GetDefaultGain. The group-two values land in the
        /// RZ_T1H, RZ_T0H and RZ_DCLK fields as 18, 6 and 24.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //scanBoard的模式设置
            RedFirstReg1 = 12;
            GreenFirstReg1 = 53260;
            BlueFirstReg1 = 3072;
            
            RedFirstReg2 = 18;
            GreenFirstReg2 = 6;
            BlueFirstReg2 = 24;
        }

        public bool IsAdvancedMode
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedFirstReg1, 0, 0) > 0;
            }
            set
            {
                VRedFirstReg1 = UShortOperation.SetBitsValue(VRedFirstReg1, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public byte VsCorner
        {
            get
            {
                // Bits 15 and 14 of GreenFirstReg1. That word also holds GlckSet, the flags below
                // and GreenGain, so all of them go out together in group one.
                int data = UShortOperation.GetBitsValue(GreenFirstReg1, 15, 14);
                return (byte)data; ;
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 15, 14, value);
            }
        }

        public byte GlckSet
        {
            get
            {
                // A stored 0 reads back as 1, and writing 0 stores 1, so a caller never sees 0
                // here.
                int data = UShortOperation.GetBitsValue(GreenFirstReg1, 13, 12);
                if (0 == data)
                {
                    data = 1;
                }
                return (byte)data;
            }
            set
            {
                int data = value;
                if (0 == value)
                {
                    data = 1;
                }
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 13, 12, (ushort)data);
            }
        }

        public bool DisshdEn
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenFirstReg1, 11, 11) > 0;
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 11, 11, (ushort)(value ? 1 : 0));
            }
        }

        public bool PwmAdd
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenFirstReg1, 10, 10) > 0;
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 10, 10, (ushort)(value ? 1 : 0));
            }
        }

        public bool PwmOpt
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenFirstReg1, 9, 9) > 0;
            }
            set
            {
                GreenFirstReg1 =  UShortOperation.SetBitsValue(GreenFirstReg1, 9, 9, (ushort)(value ? 1 : 0));
            }
        }

        public bool PowerSavePd
        {
            get
            {
                // Inverted: a clear bit 8 means true, so the default word 53260 reports true.
                return UShortOperation.GetBitsValue(GreenFirstReg1, 8, 8) > 0 ? false : true;
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 8, 8, (ushort)(value ? 0 : 1));
            }
        }

        public ushort RZ_T1H
        {
            get
            {
                // Low 12 bits of the group-two red word. RZ_T0H and RZ_DCLK use the same bits of
                // the green and blue group-two words.
                return RedFirstReg2.GetBitsValue(11, 0);
            }
            set
            {
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 11, 0, value);
            }
        }

        public ushort RZ_T0H
        {
            get
            {
                return GreenFirstReg2.GetBitsValue(11, 0);
            }
            set
            {
                GreenFirstReg2 = UShortOperation.SetBitsValue(GreenFirstReg2, 11, 0, value);
            }
        }

        public ushort RZ_DCLK
        {
            get
            {
                return BlueFirstReg2.GetBitsValue(11, 0);
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 11, 0, value);
            }
        }

        /// <summary>
        /// 红色电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // The low byte of RedFirstReg1 is also the step index used in the gain table.
                int gain = UShortOperation.GetBitsValue(RedFirstReg1, 7, 0);
                return (ushort)(gain);
            }
            set
            {
                RedFirstReg1 = UShortOperation.SetBitsValue(RedFirstReg1, 7, 0, (ushort)(value));
            }
        }

        /// <summary>
        /// 绿色电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                int gain = UShortOperation.GetBitsValue(GreenFirstReg1, 7, 0);
                return (ushort)(gain);
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 7, 0, (ushort)(value));
            }
        }

        /// <summary>
        /// 蓝色电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                // Unlike red and green, blue gain sits in the high byte of its word, so 3072 = 12
                // × 256 reads as 12.
                int gain = UShortOperation.GetBitsValue(BlueFirstReg1, 15, 8);
                return (ushort)(gain);
            }
            set
            {
                BlueFirstReg1 = UShortOperation.SetBitsValue(BlueFirstReg1, 15, 8, (ushort)(value));
            }
        }

        /// <summary>
        /// 特殊红色电流增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        int _gainMappingScale = 0;
        /// <summary>
        /// 电流增益放大倍数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        CurrentGainStepInfo _currentGainStepInfo = null;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a new 256-step table on each call rather than returning the stored
            // field. The setter replaces the table that the Get methods below read.
            get { return CreateDefineCurrentGainStepInfo(); }
            set { _currentGainStepInfo = value; }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 256;
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)i;
                // Register 0 gives 1/256, register 12 gives 13/256 (about 0.0508) and register 255
                // gives exactly 1.0; no step has zero gain.
                mapping.CurrentGain = ((float)(i + 1)) / 256; 
                stepInfo.GainStepMapping.Add(i, mapping);
            }
            return stepInfo;
        }


        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float data = 0;

            // Reduces to 14400 × gain / resistance, so gain 1.0 with resistance 1000 gives 14.4. A
            // resistance of 0 gives an infinite or NaN float instead of an exception.
            data = 0.6F * currentGain * 24 * 1000 / resitanceValue;

            return data;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float data = 0;
            // Inverts GetCurrentFromGain by dividing by about 14400 (0.6 × 24 × 1000), so current
            // 14.4 with resistance 1000 gives about 1.0.
            data = (current * resitanceValue / 14400.001f);
            return data;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // The default is always step 12. In the default table that holds register value 12 and
            // gain 13/256. If the table has been set to null, this throws NullReferenceException.
            defalutStep = 12;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With 256 steps, count is 1 and the step equals the register value. With a 128-step
            // table, register 200 maps to step 100. A TotalStep of 0 throws DivideByZeroException.
            int count = 256 / _currentGainStepInfo.TotalStep;
            step = registorValue / count;

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // A null table leaves both outputs at 0. The default table gives a minimum of 1/256
            // and a maximum of 1.0.
            if (null != _currentGainStepInfo)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Sends only group one, because the red, green and blue gains all live in its words. The
        /// low address matches FirstRegisterAddr, and the bytes are built at call time from the
        /// current gains.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {

            List<RegisterCmdInfo> cmdInfoList = new List<RegisterCmdInfo>();
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.DRIVER_REGISTOR_BASE,
                RegisterData = this.GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 512,
                    LowAddress = 141
                }
            };

            cmdInfoList.Add(cmdInfo);

            return cmdInfoList;
        }


        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }
    }
}
