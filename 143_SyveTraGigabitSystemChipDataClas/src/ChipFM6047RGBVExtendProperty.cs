/*
 * Holds the FM6047 RGBV driver-chip register state as four per-colour sub-properties (Red, Green,
 * Blue, VRed), each carrying four register values, and converts that state to and from the
 * scan-board parameter table. ToArray writes the four register groups as 8-byte little-endian
 * blocks (two bytes per colour, in Red, Green, Blue, VRed order) at fixed table offsets, and
 * FromArray reads the same offsets back into the sub-properties. Properties such as ScanType,
 * OpenTestEnable and IsAdvancedMode patch bit fields inside those shared register values, so a
 * later FromArray or default-value load overwrites them. The current-gain members map a 49-step
 * register value to a gain multiplier and convert between gain and drive current.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6047节点信息
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public partial class ChipFM6047RGBVExtendProperty : ChipBaseExtendPropey,
        IFirstGroupRegistor,
        ISecondGroupRegistor,
        IThirdGroupRegistor,
        IFourthGroupRegistor,
        ICurrentGainChip
    {
        /// <summary>
        /// Bytes per register group: four colours times two bytes each, so each group fills eight
        /// consecutive table bytes.
        /// </summary>
        private const int RegistorDataLen = 8;

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        #region IChipSpecialProperty 成员

        /// <summary>
        /// These four instances are the only register state; the bit-field properties below edit
        /// their register values in place.
        /// </summary>
        public ChipFM6047ExtendProperty RedProperty = new ChipFM6047ExtendProperty();
        public ChipFM6047ExtendProperty GreenProperty = new ChipFM6047ExtendProperty();
        public ChipFM6047ExtendProperty BlueProperty = new ChipFM6047ExtendProperty();
        public ChipFM6047ExtendProperty VRedProperty = new ChipFM6047ExtendProperty();
        /// <summary>
        /// Cached scan type. The initializer does not run the setter, so the registers keep their
        /// own value until ScanType is assigned; 64 maps to the field value 63 (0x3F), the same
        /// bits the default third-register value 0x3F00 carries.
        /// </summary>
        private byte _scanType = 64;
        /// <summary>
        /// 扫描芯片类型
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get { return _scanType; }
            set
            {
                _scanType = value;
                // Subtracts one in byte arithmetic and keeps six bits: 64 gives 63, 32 gives 31,
                // and 0 wraps to 255 and also gives 63. The result goes to bits 13..8 of the Red,
                // Green and Blue third registers; VRed's third register is not changed here.
                byte chipType = (byte)((byte)(_scanType - 1) & 0x3F);
                RedProperty.ThirdRegValue = UShortOperation.SetBitsValue(RedProperty.ThirdRegValue, 13, 8,chipType);
                GreenProperty.ThirdRegValue = UShortOperation.SetBitsValue(GreenProperty.ThirdRegValue, 13, 8, chipType);
                BlueProperty.ThirdRegValue = UShortOperation.SetBitsValue(BlueProperty.ThirdRegValue, 13, 8, chipType);              
            }
        }

        /// <summary>
        /// 是否进入高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Advanced mode is bit 0 of VRed's second register; GetSecondGroupBytes also rewrites
            // the whole low byte of that register from this flag when serialising.
            get { return UShortOperation.GetBitsValue(VRedProperty.SecondRegValue, 0, 0) > 0; }
            set { VRedProperty.SecondRegValue = UShortOperation.SetBitsValue(VRedProperty.SecondRegValue, 0, 0, (ushort)(value ? 1 : 0)); }
         
        }

        /// <summary>
        /// 使能倍频锁定
        /// </summary>
        public bool EnGCLKMutiRate
        {
            // True only when the whole low byte of VRed's first register equals 0x55; setting
            // false writes 0 into bits 7..0, so any other pattern there also reads as false.
            get { return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 7, 0) == 0x55; }
            set{ VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 7, 0, (ushort)(value ? 0x55 : 0));}
        }

        /// <summary>
        /// Bit 14 of the third register; the getter reads Red only, while the setter writes the
        /// same bit into Red, Green and Blue.
        /// </summary>
        public bool OpenTestEnable
        {
            get { return UShortOperation.GetBitsValue(RedProperty.ThirdRegValue, 14, 14) > 0; }
            set
            {
                RedProperty.ThirdRegValue =
                    UShortOperation.SetBitsValue(RedProperty.ThirdRegValue, 14, 14, (ushort)(value ? 1 : 0));
                GreenProperty.ThirdRegValue =
                   UShortOperation.SetBitsValue(GreenProperty.ThirdRegValue, 14, 14, (ushort)(value ? 1 : 0));
                BlueProperty.ThirdRegValue =
                   UShortOperation.SetBitsValue(BlueProperty.ThirdRegValue, 14, 14, (ushort)(value ? 1 : 0));
            }
        }

        private byte _openTestModel = 0; //开路测试方式:0 :不亮灯 ，1 :单行循环，2:全部循环

        public byte OpenTestModel
        {
            get { return _openTestModel; }
            set
            {
                // The value is cached in the field and written into bit 0 of the Red, Green and
                // Blue third registers; the getter returns the cache, which FromArray does not
                // update when it reloads those registers.
                _openTestModel = value;
                RedProperty.ThirdRegValue =
                    UShortOperation.SetBitsValue(RedProperty.ThirdRegValue, 0, 0, value);
                GreenProperty.ThirdRegValue =
                   UShortOperation.SetBitsValue(GreenProperty.ThirdRegValue, 0, 0, value);
                BlueProperty.ThirdRegValue =
                   UShortOperation.SetBitsValue(BlueProperty.ThirdRegValue, 0, 0, value);

            }
        }

        #endregion
        #region IChipSpecialProperty成员
        public ChipFM6047RGBVExtendProperty()
        {
            // The gain step table built here is the one GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read.
            this.ChipType = ChipType.ChipFM6047RGBV;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Returns false for null or a different type, and stops at the first sub-property copy
        /// that fails; by then the target has already received the scan type, the advanced flag and
        /// any earlier colours.
        /// </summary>
        public override bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6047RGBVExtendProperty))
            {
                return false;
            }
            ChipFM6047RGBVExtendProperty newProperty = (ChipFM6047RGBVExtendProperty)obj;
            // ScanType and IsAdvancedMode go through the target's setters, which patch the
            // target's register bits before the per-colour copies run.
            newProperty.ScanType = this.ScanType;
            newProperty.IsAdvancedMode = this.IsAdvancedMode;
            if (!this.RedProperty.CopyTo(newProperty.RedProperty))
            {
                return false;
            }
            if (!this.GreenProperty.CopyTo(newProperty.GreenProperty))
            {
                return false;
            }
            if (!this.BlueProperty.CopyTo(newProperty.BlueProperty))
            {
                return false;
            }
            if (!this.VRedProperty.CopyTo(newProperty.VRedProperty))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a new instance filled by CopyTo, or null when any part of that copy fails.
        /// </summary>
        public override Object Clone()
        {
            ChipFM6047RGBVExtendProperty newProperty = new ChipFM6047RGBVExtendProperty();
            if (this.CopyTo(newProperty))
            {
                return newProperty;
            }
            return null;
        }

        /// <summary>
        /// 将信息表转换成字节数组
        /// </summary>
        /// <param name="scanProperty">扫描板信息</param>
        /// <param name="data">输出的字节数组</param>
        /// <returns>成功返回true 失败返回false</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The table must hold at least 353 bytes; the highest write, the fourth group at 0xF5
            // (245), ends at index 252.
            if (data == null || data.Length <= 352)
            {
                return false;
            }
            //VBlank
            data[35] = 0;
            //电微
            if (scanProperty.GrayRealize == GrayRealizeType.HD)
            {
                // Byte 38 is set only for HD gray realisation; in other modes it keeps whatever
                // the caller's buffer held. FromArray reads this byte back to choose between HD
                // and normal gray.
                data[38] = 0x55;
            }
            // Each group goes to its register address used as a byte offset: first at 0x8D (141),
            // second at 0xEA (234), third at 0x71 (113), fourth at 0xF5 (245), eight bytes each,
            // so the blocks do not overlap.
            byte[] buffer = GetFirstGroupBytes();
            if (buffer != null && buffer.Length > 0)
            {
                Array.Copy(buffer, 0, data, FirstRegisterAddr, buffer.Length);
            }
            buffer = GetSecondGroupBytes();
            if (buffer != null && buffer.Length > 0)
            {
                Array.Copy(buffer, 0, data, SecondRegisterAddr, buffer.Length);
            }
            buffer = GetThirdGroupBytes();
            if (buffer != null && buffer.Length > 0)
            {
                Array.Copy(buffer, 0, data, ThirdRegisterAddr, buffer.Length);
            }
            // The fourth group is derived from the first registers plus the error gains, so it
            // reflects ErrRedGain, ErrGreenGain and ErrBlueGain at the moment of this call.
            buffer = GetFourthGroupBytes();
            if (buffer != null && buffer.Length > 0)
            {
                Array.Copy(buffer, 0, data, FourthRegisterAddr, buffer.Length);
            }
            return true;
        }
       
        /// <summary>
        /// 从字节数组解释芯片信息
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="scanProperty">扫描板信息</param>
        /// <returns>成功返回true 失败返回false</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes is accepted; any
            // other length leaves this object and scanProperty unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            byte[] buffer = null;
            // 0x55 at byte 38 is the marker ToArray writes for HD; any other value is read as
            // normal gray.
            if (data[38] == 0x55)
            {
                scanProperty.GrayRealize = GrayRealizeType.HD;
            }
            else
            {
                scanProperty.GrayRealize = GrayRealizeType.NormalGray;
            }
            
            // One eight-byte buffer is reused for all four groups; each From*GroupBytes call
            // consumes it before the next Array.Copy overwrites it.
            buffer = new byte[RegistorDataLen];
            Array.Copy(data,FirstRegisterAddr, buffer, 0,RegistorDataLen);
            FromFirstGroupBytes(buffer);
            Array.Copy(data,SecondRegisterAddr, buffer, 0, RegistorDataLen);
            FromSecondGroupBytes(buffer);
            Array.Copy(data,ThirdRegisterAddr, buffer, 0, RegistorDataLen);
            FromThirdGroupBytes(buffer);
            // All eight bytes of the fourth group are copied, so buffer[6] and buffer[7] hold the
            // fourth group's VRed bytes when FromFourthGroupBytes reads them.
            Array.Copy(data, FourthRegisterAddr, buffer, 0, RegistorDataLen);
            FromFourthGroupBytes(buffer);
            // Attaches this instance to the scan board property by reference, so later edits to
            // this object are seen through scanProperty.ChipPropey.
            scanProperty.ChipPropey = this;
            return true;
        }
#endregion

        #region IFirstGroupRegistor成员

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// The upper half of this start index matches the 0x0200 high address that
        /// GetCurrentGainSendCmds pairs with the first-group address.
        /// </summary>
        public int FirstStartIndex
        {
            get { return 0x02000000; }
        }

        public int FirstRegisterAddr
        {
            get { return 0x8D; }
        }

        /// <summary>
        /// Rejects null or arrays shorter than eight bytes; otherwise overwrites all four colours'
        /// first registers, reading each pair little-endian, so bytes CE FF yield 0xFFCE.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Inverse of FromFirstGroupBytes: low byte then high byte for Red, Green, Blue and VRed.
        /// ToArray and GetCurrentGainSendCmds both send this block.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] result = new byte[RegistorDataLen]
                                 {
                                     (byte) (RedProperty.FirstRegValue), (byte) (RedProperty.FirstRegValue >> 8),
                                     (byte) (GreenProperty.FirstRegValue), (byte) (GreenProperty.FirstRegValue >> 8),
                                     (byte) (BlueProperty.FirstRegValue), (byte) (BlueProperty.FirstRegValue >> 8),
                                     (byte) (VRedProperty.FirstRegValue), (byte) (VRedProperty.FirstRegValue >> 8)
                                 };
            return result;
        }

        #endregion

        #region ISecondGroupRegistor成员

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get { return 0x08; }
        }

        public int SecondRegisterAddr
        {
            get { return 0xEA; }
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] data = new byte[] {
                                     (byte) (RedProperty.SecondRegValue), (byte) (RedProperty.SecondRegValue >> 8),
                                     (byte) (GreenProperty.SecondRegValue), (byte) (GreenProperty.SecondRegValue >> 8),
                                     (byte) (BlueProperty.SecondRegValue), (byte) (BlueProperty.SecondRegValue >> 8),
                                     (byte) (VRedProperty.SecondRegValue), (byte) (VRedProperty.SecondRegValue >> 8)
                                 };
            // Byte 6, VRed's low byte, is replaced by 1 or 0 from IsAdvancedMode, so bits 7..1 of
            // that byte are sent as zero.
            data[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return data;
        }

        /// <summary>
        /// Same layout and length check as FromFirstGroupBytes; reading VRed from bytes 6 and 7
        /// also restores IsAdvancedMode from bit 0.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.SecondRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }


        #endregion

        #region IThirdGroupRegistor成员

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return 0x08; }
        }

        public int ThirdRegisterAddr
        {
            get { return 0x71; }
        }


        public byte[] GetThirdGroupBytes()
        {
            byte[] result = new byte[RegistorDataLen]
                                 {
                                     (byte) (RedProperty.ThirdRegValue), (byte) (RedProperty.ThirdRegValue >> 8),
                                     (byte) (GreenProperty.ThirdRegValue), (byte) (GreenProperty.ThirdRegValue >> 8),
                                     (byte) (BlueProperty.ThirdRegValue), (byte) (BlueProperty.ThirdRegValue >> 8),
                                     (byte) (VRedProperty.ThirdRegValue), (byte) (VRedProperty.ThirdRegValue >> 8)
                                 };
            return result;
        }

        /// <summary>
        /// Reads bytes 0..5 for Red, Green and Blue and copies Red's value into VRed, so bytes 6
        /// and 7 are ignored and ToArray later sends Red's third value in VRed's slot. Only null is
        /// rejected here.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.ThirdRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.ThirdRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.ThirdRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.ThirdRegValue = RedProperty.ThirdRegValue;
            return true;
        }

        #endregion

        #region IFourthGroupRegistor成员

        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FourthStartIndex
        {
            get { return 0x08; }
        }

        public int FourthRegisterAddr
        {
            get { return 0xF5; }
        }

        public byte[] GetFourthGroupBytes()
        {
            // Starts from each colour's FirstRegValue, not the stored fourth register, and
            // overlays the error gain; VRed's two bytes are its FirstRegValue with no error gain
            // applied.
            ushort red = RedProperty.FirstRegValue;
            ushort green = GreenProperty.FirstRegValue;
            ushort blue = BlueProperty.FirstRegValue;
            // ErrGain + 15 is split as a six-bit value: bits 5..2 go to register bits 10..7 and
            // bits 1..0 to bits 3..2. Example: ErrRedGain 0 gives 15 (0b001111), so 3 lands in
            // bits 10..7 and 3 in bits 3..2; ErrRedGain 5 gives 20, so 5 and 0. Sums of 64 or more
            // lose their upper bits.
            red = UShortOperation.SetBitsValue(red, 10, 7, (ushort)(((ErrRedGain + 15) & 0x3C) >> 2));
            red = UShortOperation.SetBitsValue(red, 3, 2, (ushort)((ErrRedGain + 15) & 0x03));
            green = UShortOperation.SetBitsValue(green, 10, 7, (ushort)(((ErrGreenGain + 15) & 0x3C) >> 2));
            green = UShortOperation.SetBitsValue(green, 3, 2, (ushort)((ErrGreenGain + 15) & 0x03));
            blue = UShortOperation.SetBitsValue(blue, 10, 7, (ushort)(((ErrBlueGain + 15) & 0x3C) >> 2));
            blue = UShortOperation.SetBitsValue(blue, 3, 2, (ushort)((ErrBlueGain + 15) & 0x03));
            byte[] result = new byte[RegistorDataLen]
                                 {
                                     (byte) (red), (byte) (red >> 8),
                                     (byte) (green), (byte) (green >> 8),
                                     (byte) (blue), (byte) (blue >> 8),
                                     (byte) (VRedProperty.FirstRegValue), (byte) (VRedProperty.FirstRegValue >> 8)
                                 };
            return result;
        }

        /// <summary>
        /// Stores the raw bytes into FourthRegValue; the error gains that GetFourthGroupBytes
        /// folded into these bits are not extracted back.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.FourthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FourthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FourthRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FourthRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        #endregion

        /// <summary>
        /// 设置芯片默认参数
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Only Red, Green and Blue receive defaults; VRed's registers keep their current
            // values. The third-register default 0x3F00 matches the ScanType field's initial 64.
            RedProperty.FirstRegValue = 0xFFCE;
            GreenProperty.FirstRegValue = 0xFFCE;
            BlueProperty.FirstRegValue = 0xFFCE;

            RedProperty.SecondRegValue = 0xF062;
            GreenProperty.SecondRegValue = 0xE862;
            BlueProperty.SecondRegValue = 0xE062;

            RedProperty.ThirdRegValue = 0x3F00;
            GreenProperty.ThirdRegValue = 0x3F00;
            BlueProperty.ThirdRegValue = 0x3F00;

            RedProperty.FourthRegValue = 0xFFCE;
            GreenProperty.FourthRegValue = 0xFFCE;
            BlueProperty.FourthRegValue = 0xFFCE;
        }

        #region ICurrentGainChip成员

        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            // The int is cast to ushort, so values outside 0..65535 wrap; the same holds for the
            // other gain setters below.
            set { RedProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }

        private int _gainMappingScale = 0;

        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// Table read by GetDefaultGain, GetStepCurrentGain and GetGainRange; filled by the
        /// constructor and replaceable through the CurrentGainStepInfo setter.
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 芯片电流增益值实际映射表
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a fresh default table instead of returning the stored field, so
                // a table assigned through the setter is seen only by the methods that read the
                // field directly.
                return CreateDefineCurrentGainStepInfo();
            }
            set { _currentGainStepInfo = value; }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {

            CurrentGainStepInfo  result = new CurrentGainStepInfo();
            // Step i maps to register value i and gain (25 + 1.5625·i)/100: step 0 gives 0.25,
            // step 16 gives 0.5, step 48 gives 1.0.
            result.TotalStep = 49;
            for (int i = 0; i < result.TotalStep; i++)
            {
                RegistorGainMapping gainInfo = new RegistorGainMapping();
                gainInfo.RegistorValue = (byte)(i);
                gainInfo.CurrentGain = (float)(25 + i * 1.5625) / 100f;
                result.GainStepMapping.Add(i, gainInfo);
            }

            return result; 
        }

        /// <summary>
        /// 获取电流值  某个阻值对应的电流映射关系（I=0.6*gain*24*1000/Rext）
        /// </summary>
        /// <param name="resitanceValue">阻值</param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float resultCurrent = 0;
            // Example: gain 1.0 with resistance 14400 gives 0.6·1·24000/14400 = 1.0. A resistance
            // of 0 yields infinity under float division rather than an exception.
            resultCurrent = 0.6f*currentGain*24*1000/resitanceValue;
            return resultCurrent;
        }

        /// <summary>
        /// 获取芯片gain （Gain = I*Rext/(0.6*24*1000)）
        /// </summary>
        /// <param name="resitanceValue">阻值</param>
        /// <param name="current">电流</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float resultGain = 0;
            // Inverse of GetCurrentFromGain: current 1.0 with resistance 14400 gives gain 1.0.
            resultGain = current*resitanceValue/(0.6f*24*1000);
            return resultGain;
        }


        /// <summary>
        /// 获取默认gain值
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The preset 48/48/1 values are overwritten by the lookup; with the default table,
            // step 48 holds register value 48 and gain 1.0.
            defalutStep = 48;
            registorValue = 48;
            currentGain = 1;

            RegistorGainMapping gainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// 获取gain值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are taken as the same number, which matches the default
            // table where step i has register value i; that table has entries only for 0..48.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取登记表中gain的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f;
            minGain = 0f;
            // With no stored table both outputs stay 0; otherwise the first and last steps are
            // used, giving min 0.25 and max 1.0 for the default table.
            if (this._currentGainStepInfo != null)
            {
                int len = _currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[len - 1].CurrentGain;
            }

        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> resultList = new List<RegisterCmdInfo>();

            // Only the first register group is sent for a gain change; its address pairs high
            // 0x0200 with low 0x8D, the same value as FirstRegisterAddr.
            RegisterCmdInfo registerInfo = new RegisterCmdInfo
            {
                RegisterType = RegisterGroupType.FirstGroup,
                RegisterData = GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x8D }
            };

            resultList.Add(registerInfo);
            return resultList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // No read commands are produced; callers receive null, not an empty list.
            return null;
        }
        #endregion

        /// <summary>
        /// 调整红色电流
        /// </summary>
        [XmlIgnore]
        public int ErrRedGain
        {
            // Stored in the red sub-property as ushort; GetFourthGroupBytes adds 15 to it when
            // building the fourth group, and the green and blue values below are used the same
            // way.
            get { return RedProperty.ErrCurrentGain; }
            set { RedProperty.ErrCurrentGain = (ushort)value; }
        }

        /// <summary>
        /// 调整绿色电流
        /// </summary>
        [XmlIgnore]
        public int ErrGreenGain
        {
            get { return GreenProperty.ErrCurrentGain; }
            set { GreenProperty.ErrCurrentGain = (ushort)value; }
        }

        /// <summary>
        /// 调整蓝色电流
        /// </summary>
        [XmlIgnore]
        public int ErrBlueGain
        {
            get { return BlueProperty.ErrCurrentGain; }
            set { BlueProperty.ErrCurrentGain = (ushort)value; }
        }

        /// <summary>
        /// 调整VRED电流
        /// </summary>
        [XmlIgnore]
        public int ErrVRedGain
        {
            get { return VRedProperty.ErrCurrentGain; }
            set { VRedProperty.ErrCurrentGain = (ushort)value; }
        }
    }

    
}
