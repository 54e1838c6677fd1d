using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HX8863单色寄存器：11个寄存器字（ChipHX8863RGBVExtendProperty.REG_LENGTH），附加寄存器（2004-2005）
    /// 以及第0组寄存器字。电流增益的寄存器码跳过128..169，与RGBV类的增益表一致。
    /// </summary>
    [Serializable]
    public class ChipHX8863ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器0..10
        /// </summary>
        public ushort[] RegisterArray = new ushort[11];

        /// <summary>
        /// 附加寄存器（2004-2005）
        /// </summary>
        public ushort[] RegisterAddOneArray = new ushort[1];

        /// <summary>
        /// 第0组寄存器
        /// </summary>
        public ushort FirstRegValue { get; set; }

        public ChipHX8863ExtendProperty()
        {
            ChipType = new ChipType(284, false);
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipHX8863ExtendProperty))
            {
                return false;
            }
            ChipHX8863ExtendProperty property = (ChipHX8863ExtendProperty)obj;
            property.FirstRegValue = FirstRegValue;
            Array.Copy(RegisterArray, property.RegisterArray, RegisterArray.Length);
            Array.Copy(RegisterAddOneArray, property.RegisterAddOneArray, RegisterAddOneArray.Length);
            return true;
        }

        public override object Clone()
        {
            ChipHX8863ExtendProperty property = new ChipHX8863ExtendProperty();
            return CopyTo(property) ? property : null;
        }

        /// <summary>
        /// 电流增益档位（0..213），寄存器2的低8位
        /// </summary>
        public byte CurrentGain
        {
            get { return (byte)GetCurrentGain(RegisterArray[2].GetBitsValue(7, 0)); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(7, 0, SetCurrentGain(value)); }
        }

        /// <summary>
        /// 判点电流增益档位，第0组寄存器的低8位
        /// </summary>
        public ushort ErrorCurrentGain
        {
            get { return GetCurrentGain(FirstRegValue.GetBitsValue(7, 0)); }
            set { FirstRegValue = FirstRegValue.SetBitsValue(7, 0, SetCurrentGain(value)); }
        }

        /// <summary>
        /// 档位转寄存器码：128及以上的档位加42（跳过寄存器码128..169）
        /// </summary>
        private ushort SetCurrentGain(ushort value)
        {
            return value >= 128 ? (ushort)(value + 42) : value;
        }

        /// <summary>
        /// 寄存器码转档位：170及以上减42
        /// </summary>
        private ushort GetCurrentGain(ushort value)
        {
            return value >= 170 ? (ushort)(value - 42) : value;
        }
    }
}
