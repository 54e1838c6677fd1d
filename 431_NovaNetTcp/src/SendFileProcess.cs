using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Nova.Algorithms.CheckCodes;
using Nova.Data.Resolver;

namespace Nova.Net.Tcp
{
    /// <summary>
    /// 文件发送处理器：登记的文件按顺序在发送线程中经文件端口发出。
    /// 每个文件先发文件信息，等收方回复已写入的长度后从该位置续传文件数据，再等收方回复接收完成。
    /// 收方不回复时触发 SendFileNoRespondEvent（IsSendWaitNoRespond 为 true 时一直等待）。
    /// </summary>
    public class SendFileProcess
    {
        /// <summary>
        /// 一个登记发送的文件
        /// </summary>
        public class SendFileItem
        {
            public ActiveConnectInfo activeInfo = null;
            public string filePath = "";
            public string addedInfo = "";
            public long serializeNum = -1;
        }

        /// <summary>等待收方回复文件信息的时间(ms)</summary>
        private const int FileInfoRespondTimeout = 10000;
        /// <summary>等待收方回复接收完成的时间(ms)</summary>
        private const int FileOverRespondTimeout = 60000;
        /// <summary>等待收方回复取消确认的时间(ms)</summary>
        private const int CancelRespondTimeout = 5000;

        private readonly Packer _boxer;
        private readonly IFileIO _fileReader;
        private readonly int _bufferSize;
        private readonly LinkedList<SendFileItem> _sendList = new LinkedList<SendFileItem>();
        private readonly object _mux = new object();
        private Thread _sendThread = null;
        private bool _terminate = false;

        private SendFileItem _curItem = new SendFileItem();
        private NetFileInfo _curFile = new NetFileInfo("", 0, "", "");
        private bool _fileInfoConfirmed = false;
        private long _writedFileSize = 0;
        private bool _fileConfirmed = false;
        private bool _cancelCurrent = false;
        private bool _cancelConfirmed = false;
        private bool _isSendWaitNoRespond = false;
        private MD5CheckInfo _md5CheckInfo = new MD5CheckInfo(MD5CheckMode.WholeFile, 0);

        public event FileNoRespondEventHandler SendFileNoRespondEvent;
        public event StartSendPackEventHandler StartSendPackEvent;
        public event CancelWaitEventHandler CancelSendTimeoutEvent;
        public event FileTranCancelEventHandler CancelFileTranEvent;
        public event FileSendNotExistEventHandler FileSendNotExist;

        public SendFileProcess(Packer boxer, IFileIO fileReader, int bufferSize)
        {
            _boxer = boxer;
            _fileReader = fileReader;
            _bufferSize = bufferSize;
        }

        #region 属性

        /// <summary>
        /// 读取发送文件的文件IO
        /// </summary>
        public IFileIO FileReader
        {
            get { return _fileReader; }
        }

        /// <summary>
        /// 收方不回复时是否一直等待
        /// </summary>
        public bool IsSendWaitNoRespond
        {
            get { lock (_mux) { return _isSendWaitNoRespond; } }
            set { lock (_mux) { _isSendWaitNoRespond = value; Monitor.PulseAll(_mux); } }
        }

        /// <summary>
        /// 之后登记的文件所用的MD5校验方式
        /// </summary>
        public MD5CheckInfo MD5CheckInfo
        {
            get { lock (_mux) { return _md5CheckInfo; } }
            set { lock (_mux) { _md5CheckInfo = value ?? new MD5CheckInfo(MD5CheckMode.WholeFile, 0); } }
        }

        /// <summary>
        /// 当前发送的文件；没有时连接为空，序列号为-1
        /// </summary>
        public SendFileItem CurSendFileInfo
        {
            get { lock (_mux) { return _curItem; } }
        }

        /// <summary>
        /// 当前发送文件的信息
        /// </summary>
        public NetFileInfo CurSendFile
        {
            get { lock (_mux) { return _curFile; } }
        }

