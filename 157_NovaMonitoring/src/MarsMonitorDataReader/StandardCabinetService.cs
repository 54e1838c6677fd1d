/*
 * Reads per-module monitoring data for a P6.14LC cabinet on one sender port and caches the parsed
 * results in a static two-level dictionary. GetP614LCMonitorData sends an asynchronous read
 * request through the static _serverProxy, blocks up to five seconds on an AutoResetEvent that the
 * completion callback signals, then hands the buffer of 16 bytes per module to
 * ParseP614LCMonitorData. The parser turns each block into a StandardCabinetMonitorModel with
 * status, temperature, voltage and bit-error values and merges them into P614LCMonitorInfoList
 * under the COM port name. _serverProxy must be assigned before the first read.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    public class StandardCabinetService
    {
        /// <summary>
        /// Must be set before GetP614LCMonitorData is called; while it is null the send throws, and
        /// the outer catch makes the read return false.
        /// </summary>
        public static ILCTServerBaseProxy _serverProxy = null;
        public static PhysicalDisplayInfo PhysicalDisplay = null;
        /// <summary>
        /// Bytes per module in the read buffer; the parser reads the first eight bytes of each
        /// block and steps over the rest.
        /// </summary>
        private static int oneMonitorByteLength = 16;

        /// <summary>
        /// 所有的标准柜数据集合
        /// </summary>
        public static Dictionary<string, Dictionary<string, StandardCabinetMonitorModel>> P614LCMonitorInfoList = new Dictionary<string, Dictionary<string, StandardCabinetMonitorModel>>();
        /// <summary>
        /// 获取P6.14LC光健柜的HUB75E监控数据
        /// </summary>
        /// <param name="_selectedPortName">端口号</param>
        /// <param name="senderIndex">发送卡index</param>
        /// <param name="portAddr">发送卡端口号</param>
        /// <param name="scanBoardAddr">带载地址</param>
        /// <param name="moduleCount">模组个数</param>
        /// <returns></returns>
        public static bool GetP614LCMonitorData(string _selectedPortName,byte senderIndex, byte portAddr, ushort scanBoardAddr, int moduleCount = 1)
        {
            // Any exception, including one from a null _serverProxy or from a negative moduleCount
            // that makes the buffer size invalid, is logged and turned into false.
            try
            {
                bool optResult = false;
                // Signalled by the completion callback; the calling thread blocks on it below.
                AutoResetEvent autoEvent = new AutoResetEvent(false);
                int paraValue = 0x0A200000;
                // For example moduleCount 3 asks for 48 bytes; moduleCount 0 asks for none, so the
                // parse loop is skipped and the result is true.
                int dataLen = oneMonitorByteLength* moduleCount;

                //将写入值的int类型拆分为2个word，便于灯控可以正确的接收
                ushort paraWordH = (ushort)(paraValue >> 16);
                // For 0x0A200000 this gives paraWordH 0x0A20 and paraWordL 0x0000.
                ushort paraWordL = (ushort)paraValue;
                // The callback copies into this buffer only when the reply length equals dataLen;
                // otherwise it keeps its zero-initialised contents.
                byte[] data = new byte[dataLen];

                PackageRequestReadData reqPack = new PackageRequestReadData(_selectedPortName, 
                    254,
                    senderIndex, 
                    1,
                    portAddr, 
                    scanBoardAddr, 
                    paraWordH,
                    paraWordL, 
                    0,
                    SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "",
                    dataLen, null, (object senderReturn, CompletePackageRequestEventArgs eReturn) =>
                    {

                        try
                        {
                            PackageBase pkg = eReturn.Request;

                            // A reply counts as failed if the acknowledge code, the communication
                            // result or the package result is not its success value.
                            if ((pkg.AckCode != 0) || (pkg.CommResult != CommResults.Success) || (pkg.PackResult != PackageResults.ok))
                            {
                                optResult = false;
                                //默认不成功
                                SystemLogCtrl.Info("获取模组监控数据，返回失败！");
                            }
                            else
                            {
                                optResult = true;
                                //读取参数成功
                                SystemLogCtrl.Info("获取模组监控数据,返回成功！");
                                PackageRequestReadData returnPack = (PackageRequestReadData)pkg;
                                // The copy happens only when the reply is exactly dataLen bytes; a
                                // different length leaves data untouched even though optResult is
                                // already true.
                                if (returnPack != null && returnPack.Data != null && returnPack.Data.Length == dataLen)
                                {
                                    SystemLogCtrl.Info($"回读数据：{string.Join<byte>("-",returnPack.Data)}");
                                    Array.Copy(returnPack.Data, 0, data, 0, dataLen);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            optResult = false;
                            //默认不成功
                            SystemLogCtrl.Error("获取模组监控数据：Error:" + ex.ToString());
                        }
                        // Set outside the try, so the waiting thread is released on success, on
                        // failure and on exception alike.
                        autoEvent.Set();                       
                    });

                //向服务器进程发送请求
                _serverProxy.SendRequestReadData(reqPack);

                //等待5s
                if (autoEvent.WaitOne(5000))
                {
                    // The callback has run, so optResult now holds its verdict.
                    autoEvent.Dispose();
                    if (!optResult)
                    {
                        SystemLogCtrl.Info("获取模组监控数据，读取超时失败！");
                        return false;
                    }
                }
                else
                {
                    // Timeout path: the event is not disposed here, so a callback that arrives
                    // late can still call Set on it.
                    SystemLogCtrl.Info("获取模组监控数据，读取超时失败！");
                    return false;
                }
                // Parsing runs only after a signalled, successful reply.
                return ParseP614LCMonitorData(data, _selectedPortName, senderIndex, portAddr, scanBoardAddr, moduleCount);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("回读：Error:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解析P614LC的光健柜数据
        /// </summary>
        /// <param name="monitorData"></param>
        /// <param name="_selectedPortName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="moduleCount"></param>
        /// <returns></returns>
        private static bool ParseP614LCMonitorData(byte[] monitorData,string _selectedPortName, byte senderIndex, byte portAddr, ushort scanBoardAddr, int moduleCount)
        {
            try
            {
                // Starts from the existing inner dictionary for this COM port when there is one,
                // so entries for other sender, port or scanner addresses on the same port are kept
                // and entries with matching keys are overwritten.
                Dictionary<string, StandardCabinetMonitorModel> p614LCMonitorInfoList = new Dictionary<string, StandardCabinetMonitorModel>();
                if(P614LCMonitorInfoList.ContainsKey(_selectedPortName))
                {
                    p614LCMonitorInfoList = P614LCMonitorInfoList[_selectedPortName];
                }
                // Byte offset of the current module's 16-byte block; module i starts at i * 16.
                int parseIndex = 0;
                for (int i = 0; i < moduleCount; i++)
                {
                    // 解析数据
                    StandardCabinetMonitorModel monitorPort = new StandardCabinetMonitorModel();
                    monitorPort.ComPort = _selectedPortName;
                    monitorPort.SenderIndex = senderIndex;
                    monitorPort.PortIndex = portAddr;
                    monitorPort.ScannerIndex = scanBoardAddr;
                    monitorPort.moduleIndex = (ushort)(i);

                    //模组状态：0xFF为正常，不是0xFF则认为是异常
                    monitorPort.LedModuleStatus =  ((monitorData[parseIndex]) == 0xff);
                    //温度
                    TemptureInfo temperatureInfo;
                    // Byte 1 carries the temperature flags: bit 7 marks the reading valid and bit
                    // 0 is the sign; byte 2 is the magnitude in steps of 0.5.
                    temperatureInfo.IsValid = ((monitorData[parseIndex + 1] & 0x80) == 0x80);
                    // 符号位为1是负值否则为正值
                    if ((monitorData[parseIndex + 1] & 0x01) != 0x01)
                    {
                        // For example byte 1 = 0x80 and byte 2 = 50 give a valid reading of +25.0.
                        temperatureInfo.Value = (monitorData[parseIndex + 2] * 0.5F);
                    }
                    else
                    {
                        // For example byte 1 = 0x81 and byte 2 = 10 give a valid reading of -5.0.
                        temperatureInfo.Value = (monitorData[parseIndex + 2] * (-1.0F)) * 0.5F;
                    }
                    monitorPort.TemperatureVal = temperatureInfo;

                    //电压
                    VoltageInfo voltageInfo;
                    // Byte 3: bit 7 is the valid flag and the low seven bits count tenths, so 0xB2
                    // gives a valid reading of 50 * 0.1 = 5.0.
                    voltageInfo.IsValid = ((monitorData[parseIndex + 3] & 0x80) == 0x80);
                    voltageInfo.Value = (monitorData[parseIndex + 3] & 0x7F) * 0.1;
                    monitorPort.VoltageVal = voltageInfo;

                    //误码率：模组状态正常时有效
                    BitErrInfo bitErrInfo;
                    // The bit-error value is marked valid only when the module status byte was
                    // 0xFF.
                    bitErrInfo.IsValid = monitorPort.LedModuleStatus;
                    // Bytes 4 to 7 form a little-endian 32-bit value: bytes 10 27 00 00 give
                    // 0x2710 = 10000, and a top byte of 0x80 or more yields a negative int.
                    bitErrInfo.Value = ((((monitorData[parseIndex + 7] << 8)
                                                | monitorData[parseIndex + 6]) << 8)
                                                | monitorData[parseIndex + 5]) << 8
                                                | monitorData[parseIndex + 4];
                    monitorPort.BitErrorRateVal = bitErrInfo;

                    // The key is sender-port-scanner-module, for example "0-1-2-0"; reading the
                    // same module again replaces its entry.
                    p614LCMonitorInfoList[string.Format("{0}-{1}-{2}-{3}", monitorPort.SenderIndex, monitorPort.PortIndex, monitorPort.ScannerIndex, i)] = monitorPort;
                    parseIndex += oneMonitorByteLength;
                }
                // When the port already existed, its inner dictionary was changed in place, so
                // this assignment stores the same object; Add runs only for a new port.
                if (P614LCMonitorInfoList.ContainsKey(_selectedPortName))
                {
                    P614LCMonitorInfoList[_selectedPortName] = p614LCMonitorInfoList;
                }
                else
                {
                    P614LCMonitorInfoList.Add(_selectedPortName, p614LCMonitorInfoList);
                }
                return true;
            }
            catch (Exception ex)
            {
                // An index outside monitorData or any other exception is logged and reported as
                // false; modules already written into an existing port's dictionary stay there.
                SystemLogCtrl.Error("解析监控数据：Error:" + ex.ToString());
                return false;
            }
        }
    }

    /// <summary>
    /// 标准柜LC硬件对象
    /// </summary>
    public class StandardCabinetMonitorModel
    {
        /// <summary>
        /// COM port name the reading came from, also used as the outer key of
        /// P614LCMonitorInfoList.
        /// </summary>
        public string ComPort;
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public byte SenderIndex { get; set; }
        /// <summary>
        ///  当前端口
        /// </summary>
        public byte PortIndex { get; set; }
        /// <summary>
        ///  带载地址
        /// </summary>
        public ushort ScannerIndex { get; set; }
        /// <summary>
        ///  模组索引
        /// </summary>
        public ushort moduleIndex { get; set; }
        /// <summary>
        /// 模组状态
        /// </summary>
        public bool LedModuleStatus { get; set; }
        /// <summary>
        ///  温度信息
        /// </summary>
        public TemptureInfo TemperatureVal { get; set; }
        /// <summary>
        ///  电压信息
        /// </summary>
        public VoltageInfo VoltageVal { get; set; }
        /// <summary>
        /// 误码率值
        /// </summary>
        public BitErrInfo BitErrorRateVal { get; set; }
    }
}
