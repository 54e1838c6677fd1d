using System;
using System.Threading;
using Nova.Resolver;

namespace Nova.SiteManager
{
    /// <summary>
    /// 请求包：命令组、命令号、操作码，以及数据或要传送的文件。
    /// </summary>
    public class RequestPackage : Package
    {
        private static int _lastSerialNumber;

        /// <summary>
        /// 命令组
        /// </summary>
        public byte Group { get; set; }

        /// <summary>
        /// 命令号
        /// </summary>
        public byte Cmd { get; set; }

        /// <summary>
        /// 操作码(发送数据、发送文件等)
        /// </summary>
        public byte OperateCode { get; set; }

        /// <summary>
        /// True to wait for the reply; false to send and get the reply through RecvReply.
        /// </summary>
        public bool IsSync { get; set; }

        /// <summary>
        /// 要传送的文件，无文件时为 null
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 等待回复的超时(毫秒)
        /// </summary>
        public long TimeOut { get; set; }

        /// <summary>
        /// 收到回复时调用，可为 null
        /// </summary>
        public Action<object, RecvReplyEventArgs> RecvReply { get; set; }

        /// <summary>
        /// A data request. Each request gets the next serial number, which its reply carries back.
        /// </summary>
        public RequestPackage(int clientId, byte group, byte cmd, byte operateCode, bool isSync,
            string data, long timeOut, Action<object, RecvReplyEventArgs> recvReply)
            : this(clientId, group, cmd, operateCode, isSync, data, null, timeOut, recvReply)
        {
        }

        /// <summary>
        /// A file request: data holds the additional information sent with the file.
        /// </summary>
        public RequestPackage(int clientId, byte group, byte cmd, byte operateCode, bool isSync,
            string data, string filePath, long timeOut, Action<object, RecvReplyEventArgs> recvReply)
        {
            ClientId = clientId;
            SerialNumber = Interlocked.Increment(ref _lastSerialNumber);
            Group = group;
            Cmd = cmd;
            OperateCode = operateCode;
            IsSync = isSync;
            Data = data;
            FilePath = filePath;
            TimeOut = timeOut;
            RecvReply = recvReply;
        }
    }
}