        /// <summary>
        /// 当前发送文件的活动连接ID；没有时为-1
        /// </summary>
        public int CurSendFileActiveConnectID
        {
            get
            {
                lock (_mux)
                {
                    if (_curItem.activeInfo == null)
                        return -1;
                    return _curItem.activeInfo.ID.ID;
                }
            }
        }

        #endregion

        #region 线程

        /// <summary>
        /// 启动发送线程
        /// </summary>
        public void Initialize()
        {
            lock (_mux)
            {
                if (_sendThread != null && _sendThread.IsAlive)
                    return;
                _terminate = false;
                _sendThread = new Thread(SendThreadProc);
                _sendThread.IsBackground = true;
                _sendThread.Name = "SendFileProcess";
                _sendThread.Start();
            }
        }

        /// <summary>
        /// 结束发送线程
        /// </summary>
        public void Terminate()
        {
            Thread thread;
            lock (_mux)
            {
                _terminate = true;
                Monitor.PulseAll(_mux);
                thread = _sendThread;
                _sendThread = null;
            }
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join(3000);
            }
        }

        private void SendThreadProc()
        {
            while (true)
            {
                SendFileItem item;
                lock (_mux)
                {
                    while (!_terminate && _sendList.Count == 0)
                        Monitor.Wait(_mux);
                    if (_terminate)
                        return;
                    item = _sendList.First.Value;
                    _sendList.RemoveFirst();
                    _curItem = item;
                    _curFile = new NetFileInfo(item.filePath, 0, "", item.addedInfo);
                    _fileInfoConfirmed = false;
                    _writedFileSize = 0;
                    _fileConfirmed = false;
                    _cancelCurrent = false;
                    _cancelConfirmed = false;
                }
                try
                {
                    SendOneFile(item);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine("SendFileProcess:" + e.Message);
                }
                lock (_mux)
                {
                    _curItem = new SendFileItem();
                }
            }
        }

        #endregion

        #region 发送

        /// <summary>
        /// 登记要发送的文件
        /// </summary>
        public void RegistSendFile(ActiveConnectInfo activeInfo, string filePath, string addedInfo, long serializeNum)
        {
            SendFileItem item = new SendFileItem();
            item.activeInfo = activeInfo;
            item.filePath = filePath;
            item.addedInfo = addedInfo;
            item.serializeNum = serializeNum;
            lock (_mux)
            {
                _sendList.AddLast(item);
                Monitor.PulseAll(_mux);
            }
        }

        private void SendOneFile(SendFileItem item)
        {
            if (!File.Exists(item.filePath))
            {
                FileSendNotExistEventHandler notExist = FileSendNotExist;
                if (notExist != null)
                    notExist(this, new RecvFileOverEventArgs(item.activeInfo, item.filePath, 0, "", item.addedInfo, RecvFileResult.fileSendNotExist));
                return;
            }

            long fileLength = new FileInfo(item.filePath).Length;
            MD5CheckInfo checkInfo = MD5CheckInfo;
            string md5 = "";
            if (checkInfo.CheckMode == MD5CheckMode.WholeFile)
                MD5Helper.CreateMD5(item.filePath, ref md5);
            else
                MD5Helper.CreateMD5(item.filePath, MD5Helper.CaculateMode.Part, checkInfo.CheckLength, ref md5);

            lock (_mux)
            {
                _curFile = new NetFileInfo(item.filePath, fileLength, md5, item.addedInfo);
            }

            StartSendPackEventHandler startSend = StartSendPackEvent;
            if (startSend != null)
                startSend(this, item.serializeNum);

            byte[] fileInfo = _boxer.GetPackedFileInfo(item.serializeNum.ToString(), Path.GetFileName(item.filePath),
                fileLength, md5, item.addedInfo, checkInfo.CheckMode.ToString(), checkInfo.CheckLength.ToString());
            if (!SendToFilePort(item.activeInfo, fileInfo, fileInfo.Length))
            {
                RaiseNoRespond(item, fileLength);
                return;
            }

            // 等收方回复已写入的长度
            if (!WaitFor(delegate { return _fileInfoConfirmed || _fileConfirmed || _cancelCurrent; }, FileInfoRespondTimeout))
            {
                RaiseNoRespond(item, fileLength);
                return;
            }
            if (IsCancelled())
            {
                WaitCancelReply(item, fileLength);
                return;
            }

            long startPos;
            bool confirmed;
            lock (_mux)
            {
                startPos = _writedFileSize;
                confirmed = _fileConfirmed;
            }
            if (!confirmed && startPos < fileLength)
            {
                _fileReader.CreateReadFile(item.filePath, startPos);
                try
                {
                    byte[] buffer = new byte[_bufferSize];
                    while (true)
                    {
                        lock (_mux)
                        {
                            if (_cancelCurrent || _fileConfirmed || _terminate)
                                break;
                        }
                        int readLen = _fileReader.ReadFile(ref buffer, buffer.Length);
                        if (readLen <= 0)
                            break;
                        if (!SendToFilePort(item.activeInfo, buffer, readLen))
                        {
                            RaiseNoRespond(item, fileLength);
                            return;
                        }
                    }
                }
                finally
                {
                    _fileReader.CloseReadFile();
                }
                if (IsCancelled())
                {
                    WaitCancelReply(item, fileLength);
                    return;
                }
            }

            // 等收方回复接收完成
            if (!WaitFor(delegate { return _fileConfirmed || _cancelCurrent; }, FileOverRespondTimeout))
            {
                RaiseNoRespond(item, fileLength);
                return;
            }
            if (IsCancelled())
            {
                WaitCancelReply(item, fileLength);
            }
        }

