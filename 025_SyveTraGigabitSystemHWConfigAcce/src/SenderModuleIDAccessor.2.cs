/*
 * Checks whether every cascaded sender on one port reports the same controller model ID.
 * ReadCascadeSenderModuleID resets the shared fields and sends one model-ID read per sender index.
 * Each reply returns through CompleteRequestDealing, which passes successful ones to
 * MatchingResult. The first successful reply sets the reference ID, and each reply lowers the
 * pending count. When that count reaches zero, MatchingSenderModuleIDResultEvent reports Matching
 * or Mismatching; a failed reply reports TimeOut instead. All runs share these fields, so only one
 * run fits at a time.
 */
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class SenderModuleIDAccessor
    {
        private ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// Set true at the start of a run; turns false on any failed reply or on any ID that
        /// differs from the reference.
        /// </summary>
        private bool _isMatched;

        public event MatchingSenderModuleIDEventHandler MatchingSenderModuleIDResultEvent;

        /// <summary>
        /// Tag placed on every request so the reply handler can recognise these replies.
        /// </summary>
        private string ReadSenderCarModelIdTag = "ReadSenderCarModelIdTag";
        private bool _isFirstReadSenderModuleID = true;
        /// <summary>
        /// Model ID from the first successful reply; each later reply is compared against it.
        /// </summary>
        private int _tampSenderModuleID = 0;

        /// <summary>
        /// Count of replies still awaited; the result event fires when it drops to exactly zero.
        /// </summary>
        private int _currentSenderCount = 0;
        public SenderModuleIDAccessor(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// Sends requests for indices 0 to indexCount-1 without waiting for replies. With
        /// indexCount 0 nothing is sent and no event is raised. scanCarInfo rides along as the user
        /// token and is handed back in the result event.
        /// </summary>
        public void ReadCascadeSenderModuleID(string ComPortName , int indexCount, VersionDetailInfo scanCarInfo)
        {
            // The reset must come before the sends, because the reply handlers read and update
            // these fields.
            _isFirstReadSenderModuleID = true;
            _tampSenderModuleID = 0;
            _currentSenderCount = indexCount;
            _isMatched = true;

            for (byte senderIndex = 0; senderIndex < indexCount;senderIndex ++)
            {
                PackageRequestReadData  ackGetStatus;
                ackGetStatus = TGProtocolParser.ReadControllerModelId(ComPortName, senderIndex , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                   ReadSenderCarModelIdTag, null, CompleteRequestDealing);
                ackGetStatus.UserToken = scanCarInfo;
                
                _proxy.SendRequestReadData(ackGetStatus);
            }
        }

        private void CompleteRequestDealing(object sender , CompletePackageRequestEventArgs e)
        {
            if (_proxy == null)
            {
                return;
            }
            if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || (AckResults)e.Request.AckCode != AckResults.OK)
            {
                if (e.Request.Tag == ReadSenderCarModelIdTag)
                {
                    // The first failed reply ends the run with one TimeOut, and later replies
                    // raise nothing; raising it with no subscriber throws.
                    if (_currentSenderCount > 0)
                    {
                        _currentSenderCount = 0;
                        MatchingSenderModuleIDResultEvent(this, new MatchingSenderModuleIDEventArgs { SendModuleIDMatchType = SendModuleIDMatchType.TimeOut });
                    }
                    _isMatched = false;
                }
                return;
            }

            if (e.Request.Tag == ReadSenderCarModelIdTag)
            {
                MatchingResult(e.Request);
            }
        }

        /// <summary>
        /// Trace with three senders replying 5, 5, 7: the first sets the reference to 5 and leaves
        /// 2 pending; the second matches and leaves 1; the third differs, clears _isMatched and
        /// reaches 0, so Mismatching is raised. With one sender the first reply alone reaches 0 and
        /// reports Matching.
        /// </summary>
        private void MatchingResult(PackageBase packageBase)
        {
            PackageRequestReadData req = packageBase as PackageRequestReadData;
            // The token set in ReadCascadeSenderModuleID; the same object is returned in the
            // event.
            VersionDetailInfo senderDector = req.UserToken as VersionDetailInfo ;
            int senderModelID = 0;
            TGProtocolParser.ParseControllerModelId(req, out senderModelID);
            // The reference comes from whichever successful reply is handled first, not
            // necessarily from sender 0.
            if (_isFirstReadSenderModuleID)
            {
                _tampSenderModuleID = senderModelID;
                _isFirstReadSenderModuleID = false;
                _currentSenderCount--;

                if (_currentSenderCount == 0)
                {
                    MatchingSenderModuleIDResultEvent(this, new MatchingSenderModuleIDEventArgs { SendModuleIDMatchType = SendModuleIDMatchType.Matching , versionDetailInfo = senderDector});
                }
            }
            else
            {
                SendModuleIDMatchType result = SendModuleIDMatchType.Matching;      // 匹配
                _currentSenderCount--;

                if (_tampSenderModuleID != senderModelID)
                {
                    _isMatched = false;
                }

                if (_currentSenderCount == 0)
                {
                    if (!_isMatched)
                    {
                        result = SendModuleIDMatchType.Mismatching;     // 不匹配
                    }

                    MatchingSenderModuleIDResultEvent(this, new MatchingSenderModuleIDEventArgs { SendModuleIDMatchType = result, versionDetailInfo = senderDector});
                }

            }   
        }
    }
}
