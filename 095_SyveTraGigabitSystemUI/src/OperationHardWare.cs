/*
 * Reads a fixed set of video parameters from a list of devices through an ILCTServerBaseProxy, and
 * writes single parameters back to them. ReadVideoInfo starts a worker thread and a 15-second
 * timer. The thread sends the first read request, and every later step is driven by replies:
 * CompleteRequestDealing and RequestComplete route each reply by its Tag string to a Parse method.
 * That method stores its values in the shared _resultInfo and sends the next read, device by
 * device. _waitingPack marks the one read whose reply is still accepted, and OnReadHandler ends
 * the run by reporting Success or Failed once to the caller's handler. The write methods pack
 * values as little-endian 16-bit fields and stay outside that chain, except that their failed
 * replies also reach RequestComplete's error branch.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ProtocolEnum;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;

    /// <summary>
    /// 操作卡对象
    /// </summary>
    public class OperationHardWare
    {
        /// <summary>
        /// 委托返回信息
        /// </summary>
        public enum ReadResultType
        {
            /// <summary>
            /// 操作成功
            /// </summary>
            Success = 0,

            /// <summary>
            /// 操作失败
            /// </summary>
            Failed = 1,

            /// <summary>
            /// 拼接配置异常
            /// </summary>
            ScreenDifferent = 2,

            /// <summary>
            /// 检测到未连接着异常设备
            /// </summary>
            SenderError = 3,
        }

        /// <summary>
        /// 写视频参数的委托
        /// </summary>
        /// <param name="isSuccess">true:成功；false:失败</param>
        public delegate void WriteVideoHandler(bool isSuccess);

        /// <summary>
        /// 读的委托
        /// </summary>
        /// <param name="readResutlType">状态枚举值</param>
        /// <param name="info">读取的视频参数的信息</param>
        public delegate void ReadVideoHandler(ReadResultType readResutlType, ReadHardInfo info);

        /// <summary>
        /// 视频操作标识的枚举
        /// </summary>
        private enum VideoTagType
        {
            /// <summary>
            /// Member names double as request Tag strings: they are sent through ToString and
            /// matched back in RequestComplete, so renaming a member changes the tag that replies
            /// already in flight are matched against.
            /// </summary>
            ReadVideoScalingMode = 0,

            SetVideoScalingMode = 1,

            ReadVideoScreenOffset = 2,

            SetVideoScreenOffset = 3,

            ReadVideoInputCut = 4,

            SetVideoInputCut = 5,

            ReadVideoWindowRect = 6,

            SetVideoWindowRect = 7,

            ReadVideoMosaic = 8,

            SetVideoMosaic = 9,

            ReadInputVedioSource = 10,

            SetInputVedioSource = 11,

            ReadVideoInputSource = 12,

            SetVideoInputSource = 13,

            ReadVideoRealDVI = 14,

            /// <summary>
            /// Tag of the splice read in the prepass; its reply goes to ParseVideoMosaicData
            /// instead of ParseVideoMosaicContinueData.
            /// </summary>
            ReadVideoMosaicFirst = 15,

            /// <summary>
            /// Used when a reply's Tag matches no member name; no switch case handles it, so such
            /// replies are ignored.
            /// </summary>
            Unknown = 16,
        };

        /// <summary>
        /// 读委托
        /// </summary>
        private ReadVideoHandler _readHandler = null;

        /// <summary>
        /// 写委托
        /// </summary>
        private WriteVideoHandler _writeHandler = null;

        /// <summary>
        /// 目标号的列表
        /// </summary>
        private List<byte> _senderList;

        /// <summary>
        /// 目标号的索引
        /// </summary>
        private int _readIndex;

        /// <summary>
        /// 读取的视频参数的信息
        /// </summary>
        private ReadHardInfo _resultInfo;

        /// <summary>
        /// 通讯端口
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 代理
        /// </summary>
        private ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 屏体大小
        /// </summary>
        private Rectangle _screenRect;

        /// <summary>
        /// 定时器
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// 上报结果的锁
        /// </summary>
        private readonly object _reportLock = new object();

        /// <summary>
        /// 正在等待回复的读报文；没有读时为null
        /// </summary>
        private PackageBase _waitingPack;

        /// <summary>
        /// 把读报文记为正在等待的报文；代理把它的UserToken（即请求本身）带给回复
        /// </summary>
        private void AwaitReply(PackageBase pack)
        {
            // Only the most recent read is awaited, so overwriting this field makes
            // RequestComplete drop any reply to an earlier read.
            this._waitingPack = pack;
            // The request serves as its own token, so RequestComplete can compare a reply's
            // UserToken with _waitingPack by reference.
            pack.UserToken = pack;
        }
        /// <summary>
        /// Detaches the caller's read handler and stops the timeout. _waitingPack is left as it is,
        /// so a reply already in flight can still advance the chain, but when OnReadHandler is
        /// reached it finds no handler and reports nothing. Because _readHandler is null
        /// afterwards, ReadVideoInfo accepts a new run.
        /// </summary>
        public void Stop()
        {
            _readHandler = null;
            // Due time and period of -1 disable the timer without disposing it, so ReadVideoInfo
            // can arm it again.
            if (_timer != null)
                _timer.Change(-1, -1);
        }
        /// <summary>
        /// The single exit of a read run. It is reached from the timer, from any failed reply or
        /// failed parse, and from ReadVideoScalingMode once every device has been read. This class
        /// reports only Success or Failed, and passes null info on failure.
        /// </summary>
        private void OnReadHandler(ReadResultType readResutlType, ReadHardInfo info)
        {
            // Stops further 15-second ticks before reporting.
            if (_timer != null) _timer.Change(-1, -1);
            // Replies to reads sent before this point are dropped from now on.
            _waitingPack = null;
            // The lock together with the null check delivers at most one result per run: the timer
            // thread and a reply thread can both arrive here, and whichever comes second finds
            // _readHandler already null.
            lock (_reportLock)
            if (_readHandler != null)
            {
                // BeginInvoke runs the handler asynchronously, so it executes on another thread
                // and this method does not wait for it to finish.
                _readHandler.BeginInvoke(readResutlType, info, null, null);
                CustomTransform.Delay(50, 2);
                // Clearing the handler is what lets ReadVideoInfo start the next run; until this
                // line runs, ReadVideoInfo returns false.
                _readHandler = null;
            }
        }
        /// <summary>
        /// Calls _writeHandler synchronously on the current thread, only when one is set.
        /// </summary>
        private void OnWriteVideoHandler(bool isSuccess)
        {
            if (_writeHandler != null)
            {
                _writeHandler.Invoke(isSuccess);
            }
        }
        #region 构造方法
        /// <summary>
        /// Every ReadVideoInfo call overwrites this field with isReRead. ReadHw runs the splice
        /// prepass only while it is true and clears it at once, so the initial value never decides
        /// anything.
        /// </summary>
        private bool _isFirst = true;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="proxy">代理</param>
        public OperationHardWare(ILCTServerBaseProxy proxy)
        {
            this._proxy = proxy;
            // Created disabled (due time and period -1); only ReadVideoInfo arms it.
            this._timer = new Timer(new TimerCallback(TimerOutCallBack), null, -1, -1);
        }
        /// <summary>
        /// Timeout path: reports Failed with null info whether or not a reply is still pending.
        /// OnReadHandler then clears _waitingPack, so a late reply is dropped.
        /// </summary>
        private void TimerOutCallBack(Object state)
        {
            OnReadHandler(ReadResultType.Failed, null);
        }
        /// <summary>
        /// 读视频信息
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderList">目标号的列表</param>
        /// <param name="screenRect">屏体大小</param>
        /// <param name="readHandler">读消息委托</param>
        public bool ReadVideoInfo(string commPort, List<byte> senderList, Rectangle screenRect, bool isReRead, ReadVideoHandler readHandler)
        {
            // One run at a time: a second call while a handler is attached returns false and
            // changes no state. senderList must not be null, since ReadHw reads its Count on the
            // worker thread.
            if (_readHandler != null) return false;
            this._readHandler = readHandler;
            this._senderList = senderList;
            this._selectedPortName = commPort;
            this._screenRect = screenRect;
            // isReRead decides whether ReadHw runs the splice prepass, which also needs more than
            // one listed device.
            this._isFirst = isReRead;
            // Every run starts the regular sequence at list position 0.
            this._readIndex = 0;
            // The worker thread only sends the first request or requests. The rest of the run
            // continues inside the reply callbacks, because each Parse method sends the next read.
            Thread readThread = new Thread(new ThreadStart(this.ReadHw));
            readThread.Start();
            // First tick after 15 s, then every 15 s until OnReadHandler stops the timer. The
            // limit covers the whole run, prepass delays included, not each step.
            _timer.Change(15000, 15000);
            return true;
        }

        /// <summary>
        /// 写视频自适应模式
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderList">目标号的列表</param>
        /// <param name="scalingModeValue">自适应模式值：0:非法；1:标准等比例缩放(默认)；2:全屏缩放；3:自选缩放</param>
        /// <returns>true:成功；false:失败</returns>
        public bool WriteVideoScalingMode(string commPort, List<byte> senderList, byte scalingModeValue)
        {
            // One request per device, sent without waiting for replies. The method returns true as
            // soon as all requests are handed to the proxy, so the result says nothing about the
            // devices. An empty list sends nothing and still returns true.
            foreach (byte sender in senderList)
            {
                PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoScalingMode(commPort, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoScalingMode.ToString(), false, scalingModeValue, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
                this._proxy.SendRequestWriteData(pack);
            }
            return true;
        }

        /// <summary>
        /// Same request as WriteVideoScalingMode but with no completion handler. Its replies are
        /// not routed to CompleteRequestDealing, so a failed write here cannot end the read run
        /// through RequestComplete's error branch. ReadHw uses it before the splice prepass.
        /// </summary>
        private void WriteVideoScalingModeNo(string commPort, List<byte> senderList, byte scalingModeValue)
        {
            foreach (byte sender in senderList)
            {
                PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoScalingMode(commPort, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoScalingMode.ToString(), false, scalingModeValue, null, null);
                this._proxy.SendRequestWriteData(pack);
            }
        }

        /// <summary>
        /// 写视频屏幕偏移
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderIndex">目标号</param>
        /// <param name="offsetX">水平偏移值,[-32768, 32768] </param>
        /// <param name="offsetY">垂直偏移值,[-32768, 32768]</param>
        public void WriteVideoOffset(string commPort, byte senderIndex, short offsetX, short offsetY)
        {
            // Low byte first. Shifting the sign-extended value keeps the two's-complement bytes,
            // so -200 (0xFF38) is sent as 0x38, 0xFF, and ParseVideoScreenOffset reads it back
            // through a cast to short.
            byte[] bytes = new byte[4];
            bytes[0] = (byte)offsetX;
            bytes[1] = (byte)(offsetX >> 8);
            bytes[2] = (byte)offsetY;
            bytes[3] = (byte)(offsetY >> 8);
            PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoScreenOffset(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoScreenOffset.ToString(), false, bytes, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// 写视频输入裁剪
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderIndex">目标号</param>
        /// <param name="rect">输入裁剪的大小</param>
        public void WriteVideoInputCut(string commPort, byte senderIndex, Rectangle rect)
        {
            // Layout is width, height, X, Y, each as two little-endian bytes. Example: 1920×1080
            // at (0,0) gives 80 07 38 04 00 00 00 00; values above 65535 lose their upper bits.
            byte[] bytes = new byte[8];
            bytes[0] = (byte)rect.Width;
            bytes[1] = (byte)(rect.Width >> 8);
            bytes[2] = (byte)rect.Height;
            bytes[3] = (byte)(rect.Height >> 8);
            bytes[4] = (byte)rect.X;
            bytes[5] = (byte)(rect.X >> 8);
            bytes[6] = (byte)rect.Y;
            bytes[7] = (byte)(rect.Y >> 8);
            PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoInputCut(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoInputCut.ToString(), false, bytes, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// 写视频窗口输出大小
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderIndex">目标号</param>
        /// <param name="rect">窗口输出大小</param>
        public void WriteVideoWindowRect(string commPort, byte senderIndex, Rectangle rect)
        {
            // Same width, height, X, Y layout as WriteVideoInputCut, and the order in which
            // ParseVideoWindowRect reads it back.
            byte[] bytes = new byte[8];
            bytes[0] = (byte)rect.Width;
            bytes[1] = (byte)(rect.Width >> 8);
            bytes[2] = (byte)rect.Height;
            bytes[3] = (byte)(rect.Height >> 8);
            bytes[4] = (byte)rect.X;
            bytes[5] = (byte)(rect.X >> 8);
            bytes[6] = (byte)rect.Y;
            bytes[7] = (byte)(rect.Y >> 8);
            PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoWindowRect(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoWindowRect.ToString(), false, bytes, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// 写视频输入源拼接
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderList">目标号的列表</param>
        /// <param name="jointManager">拼接管理对象</param>
        public void WriteVideoMosaicData(string commPort, List<byte> senderList, JointManager jointManager)
        {
            // Every device gets the same jointManager; the single-device overload picks each
            // device's own area from it.
            foreach (byte sender in senderList)
            {
                WriteVideoMosaicData(commPort, sender, jointManager);
            }
        }

        /// <summary>
        /// 写视频输入源拼接
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderIndex">目标号</param>
        /// <param name="jointManager">拼接管理对象</param>
        public void WriteVideoMosaicData(string commPort, byte senderIndex, JointManager jointManager)
        {
            // 13-byte layout: byte 0 is the split flag (1 or 0), bytes 1–4 are TotalX and TotalY,
            // and bytes 5–12 are this device's area as width, height, X, Y, each little-endian.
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
                // A device with no entry in JointAreaRects gets zeros in bytes 5–12; a null
                // jointManager leaves all 13 bytes zero.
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
            PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoMosaicData(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoMosaic.ToString(), false, bytes, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// Same 13-byte layout as WriteVideoMosaicData, sent without a completion handler.
        /// ParseVideoMosaicData calls it from inside a reply callback, and its reply is not routed
        /// back into RequestComplete.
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
            PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoMosaicData(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoMosaic.ToString(), false, bytes, null, null);
            this._proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// 写输入视频源
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderList">目标号的列表</param>
        /// <param name="inputVedioSource">输入视频源[0：VGA；1：DVI；2：YUV；3：HDMI]</param>
        public void WriteInputVedioSource(string commPort, List<byte> senderList, int inputVedioSource)
        {
            foreach (byte sender in senderList)
            {
                // Only the low 8 bits of inputVedioSource are sent; for example, 259 goes out as
                // 3.
                PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_InputVedioSource(commPort, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetInputVedioSource.ToString(), false, (byte)inputVedioSource, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
                this._proxy.SendRequestWriteData(pack);
            }
        }

        /// <summary>
        /// 写视频源参数
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="senderIndex">目标号</param>
        /// <param name="inputWidth">输入视频宽度</param>
        /// <param name="inputHeight">输入视频高度</param>
        /// <param name="inputRate">输入视频刷新频率</param>
        public void WriteVideoInputSource(string commPort, byte senderIndex, int inputWidth, int inputHeight, int inputRate)
        {
            // Width, height and rate as two little-endian bytes each; for example, 1920, 1080, 60
            // gives 80 07 38 04 3C 00.
            byte[] bytes = new byte[6];
            bytes[0] = (byte)inputWidth;
            bytes[1] = (byte)(inputWidth >> 8);
            bytes[2] = (byte)inputHeight;
            bytes[3] = (byte)(inputHeight >> 8);
            bytes[4] = (byte)inputRate;
            bytes[5] = (byte)(inputRate >> 8);
            PackageRequestWriteData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_VideoInputSource(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.SetVideoInputSource.ToString(), false, bytes, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._proxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// 读硬件的线程
        /// </summary>
        private void ReadHw()
        {
            // A fresh result object per run. Every Parse method in the regular sequence fills part
            // of it, and Success reports this object.
            _resultInfo = new ReadHardInfo();
            // ScreenDPI holds the caller's screen rectangle; ParseVideoRealDVI clamps device sizes
            // against it.
            _resultInfo.ScreenDPI = _screenRect;
            //srm-537及以上版本要求读拼接配置前写自适应模式
            if (_senderList.Count > 1 && _isFirst)
            {
                // Cleared before the prepass, so one run executes it at most once.
                _isFirst = false;
                // Writes scaling mode 1 to every listed device without awaiting the replies.
                WriteVideoScalingModeNo(_selectedPortName, _senderList, 1);
                // Pauses through CustomTransform.Delay between the writes and the first splice
                // read.
                CustomTransform.Delay(100, 1);
                // Starts the splice prepass at the first listed device with the first-pass tag. The
                // regular sequence is started from ParseVideoMosaicData after the last device, so
                // this branch returns instead of falling through.
                ReadVideoMosaicData(_senderList[_readIndex], false);
                return;
            }
            // Without the prepass the regular sequence starts at position 0. With an empty list,
            // ReadVideoScalingMode reports Success at once, with only ScreenDPI set.
            ReadVideoScalingMode(_readIndex);
        }

        /// <summary>
        /// 读视频自适应模式
        /// </summary>
        /// <param name="readIndex">读取的索引</param>
        private void ReadVideoScalingMode(int readIndex)
        {
            // Reaching the end of the list is the only success path: after the last device's
            // RealDVI reply, _readIndex equals Count. Example: with two devices, positions 0 and 1
            // are read and position 2 reports Success.
            if (readIndex >= _senderList.Count)
            {
                OnReadHandler(ReadResultType.Success, _resultInfo);
                return;
            }

            // Only this step picks the device by list position. Each later step addresses the
            // device taken from the reply's DesAddr, in this order: scaling mode, screen offset,
            // input cut, window rect, splice, input source type, input source parameters, real
            // DVI, then the next position's scaling mode.
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_VideoScalingMode(_selectedPortName, _senderList[readIndex], CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.ReadVideoScalingMode.ToString(), null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 读视频屏幕偏移
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        private void ReadVideoOffset(byte senderIndex)
        {
            // Sent from ParseVideoScalingMode to the device that replied; the reply goes to
            // ParseVideoScreenOffset.
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_VideoScreenOffset(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.ReadVideoScreenOffset.ToString(), null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 读视频输入裁剪
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        private void ReadVideoInputCut(byte senderIndex)
        {
            // Sent from ParseVideoScreenOffset; the reply goes to ParseVideoInputCut.
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_VideoInputCut(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.ReadVideoInputCut.ToString(), null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 读视频窗口输出大小
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        private void ReadVideoWindowRect(byte senderIndex)
        {
            // Sent from ParseVideoInputCut; the reply goes to ParseVideoWindowRect.
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_VideoWindowRect(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.ReadVideoWindowRect.ToString(), null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 读视频拼接
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        /// <param name="isContinueRead">是否进入连续读状态</param>
        private void ReadVideoMosaicData(byte senderIndex, bool isContinueRead)
        {
            string videoTagType = VideoTagType.ReadVideoMosaic.ToString();
            // The tag alone decides how the reply is parsed: ReadVideoMosaicFirst goes to
            // ParseVideoMosaicData in the prepass, and ReadVideoMosaic goes to
            // ParseVideoMosaicContinueData in the regular sequence.
            if (!isContinueRead)
            {
                videoTagType = VideoTagType.ReadVideoMosaicFirst.ToString();
            }
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_VideoMosaicData(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, videoTagType, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 读输入视频信息
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        private void ReadInputVedioSource(byte senderIndex)
        {
            // Sent from ParseVideoMosaicContinueData; the reply goes to ParseInputVedioSource.
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_InputVedioSource(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.ReadInputVedioSource.ToString(), null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 读输入视频源参数
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        private void ReadVideoInputSource(byte senderIndex)
        {
            // Sent from ParseInputVedioSource; the reply goes to ParseVideoInputSource.
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_VideoInputSource(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.ReadVideoInputSource.ToString(), null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 读视频实际DVI大小
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        private void ReadVideoRealDVI(byte senderIndex)
        {
            // Last read of a device, sent from ParseVideoInputSource; its parser advances
            // _readIndex to the next device.
            PackageRequestReadData pack = global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSender_VideoRealDvi(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, VideoTagType.ReadVideoRealDVI.ToString(), null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this.AwaitReply(pack);
            this._proxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 报文信息返回处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">返回信息</param>
        /// <remarks>专用于配置命令</remarks>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies without a Request object are ignored. The request itself is passed on so
            // that RequestComplete can compare its UserToken with _waitingPack.
            if (e.Request != null)
            {
                string tag = e.Request.Tag;
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, tag, e.Request);
            }
        }

        /// <summary>
        /// 报文返回后数据处理,读返回后，处理数据显示界面
        /// </summary>
        /// <param name="packageRes">报文工作状态</param>
        /// <param name="comRes">通讯状态</param>
        /// <param name="ackType">确认码</param>
        /// <param name="strTag">报文标记</param>
        /// <param name="pack">报文</param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // 不再等待的读报文的回复直接丢弃（回复是新对象，代理把请求的UserToken带给它）
            if (pack is PackageRequestReadData && !ReferenceEquals(pack.UserToken, _waitingPack)) return;
            // 如果有异常情况，则直接进行错误处理并返回
            if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)
            {
                // Any failed status ends the run. This holds for a read reply and equally for a
                // reply to a write sent with CompleteRequestDealing; write replies skip the
                // _waitingPack filter, so a failing write during a run reports Failed for the
                // read.
                OnReadHandler(ReadResultType.Failed, null);
                return;
            }

            VideoTagType requestType = VideoTagType.Unknown;
            // IsDefined matches the name case-sensitively, while Parse ignores case. A tag that is
            // not a member name stays Unknown and falls through the switch.
            if (Enum.IsDefined(typeof(VideoTagType), strTag))
            {
                requestType = (VideoTagType)Enum.Parse(typeof(VideoTagType), strTag, true);
            }
            // 查看返回的数据段，根据返回的Tag，判断并且解析返回的数据
            switch (requestType)
            {
                case VideoTagType.ReadVideoScalingMode:
                    // Each Read case hands the reply to the parser for that step. The parser
                    // stores its values and sends the next request, so the chain stops only on
                    // success, failure or timeout.
                    ParseVideoScalingMode(pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoScreenOffset:
                    ParseVideoScreenOffset(pack as PackageRequestReadData);
                    break;
                case VideoTagType.ReadVideoInputCut:
                    ParseVideoInputCut(pack as PackageRequestReadData);

                    break;
                case VideoTagType.ReadVideoWindowRect:
                    // Parsers that fill per-device dictionaries receive DesAddr, the address of
                    // the device that replied.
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
                // Successful write replies need no action; they neither advance nor end a read
                // run.
                case VideoTagType.SetVideoScalingMode:
                    break;
                case VideoTagType.SetVideoScreenOffset:
                    break;
                case VideoTagType.SetVideoInputCut:
                    break;
                case VideoTagType.SetVideoWindowRect:
                    break;
                case VideoTagType.SetVideoMosaic:
                    break;
                case VideoTagType.SetInputVedioSource:
                    break;
                case VideoTagType.SetVideoInputSource:
                    break;
            }
        }

        #region 解析返回的数据
        /// <summary>
        /// 解析返回的视频自适应模式的数据
        /// </summary>
        /// <param name="pack">返回的包</param>
        private void ParseVideoScalingMode(PackageRequestReadData pack)
        {
            int scalingMode = 0;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoScalingMode(pack, out scalingMode))
            {
                // The value is cast to ScalingMode without a range check.
                _resultInfo.ScreenScalingType = (ScalingMode)scalingMode;
                //读视频屏幕偏移
                ReadVideoOffset(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的视频屏幕偏移的数据
        /// </summary>
        /// <param name="pack">返回的包</param>
        private void ParseVideoScreenOffset(PackageRequestReadData pack)
        {
            byte[] data = null;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoScreenOffset(pack, out data))
            {
                // The cast to short restores the sign of the 16-bit value: bytes 0x38, 0xFF give
                // 65336, which reads as -200.
                _resultInfo.ScreenOffsetX = (short)GetValue(data[0], data[1]);
                _resultInfo.ScreenOffsetY = (short)GetValue(data[2], data[3]);
                //读视频输入裁剪
                ReadVideoInputCut(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的视频带剪的数据
        /// </summary>
        /// <param name="pack">返回的包</param>
        private void ParseVideoInputCut(PackageRequestReadData pack)
        {
            byte[] data = null;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoInputCut(pack, out data))
            {
                int x = 0;
                int y = 0;
                int width = 0;
                int height = 0;
                //输入裁剪宽度
                width = NormalizeVideoExtent(GetValue(data[0], data[1]), _screenRect.Width);
                //输入裁剪高度
                height = NormalizeVideoExtent(GetValue(data[2], data[3]), _screenRect.Height);
                // GetValue never returns a negative, so this only maps 65535 to 0.
                x = NormalizeVideoOffset(GetValue(data[4], data[5]));
                //输入裁剪开始Y坐标
                y = NormalizeVideoOffset(GetValue(data[6], data[7]));
                // Replaced on every device, so after the run the last device's input cut remains.
                _resultInfo.InputInterceptInfo = new InterceptInfo { Rect = new Rectangle(x, y, width, height) };
                //窗口输出大小
                ReadVideoWindowRect(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的视频窗口的数据
        /// </summary>
        /// <param name="senderIndex">发送端索引</param>
        /// <param name="pack">返回的包</param>
        private void ParseVideoWindowRect(int senderIndex, PackageRequestReadData pack)
        {
            byte[] data = null;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoWindowRect(pack, out data))
            {
                int x = 0;
                int y = 0;
                int width = 0;
                int height = 0;
                // Created on the first device of the run and shared by all later devices.
                if (_resultInfo.OutputAreas == null)
                {
                    _resultInfo.OutputAreas = new Dictionary<int, Rectangle>();
                }
                //窗口宽度
                width = NormalizeVideoExtent(GetValue(data[0], data[1]), _screenRect.Width);
                //窗口高度
                height = NormalizeVideoExtent(GetValue(data[2], data[3]), _screenRect.Height);
                x = NormalizeVideoOffset(GetValue(data[4], data[5]));
                //窗口开始Y坐标
                y = NormalizeVideoOffset(GetValue(data[6], data[7]));
                // The indexer overwrites an existing entry, so a device listed twice keeps its
                // last window rectangle.
                _resultInfo.OutputAreas[senderIndex] = new Rectangle(x, y, width, height);
                //继续读取视频拼接
                ReadVideoMosaicData(pack.DesAddr, true);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的继续拼接的数据
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        /// <param name="pack">返回的包</param>
        private void ParseVideoMosaicContinueData(int senderIndex, PackageRequestReadData pack)
        {
            byte[] data = null;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoMosaicData(pack, out data))
            {
                int x = 0;
                int y = 0;
                int width = 0;
                int height = 0;
                // One JointManager is shared by all devices of the run and created on first use.
                if (_resultInfo.JointManage == null)
                {
                    _resultInfo.JointManage = new JointManager();
                }
                //拼接状态
                if (data[0] == 1)
                {
                    // IsSplitJoint is only ever set to true here, so one device reporting state 1
                    // marks the whole result as spliced.
                    _resultInfo.JointManage.IsSplitJoint = true;
                }
                //拼接开窗宽度
                width = NormalizeVideoExtent(GetValue(data[1], data[2]), _screenRect.Width);
                // Every device overwrites TotalX and TotalY, so the last device's totals remain.
                // Values below 128 are raised to 128; for example, a normalized width of 64
                // becomes 128.
                _resultInfo.JointManage.TotalX = (width < 128) ? 128 : width;
                //拼接开窗高度
                height = NormalizeVideoExtent(GetValue(data[3], data[4]), _screenRect.Height);
                _resultInfo.JointManage.TotalY = (height < 128) ? 128 : height;
                if (_resultInfo.JointManage.JointAreaRects == null)
                {
                    _resultInfo.JointManage.JointAreaRects = new Dictionary<int, InterceptInfo>();
                }
                //拼接数据宽度
                width = NormalizeVideoExtent(GetValue(data[5], data[6]), _screenRect.Width);
                //拼接数据高度
                height = NormalizeVideoExtent(GetValue(data[7], data[8]), _screenRect.Height);
                //拼接数据开始X坐标
                x = NormalizeVideoOffset(GetValue(data[9], data[10]));
                //拼接数据开始Y坐标
                y = NormalizeVideoOffset(GetValue(data[11], data[12]));

                // Add throws ArgumentException when this device address was already added, for
                // example a device listed twice.
                _resultInfo.JointManage.JointAreaRects.Add(senderIndex, new InterceptInfo { Rect = new Rectangle(x, y, width, height) });
                //读输入视频信息
                ReadInputVedioSource(pack.DesAddr);

            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的视频视频拼接的数据
        /// </summary>
        /// <param name="senderIndex">目标号</param>
        /// <param name="pack">返回的包</param>
        private void ParseVideoMosaicData(int senderIndex, PackageRequestReadData pack)
        {
            byte[] data = null;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoMosaicData(pack, out data))
            {
                //发送端返回被当成拼接，客户端也应该显示为拼接
                JointManager jointManager = new JointManager();
                // The prepass builds a local manager that is never stored in _resultInfo; the
                // regular sequence fills JointManage again from fresh reads.
                jointManager.IsSplitJoint = true;
                int x = 0;
                int y = 0;
                int width = 0;
                int height = 0;
                //拼接开窗宽度
                width = NormalizeVideoExtent(GetValue(data[1], data[2]), _screenRect.Width);
                // Same 128 floor as in ParseVideoMosaicContinueData; a normalized height of 0 or
                // 100 is likewise raised to 128.
                jointManager.TotalX = (width < 128) ? 128 : width;
                //拼接开窗高度
                height = NormalizeVideoExtent(GetValue(data[3], data[4]), _screenRect.Height);
                jointManager.TotalY = (height < 128) ? 128 : height;
                if (jointManager.JointAreaRects == null)
                {
                    jointManager.JointAreaRects = new Dictionary<int, InterceptInfo>();
                }
                //拼接数据宽度
                width = NormalizeVideoExtent(GetValue(data[5], data[6]), _screenRect.Width);
                //拼接数据高度
                height = NormalizeVideoExtent(GetValue(data[7], data[8]), _screenRect.Height);
                //拼接数据开始X坐标
                x = NormalizeVideoOffset(GetValue(data[9], data[10]));
                //拼接数据开始Y坐标
                y = NormalizeVideoOffset(GetValue(data[11], data[12]));
                // Only this device's area is added. When the device is not in splice state,
                // WriteVideoMosaicDataNo finds the entry under pack.DesAddr and sends the
                // rectangle back with split flag 1 and the normalized totals, raised to at least
                // 128.
                jointManager.JointAreaRects.Add(senderIndex, new InterceptInfo { Rect = new Rectangle(x, y, width, height) });
                //硬件不处于拼接状态时，写入拼接数据
                if (data[0] != 1)
                {
                    //发送一个拼接数据
                    WriteVideoMosaicDataNo(_selectedPortName, pack.DesAddr, jointManager);
                    //延时等待发送端处理
                    CustomTransform.Delay(1000, 10);
                }
                // The prepass walks the devices in list order: DesAddr is looked up in the list and
                // the next listed device is read. After the last one it starts the regular
                // sequence from position 0.
                int nextPosition = _senderList.IndexOf(pack.DesAddr) + 1;
                // Example with devices [3, 5]: a reply from 3 gives position 1, so device 5 is
                // read next; a reply from 5 gives 2, which reaches Count, so the regular sequence
                // begins. If DesAddr is not in the list, IndexOf returns -1 and the walk restarts
                // at position 0.
                if (nextPosition >= _senderList.Count)
                {
                    // Reset because ParseVideoRealDVI advances _readIndex from here.
                    _readIndex = 0;
                    //延时一段时间，等待硬件正确处理
                    CustomTransform.Delay(3000, 30);
                    //读输视频自适应模式
                    ReadVideoScalingMode(0);
                }
                else
                {
                    //继续读还未读的输入源
                    ReadVideoMosaicData(_senderList[nextPosition], false);
                }
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的输入视频源的数据
        /// </summary>
        /// <param name="pack">返回的包</param>
        private void ParseInputVedioSource(PackageRequestReadData pack)
        {
            int inputVedioSource = 0;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_InputVedioSource(pack, out inputVedioSource))
            {
                // The int from the parser is kept only if it names an InputVedioSourceType member;
                // any other value is stored as HDMI.
                if (Enum.IsDefined(typeof(InputVedioSourceType), inputVedioSource))
                {
                    _resultInfo.InputSource = (InputVedioSourceType)inputVedioSource;
                }
                else
                {
                    _resultInfo.InputSource = InputVedioSourceType.HDMI;
                }
                //读取输入源参数
                ReadVideoInputSource(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的输入源参数
        /// </summary>
        /// <param name="pack">返回的包</param>
        private void ParseVideoInputSource(PackageRequestReadData pack)
        {
            byte[] data = null;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoInputSource(pack, out data))
            {
                //输入大小
                int x = 0;
                int y = 0;
                // x and y hold the input width and height here, falling back to the screen size
                // when the device reports 0 or 65535. The refresh rate below is stored raw.
                x = NormalizeVideoExtent(GetValue(data[0], data[1]), _screenRect.Width);
                y = NormalizeVideoExtent(GetValue(data[2], data[3]), _screenRect.Height);
                _resultInfo.InputDPI = new Size(x, y);
                //输入刷新频率
                _resultInfo.SourceRate = GetValue(data[4], data[5]);
                //读实际DVI大小
                ReadVideoRealDVI(pack.DesAddr);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// 解析返回的视频DVI的数据
        /// </summary>
        /// <param name="senderIndex">发送端索引</param>
        /// <param name="pack">返回的包</param>
        private void ParseVideoRealDVI(int senderIndex, PackageRequestReadData pack)
        {
            byte[] data = null;
            if (global::Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseReadSender_VideoRealDvi(pack, out data))
            {
                // This reply orders its fields differently from the cut and window replies: height
                // in bytes 0–1, X in 2–3, Y in 4–5, width in 6–7. Width and height are not
                // normalized, so 0 stays 0.
                int x = 0;
                int y = 0;
                int width = 0;
                int height = 0;
                //Decive宽度
                width = GetValue(data[6], data[7]);

                x = NormalizeVideoOffset(GetValue(data[2], data[3]));
                //Decive开始Y坐标
                y = NormalizeVideoOffset(GetValue(data[4], data[5]));

                //Decive高度
                height = GetValue(data[0], data[1]);
                if (_resultInfo.RealDVIRect == null)
                {
                    _resultInfo.RealDVIRect = new Dictionary<int, Rectangle>();
                }

                // If either dimension exceeds the screen, both are replaced. Screen 1920×1080 with
                // a reported 3840×1080 gives 1920×1080, while 1280×720 is kept.
                if (_resultInfo.ScreenDPI.Width < width || _resultInfo.ScreenDPI.Height < height)//srm-530接收卡Device大小获取到的为屏幕大小导致拼接界面画3M带宽大小的屏
                {
                    width = _resultInfo.ScreenDPI.Width;
                    height = _resultInfo.ScreenDPI.Height;
                }

                // Add throws on a device address already present. The pre-increment that follows
                // moves to the next list position before the scaling-mode read.
                _resultInfo.RealDVIRect.Add(senderIndex, new Rectangle(x, y, width, height));
                //继续读视频自适应模式
                ReadVideoScalingMode(++_readIndex);
            }
            else
            {
                OnReadHandler(ReadResultType.Failed, null);
            }
        }

        /// <summary>
        /// Decodes one combined block of video parameters into a local ReadHardInfo: scaling mode
        /// at byte 0, split flag at 21, input source type at 34, input size at 35–38, rate at
        /// 39–40, and areas from bytes 1–20 depending on the mode. Unlike the Parse methods, it
        /// applies no normalization.
        /// </summary>
        private void ParseResult(int senderIndex, byte[] bytes)
        {
            ReadHardInfo info = new ReadHardInfo();
            //自适应
            info.ScreenScalingType = (ScalingMode)bytes[0];
            int x = 0;
            int y = 0;
            int width = 0;
            int height = 0;
            // JointManage is created only when the flag is 1; otherwise it stays null.
            if (bytes[21] == 1)
            {
                //如果是拼接，则拼接应该为true
                info.JointManage = new JointManager();
                info.JointManage.IsSplitJoint = true;
            }
            // Only the read of byte 34 is guarded: an exception there, such as an array shorter
            // than 35 bytes, also falls back to HDMI.
            try
            {
                //输入源种类
                x = bytes[34];
                if (Enum.IsDefined(typeof(InputVedioSourceType), x))
                {
                    info.InputSource = (InputVedioSourceType)x;
                }
                else
                {
                    info.InputSource = InputVedioSourceType.HDMI;
                }

            }
            catch
            {
                info.InputSource = InputVedioSourceType.HDMI;
            }

            //输入大小
            width = GetValue(bytes[35], bytes[36]);
            height = GetValue(bytes[37], bytes[38]);
            info.InputDPI = new Size(width, height);
            //输入刷新频率
            info.SourceRate = GetValue(bytes[39], bytes[40]);
            info.ScreenDPI = _screenRect;
            // The mode read from byte 0 decides which areas are filled.
            switch (info.ScreenScalingType)
            {
                case ScalingMode.Disable:
                    // Signed offsets from bytes 1–4 place a screen-sized output area. Offsets -200
                    // and 0 on a 1920×1080 screen give (-200, 0, 1920, 1080).
                    short offX = (short)GetValue(bytes[1], bytes[2]);
                    short offY = (short)GetValue(bytes[3], bytes[4]);
                    info.OutputAreas = new Dictionary<int, Rectangle>();
                    info.OutputAreas.Add(senderIndex, new Rectangle(offX, offY, info.ScreenDPI.Width, info.ScreenDPI.Height));
                    break;
                case ScalingMode.CustomZoom:
                    // The input cut comes from bytes 5–12 and the output area from bytes 13–20,
                    // each as width, height, X, Y.
                    width = GetValue(bytes[5], bytes[6]);
                    height = GetValue(bytes[7], bytes[8]);
                    x = GetValue(bytes[9], bytes[10]);
                    y = GetValue(bytes[11], bytes[12]);
                    info.InputInterceptInfo = new InterceptInfo
                    {
                        Rect = new Rectangle(x, y, width, height)
                    };
                    info.OutputAreas = new Dictionary<int, Rectangle>();
                    width = GetValue(bytes[13], bytes[14]);
                    height = GetValue(bytes[15], bytes[16]);
                    x = GetValue(bytes[17], bytes[18]);
                    y = GetValue(bytes[19], bytes[20]);
                    info.OutputAreas.Add(senderIndex, new Rectangle(x, y, width, height));
                    break;
                case ScalingMode.FullXZoom:
                    // Full zoom maps the whole input onto the whole screen, so both areas start at
                    // (0,0).
                    info.InputInterceptInfo = new InterceptInfo
                    {
                        Rect = new Rectangle(0, 0, info.InputDPI.Width, info.InputDPI.Height)
                    };
                    info.OutputAreas = new Dictionary<int, Rectangle>();
                    info.OutputAreas.Add(senderIndex, new Rectangle(0, 0, info.ScreenDPI.Width, info.ScreenDPI.Height));

                    break;
                // Other modes leave InputInterceptInfo and OutputAreas null.
                default:
                    break;
            }
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// Little-endian 16-bit value in the range 0 to 65535: (0x80, 0x07) gives 128 + 1792 =
        /// 1920.
        /// </summary>
        private int GetValue(byte lowbyte, byte highbyte)
        {
            return lowbyte + (highbyte << 8);
        }
        /// <summary>
        /// 宽高为0或65535时视为无效，改用后备值
        /// </summary>
        private int NormalizeVideoExtent(int value, int fallback)
        {
            // A valid device value wins; for example, 800 is returned as is.
            if (value > 0 && value < 65535)
            {
                return value;
            }

            // Device value 0 or 65535 with a screen width of 1920 gives 1920.
            if (fallback > 0 && fallback < 65535)
            {
                return fallback;
            }

            // 0 is returned only when both the device value and the fallback are invalid, for
            // example when the screen size passed to ReadVideoInfo was empty.
            return 0;
        }
        /// <summary>
        /// 偏移位置为负或65535时视为无效，取0
        /// </summary>
        private static int NormalizeVideoOffset(int value)
        {
            // GetValue results lie between 0 and 65535, so for them this check only maps 65535 to
            // 0, and every other value passes unchanged.
            if (value < 0 || value >= 65535)
            {
                return 0;
            }

            return value;
        }
        #endregion

        #endregion

    }
}