        private bool IsCancelled()
        {
            lock (_mux)
            {
                return _cancelCurrent;
            }
        }

        /// <summary>
        /// 在锁内等待条件成立；超时返回false。IsSendWaitNoRespond 为 true 时不超时。
        /// </summary>
        private bool WaitFor(Func<bool> condition, int timeout)
        {
            int start = Environment.TickCount;
            lock (_mux)
            {
                while (!condition())
                {
                    if (_terminate)
                        return false;
                    if (_isSendWaitNoRespond)
                    {
                        Monitor.Wait(_mux);
                        continue;
                    }
                    int left = timeout - (Environment.TickCount - start);
                    if (left <= 0)
                        return false;
                    Monitor.Wait(_mux, left);
                }
                return true;
            }
        }

        private void WaitCancelReply(SendFileItem item, long fileLength)
        {
            int start = Environment.TickCount;
            lock (_mux)
            {
                while (!_cancelConfirmed && !_terminate)
                {
                    int left = CancelRespondTimeout - (Environment.TickCount - start);
                    if (left <= 0)
                        break;
                    Monitor.Wait(_mux, left);
                }
                if (_cancelConfirmed || _terminate)
                    return;
            }
            CancelWaitEventHandler timeout = CancelSendTimeoutEvent;
            if (timeout != null)
                timeout(this, new CancelWaitEventArgs(item.activeInfo, item.filePath, fileLength));
        }

        private void RaiseNoRespond(SendFileItem item, long fileLength)
        {
            lock (_mux)
            {
                if (_terminate)
                    return;
            }
            FileNoRespondEventHandler noRespond = SendFileNoRespondEvent;
            if (noRespond != null)
                noRespond(this, new FileNoRespondEventArgs(item.activeInfo, item.filePath, fileLength));
        }

