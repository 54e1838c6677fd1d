using System.Threading;
using LCT.Utils.Models;
using ScanBoardFormatPainter.Mode;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Reads one receiving card's property for the backup (276's BackUpFileSaver) through
    /// ScannerPropertyReader and gives it as the card's parameter bin. A card that unpacks its info by
    /// communication is read whole; any other only as far as its parameter area.
    /// </summary>
    public class ScannerReaderOperate
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly ScanBoardPositionNew _position;
        private readonly bool _isUnpackByCommunication;

        public ScannerReaderOperate(ILCTServerBaseProxy proxy, ScanBoardPositionNew position, bool isUnpackByCommunication)
        {
            _proxy = proxy;
            _position = position;
            _isUnpackByCommunication = isUnpackByCommunication;
        }

        public void ReadScanBorad(out ScanBoardProperty scanBdProperty, out ReadResult readResult)
        {
            ScannerPropertyReader reader = new ScannerPropertyReader(_proxy, _position.SelectedPortName);
            ScanBoardPosition pos = new ScanBoardPosition
            {
                SenderIndex = _position.SenderIndex,
                PortIndex = _position.PortIndex,
                ScanBdIndex = _position.ScanBdIndex
            };
            CompletedReadScanBdPropInfo info = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            CompletedReadScanBdProperty callBack = delegate (CompletedReadScanBdPropInfo t)
            {
                info = t;
                done.Set();
            };
            if (_isUnpackByCommunication)
            {
                reader.ReadScanBdInfo(pos, callBack);
            }
            else
            {
                reader.ReadScanBd200ParasInfo(pos, callBack);
            }
            bool ok = done.Wait(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 5) && info != null && info.ReadRes == ReadConfigRes.Succeed;
            scanBdProperty = ok ? info.ScanBdProperty : null;
            readResult = ok ? ReadResult.Success : ReadResult.Fail;
        }

        public void SetBinData(ScanBoardProperty scanBdProperty, out byte[] binData)
        {
            binData = ScanBoradParamAccessor.ConvertToBin(scanBdProperty, _position.SelectedPortName);
        }
    }
}
