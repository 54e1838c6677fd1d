namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 界面属性改变时要写入的一个寄存器位段：Index 为寄存器序号（从 0 开始），
    /// StartBitIndex 为高位，EndBitIndex 为低位（含两端），Value 为位段的值。
    /// </summary>
    public class UCPropertyNotifyModel
    {
        public int Index { get; set; }

        public RGBType RGBType { get; set; }

        public int StartBitIndex { get; set; }

        public int EndBitIndex { get; set; }

        public int Value { get; set; }
    }
}