        private bool SendToFilePort(ActiveConnectInfo activeInfo, byte[] data, int length)
        {
            if (activeInfo == null || activeInfo.ClientSessionFile == null || activeInfo.ClientSessionFile.ClientSocket == null)
                return false;
            try
            {
                Socket socket = activeInfo.ClientSessionFile.ClientSocket;
                int sent = 0;
                while (sent < length)
                {
                    int n = socket.Send(data, sent, length - sent, SocketFlags.None);
                    if (n <= 0)
                        return false;
                    sent += n;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region 收方回复

        /// <summary>
        /// 收方已收到文件信息，writedFileSize 为收方已写入的长度
        /// </summary>
        public void ConfirmFileInfo(long writedFileSize, long serializeNum)
        {
            lock (_mux)
            {
                if (serializeNum != _curItem.serializeNum)
                    return;
                _writedFileSize = writedFileSize;
                _fileInfoConfirmed = true;
                Monitor.PulseAll(_mux);
            }
        }

        /// <summary>
        /// 收方已结束接收当前文件
        /// </summary>
        public void ConfirmFile(long serializeNum)
        {
            lock (_mux)
            {
                if (serializeNum != _curItem.serializeNum)
                    return;
                _fileConfirmed = true;
                Monitor.PulseAll(_mux);
            }
        }

        /// <summary>
        /// 收方已确认取消
        /// </summary>
        public void ConfirmCancelWaitObject(long serializeNum)
        {
            lock (_mux)
            {
                if (serializeNum != _curItem.serializeNum)
                    return;
                _cancelConfirmed = true;
                Monitor.PulseAll(_mux);
            }
        }

        #endregion

        #region 取消

        /// <summary>
        /// 取消当前文件的发送。isInnerCancel 为 false 时触发 CancelFileTranEvent。
        /// </summary>
        public CancleFileTranErrorType CancelCurrentFileSend(bool isInnerCancel, FileTranCancelType cancelReason)
        {
            SendFileItem item;
            NetFileInfo file;
            lock (_mux)
            {
                if (_curItem.activeInfo == null)
                    return CancleFileTranErrorType.NoFileToSend;
                item = _curItem;
                file = _curFile;
                _cancelCurrent = true;
                Monitor.PulseAll(_mux);
            }
            if (!isInnerCancel)
            {
                FileTranCancelEventHandler cancel = CancelFileTranEvent;
                if (cancel != null)
                    cancel(this, new FileTranCancelEventArgs(item.activeInfo, item.serializeNum, file.FilePath, file.FileLen, cancelReason));
            }
            return CancleFileTranErrorType.OK;
        }

        /// <summary>
        /// 取消发往某个连接的全部文件：去掉还没发的，并取消正在发的
        /// </summary>
        public CancleFileTranErrorType CancelAllFileSend(ActiveConnectInfo activeInfo, bool isInnerCancel, FileTranCancelType cancelReason)
        {
            bool removed;
            bool isCurrent;
            lock (_mux)
            {
                removed = RemoveQueued(activeInfo);
                isCurrent = _curItem.activeInfo != null && _curItem.activeInfo.Equals(activeInfo);
            }
            if (isCurrent)
                return CancelCurrentFileSend(isInnerCancel, cancelReason);
            return removed ? CancleFileTranErrorType.OK : CancleFileTranErrorType.NoFileToSend;
        }

        /// <summary>
        /// 取消全部文件的发送
        /// </summary>
        public void CancelAllFileSend()
        {
            lock (_mux)
            {
                _sendList.Clear();
                if (_curItem.activeInfo != null)
                    _cancelCurrent = true;
                Monitor.PulseAll(_mux);
            }
        }

        /// <summary>
        /// 连接关闭：去掉发往该连接的文件，并停止正在发往它的文件
        /// </summary>
        public void CloseActiveInfoAllFile(ActiveConnectInfo activeInfo)
        {
            lock (_mux)
            {
                RemoveQueued(activeInfo);
                if (_curItem.activeInfo != null && _curItem.activeInfo.Equals(activeInfo))
                {
                    _cancelCurrent = true;
                    _cancelConfirmed = true;
                }
                Monitor.PulseAll(_mux);
            }
        }

        private bool RemoveQueued(ActiveConnectInfo activeInfo)
        {
            bool removed = false;
            LinkedListNode<SendFileItem> node = _sendList.First;
            while (node != null)
            {
                LinkedListNode<SendFileItem> next = node.Next;
                if (node.Value.activeInfo != null && node.Value.activeInfo.Equals(activeInfo))
                {
                    _sendList.Remove(node);
                    removed = true;
                }
                node = next;
            }
            return removed;
        }

        #endregion
    }
}
