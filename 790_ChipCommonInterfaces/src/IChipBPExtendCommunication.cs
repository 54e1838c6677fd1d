using System.Collections.Generic;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ScanBoard;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip with the data-group extension: its packets and the parsing of the extension read
    /// back from the card.
    /// </summary>
    public interface IChipBPExtendCommunication
    {
        List<TSource> GetPackages<TSource>(ReceiverCard card);

        void AnalysisDataGroupExtendData(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam, ReceiverCard card);
    }
}
