/*
 * Groups four per-colour RT5967 register sets (red, green, blue and VRed) into one extended
 * property and moves them to and from the device byte layout. GetSpecialGroupBytes and
 * FromSpecialGroupBytes interleave the four channels' words little-endian, 8 bytes per register
 * index and 40 bytes in all, matching SpecialDataLen and address 0x1B000000. GetGroupBytes and
 * FromOneGroupBytes handle a single index for red, green and blue only. Shared settings such as
 * GrayDepth, GrayEnhance and ScanType are read from red and written to all three colours, while
 * IsAdvancedMode sits in VRed word 0. The current-gain members work from a 58-step table that the
 * constructor builds.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported to MEF under ChipBaseExtendPropey, so a composition container can find it among the
    /// other chip extend properties.
    /// </summary>
    [NeedReflectAttribute]
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    public class ChipRT5967RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor
    {
        /// <summary>
        /// Must equal ChipRT5967ExtendProperty.REG_LENGTH, because the packing loops index each
        /// channel's RegisterArray up to this count.
        /// </summary>
        public readonly int REG_LENGTH = 5;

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
        /// Each channel object owns its own five-word array; all byte packing and shared settings
        /// work on these four instances.
        /// </summary>
        public ChipRT5967ExtendProperty RedProperty = new ChipRT5967ExtendProperty();
        public ChipRT5967ExtendProperty GreenProperty = new ChipRT5967ExtendProperty();
        public ChipRT5967ExtendProperty BlueProperty = new ChipRT5967ExtendProperty();
        public ChipRT5967ExtendProperty VRedProperty = new ChipRT5967ExtendProperty();

        public ChipRT5967RGBVExtendProperty()
        {
            ChipType = new ChipType(0x0104);
            // GetDefaultGain and GetStepCurrentGain index this table without checking for null, so
            // it must stay non-null; only GetGainRange tolerates null.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override object Clone()
        {
            ChipRT5967RGBVExtendProperty property = new ChipRT5967RGBVExtendProperty();
            if (!CopyTo(property))
            {
                return null;
            }

            return property;
        }

        /// <summary>
        /// Only checks that the length equals MAX_PARAMETER_TABLE_LEN; it reads no bytes and leaves
        /// scanProperty unchanged.
        /// </summary>
        public override bool FromArray(Byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            return true;
        }
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipRT5967RGBVExtendProperty))
            {
                return false;
            }

            ChipRT5967RGBVExtendProperty property = obj as ChipRT5967RGBVExtendProperty;

            // IsAdvancedMode is written into the target's VRed word 0 first; the VRed CopyTo below
            // then copies that whole word anyway. Copying stops at the first channel that fails,
            // leaving the earlier channels already copied.
            property.IsAdvancedMode = this.IsAdvancedMode;
            if (!RedProperty.CopyTo(property.RedProperty))
            {
                return false;
            }
            if (!GreenProperty.CopyTo(property.GreenProperty))
            {
                return false;
            }
            if (!BlueProperty.CopyTo(property.BlueProperty))
            {
                return false;
            }
            if (!VRedProperty.CopyTo(property.VRedProperty))
            {
                return false;
            }

            return true;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs at least 131 bytes; it writes only byte 35 (value 3) and returns false for
            // null or shorter buffers.
            if ((data != null) && (data.Length > 130))
            {
                data[35] = 3;

                return true;
            }
            return false;
        }

        public int SpecialDataLen
        {
            get
            {
                // 5 register indexes × 4 channels × 2 bytes = 40.
                return (REG_LENGTH * 8);
            }
        }
        public uint SpecialRegisterAddr
        {
            get
            {
                // Same address that the send and read commands split into 0x1B00 and 0x0000.
                return 0x1B000000;
            }
        }

        /// <summary>
        /// 当要发送的特殊组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // For index i, bytes i*8..i*8+7 hold red low, red high, green low, green high, blue
            // low, blue high, VRed low, VRed high; for example, a red word 0 of 0x1234 gives
            // data[0]=0x34 and data[1]=0x12.
            byte[] data = new byte[REG_LENGTH * 8];

            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[(i * 8)] = (byte)RedProperty.RegisterArray[i];
                data[(i * 8) + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);

                data[(i * 8) + 2] = (byte)GreenProperty.RegisterArray[i];
                data[(i * 8) + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);


                data[(i * 8) + 4] = (byte)BlueProperty.RegisterArray[i];
                data[(i * 8) + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);

                data[(i * 8) + 6] = (byte)VRedProperty.RegisterArray[i];
                data[(i * 8) + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return data;
        }

        /// <summary>
        /// 从设备读回的特殊组数据解析到属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 40 bytes; any bytes past 40 are ignored, and every word of all four
            // channels is overwritten.
            if ((data == null) || (data.Length < REG_LENGTH * 8))
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[(i * 8)] | (data[(i * 8) + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[(i * 8) + 2] | (data[(i * 8) + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[(i * 8) + 4] | (data[(i * 8) + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[(i * 8) + 6] | (data[(i * 8) + 7] << 8));
            }

            return true;
        }

        /// <summary>
        /// 获取单独组的寄存器字节数组值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public byte[] GetGroupBytes(int index)
        {
            // Six bytes, little-endian red, green and blue words for one index, without VRed. The
            // index is not checked, so a value outside 0..4 throws IndexOutOfRangeException.
            byte[] data = new byte[6];

            data[0] = (byte)RedProperty.RegisterArray[index];
            data[1] = (byte)(RedProperty.RegisterArray[index] >> 8);

            data[2] = (byte)GreenProperty.RegisterArray[index];
            data[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);			

            data[4] = (byte)BlueProperty.RegisterArray[index];
            data[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);		

            return data;
        }

        public bool FromOneGroupBytes(byte[] data, byte regGroupIndex)
        {
            // Rejects null data, fewer than 6 bytes, or an index of 5 or more; only red, green and
            // blue change, and VRed keeps its word.
            if ((data == null || data.Length < 6) || (regGroupIndex >= REG_LENGTH))
            {
                return false;
            }

            RedProperty.RegisterArray[regGroupIndex] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[regGroupIndex] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[regGroupIndex] = (ushort)(data[4] + (data[5] << 8));

            return true;
        }

        /// <summary>
        /// Only red, green and blue get defaults; VRed, which holds IsAdvancedMode, keeps whatever
        /// it had.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //红
            RedProperty.RegisterArray[0] = 0xFEE1;
            RedProperty.RegisterArray[1] = 0xFC0B;
            RedProperty.RegisterArray[2] = 0xF900;
            RedProperty.RegisterArray[3] = 0xF820;
            RedProperty.RegisterArray[4] = 0x18;

            //绿
            GreenProperty.RegisterArray[0] = 0xFEE1;
            GreenProperty.RegisterArray[1] = 0x9C0B;
            GreenProperty.RegisterArray[2] = 0xFB00;
            GreenProperty.RegisterArray[3] = 0x9820;
            GreenProperty.RegisterArray[4] = 0x18;

            //蓝
            BlueProperty.RegisterArray[0] = 0xFEE1;
            BlueProperty.RegisterArray[1] = 0x9C0B;
            BlueProperty.RegisterArray[2] = 0xFD00;
            BlueProperty.RegisterArray[3] = 0x9820;
            BlueProperty.RegisterArray[4] = 0x18;
        }

        /// <summary>
        /// 1：14bit；2：11bit；3：13bit；0:12bit
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Red word 0 bits 6..5 alone decide the result, because the setter keeps all three
                // colours in step.
                byte value = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 6, 5);

                if (value == 2)
                {
                    value = 11;
                }
                else if (value == 0)
                {
                    value = 12;
                }
                else if (value == 3)
                {
                    value = 13;
                }
                else
                {
                    value = 14;
                }

                return value;
            }
            set
            {
                if (value == 11)
                {
                    value = 2;
                }
                else if (value == 12)
                {
                    value = 0;
                }
                else if (value == 13)
                {
                    value = 3;
                }
                else
                {
                    // Any depth other than 11, 12 or 13 is stored as raw 1, which reads back as
                    // 14.
                    value = 1;
                }

                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 6, 5, value);
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 6, 5, value);
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 6, 5, value);
            }
        }

        /// <summary>
        /// 灰度增强功能开启
        /// </summary>
        public bool GrayEnhance
        {
            get
            {
                return (UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 3, 3) > 0 ? true : false);
            }
            set
            {
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 3, 3, (ushort)(value == true ? 1 : 0));
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 3, 3, (ushort)(value == true ? 1 : 0));
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 3, 3, (ushort)(value == true ? 1 : 0));
            }
        }
        /// <summary>
        /// 扫描类型
        /// </summary>
        public byte ScanType
        {
            get
            {
                // The 7-bit field stores the scan type minus one, so a stored 15 reads as 16;
                // values 1..128 fit the field.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 15, 9) + 1);
            }

            set
            {
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 15, 9, (ushort)(value - 1));
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 15, 9, (ushort)(value - 1));
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 15, 9, (ushort)(value - 1));
            }
        }
        public bool IsAdvancedMode
        {
            get
            {
                // The only shared setting kept in VRed rather than in red, green and blue.
                return (UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) > 0 ? true : false);
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // The int is cast to byte before CurrentGain adds its offset of 6; for example, 12
                // is stored as raw 18.
                RedProperty.CurrentGain = (byte)value;
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (byte)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (byte)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (byte)value;
            }

        }

        /// <summary>
        /// 一定需要读取寄存器值，再发增益（如5769S等芯片）
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Only stored and returned; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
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

        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // The getter returns the stored table, the same field GetDefaultGain and the other
                // gain methods use.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

            // Set to 64 first so the loop builds keys 0..57, then set to 58, the real number of
            // entries.
            currentGainStepInfo.TotalStep = 64;

            for (int i = 6; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)(i - 6);
                // Entry k has register value k and gain (51.25 + k × 1.875) / 100; for example, k
                // = 12 gives 0.7375, k = 0 gives 0.5125 and k = 57 gives 1.58125.
                mapping.CurrentGain = ((51.25f) + ((i - 6) * 1.875f)) / 100;

                currentGainStepInfo.GainStepMapping.Add(i - 6, mapping);
            }

            currentGainStepInfo.TotalStep = 58;

            return currentGainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;

            // current = 0.6 × gain × 24000 / resistance; gain 0.7375 with resistance 1000 gives
            // 10.62. A resistance of 0 yields infinity, not an exception, because this is float
            // division.
            current = (0.6f) * (currentGain * (24 * 1000)) / resitanceValue;

            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;

            // Exact inverse of GetCurrentFromGain: 10.62 × 1000 / 14400 gives 0.7375.
            currentGain = current * resitanceValue / (0.6f * 24 * 1000);

            return currentGain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // Step 12 maps to register value 12 and gain 0.7375; written through CurrentGain, this
            // becomes raw 18 in word 3.
            defalutStep = 12;

            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // 64 / 58 is 1 in integer division, so the step equals the register value, and a
            // register value outside 0..57 has no table entry.
            int gainStepValue = (64 / _currentGainStepInfo.TotalStep);
            step = registorValue / gainStepValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            if (_currentGainStepInfo != null)
            {
                int tempTotalStep = _currentGainStepInfo.TotalStep;

                // With the built table this gives min 0.5125 (key 0) and max 1.58125 (key 57).
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[tempTotalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();

            // One special-group write carrying the 40-byte snapshot taken when this method is
            // called, so later register changes need a new command list.
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialGroup,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0000
                }
            };

            cmdList.Add(cmdInfo);

            return cmdList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmdList = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    // Reads 40 bytes, the minimum that FromSpecialGroupBytes accepts.
                    ReadParamDataLength = SpecialDataLen,
                    Address = new Common.RegisterAddress
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0x0000
                    }
                }
            };

            // Returns the read command list built above.
            return readCmdList;
        }
    }
}
