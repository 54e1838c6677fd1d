using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Nova.Data.Resolver;
using Nova.Net.Tcp;

namespace Nova.SiteManager
{
    /// <summary>
    /// 站点服务器：在命令端口和文件端口上接受站点(客户端)连接，把收到的行解成请求包或回复包。
    /// 每个包占一行：
    ///   请求 "REQ,序号,命令组,命令号,操作码,Base64(数据)"
    ///   回复 "REP,序号,结果码,Base64(数据)"
    /// 带文件的请求(或回复)经文件端口传送，请求行(回复行)放在文件的附加信息里；文件收完(或失败)后才触发请求事件。
    /// 客户端号就是连接号(SiteStatusChangedEventArgs.SiteId)。
    /// </summary>
    public class SiteManagerServer
    {
        private const string LINE_END = "\r\n";
        private const string REQUEST_HEAD = "REQ";
        private const string REPLY_HEAD = "REP";
        private const char FIELD_SEPARATOR = ',';

        private TcpSvr _svr;

        /// <summary>
        /// 等待回复的请求：序号 → 请求
        /// </summary>
        private readonly Dictionary<int, PendingRequest> _pending = new Dictionary<int, PendingRequest>();
        private readonly object _pendingLock = new object();

        private class PendingRequest
        {
            public RequestPackage Request;
            public DateTime Deadline;
            public ReplyPackage Reply;
            public ManualResetEvent Replied;
        }

        /// <summary>
        /// 站点连接/断开
        /// </summary>
        public event SiteStatusChangedEventHandler SiteStatusChanged;

        /// <summary>
        /// 收到请求
        /// </summary>
        public event RecvRequestEventHandler RecvRequestEvent;

        /// <summary>
        /// 文件传送被取消
        /// </summary>
        public event FileTranCancelEventHandler CancelFileTranEvent;

        /// <summary>
        /// 启动监听。返回 ServerStartResult 的值(0 为成功)。
        /// </summary>
        public int Initalize(string localIp, int cmdPort, int filePort, int maxClient, string recvPath)
        {
            Terminate();

            _svr = new TcpSvr((ushort)maxClient, new ResolverKMP(new Packer(new Coder(Coder.EncodingMothord.UTF8), LINE_END), LINE_END));
            _svr.ClientConnectedEvent += OnClientConnected;
            _svr.ClientCloseEvent += OnClientClose;
            _svr.ReceivedDatagramEvent += OnReceivedDatagram;
            _svr.RecvFileOverEvent += OnRecvFileOver;
            _svr.CancelFileTranEvent += OnCancelFileTran;

            if (!string.IsNullOrEmpty(recvPath))
            {
                System.IO.Directory.CreateDirectory(recvPath);
                if (!recvPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    recvPath += System.IO.Path.DirectorySeparatorChar;
                }
            }

            int res = _svr.Start(localIp, cmdPort, filePort, recvPath);
            if (res != (int)ServerStartResult.OK)
            {
                Terminate();
            }
            return res;
        }

        /// <summary>
        /// 停止监听并断开所有站点。等待中的同步请求立即返回失败。
        /// </summary>
        public void Terminate()
        {
            TcpSvr svr = _svr;
            _svr = null;
            if (svr != null)
            {
                svr.ClientConnectedEvent -= OnClientConnected;
                svr.ClientCloseEvent -= OnClientClose;
                svr.ReceivedDatagramEvent -= OnReceivedDatagram;
                svr.RecvFileOverEvent -= OnRecvFileOver;
                svr.CancelFileTranEvent -= OnCancelFileTran;
                svr.Stop();
            }
            lock (_pendingLock)
            {
                foreach (PendingRequest p in _pending.Values)
                {
                    if (p.Replied != null)
                    {
                        p.Replied.Set();
                    }
                }
                _pending.Clear();
            }
        }

