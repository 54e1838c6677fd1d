using System;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SM16389扩展参数类：红、绿、蓝、V红四路通道，每路REG_LENGTH个16位寄存器。
    /// 特殊组按寄存器序号每个寄存器8字节（红、绿、蓝、V红，各自低字节在前）。
    /// </summary>
    /// <remarks>
    /// The group layout and the defaults follow the SM16389SF sibling (018); the bit fields are
    /// placeholders (see ChipSM16389ExtendProperty). V-red register 0 holds the page's own flags,
    /// PLACEHOLDER: bit 0 advanced mode, bit 1 gamma mode, bits 7-2 current-gain test level.
    /// </remarks>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipSM16389RGBVExtendProperty : ChipBaseExtendPropey
    {
        // 每个寄存器在特殊组中占的字节数（红、绿、蓝、V红各2字节）
        private const int RegistorBytes = 8;

        /// <summary>
        /// 寄存器个数
        /// </summary>
        public readonly int REG_LENGTH = ChipSM16389ExtendProperty.REG_LENGTH;

        /// <summary>
        /// 红色寄存器扩展属性数组
        /// </summary>
        public ChipSM16389ExtendProperty RedProperty = new ChipSM16389ExtendProperty();
        /// <summary>
        /// 绿色寄存器扩展属性数组
        /// </summary>
        public ChipSM16389ExtendProperty GreenProperty = new ChipSM16389ExtendProperty();
        /// <summary>
        /// 蓝色寄存器扩展属性数组
        /// </summary>
        public ChipSM16389ExtendProperty BlueProperty = new ChipSM16389ExtendProperty();
        /// <summary>
        /// V红寄存器（保存界面模式标志）
        /// </summary>
        public ChipSM16389ExtendProperty VRedProperty = new ChipSM16389ExtendProperty();

        public ChipSM16389RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_SM16389;
            SetChipRegisterDefaultValue();
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 是否为高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) == 1; }
            set { VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 是否为Gamma动态库模式
        /// </summary>
        public bool IsGammaDllMode
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 1, 1) == 1; }
            set { VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 电流增益检测等级
        /// </summary>
        public byte TestGain
        {
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 7, 2); }
            set { VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 7, 2, value); }
        }

        /// <summary>
        /// 扫描类型：寄存器2的bit7~bit0存扫描数减一，写红、绿、蓝三路
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 7, 0) + 1); }
            set
            {
                ushort scanValue = (byte)(value - 1);
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 7, 0, scanValue);
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 7, 0, scanValue);
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 7, 0, scanValue);
            }
        }

        /// <summary>
        /// 小周期个数：寄存器3的bit6~bit0存个数减一，读三路中的最大值
        /// </summary>
        public byte LittlePeriodCount
        {
            get
            {
                int count1 = UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 6, 0) + 1;
                int count2 = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[3], 6, 0) + 1;
                int count3 = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[3], 6, 0) + 1;
                return (byte)Math.Max(Math.Max(count1, count2), count3);
            }
            set
            {
                ushort count = (ushort)(value - 1);
                RedProperty.RegisterArray[3] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[3], 6, 0, count);
                GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[3], 6, 0, count);
                BlueProperty.RegisterArray[3] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[3], 6, 0, count);
            }
        }

        /// <summary>
        /// 行扫灰度级：寄存器8的bit7~bit0以4为单位，读三路中的最大值
        /// </summary>
        public int LineScanGrayScale
        {
            get
            {
                int count1 = UShortOperation.GetBitsValue(RedProperty.RegisterArray[8], 7, 0);
                int count2 = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[8], 7, 0);
                int count3 = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[8], 7, 0);
                return Math.Max(Math.Max(count1, count2), count3) * 4;
            }
            set
            {
                ushort v = (ushort)(value / 4);
                RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[8], 7, 0, v);
                GreenProperty.RegisterArray[8] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[8], 7, 0, v);
                BlueProperty.RegisterArray[8] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[8], 7, 0, v);
            }
        }

        #region 增益
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (byte)value; }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (byte)value; }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set { BlueProperty.Gain = (byte)value; }
        }

        /// <summary>
        /// 电流增益档位表：64档，寄存器值等于档位
        /// </summary>
        /// <remarks>PLACEHOLDER: the tree gives no SM16389 gain curve; the gain rises linearly from 1/64 to 1.</remarks>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
                currentGainStepInfo.TotalStep = 64;
                for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
                {
                    RegistorGainMapping mapping = new RegistorGainMapping();
                    mapping.RegistorValue = i;
                    mapping.CurrentGain = (i + 1) / 64.0f;
                    currentGainStepInfo.GainStepMapping.Add(i, mapping);
                }
                return currentGainStepInfo;
            }
        }
        #endregion

        public override bool CopyTo(object obj)
        {
            ChipSM16389RGBVExtendProperty ext = obj as ChipSM16389RGBVExtendProperty;
            if (ext == null)
            {
                return false;
            }
            return RedProperty.CopyTo(ext.RedProperty)
                && GreenProperty.CopyTo(ext.GreenProperty)
                && BlueProperty.CopyTo(ext.BlueProperty)
                && VRedProperty.CopyTo(ext.VRedProperty);
        }

        public override object Clone()
        {
            ChipSM16389RGBVExtendProperty ext = new ChipSM16389RGBVExtendProperty();
            if (CopyTo(ext))
            {
                return ext;
            }
            return null;
        }

        /// <summary>
        /// 芯片寄存器默认值设置：高字节为寄存器序号，低字节为数据
        /// </summary>
        /// <remarks>PLACEHOLDER values: the red defaults of the SM16389SF sibling (018) for all three colours; V-red cleared.</remarks>
        public override void SetChipRegisterDefaultValue()
        {
            ushort[] defaults = { 170, 426, 767, 819, 1025, 1283, 1536, 1792, 2080, 2304, 2560, 2844, 3078, 3328, 3589, 3840, 4096,
                                  4352, 4608, 4864, 5124, 5395, 5680, 5888, 6208, 6425, 6671, 6932, 7194, 7577, 7684, 7936, 8192, 8448 };
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = defaults[i];
                GreenProperty.RegisterArray[i] = defaults[i];
                BlueProperty.RegisterArray[i] = defaults[i];
                VRedProperty.RegisterArray[i] = 0;
            }
        }

        #region 特殊组寄存器操作
        /// <summary>
        /// 全部寄存器：寄存器i占第i*8起的8个字节，次序红、绿、蓝、V红，低字节在前
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] groupBytes = new byte[REG_LENGTH * RegistorBytes];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                WriteWord(groupBytes, i * RegistorBytes, RedProperty.RegisterArray[i]);
                WriteWord(groupBytes, i * RegistorBytes + 2, GreenProperty.RegisterArray[i]);
                WriteWord(groupBytes, i * RegistorBytes + 4, BlueProperty.RegisterArray[i]);
                WriteWord(groupBytes, i * RegistorBytes + 6, VRedProperty.RegisterArray[i]);
            }
            return groupBytes;
        }

        /// <summary>
        /// 一个寄存器的红、绿、蓝三路（6字节，低字节在前）；序号越界返回null
        /// </summary>
        public byte[] GetGroupBytes(int index)
        {
            if (index < 0 || index >= REG_LENGTH)
            {
                return null;
            }
            byte[] groupBytes = new byte[6];
            WriteWord(groupBytes, 0, RedProperty.RegisterArray[index]);
            WriteWord(groupBytes, 2, GreenProperty.RegisterArray[index]);
            WriteWord(groupBytes, 4, BlueProperty.RegisterArray[index]);
            return groupBytes;
        }

        private static void WriteWord(byte[] data, int offset, ushort value)
        {
            data[offset] = (byte)value;
            data[offset + 1] = (byte)(value >> 8);
        }
        #endregion
    }
}
