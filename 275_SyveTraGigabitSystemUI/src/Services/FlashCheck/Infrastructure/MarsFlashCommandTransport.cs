/*
 * Adapts the Flash-check transport interface to the server proxy. Writes and reads go through the
 * scanner send and receive helpers, and idle-waiting goes through the scanner free check. Each
 * call's outcome is wrapped in a result object with a success flag and a message. The proxy given
 * to the constructor is the only state, and all three calls use it.
 */
using LCT.DataManager;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;
using SyveTra.Message.Client;
using TGDataManager = LCT.DataManager.TGDataManager;
using global::LCT.Utils.Models;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Infrastructure
{
    public sealed class MarsFlashCommandTransport : IFlashCommandTransport
    {
        private readonly ILCTServerBaseProxy _serverProxy;

        public MarsFlashCommandTransport(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        public TransportWriteResult Write(ScanBoardPositionNew target, uint addr, byte[] data, string tag, TransportOptions options)
        {
            // The send helper returns only a boolean, so a failed write carries a fixed message
            // with no further detail.
            var success = TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, target, addr, tag, data, options.Timeout, options.TimeoutMultiple);
            return new TransportWriteResult
            {
                IsSuccess = success,
                ErrorMessage = success ? string.Empty : "Write command failed"
            };
        }

        public TransportReadResult Read(ScanBoardPositionNew target, uint addr, int length, string tag, TransportOptions options)
        {
            var data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(_serverProxy, target, addr, tag, length, options.Timeout, options.TimeoutMultiple);
            // A null or zero-length reply counts as failure. A reply shorter than the requested
            // length still counts as success, so the parsers check lengths themselves.
            var success = data != null && data.Length > 0;
            return new TransportReadResult
            {
                IsSuccess = success,
                ErrorMessage = success ? string.Empty : "Read command failed or empty response",
                Data = data
            };
        }

        public TransportWaitResult WaitUntilIdle(ScanBoardPositionNew target, WaitOptions options)
        {
            // Sender and port indexes are narrowed to bytes for this call. Only a Success reply
            // counts as idle; any other reply passes its own message through.
            var result = CorrectionGlobal.CheckScannerIsFree(_serverProxy, target.SelectedPortName, (byte)target.SenderIndex, (byte)target.PortIndex, target.ScanBdIndex, options.Timeout, options.Interval, options.RetryCount);
            var success = result.ReplyPackageResult == ReplyPackageResult.Success;
            return new TransportWaitResult
            {
                IsSuccess = success,
                ErrorMessage = success ? string.Empty : result.ResultMsg
            };
        }
    }
}
