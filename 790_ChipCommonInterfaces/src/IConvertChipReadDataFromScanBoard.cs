using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ScanBoard;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip that restores its parameters from the data read back from the scan board.
    /// </summary>
    public interface IConvertChipReadDataFromScanBoard
    {
        void AnalysisChipRelatedData(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam, ref ReceiverCard card);
    }
}
