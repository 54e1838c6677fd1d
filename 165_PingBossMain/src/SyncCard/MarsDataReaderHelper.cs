/*
 * Reads raw register bytes from a card target over the server proxy and returns them as a hex text
 * dump. Each public read method parses hex address and length strings, splits the address into a
 * 16-bit page and offset, and builds a PackageRequestReadData whose completion callback fills a
 * local result string. It then sends the request and blocks on an AutoResetEvent until the
 * callback signals or 2000 ms pass. The callback checks the reply with IsTimeout, formats the
 * returned bytes or an "Error:" message, and logs the outcome under the PingBoss_MarsReader log
 * name.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using System.Threading;
using Nova.IO.Port;

namespace PingBossMain.SyncCard
{
    /// <summary>
    /// All members are static, and each call keeps its own event and result string, so calls share
    /// no state through this class.
    /// </summary>
    public class MarsDataReaderHelper
    {
        /// <summary>
        /// 读取接收卡数据
        /// </summary>
        /// <param name="ServerProxy">服务端代理对象</param>
        /// <param name="protName">接口协议名称</param>
        /// <param name="senderIndex">发送卡索引号1开始</param>
        /// <param name="port">发送卡端口号0开始</param>
        /// <param name="scanerIndex">接收卡索引0开始[0~255]，255为广播</param>
        /// <param name="dataAddr">高八位为数据类型（寄存器类型）8字符，高位在前</param>
        /// <param name="dataLen">读取的数据长度[1~512]-8字符，范围请截取高位1字符，高位在前</param>
        /// <param name="optDesc">执行操作名称-读取或者设置预检项</param>
        /// <returns>读取结果</returns>
        public static String ReadScanerPara(ILCTServerBaseProxy ServerProxy, string protName,string dataAddr, string dataLen, int senderIndex, int port, int scanerIndex,String optDesc)
        {
            int mDataIndex = 0;
            int mDataLength = 0;
            string resultStr = "";

            try
            {
                // Only empty strings are rejected here, and the error text is returned directly
                // before any request is built or sent.
                if ("" == dataAddr || "" == dataLen || "" == protName)
                {
                    return "Error:参数不能为空"; 
                }
                // Both strings are parsed as base 16: dataAddr "0A000010" gives 0x0A000010, and
                // dataLen "10" gives 16 bytes. A string that is not valid hex, or does not fit in
                // an Int32, throws and lands in the catch below.
                mDataIndex = Convert.ToInt32(dataAddr, 16);
                mDataLength = Convert.ToInt32(dataLen, 16);
            }
            catch (Exception e)
            {
                // e.ToString() includes the exception type and stack trace, so the returned
                // message carries all of it.
                return "Error:地址或长度" + e.ToString();
            }
            // The upper 16 bits become the page and the lower 16 bits the offset, so 0x0A000010
            // gives page 0x0A00 and offset 0x0010.
            ushort addrPage = (ushort)(mDataIndex >> 16);
            ushort addrOffset = (ushort)(mDataIndex);

            // The event starts unsignalled, and the callback sets it after writing resultStr,
            // which releases the WaitOne below.
            bool reqRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Requests mDataLength bytes at the page and offset. Sender index and port are
            // narrowed to byte and the scanner index to ushort, so only their low bits are sent.
            // The last argument is the completion callback that produces the result.
            PackageRequestReadData packageRead = new PackageRequestReadData(protName,
                                                                        byte.MaxValue - 1,
                                                                        (byte)senderIndex,
                                                                        1,
                                                                        (byte)port,
                                                                        (ushort)scanerIndex,
                                                                        addrPage,
                                                                        addrOffset,
                                                                        0, 1000, "ReadTest", default(CommResults), mDataLength, null, (s, e) =>
                                                                        {
                                                                            // reqRes is true only when IsTimeout finds all three
                                                                            // status fields of the completed request clean.
                                                                            reqRes = !IsTimeout(e);
                                                                            if (reqRes)
                                                                            {
                                                                                // The returned bytes are read from the request
                                                                                // object carried by the event args, cast back to
                                                                                // PackageRequestReadData.
                                                                                PackageRequestReadData package = (PackageRequestReadData)e.Request;
                                                                                if (null != package)
                                                                                {
                                                                                    byte[] data = package.Data;
                                                                                    int length = package.DataLength;
                                                                                    // An empty reply ends the callback here with an
                                                                                    // "Error:" result. locker.Set below is not reached
                                                                                    // on this path, so the caller waits the full 2000 ms
                                                                                    // before returning that result.
                                                                                    if (data == null || length <= 0)
                                                                                    {
                                                                                        // resultStr starts empty, so these two lines yield
                                                                                        // "Error:" followed by the message.
                                                                                        resultStr += string.Format("请求执行返回数据为空;");
                                                                                        resultStr = "Error:" + resultStr;
                                                                                        LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4}-{5}-{6},resultStr={7}", optDesc, protName, dataAddr, dataLen, senderIndex, port, scanerIndex, resultStr), "PingBoss_MarsReader");
                                                                                        return;
                                                                                    }

                                                                                    string data_str = "";
                                                                                    // Each byte becomes two uppercase hex digits plus a
                                                                                    // space, with a CRLF before every 16th byte. For
                                                                                    // example, 18 bytes give one line of 16 values, each
                                                                                    // followed by a space, then a second line holding
                                                                                    // the last two values.
                                                                                    for (int index = 0; index < length; ++index)
                                                                                    {
                                                                                        if (0 != index && 0 == index % 16)
                                                                                        {
                                                                                            data_str += "\r\n";
                                                                                        }
                                                                                        data_str += data[index].ToString("X2") + " ";
                                                                                    }
                                                                                    // Only the space after the final byte is trimmed,
                                                                                    // and the space before each CRLF stays in the
                                                                                    // string.
                                                                                    resultStr = data_str.TrimEnd(' ');
                                                                                    LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4}-{5}-{6},resultStr={7}", optDesc, protName, dataAddr, dataLen, senderIndex, port, scanerIndex, resultStr), "PingBoss_MarsReader");
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Reached when the request carried by the event args
                                                                                    // is null.
                                                                                    resultStr = "Error:" + string.Format("请求执行返回转换异常;");
                                                                                    LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4}-{5}-{6},resultStr={7}", optDesc, protName, dataAddr, dataLen, senderIndex, port, scanerIndex, resultStr), "PingBoss_MarsReader");
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Any failed status from IsTimeout lands here, and
                                                                                // the log line tags it as a timeout whatever the
                                                                                // actual status was.
                                                                                resultStr = "Error:读取参数失败";
                                                                                LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4}-{5}-{6},resultStr={7}-[IsTimeout 超时]", optDesc, protName, dataAddr, dataLen, senderIndex, port, scanerIndex, resultStr), "PingBoss_MarsReader");
                                                                            }
                                                                            // Signals the waiting caller on the success,
                                                                            // null-request and failed-status paths, each time
                                                                            // after resultStr is written.
                                                                            locker.Set();
                                                                        }
                                                                        );
            // Sends the request, and the result comes back only through the callback above.
            ServerProxy.SendRequestReadData(packageRead);
            // Waits at most 2000 ms. If the callback has not signalled by then, the return value
            // is whatever resultStr holds at that moment, which is an empty string when no reply
            // has been handled.
            locker.WaitOne(2000);
            return resultStr;
        }


        /// <summary>
        ///  读取发送卡数据
        /// </summary>
        public static String ReadSenderPara(ILCTServerBaseProxy ServerProxy, string protName, string dataAddr, string dataLen, int senderIndex,String optDesc)
        {
            int mDataIndex = 0;
            int mDataLength = 0;
            string resultStr = "";

            try
            {
                // Here and in the parse-failure catch, the method returns an empty string. The
                // error text is kept only in resultStr and is neither returned nor logged.
                if ("" == dataAddr || "" == dataLen || "" == protName)
                {
                    resultStr = "Error:参数不能为空";
                    return ""; 
                }
                mDataIndex = Convert.ToInt32(dataAddr, 16);
                mDataLength = Convert.ToInt32(dataLen, 16);
            }
            catch (Exception e)
            {
                resultStr = "Error:地址或长度" + e.ToString();
                return "";
            }
            // Same split as in ReadScanerPara: the upper 16 bits go to the page and the lower 16
            // bits to the offset.
            ushort addrPage = (ushort)(mDataIndex >> 16);
            ushort addrOffset = (ushort)(mDataIndex);

            bool reqRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Same read request as in ReadScanerPara, but the port and scanner index are fixed at
            // 0, the fourth argument is 0 instead of 1, and the request name is "ReadSenderParas".
            PackageRequestReadData packageRead = new PackageRequestReadData(protName,
                                                                        byte.MaxValue - 1,
                                                                        (byte)senderIndex,
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        addrPage,
                                                                        addrOffset,
                                                                        0, 1000, "ReadSenderParas", default(CommResults), mDataLength, null, (s, e) =>
                                                                        {
                                                                            // This callback mirrors the one in ReadScanerPara,
                                                                            // except that its log lines carry only the sender
                                                                            // index. Its empty-data path likewise returns
                                                                            // without signalling the event.
                                                                            reqRes = !IsTimeout(e);
                                                                            if (reqRes)
                                                                            {
                                                                                PackageRequestReadData package = (PackageRequestReadData)e.Request;
                                                                                if (null != package)
                                                                                {
                                                                                    byte[] data = package.Data;
                                                                                    int length = package.DataLength;
                                                                                    if (data == null || length <= 0)
                                                                                    {
                                                                                        resultStr += string.Format("请求执行返回数据为空;");
                                                                                        resultStr = "Error:" + resultStr;
                                                                                        LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4},resultStr={5}", optDesc, protName, dataAddr, dataLen, senderIndex, resultStr), "PingBoss_MarsReader");
                                                                                        return;
                                                                                    }

                                                                                    string data_str = "";
                                                                                    // Same 16-bytes-per-line hex layout as in
                                                                                    // ReadScanerPara.
                                                                                    for (int index = 0; index < length; ++index)
                                                                                    {
                                                                                        if (0 != index && 0 == index % 16)
                                                                                        {
                                                                                            data_str += "\r\n";
                                                                                        }
                                                                                        data_str += data[index].ToString("X2") + " ";
                                                                                    }
                                                                                    resultStr = data_str.TrimEnd(' ');
                                                                                    LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4},resultStr={5}", optDesc, protName, dataAddr, dataLen, senderIndex, resultStr), "PingBoss_MarsReader");
                                                                                }
                                                                                else
                                                                                {
                                                                                    resultStr = "Error:" + string.Format("请求执行返回转换异常;");
                                                                                    LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4},resultStr={5}", optDesc, protName, dataAddr, dataLen, senderIndex, resultStr), "PingBoss_MarsReader");
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                resultStr = "Error:读取参数失败";
                                                                                LogHelper.WriteLog(string.Format("[{0}],protName={1},dataAddr={2},dataLen={3},senderIndex={4},resultStr={5}-[IsTimeout 超时]", optDesc, protName, dataAddr, dataLen, senderIndex, resultStr), "PingBoss_MarsReader");
                                                                            }
                                                                            locker.Set();
                                                                        }
                                                                        );
            ServerProxy.SendRequestReadData(packageRead);
            // Same 2000 ms bound, so an unanswered request yields an empty string.
            locker.WaitOne(2000);
            return resultStr;
        }

        /// <summary>
        /// Returns true when any of three status fields of the completed request reports a problem:
        /// a non-zero PackResult, a CommResult other than Success, or a non-zero AckCode.
        /// </summary>
        private static bool IsTimeout(CompletePackageRequestEventArgs e)
        {
            // All three must be clean for a false result. For example, PackResult 0, Success and
            // AckCode 0 give false, while AckCode 1 alone gives true.
            if (e.Request.PackResult != 0 || e.Request.CommResult != CommResults.Success || 0 != e.Request.AckCode)
            {
                return true;
            }
            return false;
        }

    }
}
