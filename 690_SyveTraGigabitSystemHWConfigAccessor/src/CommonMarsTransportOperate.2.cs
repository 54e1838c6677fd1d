/*
 * Static helpers that turn the proxy's callback-based request API into blocking calls. Each method
 * builds a read or write request whose completion delegate stores the outcome in a captured local
 * and signals an AutoResetEvent. The calling thread waits on that event for the request timeout
 * times 90. If the proxy refuses a request, the event is signalled at once, so the call returns
 * without the long wait. The two scanner checks wrap the polling accessor's promise-style result
 * the same way and map it onto a ResultData. The file variants pass data through a file on disk.
 */
using System.Threading;
using System.IO;
using Nova.IO.Port;
using Nova.Xml;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common.Protocols;

using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class CommonMarsTransportOperate
    {
        /// <summary>
        /// Multiplies every request timeout into the blocking wait. Example: a timeout of 100 gives
        /// a WaitOne of 9000 ms.
        /// </summary>
        private static int _timeoutMultiple = 90;

        /// <summary>
        /// A request counts as successful only when the package result, the communication result
        /// and the ack code of 0 all agree.
        /// </summary>
        public static bool IsCompleteOK(PackageBase pack)
        {
            return pack.PackResult == PackageResults.Success && pack.CommResult == CommResults.Success && pack.AckCode == 0;
        }

        /// <summary>
        /// Blocks until the write completes or the wait runs out, and returns the captured bRes. It
        /// is true only if the completion handler ran with a good result before the wait ended, and
        /// false in every other case.
        /// </summary>
        public static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, Common.DeviceTypes deviceTypes,
            ScanBoardPosition scanBoardPosition, int addr, string strTag, byte[] data)
        {
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            //预留参数
            ushort highAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            // Splits the 32-bit register address into two 16-bit halves. Example: 0x00012345 gives
            // high 0x0001 and low 0x2345.
            ushort lowAddr = (ushort)(addr & 0x0000FFFF);

            // The source address is fixed at 0xFE. Board indexes are narrowed to byte or ushort,
            // and a null data array is sent with length 0.
            PackageRequestWriteData senderWite = new PackageRequestWriteData(commPort,(byte)0xFE, (byte)scanBoardPosition.SenderIndex, (byte)deviceTypes,
                     (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, highAddr, lowAddr, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data == null ? 0 : data.Length,
                null, delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    PackageRequestWriteData result = readResult.Request as PackageRequestWriteData;
                    bRes = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            // A refused request signals the event here so the WaitOne below returns at once with
            // false.
            if (!SendRequestWrite(serverProxy, senderWite))
            {
                bRes = false;
                locker.Set();
            }

            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple);

            return bRes;
        }

        /// <summary>
        /// Returns the Data of the completed request without checking its results. It returns null
        /// when the proxy refuses the request or the wait ends before completion.
        /// </summary>
        public static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, Common.DeviceTypes deviceTypes,
            ScanBoardPosition scanBoardPosition, int addr, string strTag, int replayDataLen)
        {
            AutoResetEvent locker = new AutoResetEvent(false);

            //预留参数
            ushort highAddr = (ushort)(addr >> 16);
            // Same split as CommonSendCommand. Casting the shifted value to ushort keeps only its
            // low 16 bits, so both forms give the same halves.
            ushort lowAddr = (ushort)(addr & 0x0000FFFF);
            
            byte[] data = null;
            PackageRequestReadData readPack = new PackageRequestReadData(commPort,(byte)0xFE, (byte)scanBoardPosition.SenderIndex, (byte)deviceTypes,
                (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, highAddr, lowAddr, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen,
                null, delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    data = ((PackageRequestReadData)readResult.Request).Data;
                    locker.Set();
                });
            if (!serverProxy.SendRequestReadData(readPack))
            {
                locker.Set();
            }

            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple);

            return data;
        }

        /// <summary>
        /// Repeats the read until one returns non-null, at most count times. A count of 0 or less
        /// sends nothing and returns null. The worst-case blocking time is count full waits.
        /// </summary>
        public static byte[] MultiCommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, Common.DeviceTypes deviceTypes,
            ScanBoardPosition scanBoardPosition, int addr, string strTag, int replayDataLen, int count)
        {
            byte[] value = null;
            for (int i = 0; i < count; i++)
            {
                value = CommonReceiveCommand(serverProxy, commPort, deviceTypes,
                    scanBoardPosition, addr, strTag, replayDataLen);
                if (value != null)
                {
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Polls one scanner position and blocks for up to timeout ms. An exception gives DataError
        /// carrying its message. A DataError check result gives SendFailed, and any other failure,
        /// including a wait that runs out, gives TimeOut.
        /// </summary>
        public static Nova.Lct.Framework.Common.ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName,
           byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            PollingScannerRegisterAccessor PollAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo packInfo = new PollingScannerRegisterAccessor.PackInfo
            {
                Com = selectedPortName,
                Sender = senderIndex,
                Port = portIndex,
                Scanner = (ushort)connectIndex
            };
            // Internal and excutCount pass straight to the accessor, which decides how often and
            // how many times to poll.
            var p = PollAccessor.ExcuteCheck(serverProxy, packInfo, Internal, excutCount);
            p.Then((result) => 
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            })
            .Catch((ex) => 
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            // If the wait runs out, pollResult still holds its initial Success and exMessage is
            // empty. The block below then returns TimeOut.
            if (!pollAutoResetEvent.WaitOne(timeout, false)
             || pollResult != CheckResult.Success
             || !string.IsNullOrEmpty(exMessage))
            {
                // The first else belongs to the inner if and the second to the outer one. Any
                // exception message therefore yields DataError, whatever pollResult holds.
                if (string.IsNullOrEmpty(exMessage))
                    if (pollResult != CheckResult.DataError)
                    {
                        return new Nova.Lct.Framework.Common.ResultData()
                            {
                                ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.TimeOut,
                                ResultMsg = Nova.Lct.Framework.Common.ReplyPackageResult.TimeOut.ToString()
                            };
                    }
                    else
                    {
                        return new Nova.Lct.Framework.Common.ResultData()
                            {
                                ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.SendFailed,
                                ResultMsg = Nova.Lct.Framework.Common.ReplyPackageResult.SendFailed.ToString()
                            };
                    }
                else
                {
                    return new Nova.Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.DataError,
                            ResultMsg = exMessage
                        };
                }
            }
            return new Nova.Lct.Framework.Common.ResultData()
            {
                ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Success,
                ResultMsg = string.Empty
            };
        }

        /// <summary>
        /// Same wait and result mapping as CheckScannerIsFree, but the check covers the scanners of
        /// a whole serial port.
        /// </summary>
        public static Nova.Lct.Framework.Common.ResultData CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName,
           int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            PollingScannerRegisterAccessor PollAccessor = new PollingScannerRegisterAccessor(serverProxy);

            var p = PollAccessor.CheckOneComScannerState(selectedPortName, Internal, excutCount);
            p.Then((result) =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            })
            .Catch((ex) =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            if (!pollAutoResetEvent.WaitOne(timeout, false)
             || pollResult != CheckResult.Success
             || !string.IsNullOrEmpty(exMessage))
            {
                if (string.IsNullOrEmpty(exMessage))
                    if (pollResult != CheckResult.DataError)
                    {
                        return new Nova.Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.TimeOut,
                            ResultMsg = Nova.Lct.Framework.Common.ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                    else
                    {
                        return new Nova.Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.SendFailed,
                            ResultMsg = Nova.Lct.Framework.Common.ReplyPackageResult.SendFailed.ToString()
                        };
                    }
                else
                {
                    return new Nova.Lct.Framework.Common.ResultData()
                    {
                        ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.DataError,
                        ResultMsg = exMessage
                    };
                }
            }
            return new Nova.Lct.Framework.Common.ResultData()
            {
                ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Success,
                ResultMsg = string.Empty
            };
        }

        //上传本地文件或者字节数据
        public static byte[] CommonReceiveCommandEx(Nova.Lct.Framework.Common.DataType dataType, ILCTServerBaseProxy serverProxy, string portName, byte scrAddr,
            byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout, string tag, int replyDataLength, string fileNameWithPath)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = null;
            if (dataType == Lct.Framework.Common.DataType.DataBytes)
            {
                PackageRequestReadData readPack = new PackageRequestReadData(
                    portName,
                    scrAddr,
                    desAddr,
                    deviceType,
                    portAddr,
                    scanBoardAddr,
                    highAddr,
                    lowAddr,
                    reserved2,
                    timeout,
                    tag,
                    replyDataLength,
                    null,
                    delegate(object sender, CompletePackageRequestEventArgs readResult)
                    {
                        data = ((PackageRequestReadData)readResult.Request).Data;
                        locker.Set();
                    });

                if (!serverProxy.SendRequestReadData(readPack))
                {
                    locker.Set();
                }
            }
            else if (dataType == Lct.Framework.Common.DataType.DataFile)
            {
                PackageRequestReadFile readPackEx = new PackageRequestReadFile(
                    portName,
                    scrAddr,
                    desAddr,
                    deviceType,
                    portAddr,
                    scanBoardAddr,
                    highAddr,
                    lowAddr,
                    reserved2,
                    timeout,
                    tag,
                    replyDataLength,
                    fileNameWithPath,
                    null,
                    delegate(object sender, CompletePackageRequestEventArgs readResult)
                    {
                        string fileName;
                        // fileName stays empty unless the file exists with exactly replyDataLength
                        // bytes, so File.Exists fails and data stays null. Example: with a
                        // replyDataLength of 256, a 255-byte file gives null.
                        ParseFileData(readResult.Request as PackageRequestReadFile, replyDataLength, out fileName);
                        if (System.IO.File.Exists(fileName))
                        {
                            try
                            {
                                // FileShare.ReadWrite lets the file open even while another handle
                                // still has it open for writing.
                                using (var fileRead = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                                {
                                    data = new byte[fileRead.Length];
                                    fileRead.Read(data, 0, (int)fileRead.Length);
                                }
                            }
                            catch
                            { }
                        }
                        // This runs even when the file was missing or reading failed, so the
                        // waiting caller is always released once the request completes.
                        locker.Set();
                    }
                    );
                if (!serverProxy.SendRequestReadFile(readPackEx))
                {
                    locker.Set();
                }
            }
            locker.WaitOne(timeout *_timeoutMultiple);
            return data;
        }

        /// <summary>
        /// DataBytes writes the array, and DataFile writes the file starting at offset. Success is
        /// judged by the framework's IsCompleteOK, not the one in this class. For any other
        /// dataType writePack stays null, SendRequestWrite returns false, and the call returns
        /// false at once.
        /// </summary>
        public static bool CommonSendCommandEx(Nova.Lct.Framework.Common.DataType dataType, ILCTServerBaseProxy serverProxy, string portName, byte scrAddr,
            byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast,
            byte[] data, string fileNameWithPath, int offset)
        {
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWrite writePack = null;
            if (dataType == Lct.Framework.Common.DataType.DataBytes)
            {
                writePack = new PackageRequestWriteData(
                    portName,
                    scrAddr,
                    desAddr,
                    deviceType,
                    portAddr,
                    scanBoardAddr,
                    highAddr,
                    lowAddr,
                    reserved2,
                    timeout,
                    tag,
                    bBroadcast,
                    data,
                    data == null ? 0 : data.Length,
                    null,
                    delegate(object sender, CompletePackageRequestEventArgs writeResult)
                    {
                        PackageRequestWriteData result = writeResult.Request as PackageRequestWriteData;
                        bRes = Lct.Framework.Global.Global.IsCompleteOK(writeResult.Request);
                        locker.Set();
                    });

            }
            else if (dataType == Lct.Framework.Common.DataType.DataFile)
            {
                writePack = new PackageRequestWriteFile(
                    portName,
                    scrAddr,
                    desAddr,
                    deviceType,
                    portAddr,
                    scanBoardAddr,
                    highAddr,
                    lowAddr,
                    reserved2,
                    timeout,
                    tag,
                    bBroadcast,
                    fileNameWithPath,
                    offset,
                    null,
                    delegate(object sender, CompletePackageRequestEventArgs writeResult)
                    {
                        PackageRequestWriteFile result = writeResult.Request as PackageRequestWriteFile;
                        bRes = Lct.Framework.Global.Global.IsCompleteOK(writeResult.Request);
                        locker.Set();
                    });
            }

            // A refused or null request sets bRes false and signals the event, so the wait below
            // does not block.
            if (!SendRequestWrite(serverProxy, writePack))
            {
                bRes = false;
                locker.Set();
            }
           
            locker.WaitOne(timeout *_timeoutMultiple);  
            return bRes;
        }

        #region 替换时序了请求结果的机制
        /// <summary>
        /// Routes a write by its runtime type to the matching proxy method. A null proxy or request
        /// returns false without sending anything. Any subtype other than data or file goes to the
        /// memory-data method.
        /// </summary>
        static bool SendRequestWrite(ILCTServerBaseProxy serverProxy,PackageRequestWrite writePack)
        {
            if ((serverProxy == null) || (writePack == null)) return false;
            if (writePack is PackageRequestWriteData) return serverProxy.SendRequestWriteData(writePack as PackageRequestWriteData);
            if (writePack is PackageRequestWriteFile) return serverProxy.SendRequestWriteFile(writePack as PackageRequestWriteFile);
            return serverProxy.SendRequestWriteMemData(writePack as PackageRequestWriteMemData);
        }
        #endregion
        #region 发送 初始闪页请求报文或者结束闪页请求报文
        /// <summary>
        /// Wraps the id and timeout in a SpecialPackageRequest and returns the proxy's answer. The
        /// proxy's out value passes straight through.
        /// </summary>
        public static bool SendStartRequestSpecialPacke(ILCTServerBaseProxy serverProxy, byte id, ushort timeOut, out int result)
        {
            SpecialPackageRequest requestPacket = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendStartRequestSpecialPacke(requestPacket, out result);
        }

        public static bool SendEndRequestSpecialPacke(ILCTServerBaseProxy serverProxy, byte id, ushort timeOut, out int result)
        {
            SpecialPackageRequest requestPacket = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendEndRequestSpecialPacke(requestPacket, out result);
        }
        #endregion

        /// <summary>
        /// Sets fileName and returns true only when the request's file exists and its length equals
        /// replyDataLength. Otherwise fileName is empty and the result is false. The caller ignores
        /// the return value and relies on the empty name failing File.Exists.
        /// </summary>
        private static bool ParseFileData(PackageRequestReadFile pack, int replyDataLength, out string fileName)
        {
            fileName = string.Empty;
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            FileInfo fileInfo = new FileInfo(pack.FileNameWithPath);
            if (fileInfo.Length != replyDataLength)
            {
                return false;
            }
            fileName = pack.FileNameWithPath;
            return true;
        }
    }
}