        /// <summary>
        /// 向站点发送请求。带文件的请求经文件端口发送。
        /// 同步请求(IsSync)等待回复，超时或站点不在时返回 false；异步请求发出即返回 true，回复到达时调用 RecvReply。
        /// </summary>
        public bool SendRequest(RequestPackage request)
        {
            TcpSvr svr = _svr;
            if (svr == null || request == null || !svr.IsClientConnected(request.ClientId))
            {
                return false;
            }

            PendingRequest pending = null;
            if (request.IsSync || request.RecvReply != null)
            {
                pending = new PendingRequest
                {
                    Request = request,
                    Deadline = DateTime.Now.AddMilliseconds(request.TimeOut),
                    Replied = request.IsSync ? new ManualResetEvent(false) : null
                };
                lock (_pendingLock)
                {
                    DropExpired();
                    _pending[request.SerialNumber] = pending;
                }
            }

            string line = PackRequest(request);
            if (string.IsNullOrEmpty(request.FilePath))
            {
                svr.SendBytes(request.ClientId, Encoding.UTF8.GetBytes(line + LINE_END));
            }
            else
            {
                svr.SendFile(request.ClientId, request.FilePath, line, request.SerialNumber);
            }

            if (!request.IsSync)
            {
                return true;
            }

            bool replied = pending.Replied.WaitOne((int)Math.Max(0, Math.Min(int.MaxValue, request.TimeOut))) && pending.Reply != null;
            lock (_pendingLock)
            {
                _pending.Remove(request.SerialNumber);
            }
            pending.Replied.Close();
            return replied;
        }

        /// <summary>
        /// 向发出请求的站点发送回复；带文件的回复经文件端口发送。站点不在时返回 false。
        /// </summary>
        public bool SendReply(ReplyPackage reply)
        {
            TcpSvr svr = _svr;
            if (svr == null || reply == null || !svr.IsClientConnected(reply.ClientId))
            {
                return false;
            }
            if (string.IsNullOrEmpty(reply.FilePath))
            {
                svr.SendBytes(reply.ClientId, Encoding.UTF8.GetBytes(PackReply(reply) + LINE_END));
            }
            else
            {
                svr.SendFile(reply.ClientId, reply.FilePath, PackReply(reply), reply.SerialNumber);
            }
            return true;
        }

        #region 打包/解包

        /// <summary>
        /// 请求行(不含行尾)
        /// </summary>
        public static string PackRequest(RequestPackage request)
        {
            return string.Join(FIELD_SEPARATOR.ToString(), REQUEST_HEAD, request.SerialNumber.ToString(),
                request.Group.ToString(), request.Cmd.ToString(), request.OperateCode.ToString(), Encode(request.Data));
        }

        /// <summary>
        /// 回复行(不含行尾)
        /// </summary>
        public static string PackReply(ReplyPackage reply)
        {
            return string.Join(FIELD_SEPARATOR.ToString(), REPLY_HEAD, reply.SerialNumber.ToString(),
                reply.Res.ToString(), Encode(reply.Data));
        }

        /// <summary>
        /// 解请求行；格式不符时返回 null。客户端号取连接号。
        /// </summary>
        public static RequestPackage UnpackRequest(int clientId, string line)
        {
            string[] parts = Split(line);
            if (parts == null || parts.Length != 6 || parts[0] != REQUEST_HEAD)
            {
                return null;
            }
            try
            {
                RequestPackage request = new RequestPackage(clientId, byte.Parse(parts[2]), byte.Parse(parts[3]),
                    byte.Parse(parts[4]), false, Decode(parts[5]), 0, null);
                request.SerialNumber = int.Parse(parts[1]);
                return request;
            }
            catch (FormatException)
            {
                return null;
            }
            catch (OverflowException)
            {
                return null;
            }
        }

        /// <summary>
        /// 解回复行；格式不符时返回 null。
        /// </summary>
        public static ReplyPackage UnpackReply(int clientId, string line)
        {
            string[] parts = Split(line);
            if (parts == null || parts.Length != 4 || parts[0] != REPLY_HEAD)
            {
                return null;
            }
            try
            {
                return new ReplyPackage(clientId, int.Parse(parts[1]), byte.Parse(parts[2]), Decode(parts[3]));
            }
            catch (FormatException)
            {
                return null;
            }
            catch (OverflowException)
            {
                return null;
            }
        }

