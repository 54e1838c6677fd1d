/*
 * Holds a register address split into high and low 16-bit halves.
 */
namespace Nova.DMLayer.Common.ScanBoard
{
    public class ScanBoardRegisterAddress
    {
        public ushort HightAddress
        {
            get;
            set;
        }
        public ushort LowAddress
        {
            get;
            set;
        }
    }
}
