using LCT.Utils.Models;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using NcpScanBdShowType = SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    public partial class DataFromScannerForNcp
    {
        /// <summary>
        /// The NCP page state the main window (061) hands the screen configuration for the card at
        /// one position: a card without NCP support gets no NCP page (NoShow); an NCP card whose
        /// file type cannot be read gives ReadFileFailed; else None, where the screen configuration
        /// shows the NCP manager for an NCP file and its button for an rcfgx one. The pairing of
        /// results and states is a PLACEHOLDER (the tree does not give it); scanBoardId (the card's
        /// module ID when isIdRead) is only logged.
        /// </summary>
        public NcpScanBdShowType GetScanBdStateByPostion(string comport, ScanBoardPositionNew position, int scanBoardId, bool isIdRead)
        {
            var pos = new ScanBoardPosition { SenderIndex = position.SenderIndex, PortIndex = position.PortIndex, ScanBdIndex = position.ScanBdIndex };
            SystemLogCtrl.Info($"{comport}:{pos.SenderIndex}-{pos.PortIndex}-{pos.ScanBdIndex} ID={(isIdRead ? scanBoardId.ToString() : "?")}");
            if (!ReadIsSupportNCP(pos))
            {
                return NcpScanBdShowType.NoShow;
            }
            bool isNcpFile;
            return ScanBdFileCurType(pos, out isNcpFile) ? NcpScanBdShowType.None : NcpScanBdShowType.ReadFileFailed;
        }
    }
}
