/*
 * Groups four per-channel register sets (Red, Green, Blue and VRed) into one SM16609 chip
 * description and maps chip-wide settings onto particular channels' registers: most live in
 * BlueProperty, and the mode flag and check level live in VRedProperty. Register data goes out and
 * comes in as a 336-byte special group block. In that block, registers 2 to 41 of the four
 * channels are interleaved, and GetCurrentGainSendCmds pairs the block with the 0x1B00/0x0000
 * address for sending. A 256-step table built in the constructor links each current-gain register
 * value to a gain figure, and the gain lookup methods read that table. SetChipRegisterDefaultValue
 * fills only Red, Green and Blue. CopyTo and Clone carry register data but not the gain table or
 * mapping scale.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
     /// <summary>
     /// SM16609-P2.97芯片数据类
     /// </summary>
     [SyveTra.GigabitSystem.Common.ChipCommon.Reflection.NeedReflect]
     public class ChipSM16609RGBVExtendProperty:
         SyveTra.GigabitSystem.Common.ChipBaseExtendPropey,
        ICurrentGainChip, ISpecialGroupRegistor
     {
         /// <summary>
         /// Must match ChipSM16609ExtendProperty.REGLENTH, because the special group methods index
         /// every channel's RegValue up to REGLENGTH - 1.
         /// </summary>
         public const int REGLENGTH = 42;//寄存器个数

         /// <summary>
         /// Four independent channel objects whose arrays start at zero until
         /// SetChipRegisterDefaultValue, FromSpecialGroupBytes or CopyTo fills them.
         /// </summary>
         public ChipSM16609ExtendProperty RedProperty = new ChipSM16609ExtendProperty();
         public ChipSM16609ExtendProperty GreenProperty = new ChipSM16609ExtendProperty();
         public ChipSM16609ExtendProperty BlueProperty = new ChipSM16609ExtendProperty();
         public ChipSM16609ExtendProperty VRedProperty = new ChipSM16609ExtendProperty();
         public const int REGREMOVEBADPOINTSLENGTH = 6;
         public ChipSM16609RGBVExtendProperty()
         {
             ChipType = Common.ChipType.SM16609;
             // Built at construction so that GetDefaultGain, GetStepCurrentGain and GetGainRange
             // can index the table straight away. Assigning CurrentGainStepInfo replaces it.
             _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
         }

         /// <summary>
         /// 获取设置电流特殊寄存器的地址
         /// </summary>
          public uint SpecialRegisterAddr
          {
            // The same address that GetCurrentGainSendCmds splits into high 0x1B00 and low 0x0000.
            get { return 0x1B000000; }
          }

         public override bool IsUseNewModule
         {
             get { return true; }
         }

         /// <summary>
         /// 芯片库版本
         /// </summary>
         public override byte ChipLibVersion
         {
             get { return 0; }
         }

         /// <summary>
         /// 扫描方式
         /// </summary>
         public byte ScanType
         {
             // Stored minus one. The 6-bit field holds 0..63, so ScanType reads 1..64. Blue
             // register 2 defaults to 0x023B; its low six bits are 0x3B = 59, which reads as 60.
             get { return (byte)(BlueProperty.RegValue[2].GetBitsValue( 5, 0) + 1); }
             set { BlueProperty.RegValue[2] = BlueProperty.RegValue[2].SetBitsValue(5, 0, (ushort)(value - 1)); }
         }
         /// <summary>
         /// 每帧更新次数
         /// </summary>
         public byte RefNumPerVs
         {
             // Also stored minus one, in a 7-bit field, so it reads 1..128. The blue default
             // 0x032E gives 46 in bits 6-0, which reads as 47.
             get { return (byte)(BlueProperty.RegValue[3].GetBitsValue( 6, 0) + 1); }
             set { BlueProperty.RegValue[3] = BlueProperty.RegValue[3].SetBitsValue(6, 0, (ushort)(value - 1)); }
         }

         /// <summary>
         /// 灰阶均匀度
         /// </summary>
         public byte GrayUniformity
         {
             // Blue register 11 holds GrayUniformity in bits 3-2, WisdomEnergyConservation in bit
             // 4 and StandbyEnergyConservation in bit 5. Through the channel class it also holds
             // CouplingOptimizationFour in bit 7 and the top two bits of CouplingOptimizationTwo.
             get { return (byte)BlueProperty.RegValue[11].GetBitsValue(3, 2); }
             set { BlueProperty.RegValue[11] = BlueProperty.RegValue[11].SetBitsValue(3, 2, value); }
         }

         /// <summary>
         /// 逐行清零灰阶调整
         /// </summary>
         public byte LineScanGamma
         {
             get { return (byte)BlueProperty.RegValue[8].GetBitsValue(7, 0); }
             set { BlueProperty.RegValue[8] = BlueProperty.RegValue[8].SetBitsValue(7, 0, value); }
         }

         /// <summary>
         /// 待机节能
         /// </summary>
         public bool StandbyEnergyConservation
         {
             get { return BlueProperty.RegValue[11].GetBitsValue(5, 5) == 1; }
             set { BlueProperty.RegValue[11] = BlueProperty.RegValue[11].SetBitsValue(5, 5, (ushort)(value ? 1 : 0)); }
         }

         /// <summary>
         /// 智慧节能
         /// </summary>
         public bool WisdomEnergyConservation
         {
             get { return BlueProperty.RegValue[11].GetBitsValue(4, 4) == 1; }
             set { BlueProperty.RegValue[11] = BlueProperty.RegValue[11].SetBitsValue(4, 4, (ushort)(value ? 1 : 0)); }
         }
         /// <summary>
         /// 拍照优化开关
         /// </summary>
         public bool TakePhotosOptimization
         {
             get { return BlueProperty.RegValue[19].GetBitsValue(3, 3) == 1; }
             set { BlueProperty.RegValue[19] = BlueProperty.RegValue[19].SetBitsValue(3, 3, (ushort)(value ? 1 : 0)); }
         }

         /// <summary>
         /// 新事故点[0x264 Bit 11：2]
         /// </summary>
         public byte GclkFreqP1
         {
             // Each GclkFreq getter reports at least 1, so a stored 0 or 1 both read as 1. The
             // setter stores the given value unchanged, so writing 0 and reading it back gives 1.
             get { return (byte)(BlueProperty.RegValue[4].GetBitsValue(4, 0) > 1 ? BlueProperty.RegValue[4].GetBitsValue(4, 0) : 1); }
             set { BlueProperty.RegValue[4] = BlueProperty.RegValue[4].SetBitsValue(4, 0, value); }
         }

         //新事故点[0x265 Bit 11：2]补偿点间隔	0~15（点） 
         public byte GclkFreqP2
         {
             get { return (byte)(BlueProperty.RegValue[5].GetBitsValue(4, 0) > 1 ? BlueProperty.RegValue[5].GetBitsValue(4, 0) : 1); }
             set { BlueProperty.RegValue[5] = BlueProperty.RegValue[5].SetBitsValue(4, 0, value); }
         }

         //新事故点[0x266 Bit 3：0]是否开启事故点补偿	0x0000：关闭事故点补偿，0x0001：开启事故点补偿
         public byte GclkFreqP3
         {
             // The field here is only two bits wide, so the getter returns 1, 2 or 3.
             get { return (byte)(BlueProperty.RegValue[6].GetBitsValue(1, 0) > 1 ? BlueProperty.RegValue[6].GetBitsValue(1, 0) : 1); }
             set { BlueProperty.RegValue[6] = BlueProperty.RegValue[6].SetBitsValue(1, 0, value); }
         }

         public byte CurrentCheckLevel
         {
             // CurrentCheckLevel and IsAdvancedMode live only in VRedProperty, which
             // SetChipRegisterDefaultValue leaves as it is.
             get { return (byte)VRedProperty.RegValue[3].GetBitsValue(1, 0); }
             set { VRedProperty.RegValue[3] = VRedProperty.RegValue[3].SetBitsValue(1, 0, value); }
         }

         public bool IsAdvancedMode
         {
             get { return VRedProperty.RegValue[0].GetBitsValue(0, 0) == 1; }
             set { VRedProperty.RegValue[0] = VRedProperty.RegValue[0].SetBitsValue(0, 0, (ushort)(value ? 1 : 0)); }
         }

         /// <summary>
         /// 开路检测开关
         /// </summary>
         public bool OpenCircuitCheckEnable
         {
             // Bit 3 of blue register 20, between the channel class's LowGrayCompensationTwo (bits
             // 6-4) and EliminateOpenCircuitCrossLevel (bits 2-0).
             get { return BlueProperty.RegValue[20].GetBitsValue(3, 3) == 1; }
             set { BlueProperty.RegValue[20] = BlueProperty.RegValue[20].SetBitsValue(3, 3, (ushort)(value ? 1 : 0)); }
         }

         #region 专用电流寄存器的值
         public int SpecialDataLen
         {
             // 42 registers times 8 bytes gives 336, the length that GetSpecialGroupBytes returns.
             get { return REGLENGTH * 8; }
         }

         /// <summary>
         /// 获取专用的寄存器字节
         /// </summary>
         public byte[] GetSpecialGroupBytes()
         {
             // For each register i from 2 to 41, 8 bytes at (i - 2) * 8 hold red, green, blue and
             // VRed in that order, each low byte first. Registers 0 and 1 are not included, so
             // only bytes 0..319 are filled and bytes 320..335 stay zero. For example, red
             // register 22 = 0x1680 lands at bytes 160 and 161 as 0x80, 0x16.
             byte[] retByte = new byte[REGLENGTH * 8];
             for (int i = 2; i < REGLENGTH; i++)
             {
                 retByte[(i - 2) * 8+0] = (byte)RedProperty.RegValue[i];
                 retByte[(i - 2) * 8 + 1] = (byte)(RedProperty.RegValue[i] >>8);
                 retByte[(i - 2) * 8 + 2] = (byte)GreenProperty.RegValue[i];
                 retByte[(i - 2) * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                 retByte[(i - 2) * 8 + 4] = (byte)BlueProperty.RegValue[i];
                 retByte[(i - 2) * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                 retByte[(i - 2) * 8 + 6] = (byte)VRedProperty.RegValue[i];
                 retByte[(i - 2) * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
                
             }

             return retByte;
         }

         /// <summary>
         /// 通过网卡专用寄存器字节设置芯片数据
         /// </summary>
         public bool FromSpecialGroupBytes(byte[] data)
         {
             // Null data, or data shorter than (REGLENGTH - 2) * 8 bytes, is rejected before any
             // register is changed. Registers 0 and 1 are never written by this method.
             if (data == null || data.Length < (REGLENGTH - 2) * 8)
             {
                 return false;
             }

             for (int i = 2; i < REGLENGTH; i++)
             {
                 // This reverses GetSpecialGroupBytes. For example, data[160] = 0x80 and data[161]
                 // = 0x16 rebuild red register 22 as 0x1680. Bytes past 319 are ignored, so the
                 // full 336-byte block is accepted.
                 int j = i - 2;
                 RedProperty.RegValue[i] = (ushort)(data[j * 8 + 0] + (data[j * 8 + 1] << 8));
                 GreenProperty.RegValue[i] = (ushort)(data[j * 8 + 2] + (data[j * 8 + 3] << 8));
                 BlueProperty.RegValue[i] = (ushort)(data[j * 8 + 4] + (data[j * 8 + 5] << 8));
                 VRedProperty.RegValue[i] = (ushort)(data[j * 8 + 6] + (data[j * 8 + 7] << 8));
             }

             return true;
         }
         #endregion

         #region ICommonProperty 成员
         public override bool CopyTo(object obj)
        {
            // Any other type, including null, returns false before anything is written.
            if (!(obj is ChipSM16609RGBVExtendProperty))
            {
                return false;
            }

            ChipSM16609RGBVExtendProperty chipSM16609Obj = (ChipSM16609RGBVExtendProperty)obj;
            {
                // These four values go into the target's current arrays. The per-channel CopyTo
                // calls below then give the target fresh copies of all four channels' RegValue and
                // RemoveBadPointsRegValue.
                chipSM16609Obj.IsAdvancedMode = IsAdvancedMode;
                chipSM16609Obj.CurrentCheckLevel = CurrentCheckLevel;
                chipSM16609Obj.ScanType = ScanType;
                chipSM16609Obj.RefNumPerVs = RefNumPerVs;
                // A failure on any channel returns false at once, and channels already copied stay
                // copied.
                if (!RedProperty.CopyTo(chipSM16609Obj.RedProperty))
                {
                    return false;
                }
                if (!GreenProperty.CopyTo(chipSM16609Obj.GreenProperty))
                {
                    return false;
                }
                if (!BlueProperty.CopyTo(chipSM16609Obj.BlueProperty))
                {
                    return false;
                }
                if (!VRedProperty.CopyTo(chipSM16609Obj.VRedProperty))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new object's gain table comes from its own constructor and GainMappingScale
            // stays 0, because CopyTo carries register data only.
            ChipSM16609RGBVExtendProperty retClass = new ChipSM16609RGBVExtendProperty();
            if (!CopyTo(retClass))
            {
                return null;
            }

            return retClass;
        }

        /// <summary>
        /// 将属性数据转换为数组 用于传输
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs more than 256 bytes, or it returns false and writes nothing. It writes three
            // byte pairs starting at each of offsets 141, 234, 245 and 344, so it writes up to
            // byte 349. None of this object's register values are written here.
            if (data != null && data.Length > 256)
            {
                int index = 141;
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0xAA;
                    data[index++] = 0x00;
                }

                index = 234;
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0xAA;
                    data[index++] = 0x01;
                }
                index = 245;
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0x55;
                    data[index++] = 0x00;
                }

                index = 344;
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0x55;
                    data[index++] = 0x01;
                }

                //消隐时间最大有效值
                data[93] = (byte)scanProperty.MaxGammaValue;
                // Low byte first: a MaxGammaValue of 0x0123 gives data[93] = 0x23 and data[94] =
                // 0x01.
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

                return true;
            }

            return false;
        }
        /// <summary>
        /// 将数组数据转换为属性 用于接收
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty)
        {
            // Accepts any array longer than 256 bytes and returns true without reading it or
            // changing scanProperty. Null or shorter arrays return false.
            if (data != null && data.Length > 256)
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置芯片寄存器的默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // The two-argument calls write one value to Red, Green and Blue. The four-argument
            // calls give red, green and blue their own values in that order. VRedProperty keeps
            // whatever it already held.
            SetRegDefaultValue(0, 0x0000);
            SetRegDefaultValue(1, 0x0000);
            SetRegDefaultValue(2, 0x0200, 0x0200, 0x023B);
            SetRegDefaultValue(3, 0x0300, 0x0300, 0x032E);
            SetRegDefaultValue(4, 0x0400, 0x0400, 0x0401);
            SetRegDefaultValue(5, 0x0500, 0x0500, 0x0503);
            SetRegDefaultValue(6, 0x0600);
            SetRegDefaultValue(7, 0x0700);
            SetRegDefaultValue(8, 0x0800, 0x0800, 0x0820);
            SetRegDefaultValue(9, 0x0900);
            SetRegDefaultValue(10, 0x0A00);
            SetRegDefaultValue(11, 0x0B00, 0x0B00, 0x0B10);
            SetRegDefaultValue(12, 0x0C48, 0x0C40, 0x0C04);
            SetRegDefaultValue(13, 0x0D00);
            SetRegDefaultValue(14, 0x0E05);
            SetRegDefaultValue(15, 0x0F00);
            SetRegDefaultValue(16, 0x1000, 0x1000, 0x1003);
            SetRegDefaultValue(17, 0x1100);
            SetRegDefaultValue(18, 0x1200);
            SetRegDefaultValue(19, 0x1300);
            SetRegDefaultValue(20, 0x1400);
            SetRegDefaultValue(21, 0x1500);
            SetRegDefaultValue(22, 0x1680);
            SetRegDefaultValue(23, 0x1700);
            SetRegDefaultValue(24, 0x1860);
            SetRegDefaultValue(25, 0x1999, 0x1996, 0x1996);
            SetRegDefaultValue(26, 0x1A90, 0x1A8B, 0x1A8B);
            SetRegDefaultValue(27, 0x1B14);
            SetRegDefaultValue(28, 0x1C14);
            SetRegDefaultValue(29, 0x1D9B, 0x1D99, 0x1D99);
            SetRegDefaultValue(30, 0x1E05);
            SetRegDefaultValue(31, 0x1F00);
            SetRegDefaultValue(32, 0x2000, 0x2000, 0x200C);
            SetRegDefaultValue(33, 0x2200);
            SetRegDefaultValue(34, 0x8000);
            SetRegDefaultValue(35, 0x8100);
            SetRegDefaultValue(36, 0x8200);
            SetRegDefaultValue(37, 0x8300);
            SetRegDefaultValue(38, 0x8400);
            SetRegDefaultValue(39, 0x8500);
            SetRegDefaultValue(40, 0x8600);
            SetRegDefaultValue(41, 0x8700);

            // Defaults for the six bad-point-removal words. Index 3 is the only one that differs
            // by channel: blue gets 0x1408.
            SetRemoveBadPointsRegDefaultValue(0, 0xAA);
            SetRemoveBadPointsRegDefaultValue(1, 0x01AA);
            SetRemoveBadPointsRegDefaultValue(2, 0x1640);
            SetRemoveBadPointsRegDefaultValue(3, 0x1400, 0x1400, 0x1408);
            SetRemoveBadPointsRegDefaultValue(4, 0x55);
            SetRemoveBadPointsRegDefaultValue(5, 0x0155);

        }

        /// <summary>
        /// The index must be 0..41, or the array access throws IndexOutOfRangeException.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        //[价格战]移除坏点设置寄存器默认值
        private void SetRemoveBadPointsRegDefaultValue(int index, ushort val)
        {
            RedProperty.RemoveBadPointsRegValue[index] = val;
            GreenProperty.RemoveBadPointsRegValue[index] = val;
            BlueProperty.RemoveBadPointsRegValue[index] = val;
        }

        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }

        //[价格战]移除坏点设置寄存器默认值
        //index:0~非事故点包围坏点检测的判断阈值 1~事故点反向连续性坏点判断阈值 2~事故点数量
        //3~事故点连续性检测允许的最大个数 4~移除非事故点包围坏点连续的判断个数 5~移除事故点反向连续性坏点检测
        private void SetRemoveBadPointsRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RemoveBadPointsRegValue[index] = redRegValue;
            GreenProperty.RemoveBadPointsRegValue[index] = greenRegValue;
            BlueProperty.RemoveBadPointsRegValue[index] = blueRegValue;
        }

        #endregion

        #region ICurrentGainChip 成员





        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }

        /// <summary>
        /// Stored for callers only. No method here reads it, and CopyTo does not copy it.
        /// </summary>
        int _gainMappingScale;

        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        SyveTra.GigabitSystem.Common.CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// 当前电流调整信息
        /// </summary>
        [XmlIgnore]
        public SyveTra.GigabitSystem.Common.CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns the stored _currentGainStepInfo, the same table the gain lookups below use.
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }


        private SyveTra.GigabitSystem.Common.CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            SyveTra.GigabitSystem.Common.CurrentGainStepInfo ret = new SyveTra.GigabitSystem.Common.CurrentGainStepInfo();
            // Each register value 0..255 maps to itself as the key. The gain starts at 0.0388 and
            // is increased before each entry is stored.
            ret.TotalStep = 256;
            float gain = 0.0388f;
            bool isAdd5 = false;
            for (int i = 0; i < ret.TotalStep; i++)
            {
                SyveTra.GigabitSystem.Common.RegistorGainMapping registorGainMapping = new SyveTra.GigabitSystem.Common.RegistorGainMapping();
                registorGainMapping.RegistorValue = i;

                // Within each range, every fifth step adds 0.0049 instead of 0.005. The chosen
                // remainder is 3 below 73, 4 from 73 to 163, 0 from 164 to 234 and 1 from 235 to
                // 255. That makes 14, 18, 14 and 4 smaller steps, 50 in all.
                if (i < 73)
                {
                    isAdd5 = i%5==3? true : false;
                }
                else if(i >= 73 && i < 164)
                {
                    isAdd5 = i % 5 == 4 ? true : false;
                }
                else if (i >= 164 && i < 235)
                {
                    isAdd5 = i % 5 == 0 ? true : false;
                }
                else if (i >= 235 && i < ret.TotalStep)
                {
                    isAdd5 = i % 5 == 1 ? true : false;
                }

                // For example, entry 0 is 0.0388 + 0.005 = 0.0438, entry 3 adds 0.0049 to reach
                // about 0.0587, and entry 255 ends near 0.0388 + 206 × 0.005 + 50 × 0.0049 =
                // 1.3138. The float sums may differ slightly in the last digits.
                if (isAdd5)
                {
                    gain += 0.0049f;
                    registorGainMapping.CurrentGain = Convert.ToSingle(gain);
                }
                else
                {
                    gain += 0.005f;
                    registorGainMapping.CurrentGain = Convert.ToSingle(gain);
                }

                ret.GainStepMapping.Add(i, registorGainMapping);
            }

            return ret;
        }


        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Works out to 14400 × gain / resistance. For example, a gain of 0.0438 with a
            // resistance of 1000 gives about 0.6307. With float division, a resistance of 0 yields
            // infinity or NaN instead of throwing.
            float Is = 0.6f * currentGain * 24 * 1000 / resitanceValue;//根据坏点检测公式计算电流
            return Is;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {

            // The inverse of GetCurrentFromGain. For example, a current of 0.6307 with a
            // resistance of 1000 gives back about 0.0438.
            return current * resitanceValue / (0.6f* 24 * 1000);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 20 in the default table has 17 increments of 0.005 and 4 of 0.0049, which gives
            // about 0.1434. A null table throws NullReferenceException.
            defalutStep = 20;


            Common.RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // In this table the step number and the register value are the same number.
            step = registorValue;

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table, both outputs stay 0. Otherwise the first key and the key TotalStep -
            // 1 give the range, which is about 0.0438 to 1.3138 with the default table.
            if (_currentGainStepInfo != null)
            {
                int maxStep = _currentGainStepInfo.TotalStep;
                minGain =  _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[maxStep-1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command whose data is taken from GetSpecialGroupBytes at call time, so
            // gains set just before the call are included in bytes 160..167.
            return new List<RegisterCmdInfo>()
            {

                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0x0000,

                    },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialGroup,
                }
            };
        }
        #endregion
    }
}
