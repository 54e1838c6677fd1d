/*
 * Checks that every cascaded sender card on one port reports the same module ID.
 * ReadCascadeSenderModuleID resets the round state and sends one model-ID read per sender index,
 * each carrying the caller's version info. CompleteRequestDealing receives each reply and passes
 * successful ones to MatchingResult, which compares them with the first ID received. The counter,
 * reference ID and match flag belong to one round, and a new call resets them, so replies still
 * outstanding from an earlier round would be counted in the new one.
 */
using SyveTra.Message.Client;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class SenderModuleIDAccessor
    {
        public event MatchingSenderModuleIDEventHandler MatchingSenderModuleIDResultEvent;

        ILCTServerBaseProxy _proxy;
        /// <summary>
        /// Module ID from the first successful reply of a round; every later reply is compared
        /// against it.
        /// </summary>
        int _tampSenderModuleID = 0;
        /// <summary>
        /// Replies still awaited in the current round. An event is raised only when a successful
        /// reply brings it to exactly 0, and a failure forces it to 0 at once.
        /// </summary>
        int _currentSenderCount = 0;
        private string ReadSenderCarModelIdTag = "ReadSenderCarModelIdTag";
        /// <summary>
        /// Stays true only while every reply of the round has succeeded and matched the reference
        /// ID.
        /// </summary>
        private bool _isMatched;
        private bool _isFirstReadSenderModuleID = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="proxy">通信基类</param>
        public SenderModuleIDAccessor(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// 读取级联发送卡模组ID
        /// </summary>
        /// <param name="ComPortName">端口名称</param>
        /// <param name="indexCount">发送卡数量</param>
        /// <param name="scanCarInfo">版本信息</param>
        public void ReadCascadeSenderModuleID(string ComPortName, int indexCount,VersionDetailInfo scanCarInfo)
        {
            // Resets the round state before sending, so the counter, reference and flag belong to
            // this round only.
            _isFirstReadSenderModuleID = true;
            _tampSenderModuleID = 0;
            _currentSenderCount = indexCount;
            _isMatched = true;
            // Sends one read for each index 0..indexCount-1. With indexCount 0 nothing is sent and
            // no event is ever raised.
            for (byte i = 0; i < indexCount; i++)
            {
                PackageRequestReadData readControllerModelIdRequest = TGProtocolParser.ReadControllerModelId(
                    ComPortName, i, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadSenderCarModelIdTag, null, CompleteRequestDealing);
                // The version info travels with the request and returns in MatchingResult, which
                // hands it to the result event.
                readControllerModelIdRequest.UserToken = scanCarInfo;
                _proxy.SendRequestReadData(readControllerModelIdRequest);
            }
        }

        /// <summary>
        /// 操作完成处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // _proxy is only set in the constructor; without it the reply is ignored and no event
            // is raised.
            if (_proxy == null)
            {
                return;
            }
            // The first failed reply raises TimeOut at once and ends the round, so no later reply
            // of that round raises an event.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.OK || (AckResults)e.Request.AckCode != AckResults.OK)
            {
                if (e.Request.Tag == ReadSenderCarModelIdTag)
                {
                    if (_currentSenderCount > 0)
                    {
                        _currentSenderCount = 0;
                        MatchingSenderModuleIDResultEvent(this, new MatchingSenderModuleIDEventArgs { SendModuleIDMatchType = SendModuleIDMatchType.TimeOut });
                    }
                    _isMatched = false;
                }
            }
            else
            {
                if (e.Request.Tag == ReadSenderCarModelIdTag)
                {
                    MatchingResult(e.Request);
                }
            }
        }

        /// <summary>
        /// 匹配结果
        /// </summary>
        /// <param name="packageBase">数据包</param>
        private void MatchingResult( PackageBase packageBase)
        {
            PackageRequestReadData readRequest = packageBase as PackageRequestReadData;
            VersionDetailInfo versionDetailInfo = packageBase.UserToken as VersionDetailInfo;
            int iSenderID = 0;
            TGProtocolParser.ParseControllerModelId(readRequest, out iSenderID);

            // The first reply to arrive becomes the reference, whatever its sender index. With a
            // single sender it also ends the round as Matching.
            if (_isFirstReadSenderModuleID)
            {
                _tampSenderModuleID = iSenderID;
                _isFirstReadSenderModuleID = false;
                _currentSenderCount--;
                if (_currentSenderCount == 0)
                {
                    MatchingSenderModuleIDResultEvent(this, new MatchingSenderModuleIDEventArgs{SendModuleIDMatchType = SendModuleIDMatchType.Matching ,versionDetailInfo = versionDetailInfo });

                }
            }
            else
            {
                SendModuleIDMatchType senderModuleIDMatchType = SendModuleIDMatchType.Matching;
                _currentSenderCount--;
                // Example with three senders reporting 5, 5, 7: the first sets the reference 5 and
                // leaves 2, the second matches and leaves 1, and the third differs and leaves 0.
                // The round then ends as Mismatching.
                if (_tampSenderModuleID != iSenderID)
                {
                    _isMatched = false;
                }

                if (_currentSenderCount == 0)
                {
                    if (!_isMatched)
                    {
                        senderModuleIDMatchType = SendModuleIDMatchType.Mismatching;
                    }
                    MatchingSenderModuleIDResultEvent(this, new MatchingSenderModuleIDEventArgs { SendModuleIDMatchType = senderModuleIDMatchType, versionDetailInfo = versionDetailInfo });
                }
            }
        }

    }
}
