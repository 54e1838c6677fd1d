/*
 * Reads and writes video settings on a list of sender devices through an ILCTServerBaseProxy. A
 * read started by ReadVideoInfo runs as a callback chain, one request at a time. Each reply
 * arrives in CompleteRequestDealing, and RequestComplete maps its string tag back to a
 * VideoTagType. The matching Parse method then stores fields into a shared ReadHardInfo and sends
 * the next request, and after the last sender the caller's handler receives the collected info. An
 * optional first pass forces split-joint mosaic on across the senders, and a single 15 s timer
 * bounds the whole read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Handles one read at a time: _readHandler, _senderList, _resultInfo, _readIndex and
    /// _waitingPack describe the read in progress, and the next ReadVideoInfo overwrites them.
    /// </summary>
    public class OperationHardWare
    {
        /// <summary>
        /// Receives the outcome of a read; info is the collected ReadHardInfo on Success and null
        /// on Failed. It is started with BeginInvoke, so it runs asynchronously and not on the
        /// thread that finished the read.
        /// </summary>
        public delegate void ReadVideoHandler(ReadResultType readResutlType, ReadHardInfo info);
        public delegate void WriteVideoHandler(bool isSuccess);

        /// <summary>
        /// Non-null while a read is running; ReadVideoInfo refuses to start another until
        /// OnReadHandler swaps it back to null.
        /// </summary>
        private ReadVideoHandler _readHandler = null;
        private WriteVideoHandler _writeHandler;

        private List<byte> _senderList = null;
        /// <summary>
        /// Filled step by step by the Parse methods; ReadHw creates a fresh instance at the start
        /// of each read.
        /// </summary>
        private ReadHardInfo _resultInfo = null;

        private string _selectedPortName;

        private ILCTServerBaseProxy _proxy = null;

        public OperationHardWare(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;

            // Created disarmed, with infinite due time and period; ReadVideoInfo arms it and
            // OnReadHandler disarms it.
            _timer = new Timer(new TimerCallback(TimerOutCallBack), null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
        }

        // 타이머 콜백 함수
        private void TimerOutCallBack(object state)
        {
            // 타임 아웃 처리
            OnReadHandler(ReadResultType.Failed, null);
        }

        /// <summary>
        /// Screen size supplied by the caller; it is copied into ReadHardInfo.ScreenDPI and used to
        /// cap the real DVI size.
        /// </summary>
        private Rectangle _screenRect;
        /// <summary>
        /// Single exit of a read, reached on success, on any failed step and on timeout.
        /// </summary>
        private void OnReadHandler(ReadResultType readResutlType, ReadHardInfo info)
        {
            _isReadData = false;
            // Clearing the awaited package here makes any reply that still arrives for this read
            // fail the UserToken check in RequestComplete, so that reply is ignored.
            _waitingPack = null;

            // 타이머 종료
            _timer.Change(Timeout.Infinite, Timeout.Infinite);

            ReadVideoHandler handler = Interlocked.Exchange(ref _readHandler, null);
            if (handler != null)
            {
                // BeginInvoke queues the handler, so this method does not wait for it to finish.
                handler.BeginInvoke(readResutlType, info, null, null);
                // The handler is taken and cleared in one step, so a second completion finds
                // none.
                CustomTransform.Delay(50, 2);
            }
        }

        private void OnWriteVideoHandler(bool isSuccess)
        {
            if (_writeHandler != null)
            {
                _writeHandler.Invoke(isSuccess);
            }

        }

        #region 하드웨어 읽기

        /// <summary>
        /// Within this class only Success and Failed are reported.
        /// </summary>
        public enum ReadResultType
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success,

            /// <summary>
            /// 失败
            /// </summary>
            Failed,

            /// <summary>
            /// 屏幕规格不匹配
            /// </summary>
            ScreenDifferent,

            SenderError,
        }

        /// <summary>
        /// Returns false and does nothing when a read is already in progress. isReRead asks for the
        /// mosaic first pass, which ReadHw runs only when senderList has more than one entry.
        /// </summary>
        public bool ReadVideoInfo(string commPort, List<byte> senderList,
            Rectangle screenRect, bool isReRead, ReadVideoHandler readHandler)
        {
            if (_readHandler != null)
            {
                return false;
            }
            _readHandler = readHandler;

            // 从硬件读取拼接信息、屏幕倍率、屏幕偏移量

            _senderList = senderList;
            _selectedPortName = commPort;
            _screenRect = screenRect;
            _isFirst = isReRead;
            // Every read restarts at the first sender.
            _readIndex = 0;

            _isReadData = true;
            // The chain runs on its own thread, so this method returns at once; ReadHw and some
            // parse steps call blocking delays.
            Thread t = new Thread(ReadHw);
            // The timer is armed right after the thread starts and is not reset per request, so
            // the 15 s budget covers every sender, every step and the delays of the mosaic pass.
            t.Start();

            // 타이머 설정: 15초 후 타임아웃
            _timer.Change(15000, 15000);

            return true;
        }

        /// <summary>
        /// Sends one write per sender and returns true right after sending, without awaiting the
        /// results. Completions go through CompleteRequestDealing, so a failed write that completes
        /// while a read is running ends that read as Failed.
        /// </summary>
        public bool WriteVideoScalingMode(string commPort, List<byte> senderList, byte scalingModeValue)
        {
            foreach (byte senderIndex in senderList)
            {
                PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoScalingMode(
                    commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    VideoTagType.SetVideoScalingMode.ToString(),
                    false, scalingModeValue, null, CompleteRequestDealing);

                _proxy.SendRequestWriteData(pack);
            }

            return true;
        }

        /// <summary>
        /// Same write as WriteVideoScalingMode but with no completion callback, so its replies
        /// never reach RequestComplete; ReadHw uses it, and its outcome therefore cannot end the
        /// read it is part of.
        /// </summary>
        private void WriteVideoScalingModeNo(string commPort, List<byte> senderList, byte scalingModeValue)
        {
            foreach (byte senderIndex in senderList)
            {
                PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoScalingMode(
                    commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    VideoTagType.SetVideoScalingMode.ToString(),
                    false, scalingModeValue, null, null);

                _proxy.SendRequestWriteData(pack);
            }
        }

        /// <summary>
        /// Each value goes out as two bytes, low byte first, and a negative value keeps its
        /// two's-complement form: 300 is sent as 2C 01 and -1 as FF FF.
        /// </summary>
        public void WriteVideoOffset(string commPort, byte senderIndex, short offsetX, short offsetY)
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)offsetX;
            bytes[1] = (byte)(offsetX >> 8);
            bytes[2] = (byte)offsetY;
            bytes[3] = (byte)(offsetY >> 8);

            PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoScreenOffset(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                VideoTagType.SetVideoScreenOffset.ToString(),
                false, bytes, null, CompleteRequestDealing);

            _proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// Layout is width, height, x, y, each as 16-bit little-endian; bits above 16 are dropped.
        /// ParseVideoInputCut reads the same layout back.
        /// </summary>
        public void WriteVideoInputCut(string commPort, byte senderIndex, Rectangle rect)
        {
            byte[] bytes = new byte[8];
            bytes[0] = (byte)rect.Width;
            bytes[1] = (byte)(rect.Width >> 8);
            bytes[2] = (byte)rect.Height;
            bytes[3] = (byte)(rect.Height >> 8);
            bytes[4] = (byte)rect.X;
            bytes[5] = (byte)(rect.X >> 8);
            bytes[6] = (byte)rect.Y;
            bytes[7] = (byte)(rect.Y >> 8);

            PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoInputCut(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               VideoTagType.SetVideoInputCut.ToString(),
               false, bytes, null, CompleteRequestDealing);

            _proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// Same 8-byte layout as WriteVideoInputCut; ParseVideoWindowRect decodes it.
        /// </summary>
        public void WriteVideoWindowRect(string commPort, byte senderIndex, Rectangle rect)
        {
            byte[] bytes = new byte[8];
            bytes[0] = (byte)rect.Width;
            bytes[1] = (byte)(rect.Width >> 8);
            bytes[2] = (byte)rect.Height;
            bytes[3] = (byte)(rect.Height >> 8);
            bytes[4] = (byte)rect.X;
            bytes[5] = (byte)(rect.X >> 8);
            bytes[6] = (byte)rect.Y;
            bytes[7] = (byte)(rect.Y >> 8);

            PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoWindowRect(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               VideoTagType.SetVideoWindowRect.ToString(),
               false, bytes, null, CompleteRequestDealing);

            _proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// Each sender gets its own package, built from the same JointManager but carrying that
        /// sender's own area rectangle.
        /// </summary>
        public void WriteVideoMosaicData(string commPort, List<byte> senderList, JointManager jointManager)
        {
            foreach (byte senderIndex in senderList)
            {
                WriteVideoMosaicData(commPort, senderIndex, jointManager);
            }
        }

        /// <summary>
        /// 13-byte payload: byte 0 is the split-joint flag, bytes 1-4 hold TotalX and TotalY, and
        /// bytes 5-12 hold this sender's area as width, height, x, y, all 16-bit little-endian. A
        /// null jointManager, or no area entry for senderIndex, leaves those bytes zero.
        /// </summary>
        public void WriteVideoMosaicData(string commPort, byte senderIndex, JointManager jointManager)
        {
            byte[] bytes = new byte[13];
            if (jointManager != null)
            {
                if (jointManager.IsSplitJoint)
                {
                    bytes[0] = 1;
                }

                bytes[1] = (byte)jointManager.TotalX;
                bytes[2] = (byte)(jointManager.TotalX >> 8);
                bytes[3] = (byte)jointManager.TotalY;
                bytes[4] = (byte)(jointManager.TotalY >> 8);

                if(jointManager.JointAreaRects != null && jointManager.JointAreaRects.ContainsKey(senderIndex))
                {
                    bytes[5] = (byte)jointManager.JointAreaRects[senderIndex].Rect.Width;
                    bytes[6] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.Width >> 8);
                    bytes[7] = (byte)jointManager.JointAreaRects[senderIndex].Rect.Height;
                    bytes[8] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.Height >> 8);
                    bytes[9] = (byte)jointManager.JointAreaRects[senderIndex].Rect.X;
                    bytes[10] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.X >> 8);
                    bytes[11] = (byte)jointManager.JointAreaRects[senderIndex].Rect.Y;
                    bytes[12] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.Y >> 8);
                }
            }

            PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoMosaicData(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                VideoTagType.SetVideoMosaic.ToString(),
                false, bytes, null, CompleteRequestDealing);

            _proxy.SendRequestWriteData(pack);
        }


        /// <summary>
        /// Same payload as the single-sender WriteVideoMosaicData but without a completion
        /// callback; ParseVideoMosaicData uses it during the first pass.
        /// </summary>
        private void WriteVideoMosaicDataNo(string commPort, byte senderIndex, JointManager jointManager)
        {
            byte[] bytes = new byte[13];
            if (jointManager != null)
            {
                if (jointManager.IsSplitJoint)
                {
                    bytes[0] = 1;
                }

                bytes[1] = (byte)jointManager.TotalX;
                bytes[2] = (byte)(jointManager.TotalX >> 8);
                bytes[3] = (byte)jointManager.TotalY;
                bytes[4] = (byte)(jointManager.TotalY >> 8);

                if (jointManager.JointAreaRects != null && jointManager.JointAreaRects.ContainsKey(senderIndex))
                {
                    bytes[5] = (byte)jointManager.JointAreaRects[senderIndex].Rect.Width;
                    bytes[6] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.Width >> 8);
                    bytes[7] = (byte)jointManager.JointAreaRects[senderIndex].Rect.Height;
                    bytes[8] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.Height >> 8);
                    bytes[9] = (byte)jointManager.JointAreaRects[senderIndex].Rect.X;
                    bytes[10] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.X >> 8);
                    bytes[11] = (byte)jointManager.JointAreaRects[senderIndex].Rect.Y;
                    bytes[12] = (byte)(jointManager.JointAreaRects[senderIndex].Rect.Y >> 8);
                }
            }

            PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoMosaicData(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                VideoTagType.SetVideoMosaic.ToString(),
                false, bytes, null, null);

            _proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// The source value is cut to its low byte. One package goes to each sender, and the
        /// results are not awaited.
        /// </summary>
        public void WriteInputVedioSource(string commPort, List<byte> senderList, int inputVedioSource)
        {
            foreach (byte senderIndex in senderList)
            {
                PackageRequestWriteData pack = TGProtocolParser.SetSender_InputVedioSource(
                commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                VideoTagType.SetInputVedioSource.ToString(),
                false, (byte)inputVedioSource, null, CompleteRequestDealing);

                _proxy.SendRequestWriteData(pack);
            }


        }

        /// <summary>
        /// Width, height and rate are sent as 16-bit little-endian values in that order;
        /// ParseVideoInputSource reads them back in the same order.
        /// </summary>
        public void WriteVideoInputSource(string commPort, byte senderIndex, int inputWidth, int inputHeight, int inputRate)
        {
            byte[] bytes = new byte[6];
            bytes[0] = (byte)inputWidth;
            bytes[1] = (byte)(inputWidth >> 8);
            bytes[2] = (byte)inputHeight;
            bytes[3] = (byte)(inputHeight >> 8);
            bytes[4] = (byte)inputRate;
            bytes[5] = (byte)(inputRate >> 8);

            PackageRequestWriteData pack = TGProtocolParser.SetSender_VideoInputSource(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                VideoTagType.SetVideoInputSource.ToString(),
                false, bytes, null, CompleteRequestDealing);

            _proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// Body of the read thread started by ReadVideoInfo.
        /// </summary>
        private void ReadHw()
        {
            _resultInfo = new ReadHardInfo();
            _resultInfo.ScreenDPI = _screenRect;

            // With isReRead and more than one sender, every sender is first set to scaling mode 1.
            // The mosaic first pass then walks the list from index 0, and ParseVideoMosaicData
            // starts the normal chain when it reaches the end. Clearing _isFirst keeps a later
            // pass from repeating this.
            if (_senderList.Count > 1 && _isFirst)
            {
                _isFirst = false;
                WriteVideoScalingModeNo(_selectedPortName, _senderList, 1);

                CustomTransform.Delay(100, 1);
                ReadVideoMosaicData(_senderList[_readIndex], false);
            }
            else
            {
                // Normal chain per sender: scaling mode, offset, input cut, window rect, mosaic,
                // input source type, input source, real DVI, then the next sender.
                ReadVideoScalingMode(_readIndex);
            }
        }

        /// <summary>
        /// Starts one sender's chain and also tests for the end: once readIndex passes the last
        /// sender, the collected info is reported as Success. An empty senderList therefore
        /// succeeds at once with only ScreenDPI filled.
        /// </summary>
        private void ReadVideoScalingMode(int readIndex)
        {
            if (readIndex >= _senderList.Count)
            {
                OnReadHandler(ReadResultType.Success, _resultInfo); 
                return;
            }

            // Only this step takes the address from _senderList; the later steps use the reply's
            // DesAddr, so the whole chain stays on one sender.
            PackageRequestReadData pack = TGProtocolParser.ReadSender_VideoScalingMode(
                _selectedPortName, _senderList[readIndex],
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                VideoTagType.ReadVideoScalingMode.ToString(), null, CompleteRequestDealing);

            // AwaitReply runs before sending, so a reply that arrives at once already matches the
            // awaited package.
            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// Each Read method here builds one request for senderIndex, marks it as awaited and sends
        /// it; the reply comes back through CompleteRequestDealing carrying the tag given here.
        /// </summary>
        private void ReadVideoOffset(byte senderIndex)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadSender_VideoScreenOffset(
                _selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                VideoTagType.ReadVideoScreenOffset.ToString(), null, CompleteRequestDealing);

            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }
        private void ReadVideoInputCut(byte senderIndex)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadSender_VideoInputCut(
                _selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                VideoTagType.ReadVideoInputCut.ToString(), null, CompleteRequestDealing);

            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }
        private void ReadVideoWindowRect(byte senderIndex)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadSender_VideoWindowRect(
                _selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                VideoTagType.ReadVideoWindowRect.ToString(), null, CompleteRequestDealing);

            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// The request is the same either way; only the tag differs, and it decides the parser:
        /// ReadVideoMosaicFirst goes to the first pass, ReadVideoMosaic to the normal chain.
        /// </summary>
        private void ReadVideoMosaicData(byte senderIndex, bool isContinueRead)
        {
            string name = VideoTagType.ReadVideoMosaicFirst.ToString();

            if (isContinueRead)
            {
                name = VideoTagType.ReadVideoMosaic.ToString();
            }

            PackageRequestReadData pack = TGProtocolParser.ReadSender_VideoMosaicData(
                _selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                name, null, CompleteRequestDealing);

            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }

        private void ReadInputVedioSource(byte senderIndex)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadSender_InputVedioSource(
               _selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               VideoTagType.ReadInputVedioSource.ToString(), null, CompleteRequestDealing);

            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }

        private void ReadVideoInputSource(byte senderIndex)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadSender_VideoInputSource(
               _selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               VideoTagType.ReadVideoInputSource.ToString(), null, CompleteRequestDealing);

            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }

        private void ReadVideoRealDVI(byte senderIndex)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadSender_VideoRealDvi(
              _selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
              VideoTagType.ReadVideoRealDVI.ToString(), null, CompleteRequestDealing);

            AwaitReply(pack);
            _proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// Completion callback shared by reads and the writes that pass it; it forwards the
        /// request's result codes and tag to RequestComplete.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request == null) return;

            var teg = e.Request.Tag;
            RequestComplete(e.Request.PackResult,
                            e.Request.CommResult,
                            (AckResults)e.Request.AckCode,
                            teg, e.Request
                            );
        }

        /// <summary>
        /// Any ack, comm or package result other than Success ends the read as Failed, whichever
        /// request it belonged to.
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // Replies to read requests that are no longer awaited are dropped. A reply is a new
            // package; the proxy hands it the request's UserToken, which is the request itself.
            if (pack is PackageRequestReadData && !ReferenceEquals(pack.UserToken, _waitingPack)) return;

            if (ackType != AckResults.Success || comRes != CommResults.Success || packageRes != PackageResults.Success)
            {
                OnReadHandler(ReadResultType.Failed, null);
                return;
            }

            // Tags come from VideoTagType.ToString(), so the name check maps them back. Unmatched
            // tags and the Set tags reach no case in the switch and are ignored.
            VideoTagType type = VideoTagType.Unknown;
            if (Enum.IsDefined(typeof(VideoTagType), strTag))
            {
                type = (VideoTagType)Enum.Parse(typeof(VideoTagType), strTag, true);
            }

            // Each case continues the chain: the parser stores its fields and sends the next read,
            // or it ends the read as Failed.
            switch(type)
            {
                case VideoTagType.ReadVideoScalingMode:
                    ParseVideoScalingMode(pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoScreenOffset:
                    ParseVideoScreenOffset(pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoInputCut:
                    ParseVideoInputCut(pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoWindowRect:
                    ParseVideoWindowRect(pack.DesAddr, pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoMosaic:
                    ParseVideoMosaicContinueData(pack.DesAddr, pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadInputVedioSource:

                    ParseInputVedioSource(pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoInputSource:
                    ParseVideoInputSource(pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoRealDVI:
                    ParseVideoRealDVI(pack.DesAddr, pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoMosaicFirst:
                    ParseVideoMosaicData(pack.DesAddr, pack as PackageRequestReadData);
                    break;
            }
        }

        private void ParseVideoScalingMode(PackageRequestReadData pack)
        {
            int readValue = 0;
            if (TGProtocolParser.ParseReadSender_VideoScalingMode(pack, out readValue))
            {
                _resultInfo.ScreenScalingType = (ScalingMode)readValue;
                // The next read goes to the same sender, addressed by the reply's DesAddr.
                ReadVideoOffset(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        private void ParseVideoScreenOffset(PackageRequestReadData pack)
        {
            byte[] bytes = null;
            if (TGProtocolParser.ParseReadSender_VideoScreenOffset(pack, out bytes))
            {
                // Each pair is read unsigned and then cast to short, so FF FF becomes -1, which
                // matches how WriteVideoOffset sends negatives.
                _resultInfo.ScreenOffsetX = (short)GetValue(bytes[0], bytes[1]);
                _resultInfo.ScreenOffsetY = (short)GetValue(bytes[2], bytes[3]);
                ReadVideoInputCut(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        private void ParseVideoInputCut(PackageRequestReadData pack)
        {
            byte[] bytes = null;
            if (TGProtocolParser.ParseReadSender_VideoInputCut(pack, out bytes))
            {
                int height = 0;
                int width = 0;
                int x = 0;
                int y = 0;

                x = GetValue(bytes[0], bytes[1]);
                y = GetValue(bytes[2], bytes[3]);
                height = GetValue(bytes[4], bytes[5]);
                width = GetValue(bytes[6], bytes[7]);

                // Despite the local names, the Rectangle gets X from bytes 4-5, Y from 6-7, Width
                // from 0-1 and Height from 2-3, which is the layout WriteVideoInputCut sends.
                _resultInfo.InputInterceptInfo = new InterceptInfo{Rect = new Rectangle(height, width, x, y)};
                ReadVideoWindowRect(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        private void ParseVideoWindowRect(int senderIndex, PackageRequestReadData pack)
        {
            byte[] bytes = null;
            if (TGProtocolParser.ParseReadSender_VideoWindowRect(pack, out bytes))
            {
                int height = 0;
                int width = 0;
                int x = 0;
                int y = 0;

                // Keyed by sender address and kept across all senders of one read.
                if (_resultInfo.OutputAreas == null)
                {
                    _resultInfo.OutputAreas = new Dictionary<int, Rectangle>();
                }

                x = GetValue(bytes[0], bytes[1]);
                y = GetValue(bytes[2], bytes[3]);
                height = GetValue(bytes[4], bytes[5]);
                width = GetValue(bytes[6], bytes[7]);

                // Same byte-to-Rectangle mapping as ParseVideoInputCut; the indexer overwrites any
                // existing entry for this sender.
                _resultInfo.OutputAreas[senderIndex] = new Rectangle(height, width, x, y);

                ReadVideoMosaicData(pack.DesAddr, true);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        private void ParseVideoMosaicContinueData(int senderIndex, PackageRequestReadData pack)
        {
            byte[] bytes = null;
            if (TGProtocolParser.ParseReadSender_VideoMosaicData(pack, out bytes))
            {
                int height = 0;
                int width = 0;
                int x = 0;
                int y = 0;

                if (_resultInfo.JointManage == null)
                {
                    _resultInfo.JointManage = new JointManager();
                }

                // The flag is only ever set here, never cleared, so one sender reporting 1 marks
                // the whole result as split.
                if (bytes[0] == 1)
                {
                    _resultInfo.JointManage.IsSplitJoint = true;
                }

                x = GetValue(bytes[1], bytes[2]);
                y = GetValue(bytes[3], bytes[4]);
                // Totals below 128 are raised to 128: a reported 64 becomes 128, while 300 stays
                // 300.
                _resultInfo.JointManage.TotalX = x < 128 ? 128 : x;
                _resultInfo.JointManage.TotalY = y < 128 ? 128 : y;

                if (_resultInfo.JointManage.JointAreaRects == null)
                {
                    _resultInfo.JointManage.JointAreaRects = new Dictionary<int, InterceptInfo>();
                }

                x = GetValue(bytes[5], bytes[6]);
                y = GetValue(bytes[7], bytes[8]);
                height = GetValue(bytes[9], bytes[10]);
                width = GetValue(bytes[11], bytes[12]);
                // Width comes from bytes 5-6, height from 7-8, X from 9-10 and Y from 11-12,
                // matching WriteVideoMosaicData. Add throws if this sender address already has an
                // entry, as happens when _senderList holds it twice.
                _resultInfo.JointManage.JointAreaRects.Add(senderIndex, new InterceptInfo { Rect = new Rectangle(height, width, x, y) });


                ReadInputVedioSource(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// First-pass parser: it builds a JointManager from the reply only to write it back, and it
        /// leaves _resultInfo untouched.
        /// </summary>
        private void ParseVideoMosaicData(int senderIndex, PackageRequestReadData pack)
        {
            byte[] bytes = null;
            if (TGProtocolParser.ParseReadSender_VideoMosaicData(pack, out bytes))
            {
                JointManager joint = new JointManager();
                // Always true, so the write-back below sends 1 in byte 0.
                joint.IsSplitJoint = true;

                int height = 0;
                int width = 0;
                int x = 0;
                int y = 0;
                
                x = GetValue(bytes[1], bytes[2]);
                y = GetValue(bytes[3], bytes[4]);
                // Same 128 floor as the normal chain.
                joint.TotalX = x < 128 ? 128 : x;
                joint.TotalY = y < 128 ? 128 : y;

                if (joint.JointAreaRects == null)
                {
                    joint.JointAreaRects = new Dictionary<int, InterceptInfo>();
                }

                x = GetValue(bytes[5], bytes[6]);
                y = GetValue(bytes[7], bytes[8]);
                height = GetValue(bytes[9], bytes[10]);
                width = GetValue(bytes[11], bytes[12]);
                joint.JointAreaRects.Add(senderIndex, new InterceptInfo { Rect = new Rectangle(height, width, x, y) });

                // A sender whose flag byte is not 1 gets its own totals and area written back with
                // the flag set, followed by a delay; senders already at 1 are left as they are.
                if (bytes[0] != 1)
                {
                    // Has no callback, so the reply to this write cannot end the read.
                    WriteVideoMosaicDataNo(_selectedPortName, pack.DesAddr, joint);
                    CustomTransform.Delay(1000, 10);
                }

                // DesAddr is looked up in _senderList. When it is the last entry, the pass waits
                // 3 s and restarts the normal chain from index 0.
                // Otherwise it reads the next sender in the list.
                int nextPosition = _senderList.IndexOf(pack.DesAddr) + 1;
                // Example with the list [2, 5, 7]: DesAddr 5 sits at index 1, so sender 7 is read
                // next; DesAddr 7 gives 3, which ends the pass. An address missing from the list
                // gives -1 + 1 = 0, which restarts the pass at the first sender.
                if (nextPosition >= _senderList.Count)
                {
                    _readIndex = 0;
                    // This wait, together with the delay after each rewritten sender, counts
                    // against the 15 s read timeout.
                    CustomTransform.Delay(3000, 30);
                    ReadVideoScalingMode(0);
                }
                else
                {
                    ReadVideoMosaicData(_senderList[nextPosition], false);
                }
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        private void ParseInputVedioSource(PackageRequestReadData pack)
        {
            int readValue = 0;
            if (TGProtocolParser.ParseReadSender_InputVedioSource(pack, out readValue))
            {
                // A source number not defined in InputVedioSourceType falls back to HDMI.
                if (Enum.IsDefined(typeof(InputVedioSourceType), readValue))
                {
                    _resultInfo.InputSource = (InputVedioSourceType)readValue;
                }
                else
                {
                    _resultInfo.InputSource = InputVedioSourceType.HDMI;
                }

                ReadVideoInputSource(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        private void ParseVideoInputSource(PackageRequestReadData pack)
        {
            byte[] bytes = null;
            if (TGProtocolParser.ParseReadSender_VideoInputSource(pack, out bytes))
            {
                int width = 0;
                int height = 0;

                width = GetValue(bytes[0], bytes[1]);
                height = GetValue(bytes[2], bytes[3]);
                _resultInfo.InputDPI = new Size(width, height);

                // The rate comes from bytes 4-5, after width and height.
                _resultInfo.SourceRate = GetValue(bytes[4], bytes[5]);

                ReadVideoRealDVI(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// Position in _senderList of the sender the normal chain is reading.
        /// </summary>
        private int _readIndex = 0;
        /// <summary>
        /// Set from isReRead; true asks ReadHw to run the mosaic first pass.
        /// </summary>
        private bool _isFirst = true;
        // The read request whose reply the chain is waiting for; null when no read is pending.
        private PackageBase _waitingPack = null;

        // Marks pack as the awaited read. The proxy hands its UserToken, the request itself, to the reply.
        private void AwaitReply(PackageBase pack)
        {
            _waitingPack = pack;
            pack.UserToken = pack;
        }

        /// <summary>
        /// Last step for a sender: stores its real DVI rectangle and moves _readIndex on to the
        /// next sender.
        /// </summary>
        private void ParseVideoRealDVI(int senderIndex, PackageRequestReadData pack)
        {
            byte[] bytes = null;
            if (TGProtocolParser.ParseReadSender_VideoRealDvi(pack, out bytes))
            {
                int width = 0;
                int height = 0;
                int x = 0;
                int y = 0;

                // The Rectangle gets X from bytes 2-3, Y from 4-5, Width from 6-7 and Height from
                // 0-1.
                x = GetValue(bytes[6], bytes[7]);
                width = GetValue(bytes[2], bytes[3]);
                height = GetValue(bytes[4], bytes[5]);
                y = GetValue(bytes[0], bytes[1]);

                // Created for the first sender and kept for the rest of the read.
                if (_resultInfo.RealDVIRect == null)
                {
                    _resultInfo.RealDVIRect = new Dictionary<int, Rectangle>();
                }

                // If either size exceeds the screen, both are replaced by the screen size: on a
                // 1920x1080 screen, a read of 2000 by 500 becomes 1920 by 1080.
                if (_resultInfo.ScreenDPI.Width < x || _resultInfo.ScreenDPI.Height < y)
                {
                    x = _resultInfo.ScreenDPI.Width;
                    y = _resultInfo.ScreenDPI.Height;
                }

                // Add throws if this sender address already has an entry.
                _resultInfo.RealDVIRect.Add(senderIndex, new Rectangle(width, height, x, y));

                // The pre-increment stores the new index before the call, so ReadVideoScalingMode
                // tests and reads the next sender.
                ReadVideoScalingMode(++_readIndex);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        private bool _isReadData = false;

        /// <summary>
        /// Decodes one flat block with fixed offsets: byte 0 is the scaling mode, byte 21 the split
        /// flag, byte 34 the input source, bytes 35-40 the input width, height and rate, and bytes
        /// 1-20 the rectangles that depend on the mode.
        /// </summary>
        private void ParseResult(int senderIndex, byte[] bytes)
        {
            ReadHardInfo readHardwareinfo = new ReadHardInfo();

            readHardwareinfo.ScreenScalingType = (ScalingMode)bytes[0];

            if (bytes[21] == 1)
            {
                readHardwareinfo.JointManage = new JointManager();
                readHardwareinfo.JointManage.IsSplitJoint = true;
            }

            int height = 0;
            int width = 0;
            int x = 0;
            int y = 0;

            try
            {
                height = bytes[34];
                if (Enum.IsDefined(typeof(InputVedioSourceType), height))
                {
                    readHardwareinfo.InputSource = (InputVedioSourceType)height;
                }
                else
                {
                    readHardwareinfo.InputSource = InputVedioSourceType.HDMI;
                }
            }
            catch
            {
                // An exception while reading or checking byte 34 also falls back to HDMI.
                readHardwareinfo.InputSource = InputVedioSourceType.HDMI;
            }

            width = GetValue(bytes[35], bytes[36]);
            height = GetValue(bytes[37], bytes[38]);
            readHardwareinfo.InputDPI = new Size(width, height);


            readHardwareinfo.SourceRate = GetValue(bytes[39], bytes[40]);
            readHardwareinfo.ScreenDPI = _screenRect;

            // Disable places a screen-sized output at the read offset; CustomZoom reads both the
            // input cut and the output rectangle; FullXZoom uses the whole input and the whole
            // screen. Any other mode leaves both unset.
            switch (readHardwareinfo.ScreenScalingType)
            {
                // 无
                case ScalingMode.Disable:
                    short screenOffsetX = (short)GetValue(bytes[1], bytes[2]);
                    short screenOffsetY = (short)GetValue(bytes[3], bytes[4]);
                    readHardwareinfo.OutputAreas = new Dictionary<int, Rectangle>();
                    readHardwareinfo.OutputAreas.Add(senderIndex, new Rectangle(screenOffsetX, screenOffsetY, readHardwareinfo.ScreenDPI.Width, readHardwareinfo.ScreenDPI.Height));
                    break;
                // 完整缩放
                case ScalingMode.CustomZoom:
                    width = GetValue(bytes[5], bytes[6]);
                    height = GetValue(bytes[7], bytes[8]);
                    x = GetValue(bytes[9], bytes[10]);
                    y = GetValue(bytes[11], bytes[12]);
                    readHardwareinfo.InputInterceptInfo = new InterceptInfo { Rect = new Rectangle(x, y, width, height) };

                    readHardwareinfo.OutputAreas = new Dictionary<int, Rectangle>();
                    width = GetValue(bytes[13], bytes[14]);
                    height = GetValue(bytes[15], bytes[16]);
                    x = GetValue(bytes[17], bytes[18]);
                    y = GetValue(bytes[19], bytes[20]);
                    readHardwareinfo.OutputAreas.Add(senderIndex, new Rectangle(x, y, width, height));
                    break;
                case ScalingMode.FullXZoom:
                    readHardwareinfo.InputInterceptInfo = new InterceptInfo { Rect = new Rectangle(0, 0, readHardwareinfo.InputDPI.Width, readHardwareinfo.InputDPI.Height) };
                    readHardwareinfo.OutputAreas = new Dictionary<int, Rectangle>();
                    readHardwareinfo.OutputAreas.Add(senderIndex, new Rectangle(0, 0, readHardwareinfo.ScreenDPI.Width, readHardwareinfo.ScreenDPI.Height));
                    break;
            }




        }

        /// <summary>
        /// Little-endian 16-bit value: 0x34, 0x12 gives 0x1234 = 4660. The result always lies
        /// between 0 and 65535; callers cast to short where they need a sign.
        /// </summary>
        private int GetValue(byte lowbyte, byte highbyte)
        {
            return lowbyte + (highbyte << 8);
        }

        #endregion

        #region 读取结束处理

        /// <summary>
        /// Has a 15 s period, but OnReadHandler disarms it on its first firing, so it ends a read
        /// at most once.
        /// </summary>
        private Timer _timer = null;

        #endregion

        /// <summary>
        /// These names are sent as request tags and parsed back in RequestComplete, so both sides
        /// stay in step under a rename; Unknown is the fallback for tags that match no name.
        /// </summary>
        private enum VideoTagType
        {
            ReadVideoScalingMode,
            SetVideoScalingMode,
            ReadVideoScreenOffset,
            SetVideoScreenOffset,
            ReadVideoInputCut,

            SetVideoInputCut,
            ReadVideoWindowRect,
            SetVideoWindowRect,
            ReadVideoMosaic,
            SetVideoMosaic,

            ReadInputVedioSource,
            SetInputVedioSource,
            ReadVideoInputSource,
            SetVideoInputSource,
            ReadVideoRealDVI,

            ReadVideoMosaicFirst,

            Unknown
        }

    }
}
