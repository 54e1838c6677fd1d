/*
 * Holds the MBI5759B register image in two sub-objects, GRGB registers and custom registers. Chip
 * settings such as gray depth, scan type, subfield, custom scan, seat-point grades and RGB current
 * gains are exposed as bit fields of the 16-bit registers. The same sub-objects are packed into
 * and parsed from a 104-byte special-register packet for address 0x1B000000. Current-gain lookups
 * go through a 128-step table built in the constructor. CopyTo and Clone duplicate both
 * sub-objects and the advanced-mode flag. ToArray and FromArray move a few fields into a
 * scan-board parameter array.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipMBI5759BExtendProperty : ChipBaseExtendPropey,ISpecialGroupRegistor,ICurrentGainChip
    {
        /// <summary>
        /// Most bit-field properties read and write this object, and its bytes fill the first 72
        /// bytes of the special packet.
        /// </summary>
        public ChipMBI5759BGRGBExtendProperty GRGBExtendProperty = null;
        public ChipMBI5759BCustomExtendProperty CustomExtendProperty = null;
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

        /// <summary>
        /// The sub-objects must exist before any property is used. ChipType 269 matches
        /// ChipMBI5759BInfo.ChipType.
        /// </summary>
        public ChipMBI5759BExtendProperty()
            : base()
        {
            GRGBExtendProperty = new ChipMBI5759BGRGBExtendProperty();
            CustomExtendProperty = new ChipMBI5759BCustomExtendProperty();
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            ChipType = new ChipType(269);
        }

        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }


        #region 寄存器操作

        /// <summary>
        /// Defaults to true. CopyTo copies it, ToArray writes it to byte 147 and FromArray restores
        /// it from there.
        /// </summary>
        private bool _isAdvancedMode = true;



        #region 灰度

        /// <summary>
        /// 灰度值
        /// </summary>
        public byte GrayDepth
        {
            // The field in bits 6 to 4 stores 16 minus the depth. Field 0 reads as depth 16 and
            // field 3 as depth 13.
            get
            {
                return (byte)(16 - GRGBExtendProperty.Global1_Register1.GetBitsValue(6, 4));
            }
            set
            {
                GRGBExtendProperty.Global1_Register1 = GRGBExtendProperty.Global1_Register1.SetBitsValue(6, 4, (ushort)(16 - value));
            }
        }

        #endregion

        #region 扫描模式

        /// <summary>
        /// 扫描模式
        /// </summary>
        public int ScanType
        {
            // Bits 12 to 8 store the scan type minus one. A stored 15 reads as 16 and a stored 0
            // reads as 1.
            get { return (GRGBExtendProperty.Global1_Register1.GetBitsValue(12, 8) + 1); }
            set
            {
                GRGBExtendProperty.Global1_Register1 = GRGBExtendProperty.Global1_Register1.SetBitsValue(12, 8, (ushort)(value - 1));
            }
        }

        #endregion

        #region subField

        //默认值1
        public byte subField
        {
            get
            {
                // Bit 7 plus one gives 1 or 2. ChipMBI5759BCaculator picks the wider gclk counts
                // when this is 1.
                return (byte)(GRGBExtendProperty.Global1_Register1.GetBitsValue(7,7) + 1);
            }
            set
            {
                GRGBExtendProperty.Global1_Register1 = GRGBExtendProperty.Global1_Register1.SetBitsValue(7, 7, (ushort)(value - 1));
            }
        }

        #endregion

        #region 座位模式

        public bool GetCustomScanEnable()
        {
            // Bit 1 of Global3_Register1 is the same bit that SetCustomEnable writes.
            return GRGBExtendProperty.Global3_Register1.GetBitsValue(1, 1) == 1;
        }

        /// <summary>
        /// 座位模式
        /// </summary>
        /// <param name="rGrade">0-3</param>
        /// <param name="gGrade"></param>
        /// <param name="bGrade"></param>
        public void GetSwipPointGrade(out byte rGrade, out byte gGrade, out byte bGrade)
        {
            // Each color's grade sits in bits 11 and 10 of its Register2. The mask 0x03 keeps the
            // result in 0 to 3.
            rGrade = (byte)((GRGBExtendProperty.R2_Register2 >> 10) & 0x03);
            gGrade = (byte)((GRGBExtendProperty.G2_Register2 >> 10) & 0x03);
            bGrade = (byte)((GRGBExtendProperty.B2_Register2 >> 10) & 0x03);
        }

        /// <summary>
        /// 座位模式
        /// </summary>
        /// <param name="rGrade">0-3</param>
        /// <param name="gGrade"></param>
        /// <param name="bGrade"></param>
        public void SetSwipPointGrade(byte rGrade, byte gGrade, byte bGrade)
        {
            // Masking to two bits keeps an out-of-range grade from spilling into other bits.
            // 0xf3ff clears only bits 11 and 10. Example: grade 2 ORs in 0x0800.
            rGrade &= 0x03; gGrade &= 0x03; bGrade &= 0x03;
            ushort rRegValue = (ushort)(GRGBExtendProperty.R2_Register2 & 0xf3ff);
            GRGBExtendProperty.R2_Register2 = (ushort)(rRegValue | (rGrade << 10));
            ushort gRegValue = (ushort)(GRGBExtendProperty.G2_Register2 & 0xf3ff);
            GRGBExtendProperty.G2_Register2 = (ushort)(gRegValue | (gGrade << 10));
            ushort bRegValue = (ushort)(GRGBExtendProperty.B2_Register2 & 0xf3ff);
            GRGBExtendProperty.B2_Register2 = (ushort)(bRegValue | (bGrade << 10));
        }

        public void SetCustomEnable( bool customEnable)
        {
            GRGBExtendProperty.Global3_Register1 = GRGBExtendProperty.Global3_Register1.SetBitsValue(1, 1, customEnable ? (ushort)1 : (ushort)0);
        }

        #endregion

        #region ISpecialGroupRegistor 成员

        /// <summary>
        /// 特殊寄存器的组包数据
        /// 接收方也应该按照此数据进行分析
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // 104 = nine GRGB groups padded to 8 bytes each (72) plus 32 custom bytes.
                return 104;
            }
         }

        /// <summary>
        /// 特殊寄存器下发时的地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        /// <summary>
        /// 获取特殊寄存器的组包数据
        /// 发送方应该按照此数据进行组包
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Each 6-byte GRGB group is placed at an 8-byte stride, leaving two zero bytes after
            // it. Example: source bytes 18 to 23 land at 24 to 29, and 30 and 31 stay 0. The
            // source must hold at least 54 bytes, or Array.Copy throws.
            byte[] grgbExtendPropertyByes = GRGBExtendProperty.GetSeniorValue();
            byte[] temp1 = CustomExtendProperty.GetSendValue();
            byte[] buffer = new byte[104];
            Array.Copy(grgbExtendPropertyByes, 0, buffer, 0, 6);
            Array.Copy(grgbExtendPropertyByes, 6, buffer, 8, 6);
            Array.Copy(grgbExtendPropertyByes, 12, buffer, 16, 6);
            Array.Copy(grgbExtendPropertyByes, 18, buffer, 24, 6);
            Array.Copy(grgbExtendPropertyByes, 24, buffer, 32, 6);
            Array.Copy(grgbExtendPropertyByes, 30, buffer, 40, 6);
            Array.Copy(grgbExtendPropertyByes, 36, buffer, 48, 6);
            Array.Copy(grgbExtendPropertyByes, 42, buffer, 56, 6);
            Array.Copy(grgbExtendPropertyByes, 48, buffer, 64, 6);
            // The 32 custom bytes fill positions 72 to 103, the end of the buffer.
            Array.Copy(temp1, 0, buffer, 72, 32);
            return buffer;
        }
        
        /// <summary>
        /// 通过接口回读扫描板寄存器值后,解析成成员变量对应的各寄存器的值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null and any length other than 104, so a partial read never reaches the
            // registers.
            if (data == null || data.Length != SpecialDataLen)
            {
                return false;
            }
            // This reverses the packing in GetSpecialGroupBytes. The padding bytes of each 8-byte
            // slot are dropped to rebuild the 54 contiguous GRGB bytes.
            byte[] grgb = new byte[54];
            byte[] custom = new byte[32];
            Array.Copy(data, 0, grgb, 0, 6);
            Array.Copy(data, 8, grgb, 6, 6);
            Array.Copy(data, 16, grgb, 12, 6);
            Array.Copy(data, 24, grgb, 18, 6);
            Array.Copy(data, 32, grgb, 24, 6);
            Array.Copy(data, 40, grgb, 30, 6);
            Array.Copy(data, 48, grgb, 36, 6);
            Array.Copy(data, 56, grgb, 42, 6);
            Array.Copy(data, 64, grgb, 48, 6);
            Array.Copy(data, 72, custom, 0, 32);
            GRGBExtendProperty.SetSeniorValue(grgb);
            CustomExtendProperty.SetReadValue(custom);
            return true;
        }

        #endregion

        /// <summary>
        /// 获取到无卡数据值数组
        /// </summary> 
        /// <returns></returns>
        public byte[] GetSpicalData()
        {
            // Three Global1 registers become six bytes, low byte first.
            byte[] data = new byte[]
                {
                    (byte)(GRGBExtendProperty.Global1_Register1),(byte)(GRGBExtendProperty.Global1_Register1>>8),
                    (byte)(GRGBExtendProperty.Global1_Register2),(byte)(GRGBExtendProperty.Global1_Register2>>8),
                    (byte)(GRGBExtendProperty.Global1_Register3),(byte)(GRGBExtendProperty.Global1_Register3>>8)
                };
            return data;
        }

        #region ICurrentGainChip 成员

        [XmlIgnore]
        public int RedGain
        {
            get
            {
				// The gain is bits 8 to 2 of R2_Register1, a 7-bit value from 0 to 127. This
				// matches the 128 register values in the gain table.
				return (byte)GRGBExtendProperty.R2_Register1.GetBitsValue(8,2);
            }
            set
            {
                GRGBExtendProperty.R2_Register1 = GRGBExtendProperty.R2_Register1.SetBitsValue(8, 2,(ushort)value);
            }

        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
				return (byte)GRGBExtendProperty.G2_Register1.GetBitsValue(8,2);
            }
            set
            {
				GRGBExtendProperty.G2_Register1 = GRGBExtendProperty.G2_Register1.SetBitsValue(8, 2, (ushort)value);
            }

        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
				return (byte)GRGBExtendProperty.B2_Register1.GetBitsValue(8,2);
            }
            set
            {
				GRGBExtendProperty.B2_Register1 = GRGBExtendProperty.B2_Register1.SetBitsValue(8, 2, (ushort)value);
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // Always returns 0, and the setter discards the value.
                return 0;
            }
            set
            {
                
            }
        }
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // False means gain commands can be sent without reading the chip registers first.
                return false;
            }
        }
        [XmlIgnore]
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

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the table used by the step lookups, including one assigned through the
                // setter.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Only stored and returned here; no calculation in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        //定义一宏块元素电流增益映射
        private CurrentGainStepInfo _currentGainStepInfo = null;

       
        /// <summary>
        /// Step i maps register value i to a gain of (12.5 + i/127 × 87.5)/100. Step 0 gives 0.125,
        /// step 63 about 0.559, and step 127 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 128;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = (byte)i;
                gainMapping.CurrentGain = (12.5f + ((i) * 1.0f)/127.0f*87.5f)/100.0f;
                currentGainStepInfo.GainStepMapping.Add(i, gainMapping);
            }
            return currentGainStepInfo;
        }
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float mblockIc = 0;

            // Example: gain 1.0 and resistance 1000 give 0.6 × 1.0 × 24000 / 1000 = 14.4. Zero
            // resistance gives an infinite float, not an exception.
            mblockIc = (0.6f * currentGain * 24 * 1000) / resitanceValue;
            return mblockIc;
        }
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            // This is the inverse of GetCurrentFromGain: current 14.4 with resistance 1000 gives
            // gain 1.0.
            currentGain = (current * resitanceValue) / (0.6f * 24 * 1000);
            return currentGain;
        }
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // With the built-in table, step 63 gives register 63 and a gain of about 0.559. A
            // table set through CurrentGainStepInfo must contain key 63.
            defalutStep = 63;
            RegistorGainMapping gainMap = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMap.RegistorValue;
            currentGain = gainMap.CurrentGain;
        }
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the default 128 steps, stepRange is 1, so the step equals the register value. A
            // 64-step table gives 2, mapping register 10 to step 5. TotalStep must be between 1
            // and 128, or stepRange becomes zero.
            int stepRange = 128 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepRange;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table, both outputs stay 0. The default table gives a minimum of 0.125 and a
            // maximum of 1.0.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Only the first 72 bytes, the nine padded GRGB groups that hold the gain bits, are
            // sent. The 32 custom bytes are left out.
            byte[] data = GetSpecialGroupBytes();
            if (data == null || data.Length < 9*8)
            {
                return null;
            }
            byte[] specialData = new byte[9 * 8];
            Array.Copy(data, specialData, specialData.Length);
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    // High address 0x1B00 with low address 0 is the upper half of
                    // SpecialRegisterAddr 0x1B000000.
                    Address = new ChipCommonData.RegisterAddress(){HightAddress=0x1B00,LowAddress=0},
                    RegisterData = specialData,
                    RegisterType =RegisterGroupType.Special
                }
            };
            return cmds;

        }
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> cmds = new List<ScanParamRegisterReadCmd>()
            { 
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength =SpecialDataLen,
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1B00,LowAddress=0}
                }
            };
            return null;
        }

        #endregion
        #endregion

        #region  实现基类  克隆及参数下发传参

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or a different type.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI5759BExtendProperty))
            {
                return false;
            }

            ChipMBI5759BExtendProperty temp = (ChipMBI5759BExtendProperty)obj;

            // Copying stops at the first sub-object that fails. When CustomExtendProperty fails,
            // the GRGB registers of the target are already overwritten.
            if (!GRGBExtendProperty.CopyTo(temp.GRGBExtendProperty))
            {
                return false;
            }
            if (!CustomExtendProperty.CopyTo(temp.CustomExtendProperty))
            {
                return false;
            }

            temp.IsAdvancedMode = IsAdvancedMode;

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance already has both sub-objects, which CopyTo needs as targets.
            // Returns null if the copy fails.
            ChipMBI5759BExtendProperty temp = new ChipMBI5759BExtendProperty();
            if (CopyTo(temp))
            {
                return temp;
            }

            return null;
        }

        /// <summary>
        /// 设置 芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // 0x4000 leaves bits 12 to 4 clear. That reads as gray depth 16, scan type 1 and
            // subField 1.
            GRGBExtendProperty.Global1_Register1 = 0x4000;
            GRGBExtendProperty.Global1_Register2 = 0x0003;
            GRGBExtendProperty.Global1_Register3 = 0x2C03;

            GRGBExtendProperty.Global2_Register1 = 0x001B;
            GRGBExtendProperty.Global2_Register2 = 0x1000;
            GRGBExtendProperty.Global2_Register3 = 0x7F88;

            GRGBExtendProperty.Global3_Register1 = 0x0000;
            GRGBExtendProperty.Global3_Register2 = 0x6449;
            GRGBExtendProperty.Global3_Register3 = 0x0010;

            GRGBExtendProperty.R1_Register1 = 0x4000;
            GRGBExtendProperty.R1_Register2 = 0x0000;
            GRGBExtendProperty.R1_Register3 = 0x0000;

            // 0x03FF sets bits 8 to 2, so each color's gain reads as 127, gain 1.0.
            GRGBExtendProperty.R2_Register1 = 0x03FF;
            // 0x0C00 sets bits 11 and 10, giving a seat-point grade of 3 for each color.
            GRGBExtendProperty.R2_Register2 = 0x0C00;
            GRGBExtendProperty.R2_Register3 = 0x4203;

            GRGBExtendProperty.G1_Register1 = 0x4000;
            GRGBExtendProperty.G1_Register2 = 0x0000;
            GRGBExtendProperty.G1_Register3 = 0x0000;

            GRGBExtendProperty.G2_Register1 = 0x03FF;
            GRGBExtendProperty.G2_Register2 = 0x0C00;
            GRGBExtendProperty.G2_Register3 = 0x4203;

            GRGBExtendProperty.B1_Register1 = 0x4000;
            GRGBExtendProperty.B1_Register2 = 0x0000;
            GRGBExtendProperty.B1_Register3 = 0x0000;

            GRGBExtendProperty.B2_Register1 = 0x03FF;
            GRGBExtendProperty.B2_Register2 = 0x0C00;
            GRGBExtendProperty.B2_Register3 = 0x4203;
        }


        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The array must be longer than 368 bytes so that index 360 is in range.
            if (data == null || data.Length <= 368)
            {
                return false;
            }
            //原厂信息

            byte[] temp = GetSpecialGroupBytes();
            // The first 8 packet bytes are the Global1 group plus its two padding bytes, placed at
            // 141 to 148.
            if (temp != null && temp.Length >= 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    data[141 + i] = temp[i];
                }
            }
            // 0x23 equals 35, the DriverFunction value in ChipMBI5759BInfo.
            data[35] = 0x23;
            // This runs after the copy above, so it replaces packet padding byte 6 at index 147
            // with the advanced-mode flag.
            data[147] = (byte)(IsAdvancedMode ? 1 : 0);//高级模式高低位
            // DLL mode is stored as 5 at byte 360; any other value means off.
            if (GRGBExtendProperty.IsOpenDLLMode)
            {
                data[360] = 5;
            }
            else
            {
                data[360] = 0;
            }
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Null or short data leaves both flags unchanged, and the method still returns true.
            if (data != null && data.Length > 256)
            {
                IsAdvancedMode = data[147] > 0 ? true : false;
                GRGBExtendProperty.IsOpenDLLMode = data[360] == 5 ? true : false;
            }
            return true;
        }
        #endregion

    }
}
