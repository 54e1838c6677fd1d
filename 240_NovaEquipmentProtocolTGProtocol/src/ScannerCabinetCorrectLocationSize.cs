using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 柜体矫正大小: the area of a cabinet that correction covers, as its start column and row and
    /// its width and height in pixels. The other fields mean something only when IsValid is true.
    /// </summary>
    public class ScannerCabinetCorrectLocationSize
    {
        public bool IsValid { get; set; }

        public int StartCol { get; set; }

        public int StartRow { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
