using System;

namespace Nova.GrayLevelFileInfo
{
    /// <summary>
    /// One entry of an OE time table: its number, the data bits it shows and its weight
    /// (the fields the scan-board capability classes keep for each entry).
    /// </summary>
    public class OETableItem
    {
        public Byte Number; //序号
        public Byte BitCount = 1; //数据位数
        public Byte Weight = 15; //权重
    }
}
