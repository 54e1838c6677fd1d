using System;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HX5011扩展参数类：红、绿、蓝、V红四路通道，两组寄存器（0x8D、0xEA），
    /// 每组8字节，每路一个小端16位字，次序为红、绿、蓝、V红。
    /// </summary>
    /// <remarks>
    /// The bit fields and the gain table are placeholders (see ChipHX5011ExtendProperty); the
    /// group layout follows the extend page, which sends each group as 8 bytes.
    /// </remarks>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipHX5011RGBVExtendProperty : ChipBaseExtendPropey
    {
        // 寄存器数据的长度
        private const int RegistorDataLen = 8;

        /// <summary>
        /// R通道的寄存器
        /// </summary>
        public ChipHX5011ExtendProperty RedProperty = new ChipHX5011ExtendProperty();
        /// <summary>
        /// G通道的寄存器
        /// </summary>
        public ChipHX5011ExtendProperty GreenProperty = new ChipHX5011ExtendProperty();
        /// <summary>
        /// B通道的寄存器
        /// </summary>
        public ChipHX5011ExtendProperty BlueProperty = new ChipHX5011ExtendProperty();
        /// <summary>
        /// V红通道的寄存器
        /// </summary>
        public ChipHX5011ExtendProperty VRedProperty = new ChipHX5011ExtendProperty();

        public ChipHX5011RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_HX5011;
            SetChipRegisterDefaultValue();
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        /// <summary>
        /// 是否为高级模式（V红通道第一组寄存器的bit0）
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) == 1; }
            set { VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 刷新率档位（0:2000，1:4000，2:8000），读红通道，写红、绿、蓝三路
        /// </summary>
        public byte RefreshRate
        {
            get { return RedProperty.RefreshRate; }
            set
            {
                RedProperty.RefreshRate = value;
                GreenProperty.RefreshRate = value;
                BlueProperty.RefreshRate = value;
            }
        }

        /// <summary>
        /// 工作模式，读红通道，写红、绿、蓝三路
        /// </summary>
        public bool WorkPattern
        {
            get { return RedProperty.WorkPattern; }
            set
            {
                RedProperty.WorkPattern = value;
                GreenProperty.WorkPattern = value;
                BlueProperty.WorkPattern = value;
            }
        }

        #region 增益
        /// <summary>
        /// 红色通道增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (byte)value; }
        }
        /// <summary>
        /// 绿色通道增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (byte)value; }
        }
        /// <summary>
        /// 蓝色通道增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set { BlueProperty.Gain = (byte)value; }
        }

        /// <summary>
        /// 电流增益档位表：64档，寄存器值等于档位
        /// </summary>
        /// <remarks>PLACEHOLDER: the tree gives no HX5011 gain curve; the gain rises linearly from 1/64 to 1.</remarks>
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
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipHX5011RGBVExtendProperty))
            {
                return false;
            }
            ChipHX5011RGBVExtendProperty param = (ChipHX5011RGBVExtendProperty)obj;
            if (!RedProperty.CopyTo(param.RedProperty))
            {
                return false;
            }
            if (!GreenProperty.CopyTo(param.GreenProperty))
            {
                return false;
            }
            if (!BlueProperty.CopyTo(param.BlueProperty))
            {
                return false;
            }
            if (!VRedProperty.CopyTo(param.VRedProperty))
            {
                return false;
            }
            return true;
        }

        public override object Clone()
        {
            ChipHX5011RGBVExtendProperty tempParam = new ChipHX5011RGBVExtendProperty();
            if (CopyTo(tempParam))
            {
                return tempParam;
            }
            return null;
        }

        /// <summary>
        /// 设置寄存器默认参数值
        /// </summary>
        /// <remarks>PLACEHOLDER values: full gain (63), refresh index 1 (4000, the page's fallback), work pattern off.</remarks>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.FirstRegValue = 0x003F;
            GreenProperty.FirstRegValue = 0x003F;
            BlueProperty.FirstRegValue = 0x003F;
            // V-red keeps its own first register, whose bit 0 is the advanced-mode flag.
            RedProperty.SecondRegValue = 0x0001;
            GreenProperty.SecondRegValue = 0x0001;
            BlueProperty.SecondRegValue = 0x0001;
        }

        #region 第一组
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstRegisterAddr
        {
            get { return 0x8d; }
        }

        public byte[] GetFirstGroupBytes()
        {
            return new byte[] {
                (byte)RedProperty.FirstRegValue, (byte)(RedProperty.FirstRegValue >> 8),
                (byte)GreenProperty.FirstRegValue, (byte)(GreenProperty.FirstRegValue >> 8),
                (byte)BlueProperty.FirstRegValue, (byte)(BlueProperty.FirstRegValue >> 8),
                (byte)VRedProperty.FirstRegValue, (byte)(VRedProperty.FirstRegValue >> 8) };
        }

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
        #endregion

        #region 第二组
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondRegisterAddr
        {
            get { return 0xea; }
        }

        public byte[] GetSecondGroupBytes()
        {
            return new byte[] {
                (byte)RedProperty.SecondRegValue, (byte)(RedProperty.SecondRegValue >> 8),
                (byte)GreenProperty.SecondRegValue, (byte)(GreenProperty.SecondRegValue >> 8),
                (byte)BlueProperty.SecondRegValue, (byte)(BlueProperty.SecondRegValue >> 8),
                (byte)VRedProperty.SecondRegValue, (byte)(VRedProperty.SecondRegValue >> 8) };
        }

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
    }
}
