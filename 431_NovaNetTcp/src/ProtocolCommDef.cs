using System;

namespace Nova.Net.Tcp
{
    /// <summary>
    /// 私有协议的文件传输命令。命令报文为：命令,序列号(文件ID),参数；命令在最前，所以收方按前缀识别命令。
    /// </summary>
    public static class ProtocolCommDef
    {
        /// <summary>收方回复文件信息已收到，参数为已写入的长度（发方从该位置续传）</summary>
        public const string RecvFileInfoOver = "CMD_001";
        /// <summary>收方回复文件接收完成，参数为 RecvFileResult</summary>
        public const string RecvFileOver = "CMD_002";
        /// <summary>发方取消当前文件发送，参数为是否内部取消</summary>
        public const string CancelSendCurFile = "CMD_003";
        /// <summary>发方取消全部文件发送，参数为是否内部取消</summary>
        public const string CancelSendAllFiles = "CMD_004";
        /// <summary>收方取消当前文件接收</summary>
        public const string CancelRecvCurFile = "CMD_005";
        /// <summary>收方取消全部文件接收</summary>
        public const string CancelRecvAllFiles = "CMD_006";
        /// <summary>收方回复取消确认，参数为取消类型</summary>
        public const string CancelSendReply = "CMD_007";
        /// <summary>服务器回复客户端连接成功</summary>
        public const string ClientConnectedSuccess = "CMD_010";
        /// <summary>服务器回复客户端连接已满</summary>
        public const string ClientConnectedFull = "CMD_011";
        /// <summary>服务器回复活动连接ID，参数为ID</summary>
        public const string ActiveInfoIDReply = "CMD_012";
        /// <summary>客户端在文件端口登记，参数为命令端口的活动连接ID</summary>
        public const string RegistFileConnected = "CMD_013";
        /// <summary>客户端在命令端口请求活动连接ID</summary>
        public const string ActiveInfoIDRequest = "CMD_015";

        private const char Separator = ',';

        /// <summary>
        /// 组成命令报文字符串
        /// </summary>
        public static string GetPackageFileTranCmd(string serializeNum, string command, string param)
        {
            return command + Separator + serializeNum + Separator + param;
        }

        /// <summary>
        /// 拆开命令报文字符串；缺少的项为空串
        /// </summary>
        public static void GetUnpackageFileTranCmd(string datagram, out string serializeNum, out string command, out string param)
        {
            string[] items = (datagram ?? "").Split(new char[] { Separator }, 3);
            command = items[0];
            serializeNum = items.Length > 1 ? items[1] : "";
            param = items.Length > 2 ? items[2] : "";
        }
    }
}