        private static string[] Split(string line)
        {
            if (line == null)
            {
                return null;
            }
            return line.TrimEnd('\r', '\n').Split(FIELD_SEPARATOR);
        }

        private static string Encode(string data)
        {
            return data == null ? "" : Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
        }

        private static string Decode(string field)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(field));
        }

        #endregion

        #region 网络事件

        private void OnClientConnected(object sender, NetEventArgs e)
        {
            SiteStatusChanged?.Invoke(this, new SiteStatusChangedEventArgs(e.Client.ClientIp, e.Client.ID.ID, true));
        }

        private void OnClientClose(object sender, NetEventArgs e)
        {
            SiteStatusChanged?.Invoke(this, new SiteStatusChangedEventArgs(e.Client.ClientIp, e.Client.ID.ID, false));
        }

        private void OnReceivedDatagram(object sender, DatagramEventArgs e)
        {
            string line = Encoding.UTF8.GetString(e.Datagram, 0, e.DatagramLength);
            int clientId = e.Client.ID.ID;
            if (line.StartsWith(REPLY_HEAD))
            {
                ReplyPackage reply = UnpackReply(clientId, line);
                if (reply != null)
                {
                    OnReply(reply);
                }
                return;
            }

            RequestPackage request = UnpackRequest(clientId, line);
            if (request != null)
            {
                RecvRequestEvent?.Invoke(this, new RecvRequestEventArgs(request, PackageIntegralityType.Integrality));
            }
        }

        /// <summary>
        /// 带文件的请求：文件收完后触发请求事件，文件不完整时标为 NotIntegrality。
        /// </summary>
        private void OnRecvFileOver(object sender, RecvFileOverEventArgs e)
        {
            RequestPackage request = UnpackRequest(e.Client.ID.ID, e.AddedInfo);
            if (request == null)
            {
                return;
            }
            request.FilePath = e.FileName;
            PackageIntegralityType integrality = e.Res == RecvFileResult.OK
                ? PackageIntegralityType.Integrality : PackageIntegralityType.NotIntegrality;
            RecvRequestEvent?.Invoke(this, new RecvRequestEventArgs(request, integrality));
        }

        /// <summary>
        /// 站点取消了正在发来的文件：通知为 Cancel_NotifyToDoCancelAction，接收方据此清除已收的文件。
        /// 其它取消原样转发。
        /// </summary>
        private void OnCancelFileTran(object sender, FileTranCancelEventArgs e)
        {
            if (e.CancelType == FileTranCancelType.RemoteCancelCurrentSend || e.CancelType == FileTranCancelType.RemoteCancelAllSend)
            {
                e = new FileTranCancelEventArgs(e.Client, e.SerialNum, e.FileName, e.FileLength, FileTranCancelType.Cancel_NotifyToDoCancelAction);
            }
            CancelFileTranEvent?.Invoke(this, e);
        }

        private void OnReply(ReplyPackage reply)
        {
            PendingRequest pending;
            lock (_pendingLock)
            {
                if (!_pending.TryGetValue(reply.SerialNumber, out pending) || pending.Request.ClientId != reply.ClientId)
                {
                    return;
                }
                if (!pending.Request.IsSync)
                {
                    _pending.Remove(reply.SerialNumber);
                }
            }
            pending.Reply = reply;
            if (pending.Replied != null)
            {
                pending.Replied.Set();
            }
            pending.Request.RecvReply?.Invoke(this, new RecvReplyEventArgs(pending.Request, PackageIntegralityType.Integrality, reply));
        }

        /// <summary>
        /// 丢弃已超时仍无回复的异步请求(调用者持有锁)
        /// </summary>
        private void DropExpired()
        {
            DateTime now = DateTime.Now;
            List<int> expired = new List<int>();
            foreach (KeyValuePair<int, PendingRequest> kv in _pending)
            {
                if (!kv.Value.Request.IsSync && kv.Value.Deadline < now)
                {
                    expired.Add(kv.Key);
                }
            }
            foreach (int serial in expired)
            {
                _pending.Remove(serial);
            }
        }

        #endregion
    }
}
