using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICN2260 寄存器集：238 个 16 位寄存器（RegisterArray，与 2260s_TTL.xlsx 的行一一对应）和一级寄存器
    /// （FirstRegArray）。位段与同系列 ICN2260mini 的寄存器集（ChipICN2260miniExtendProperty）相同。
    /// </summary>
    [Serializable]
    public class ChipICN2260ExtendProperty : ChipBaseExtendPropey
    {
        public const int REG_LENGTH = 238;

        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        public ushort[] FirstRegArray = new ushort[8];

        public ChipICN2260ExtendProperty()
        {
            base.ChipType = ChipType.Chip_ICND2260;
        }

        public override bool CopyTo(object obj)
        {
            ChipICN2260ExtendProperty property = obj as ChipICN2260ExtendProperty;
            if (property == null)
            {
                return false;
            }
            property.RegisterArray = new ushort[REG_LENGTH];
            Array.Copy(RegisterArray, property.RegisterArray, Math.Min(RegisterArray.Length, REG_LENGTH));
            property.FirstRegArray = (ushort[])FirstRegArray.Clone();
            return true;
        }

        public override object Clone()
        {
            ChipICN2260ExtendProperty property = new ChipICN2260ExtendProperty();
            return CopyTo(property) ? property : null;
        }

        /// <summary>
        /// 失效阈值
        /// </summary>
        public byte Agent
        {
            get { return (byte)RegisterArray[0].GetBitsValue(14, 8); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(14, 8, value); }
        }

        /// <summary>
        /// 行扫描时间调节
        /// </summary>
        public byte Line_len
        {
            get { return (byte)RegisterArray[3].GetBitsValue(15, 0); }
            set { RegisterArray[3] = RegisterArray[3].SetBitsValue(15, 0, value); }
        }

        /// <summary>
        /// 上半扫描的扫描数
        /// </summary>
        public byte ScanNumIC1
        {
            get { return (byte)RegisterArray[4].GetBitsValue(13, 8); }
            set { RegisterArray[4] = RegisterArray[4].SetBitsValue(13, 8, value); }
        }

        /// <summary>
        /// 下半扫描的扫描数
        /// </summary>
        public byte ScanNumIC2
        {
            get { return (byte)RegisterArray[4].GetBitsValue(5, 0); }
            set { RegisterArray[4] = RegisterArray[4].SetBitsValue(5, 0, value); }
        }

        /// <summary>
        /// 扩展模式  双数据扩展屏  两片扫描
        /// </summary>
        public bool ExtendMode
        {
            get { return RegisterArray[8].GetBitsValue(0, 0) == 1; }
            set { RegisterArray[8] = RegisterArray[8].SetBitsValue(0, 0, (ushort)(value ? 1 : 0)); }
        }
    }
}
