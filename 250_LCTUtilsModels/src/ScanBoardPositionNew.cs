/*
 * Value type holding a selected port name and three integer indices, so each assignment copies all
 * four values.
 */
namespace LCT.Utils.Models
{
    public struct ScanBoardPositionNew
    {
        public string SelectedPortName { get; set; }
        public int SenderIndex { get; set; }
        public int PortIndex { get; set; }
        public int ScanBdIndex { get; set; }
    }

}
