/*
 * Checks that every cascaded sender on a port reports the same controller model ID. It reads
 * sender address 0 through a TGProtocol request, keeps that ID, then reads each following address
 * and compares it with the first. The first difference gives Step_Mismatching, and agreement
 * through address SenderCount-1 gives Step_Matching. A timeout on any read gives Step_Fail. The
 * parameter's DeviceAddr.SenderAddr is the cursor and is advanced in place, so the caller's
 * address object changes.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Number of cascaded senders, addressed from 0 to SenderCount-1.
    /// </summary>
    public class MatchSenderModuleIDParam : HardwareUpdateParamBase
    {
        public byte SenderCount { get; set; }
    }

    public class MatchSenderModuleIDStep : UpdateStepBase
    {
        /// <summary>
        /// <读取发送端标记>
        /// </summary>
        private string ReadSenderCarModelIdTag = "ReadSenderCarModelIdTag";
        /// <summary>
        /// <是否是第一次获取发送端的ID>
        /// </summary>
        private bool _isFirstSend = true;
        /// <summary>
        /// <缓存发送端ID>
        /// </summary>
        private int _tampSenderModuleID = 0;

        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // Reset here so a reused instance treats the next reply again as the reference ID.
            _isFirstSend = true;
            _compeletCallBackCallBack = callBack;

            if(!(parameter is MatchSenderModuleIDParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            MatchSenderModuleIDParam param = parameter as MatchSenderModuleIDParam;
            _proxy = param.ServerProxy;
            // Overwrites the caller's DeviceAddr so reading always begins at the first sender.
            param.DeviceAddr.SenderAddr = 0;
            ReadCascadeSenderModuleID(param);
        }

        private void ReadCascadeSenderModuleID(MatchSenderModuleIDParam param)
        {
            byte senderIndex = param.DeviceAddr.SenderAddr;
            string portname = param.DeviceAddr.PortName;

            // The reply arrives later in CompleteRequestDealing; the parameter travels in
            // UserToken so the handler can find the current sender address.
            PackageRequestReadData request = TGProtocolParser.ReadControllerModelId(portname,
                                                                                    senderIndex,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    ReadSenderCarModelIdTag,
                                                                                    null,
                                                                                    CompleteRequestDealing);
            request.UserToken = param;
            // Only a failed send ends the step here; a reply that never arrives is handled as a
            // timeout in the handler.
            if (!_proxy.SendRequestReadData(request))
            {
                SystemLogCtrl.Info(string.Format("devlog >>>> MatchSenderModuleIDParam >> SendRequestWriteData return false!"));
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
        }

        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData request = e.Request as PackageRequestReadData;
            MatchSenderModuleIDParam param = request.UserToken as MatchSenderModuleIDParam;
            int senderCount = param.SenderCount;
            byte senderIndex = param.DeviceAddr.SenderAddr;

            if (IsTimeOut(request.PackResult, request.CommResult, request.AckCode))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            // The first reply only sets the reference ID; every later reply is compared with it.
            if (_isFirstSend)
            {
                DealWithFirstSenderIDMatchResult(param, request);
            }
            else
            {
                DealWithNextSenderIDMatchResult(param, request);
            }
        }

        /// <summary>
        /// Example with SenderCount 3 and IDs 5, 5, 7: address 0 stores 5, address 1 matches and is
        /// not last, and address 2 gives 7, which differs, so the result is Step_Mismatching.
        /// </summary>
        private void DealWithNextSenderIDMatchResult(MatchSenderModuleIDParam param, PackageRequestReadData request)
        {
            int senderModuleID = 0;
            int senderCount = param.SenderCount;
            byte senderIndex = param.DeviceAddr.SenderAddr;

            // "解析ID"
            TGProtocolParser.ParseControllerModelId(request, out senderModuleID);

            if (senderModuleID != _tampSenderModuleID)
            {
                NotifyCallback(StepResultType.Step_Mismatching);
                return;
            }
            // The mismatch test runs first, so even the last sender must match before
            // Step_Matching is reported.
            if (senderIndex == senderCount - 1)
            {
                NotifyCallback(StepResultType.Step_Matching);
                return;
            }
            param.DeviceAddr.SenderAddr++;
            ReadCascadeSenderModuleID(param);
        }

        /// <summary>
        /// With SenderCount 1 the first reply matches at once without parsing. With SenderCount 0
        /// the last-index test never holds, so reading goes on until a mismatch or a failure.
        /// </summary>
        private void DealWithFirstSenderIDMatchResult(MatchSenderModuleIDParam param, PackageRequestReadData request)
        {
            _isFirstSend = false;

            int senderCount = param.SenderCount;
            byte senderIndex = param.DeviceAddr.SenderAddr;

            // "如果是当前级联数量为1时，直接匹配为true"
            if (senderIndex == senderCount - 1)
            {
                NotifyCallback(StepResultType.Step_Matching);
                return;
            }

            // "获取第一个发送端ID，并获取下一个"
            int senderModuleID = 0;
            // The cursor moves before parsing; the ID comes from the reply, not from the address,
            // so this order does not change the stored value.
            param.DeviceAddr.SenderAddr++;
            // "解析ID"
            TGProtocolParser.ParseControllerModelId(request, out senderModuleID);
            _tampSenderModuleID = senderModuleID;

            ReadCascadeSenderModuleID(param);
        }
    }
}
