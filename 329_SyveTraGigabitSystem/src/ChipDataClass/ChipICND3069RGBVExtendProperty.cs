/*
 * Keeps the ICND3069 register image as four parallel channel objects (Red, Green, Blue, VRed),
 * each indexed 0 to 95 here, and converts it to and from the byte layouts the scan board uses.
 * Most typed properties read a field from Red or from a VRed flag register and, when written, copy
 * the value into Red, Green and Blue. GetSpecialGroupBytes interleaves all four channels into a
 * 768-byte block that GetCurrentGainSendCmds and GetRemovePointsRegValue build on, and
 * FromSpecialGroupBytes reverses it. A cached current-gain table backs the gain lookups, while
 * ToArray and FromArray exchange a few values with a scan-board parameter buffer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common.ChipCommon;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Combines the special-group register, current-gain and point-detect interfaces on top of
    /// ChipBaseExtendPropey. The four channel objects come from their property initializers, which
    /// run before the constructor body, so the constructor and every property can already use them.
    /// </summary>
    [NeedReflectAttribute]
	public class ChipICND3069RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        private CurrentGainStepInfo _currentGainStepInfo;
        private CurrentGainStepInfo _currentGainStepInfoNormal;

        public override bool IsUseNewModule
        {
            get { 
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

        /// <summary>
        /// Each channel object carries its own RegValue array. Red serves as the source for most
        /// getters below, so Green and Blue differ from it only where SetChipRegisterDefaultValue
        /// or a direct RegValue write gives them other values.
        /// </summary>
        public ChipICND3069ExtendProperty RedProperty { get; set; } = new ChipICND3069ExtendProperty();
        public ChipICND3069ExtendProperty BlueProperty { get; set; } = new ChipICND3069ExtendProperty();
        public ChipICND3069ExtendProperty GreenProperty { get; set; } = new ChipICND3069ExtendProperty();
        public ChipICND3069ExtendProperty VRedProperty { get; set; } = new ChipICND3069ExtendProperty();


        /// <summary>
        /// The chip type code 374 matches the one ChipICND3069Info reports. Point detection is set
        /// to pre-and-suffix detection, with no thresholds and no register configuration, on
        /// register group D.
        /// </summary>
        public ChipICND3069RGBVExtendProperty()
        {
            ChipType = new ChipType(374, false);
            // This cached table is built from IrefGain here and rebuilt whenever IrefGain is set. GetDefaultGain,
            // GetStepCurrentGain and GetGainRange use this cache, while the CurrentGainStepInfo
            // getter builds a fresh table from the current IrefGain.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            PointDetectParameter = new PointDetectParameter();
            PointDetectParameter.DetectType = DetectPointType.PreAndSuffDetect;
            PointDetectParameter.IsUseThreshold = false;
            PointDetectParameter.ThresholdGradeCount = 0;
            PointDetectParameter.IsNeedConfigRegister = false;
            PointDetectParameter.ConfigGroupType = RegisterGroupType.GroupD;
        }

        public PointDetectParameter PointDetectParameter
        {
            get;
            set;
        }

        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }

        /// <summary>
        /// 单场消隐时间
        /// </summary>
        public ushort RefNumPerVs
        {
            // Reads Red's value. The setter writes Red, Blue and Green through RGBApply and leaves
            // VRed as it was.
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RGBApply(x => x.RefreshTheNumberOfClusters = value);
            }
        }
        /// <summary>
        ///子场数
        /// </summary>
        public ushort SubField
        {
            // Red's GclkNumber stands for all channels. Writing assigns Red, Green and Blue
            // directly, which has the same effect as an RGBApply call.
            get { return RedProperty.GclkNumber; }
            set
            {
                RedProperty.GclkNumber = value;
                GreenProperty.GclkNumber = value;
                BlueProperty.GclkNumber = value;
            }
        }
        /// <summary>
        /// Reports Red's ScanType. This setter does not apply the range check in
        /// ChipICND3069Info.IsSupportScanType.
        /// </summary>
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }
            set
            {
                RGBApply(x => x.ScanType = value);
            }
        }
        /// <summary>
        /// false 组包写子场数；true选中此框，子场数写到扫描板的config文件，此子场数由ini文件确定，关闭程序子场数恢复显示
        /// 用于软件测试，屏体不在点测状态，组包时子场数写入为0
        /// </summary>
        public bool SaveSetSubfieldByMySelfToConfigfile
        {
            // Stores 1 or 0 in the bit-3 field of VRed register 0, the register that also holds
            // IsAdvancedMode (bit 0) and GclkNumberEn (bit 1).
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 3, 3) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 3, 3, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// This value and GclkFreqM are also copied into the scan-board buffer by ToArray, at bytes
        /// 60 and 61.
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                return RedProperty.GclkFreqP;
            }
            set
            {
                RGBApply(x => x.GclkFreqP = value);
            }
        }
        public byte GclkFreqM
        {
            get
            {
                return RedProperty.GclkFreqM;
            }
            set
            {
                RGBApply(x => x.GclkFreqM = value);
            }
        }
        /// <summary>
        /// 总灰度
        /// </summary>
        public byte DisplayGrayQ
        {
            // Q is read from Red and written to the three colour channels, never to VRed.
            get
            {
                return RedProperty.Q;
            }
            set
            {
                RedProperty.Q = value;
                GreenProperty.Q = value;
                BlueProperty.Q = value;
            }
        }
        /// <summary>
        /// 是否修改子场数  0：恢复默认子场数配置  1：子场数软件修改
        /// </summary>
        public bool GclkNumberEn
        {
            // Bit-1 field of VRed register 0. Any nonzero read counts as true.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) > 0; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// This getter and the next decode fields of Red's register index 7: one the field between
        /// bits 6 and 3, the other the field between bits 2 and 0. Neither has a setter. With the
        /// defaults, Red's register 7 is 0x900, whose low byte is 0, so both read 0.
        /// </summary>
        public byte ToCalcBrightEffectWith0x09BitSevenToFour
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[7], 6, 3);
            }

        }

        public byte ToCalcBrightEffectWith0x09BitTwoToZero
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[7], 2, 0);

            }
        }
        /// <summary>
        /// Bit-0 field of VRed register 0.
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 进阶模式：0 代表关闭进阶模式，除灰度补偿电荷; 1 代表进阶模式使用预充灰阶; 2 代表进阶模式预充灰阶及展宽预充; 3 代表进阶模式增强校正
        /// </summary>
        public byte BadPointEnhanceMode
        {
            // Two-bit field between bits 2 and 1 of VRed register 1. It holds 0 to 3, matching the
            // four modes listed above.
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 2, 1); }
            set { VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 2, 1, value); }
        }

        /// <summary>
        /// The bad-pixel gains for R, G and B sit in the field between bits 7 and 0 of VRed
        /// registers 2, 3 and 4. Each getter casts the field to byte before widening it to ushort,
        /// so reads fall in 0 to 255.
        /// </summary>
        public ushort BadPixelGainR
        {
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 7, 0); }
            set { VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 7, 0, value); }
        }
        public ushort BadPixelGainG
        {
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 7, 0); }
            set { VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 7, 0, value); }
        }

        public ushort BadPixelGainB
        {
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[4], 7, 0); }
            set { VRedProperty.RegValue[4] = UShortOperation.SetBitsValue(VRedProperty.RegValue[4], 7, 0, value); }
        }

        /// <summary>
        /// 特殊寄存器数据的字节长度
        /// </summary>
        public int SpecialDataLen
        {
            // 96 registers times 8 bytes (two bytes for each of the four channels) gives 768, the
            // size GetSpecialGroupBytes produces.
            get { return 96 * 8; }
        }

        /// <summary>
        /// 配置寄存器的地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // Its upper 16 bits, 0x1B00, are the HightAddress that GetCurrentGainSendCmds puts in
            // its command.
            get { return 0x1B000000u; }
        }
        /// <summary>
        /// 获取寄存器数据的字节数组
        /// GroupD 需要RGBV
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Register i occupies bytes 8i to 8i+7: Red, Green, Blue and VRed in that order, each
            // as low byte then high byte. For example, after SetChipRegisterDefaultValue register
            // 2 holds 0x402 in Red, so bytes 16 and 17 are 0x02 and 0x04.
            byte[] bytes = new byte[96 * 8];
            for (int i = 0; i < 96; i++)
            {
                bytes[i * 8 + 0] = (byte)RedProperty.RegValue[i];
                bytes[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);

                bytes[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                bytes[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);

                bytes[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                bytes[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);

                bytes[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                bytes[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return bytes;
        }



        /// <summary>
        /// Returns the same eight-byte slice that GetSpecialGroupBytes places at index × 8, without
        /// building the full block.
        /// </summary>
        public byte[] GetMySpecialGroupBytes(int index)
        {
            byte[] bytes = new byte[8] {(byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8),
                (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8),
                (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8),
                (byte)VRedProperty.RegValue[index], (byte)(VRedProperty.RegValue[index] >> 8),};
            return bytes;

        }

        /// <summary>
        /// This method and the next two return one channel's register as two bytes, low byte first.
        /// ToArray uses them for register 0x24.
        /// </summary>
        public byte[] GetMySpecialGroupBytesRed(int index)
        {
            byte[] bytes = new byte[2] { (byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8) };
            return bytes;
        }
        public byte[] GetMySpecialGroupBytesGreen(int index)
        {
            byte[] bytes = new byte[2] { (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8) };
            return bytes;
        }
        public byte[] GetMySpecialGroupBytesBlue(int index)
        {
            byte[] bytes = new byte[2] { (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8) };
            return bytes;
        }

        /// <summary>
        /// 将字节数组解析为寄存器组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null input returns false, and no register is changed.
            if (data == null || data.Length < 96 * 6)
            {
                return false;
            }
            // Decodes the layout GetSpecialGroupBytes writes. Each ushort is rebuilt as the low
            // byte ORed with the high byte shifted left by 8, for all four channels.
            for (int i = 0; i < 96; i++)
            {
                RedProperty.RegValue[i] = (ushort)(data[i * 8 + 0] | (data[i * 8 + 1] << 8));

                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));

                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));

                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }
        /// <summary>
        /// Builds four 8-byte slots (32 bytes) from the full block. Slots 0 and 2 are copies of
        /// register 18, and slots 1 and 3 are copies of register 38. In each slot the Red, Green
        /// and Blue low bytes are altered, while the VRed bytes and all high bytes stay as copied.
        /// </summary>
        public byte[] GetRemovePointsRegValue()
        {
            byte[] value = new byte[4 * 8];

            var all = GetSpecialGroupBytes();

            // reg offsets both the source register and the destination slot. At 0 the sources are
            // registers 18 and 38 and the slots are 0 to 3.
            int reg = 0;

            Array.Copy(all, (18 + reg) * 8, value, reg * 8, 8);

            // Clears bit 1 and sets bit 0 of each colour's low byte. With the default 0x1604 in
            // register 18, the low byte 0x04 becomes 0x05.
            value[0] &= 0xfd; value[0] |= 0x1;
            value[2] &= 0xfd; value[2] |= 0x1;
            value[4] &= 0xfd; value[4] |= 0x1;

            Array.Copy(all, (38 + reg) * 8, value, (1 + reg) * 8, 8);

            // Sets bit 2. Register 38's default low byte 0xC0 becomes 0xC4.
            value[0 + 8] &= 0xfb; value[0 + 8] |= 0x4;
            value[2 + 8] &= 0xfb; value[2 + 8] |= 0x4;
            value[4 + 8] &= 0xfb; value[4 + 8] |= 0x4;

            Array.Copy(all, (18 + reg) * 8, value, (2 + reg) * 8, 8);

            // Clears bit 0 and sets bit 1, so register 18's default 0x04 becomes 0x06 in this
            // slot.
            value[0 + 16] &= 0xfe; value[0 + 16] |= 0x2;
            value[2 + 16] &= 0xfe; value[2 + 16] |= 0x2;
            value[4 + 16] &= 0xfe; value[4 + 16] |= 0x2;

            Array.Copy(all, (38 + reg) * 8, value, (3 + reg) * 8, 8);

            // Only clears bit 2, so register 38's default low byte stays 0xC0 in the last slot.
            value[0 + 24] &= 0xfb;
            value[2 + 24] &= 0xfb;
            value[4 + 24] &= 0xfb;
            return value;
        }

        /// <summary>
        /// Fills register indices 0 to 95 of Red, Green and Blue with fixed values. The
        /// three-argument calls give the channels different values, and the others share one value.
        /// VRed's registers are not written here, so its flag fields keep whatever they held.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RGBApplyByRegIndex(0, 0x200);
            RGBApplyByRegIndex(1, 0x300);
            RGBApplyByRegIndex(2, 0x402);
            RGBApplyByRegIndex(3, 0x509);
            RGBApplyByRegIndex(4, 0x601);
            RGBApplyByRegIndex(5, 0x780);
            RGBApplyByRegIndex(6, 0x882);
            RGBApplyByRegIndex(7, 0x900, 0x900, 0x980);
            RGBApplyByRegIndex(8, 0xAFF);
            RGBApplyByRegIndex(9, 0xB27);
            RGBApplyByRegIndex(10, 0xC40, 0xC80, 0xC7F);
            RGBApplyByRegIndex(11, 0xD00);
            RGBApplyByRegIndex(12, 0xE20, 0xE20, 0xE20);
            RGBApplyByRegIndex(13, 0xF00);
            RGBApplyByRegIndex(14, 0x10A0);
            RGBApplyByRegIndex(15, 0x1139);
            RGBApplyByRegIndex(16, 0x1228);
            RGBApplyByRegIndex(17, 0x1300);
            RGBApplyByRegIndex(18, 0x1604);
            RGBApplyByRegIndex(19, 0x1700);
            RGBApplyByRegIndex(20, 0x18C0, 0x18D0, 0x18D0);
            RGBApplyByRegIndex(21, 0x195A, 0x1964, 0x1978);
            RGBApplyByRegIndex(22, 0x1B00);
            RGBApplyByRegIndex(23, 0x1C7E);
            RGBApplyByRegIndex(24, 0x1D1F, 0x1D1F, 0x1D07);
            RGBApplyByRegIndex(25, 0x1E2B);
            RGBApplyByRegIndex(26, 0x1F0D, 0x1F33, 0x1F32);
            RGBApplyByRegIndex(27, 0x2018);
            RGBApplyByRegIndex(28, 0x2138);
            RGBApplyByRegIndex(29, 0x2200);
            RGBApplyByRegIndex(30, 0x2320);
            RGBApplyByRegIndex(31, 0x2440);
            RGBApplyByRegIndex(32, 0x2500);
            RGBApplyByRegIndex(33, 0x280F, 0x2810, 0x280F);
            RGBApplyByRegIndex(34, 0x2920);
            RGBApplyByRegIndex(35, 0x2A26, 0x2A19, 0x2A0D);
            RGBApplyByRegIndex(36, 0x2B26, 0x2B2C, 0x2B2D);
            RGBApplyByRegIndex(37, 0x2C02);
            RGBApplyByRegIndex(38, 0x2DC0);
            RGBApplyByRegIndex(39, 0x2E00);
            RGBApplyByRegIndex(40, 0x3000);
            RGBApplyByRegIndex(41, 0x3100);
            RGBApplyByRegIndex(42, 0x3200);
            RGBApplyByRegIndex(43, 0x3300);
            RGBApplyByRegIndex(44, 0x3400);
            RGBApplyByRegIndex(45, 0x3500);
            RGBApplyByRegIndex(46, 0x3600);
            RGBApplyByRegIndex(47, 0x3700);
            RGBApplyByRegIndex(48, 0x3800);
            RGBApplyByRegIndex(49, 0x3900);
            RGBApplyByRegIndex(50, 0x3A00);
            RGBApplyByRegIndex(51, 0x3B00);
            RGBApplyByRegIndex(52, 0x3C00);
            RGBApplyByRegIndex(53, 0x3D00);
            RGBApplyByRegIndex(54, 0x3E00);
            RGBApplyByRegIndex(55, 0x3F00);
            RGBApplyByRegIndex(56, 0x4000);
            RGBApplyByRegIndex(57, 0x41FF);
            RGBApplyByRegIndex(58, 0x4200);
            RGBApplyByRegIndex(59, 0x4300, 0x4300, 0x4300);
            RGBApplyByRegIndex(60, 0x4400);
            RGBApplyByRegIndex(61, 0x4500);
            RGBApplyByRegIndex(62, 0x467F, 0x4673, 0x467F);
            RGBApplyByRegIndex(63, 0x4717);
            RGBApplyByRegIndex(64, 0x4800, 0x4810, 0x4800);
            RGBApplyByRegIndex(65, 0x490A);
            RGBApplyByRegIndex(66, 0x4A10);
            RGBApplyByRegIndex(67, 0x4B0A);
            RGBApplyByRegIndex(68, 0x4C00);
            RGBApplyByRegIndex(69, 0x4D00);
            RGBApplyByRegIndex(70, 0x4E80);
            RGBApplyByRegIndex(71, 0x4F0F);
            RGBApplyByRegIndex(72, 0x5000);
            RGBApplyByRegIndex(73, 0x5100);
            RGBApplyByRegIndex(74, 0x5200);
            RGBApplyByRegIndex(75, 0x5300);
            RGBApplyByRegIndex(76, 0x5400);
            RGBApplyByRegIndex(77, 0x5500);
            RGBApplyByRegIndex(78, 0x7300);
            RGBApplyByRegIndex(79, 0x7400);
            RGBApplyByRegIndex(80, 0x8043, 0x8043, 0x8033);
            RGBApplyByRegIndex(81, 0x8100);
            RGBApplyByRegIndex(82, 0x8200);
            RGBApplyByRegIndex(83, 0x8300);
            RGBApplyByRegIndex(84, 0x8488);
            RGBApplyByRegIndex(85, 0x8680);
            RGBApplyByRegIndex(86, 0x8740);
            RGBApplyByRegIndex(87, 0x8888);
            RGBApplyByRegIndex(88, 0x8988);
            RGBApplyByRegIndex(89, 0x8A88);
            RGBApplyByRegIndex(90, 0x8B88);
            RGBApplyByRegIndex(91, 0x8C88);
            RGBApplyByRegIndex(92, 0x8D88);
            RGBApplyByRegIndex(93, 0x8E88);
            RGBApplyByRegIndex(94, 0x8F88);
            RGBApplyByRegIndex(95, 0x9000);

        }

        /// <summary>
        /// [XmlIgnore] keeps XmlSerializer from writing these int wrappers; the value itself lives
        /// in the channel object. The setter casts to ushort, which wraps in the default unchecked
        /// context, so 70000 becomes 4464.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
               return RedProperty.Gain;
            }
            set
            {
                RedProperty.Gain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.Gain;
            }
            set
            {
                GreenProperty.Gain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.Gain;
            }
            set
            {
                BlueProperty.Gain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.Gain;
            }
            set
            {
                VRedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// Reads Red's Iref, and the setter writes Red, Green and Blue only. The value 110 is the
        /// one CreateDefineCurrentGainStepInfo tests for.
        /// </summary>
        public int IrefGain
        {
            get
            {
                return RedProperty.Iref;
            }
            set
            {
                RedProperty.Iref = (ushort)value;
                GreenProperty.Iref = (ushort)value;
                BlueProperty.Iref = (ushort)value;
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            }
        }

        /// <summary>
        /// Forwards to BadPixelGainR, whose getter casts to byte, so reads never exceed 255.
        /// </summary>
        [XmlIgnore]
        public int BadPixelRedGain
        {
            get
            {
                return BadPixelGainR;
            }
            set
            {
                BadPixelGainR = (ushort)value;
            }
        }

        [XmlIgnore]
        public int BadPixelGreenGain
        {
            get
            {
                return BadPixelGainG;
            }
            set
            {
                BadPixelGainG = (ushort)value;
            }
        }

        [XmlIgnore]
        public int BadPixelBlueGain
        {
            get
            {
                return BadPixelGainB;
            }
            set
            {
                BadPixelGainB = (ushort)value;
            }
        }

        [XmlIgnore]
        public int BadPixelVRedGain
        {
            get
            {
                return BadPixelGainR;
            }
            set
            {
                BadPixelGainR = (ushort)value;
            }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; }


        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return CreateDefineCurrentGainStepInfo(); }
            set
            {
                _currentGainStepInfo = value;
            }
        }
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfoNormal
        {
            get { return CreateDefineCurrentGainStepInfoNomal(); }
            set
            {
                _currentGainStepInfoNormal = value;
            }
        }
        /// <summary>
        /// 由Gain得到电流
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Gain to current is 0.6 × gain × 24000 ÷ resistance. With resistance 1000 and gain
            // 0.5 this gives 7.2. A resistance of 0 gives infinity or NaN rather than an
            // exception, since this is float arithmetic.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }
        /// <summary>
        /// 由电流得到Gain
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: a current of 7.2 with resistance 1000 gives 7200 ÷
            // 14400 = 0.5.
            return (current * resitanceValue) / (0.6f * 24 * 1000);
        }

        /// <summary>
        /// 获得缺省的寄存器Gain步长
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 0 is the default. In the cached table it is 0.0008, or 0.0006 when IrefGain was
            // 110 when the table was last built. This throws if the cached table was set to null.
            defalutStep = 0;
            var defaultRegAndgainMap = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = defaultRegAndgainMap.RegistorValue;
            currentGain = defaultRegAndgainMap.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值得到下拉框的step
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step index, and only the upper end is
            // clamped. With the 255-step table, 300 maps to step 254 and a current gain of 0.204,
            // or 0.153 when IrefGain is 110.
            step = registorValue;
            if (step > (_currentGainStepInfo.TotalStep - 1))
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            return;
        }
        public CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            var currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 255;

            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                float I = IrefGain == 110 ? (float)0.06 : (float)0.08;
                var regGainMap = new RegistorGainMapping()
                {
                    RegistorValue = i,
                    CurrentGain = Convert.ToSingle((i + 1) * I * 0.01)
                };
                currentGainStepInfo.GainStepMapping.Add(i, regGainMap);
            }

            return currentGainStepInfo;
        }
        /// <summary>
        /// 172 steps in two linear pieces. Steps 0 to 85 start at 0.2205 and rise by 0.00525 per
        /// step, so step 85 gives 0.66675. Steps 86 to 171 use (i − 43) × 0.0156, so step 86 gives
        /// 0.6708 and step 171 gives 1.9968. The CurrentGainStepInfoNormal getter returns a newly
        /// built table each time.
        /// </summary>
        public CurrentGainStepInfo CreateDefineCurrentGainStepInfoNomal()
        {
            var currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 172;

            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                var regGainMap = new RegistorGainMapping();
                regGainMap.RegistorValue = i;

                if (i <= 85)
                {
                    regGainMap.CurrentGain = 0.2205f+ i * 0.00525f;
                }
                else
                {
                    regGainMap.CurrentGain = (i + 84-127)* 0.015600f;
                }

                currentGainStepInfo.GainStepMapping.Add(i, regGainMap);
            }

            return currentGainStepInfo;
        }

        /// <summary>
        /// 获得Gain的极值
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs stay 0 when the cache is null. The table rises with the step, so
            // entries 0 and TotalStep − 1 are the extremes: 0.0008 to 0.204 when IrefGain is not
            // 110.
            maxGain = 0;
            minGain = 0;

            if (_currentGainStepInfo == null)
            {
                return;
            }
            int totalStep = _currentGainStepInfo.TotalStep;
            minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
            maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One command to high address 0x1B00, low 0 (the same address as SpecialRegisterAddr),
            // carrying the full 768-byte block as group D. The bytes are taken when the list is
            // built, so later register edits need a new call.
            return new List<RegisterCmdInfo>()
        {
            new  RegisterCmdInfo()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress =  0
                },
                RegisterData = GetSpecialGroupBytes(),
                RegisterType = RegisterGroupType.GroupD
            }
        };
        }

        public override bool CopyTo(object obj)
        {
            // Returns false when obj is not this type. The shared settings go through p's property
            // setters first, and then each channel object copies itself into p's matching one. A
            // false from any channel stops the chain, and channels already copied stay changed.
            if (!(obj is ChipICND3069RGBVExtendProperty))
            {
                return false;
            }

            var p = (ChipICND3069RGBVExtendProperty)obj;

            p.RedProperty.InterpolationFrameMode = RedProperty.InterpolationFrameMode;
            p.DisplayGrayQ = DisplayGrayQ;
            p.GclkFreqM = GclkFreqM;
            p.GclkFreqP = GclkFreqP;
            p.IsAdvancedMode = this.IsAdvancedMode;
            p.SaveSetSubfieldByMySelfToConfigfile = this.SaveSetSubfieldByMySelfToConfigfile;
            p.ScanType = ScanType;
            p.SubField = SubField;
            if (!RedProperty.CopyTo(p.RedProperty)
                || !GreenProperty.CopyTo(p.GreenProperty)
                || !BlueProperty.CopyTo(p.BlueProperty)
                || !VRedProperty.CopyTo(p.VRedProperty))
            {
                return false;
            }

            return true;
        }

        public override object Clone()
        {
            // The new instance starts from constructor defaults and then takes this object's
            // values through CopyTo. A failed copy yields null rather than a partial clone.
            var p = new ChipICND3069RGBVExtendProperty();

            if (!CopyTo(p))
            {
                return null;
            }

            return p;
        }

        /// <summary>
        /// Writes this chip's settings at fixed offsets of the scan-board parameter buffer. Byte 35
        /// gets 35, the same number ChipICND3069Info.DriverFunction returns. Byte 59 gets the low
        /// byte of SubFields, bytes 60 and 61 the clock values, and bytes 93 and 94 MaxGammaValue,
        /// low byte first.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }
            data[35] = 35;
            data[59] = (byte)scanProperty.SubFields;
            data[60] = GclkFreqP;
            data[61] = GclkFreqM;
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            // Bytes 490 to 493 and the three scanProperty fields below get fixed values. The 96
            // matches the register count of the special group.
            data[490] = (byte)(ushort)5;
            data[491] = 96;
            data[492] = 0;
            data[493] = 1;
            scanProperty.RegCgfMode = 1;
            scanProperty.RegGroupCnt = 96;
            scanProperty.DrivedDclkModeContinuation = 1;

            // Three two-byte entries start at 141, 234 and 245, each a marker byte followed by 0
            // or 1. For example, bytes 141 to 146 become AA 00 AA 00 AA 00.
            int addressInit = 141;
            int length = 3;
            for (int i = 0; i < length * 2; i += 2)
            {
                //缺省场地址降序
                data[addressInit + i] = 0xAA;
                data[addressInit + i + 1] = 0;
            }
            addressInit = 234;
            for (int i = 0; i < length * 2; i += 2)
            {
                //数据场地址降序
                data[addressInit + i] = 0xAA;
                data[addressInit + i + 1] = 1;
            }
            addressInit = 245;
            
            for (int i = 0; i < length * 2; i += 2)
            {
                //缺省场地址升序
                data[addressInit + i] = 0x55;
                data[addressInit + i + 1] = 0;
            }

            // Register 0x24 (index 36) is copied as Green, Blue, then Red, low byte first, and
            // byte 110 is left untouched. With the defaults Green is 0x2B2C, which puts 0x2C and
            // 0x2B in bytes 106 and 107.
            data[106] = GetMySpecialGroupBytesGreen(0x24)[0];
            data[107] = GetMySpecialGroupBytesGreen(0x24)[1];
            data[108] = GetMySpecialGroupBytesBlue(0x24)[0];
            data[109] = GetMySpecialGroupBytesBlue(0x24)[1];
            data[111] = GetMySpecialGroupBytesRed(0x24)[0];
            data[112] = GetMySpecialGroupBytesRed(0x24)[1];
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }
            // Reads back only the scan-board fields and changes no register array. MaxGammaValue
            // is rebuilt low byte first from bytes 93 and 94, matching ToArray.
            scanProperty.SubFields = data[59];
            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];
            scanProperty.MaxGammaValue = (ushort)(data[93] | (data[94] << 8));
            
            return true;
        }

        /// <summary>
        /// Runs the action on Red, Blue and Green in that order. VRed is never passed, so the VRed
        /// flag registers stay independent of these shared settings. A null action does nothing.
        /// </summary>
        private void RGBApply(Action<ChipICND3069ExtendProperty> action)
        {
            if (action != null)
            {
                action(RedProperty);
            }
            if (action != null)
            {
                action(BlueProperty);
            }
            if (action != null)
            {
                action(GreenProperty);
            }
        }

        /// <summary>
        /// Used by SetChipRegisterDefaultValue: writes one register index in Red, Green and Blue,
        /// either with a value per channel or, in the overload below, one shared value. VRed is not
        /// written.
        /// </summary>
        private void RGBApplyByRegIndex(int reg, ushort r, ushort g, ushort b)
        {
            RedProperty.RegValue[reg] = r;
            GreenProperty.RegValue[reg] = g;
            BlueProperty.RegValue[reg] = b;
        }

        private void RGBApplyByRegIndex(int reg, ushort val)
        {
            RedProperty.RegValue[reg] = val;
            GreenProperty.RegValue[reg] = val;
            BlueProperty.RegValue[reg] = val;
        }

    }


}
