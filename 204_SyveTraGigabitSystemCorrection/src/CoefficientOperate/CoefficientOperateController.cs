/*
 * Sends coefficient reload, apply and save commands to a list of scan boards over a named port,
 * and reports overall success through a promise. Each public method checks its inputs, then walks
 * the boards in list order on a background task, calling one private sender per board and stopping
 * at the first failure. Each private sender picks an address, a tag and a one-byte payload from
 * the CoefType and hands them to CommonSendCommand. CommonSendCommand builds a write request,
 * sends it through the proxy and blocks until the completion callback or a send failure sets the
 * result. Boards written before a failure keep what they received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using RSG;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Correction.CoefficientOperate
{
    public class CoefficientOperateController : CorrectionBase
    {
        #region 成员变量及属性
        #region 变量
        /// <summary>
        /// Single zero byte, the payload for the common and MultiLayer coefficient types in all
        /// four private senders.
        /// </summary>
        readonly byte[] Command0 = new byte[1];
        #endregion
        #region 命令
        /// <summary>
        /// Payload for the lowlum coefficient type in all four private senders.
        /// </summary>
        readonly byte[] Command5 = new byte[] { 5 };
        #endregion

        #region 未调用的发送函数
        #region 保存复载系数从扫描板flash到SDRAM
        /// <summary>
        /// 扫描板中单色复制从Flash到SDRAM地址
        /// </summary>
        readonly int SaveScannerCommonAddr = 0x01000004;
        /// <summary>
        /// 扫描板中高灰复制从Flash到SDRAM地址
        /// </summary>
        readonly int SaveScannerLowlumAddr = 0x010001A4;
        /// <summary>
        /// 扫描板中多层复制从Flash到SDRAM地址
        /// </summary>
        readonly int SaveScannerMultiLayerAddr = 0x010001B0;
        /// <summary>
        /// 保存单色从Flash到SDRAM标识
        /// </summary>
        readonly string SaveScannerCommonTag = "SaveCofeToScanner_common";
        /// <summary>
        /// 保存低灰从Flash到SDRAM标识
        /// </summary>
        readonly string SaveScannerLowlumTag = "SaveCofeToScanner_lowlum";
        /// <summary>
        /// 保存多层从Flash到SDRAM标识
        /// </summary>
        readonly string SaveScannerMultiLayerTag = "SaveCofeToScanner_MultiLayer";
        #endregion
        #region 保存复载系数从SDRMA到扫描板flash
        /// <summary>
        /// 保存结果到SDRAM单色地址
        /// </summary>
        readonly int SaveFlashCommonAddr = 0x01000005;
        /// <summary>
        /// 保存结果到SDRAM低灰地址
        /// </summary>
        readonly int SaveFlashLowlumAddr = 0x01000005;
        /// <summary>
        /// 保存结果到SDRAM多层地址
        /// </summary>
        readonly int SaveFlashMultiLayerAddr = 0x010001B9;
        /// <summary>
        /// 保存单色结果标识
        /// </summary>
        readonly string SaveFlashCommonTag = "SaveCofeToFlash_common";
        /// <summary>
        /// 保存低灰结果标识
        /// </summary>
        readonly string SaveFlashLowlumTag = "SaveCofeToFlash_lowlum";
        /// <summary>
        /// 保存多层结果标识
        /// </summary>
        readonly string SaveFlashMultiLayerTag = "SaveCofeToFlash_MultiLayer";
        #endregion

        #region 选择复载系数
        /// <summary>
        /// 选择扫描板单色地址
        /// </summary>
        readonly int SelectScannerCommonAddr = 0x01000006;
        /// <summary>
        /// 选择扫描板低灰地址
        /// </summary>
        readonly int SelectScannerLowlumAddr = 0x01000006;
        /// <summary>
        /// 选择低灰应用地址
        /// </summary>
        readonly int SelectLowlumApplicationAddr = 0x01000018;
        /// <summary>
        /// 选择扫描板多层地址
        /// </summary>
        readonly int SelectScannerMultiLayerAddr = 0x010001B1;

        /// <summary>
        /// 选择单点单色保存到扫描板Flash中
        /// </summary>
        readonly string SelectScannerCommonTag = "SelectCofeToScanner_common";
        /// <summary>
        /// 选择单点低灰保存到扫描板Flash中
        /// </summary>
        readonly string SelectScannerLowlumTag = "SelectCofeToScanner_Lowlum";
        /// <summary>
        /// 选择单点多层保存到扫描板Flash中
        /// </summary>
        readonly string SelectScannerMultiLayerTag = "SelectCofeToScanner_MultiLayer";
        #endregion
        #region 从IIC Flash读取数据到SDRAM
        /// <summary>
        /// 从IIC-Flash中单色读取到SDRAM地址
        /// </summary>
        readonly int SelectFlashCommonAddr = 0x01000007;
        /// <summary>
        /// 从IIC-Flsh中低灰读取到SDRAM地址（和单色一样的地址）
        /// </summary>
        readonly int SelectFlashLowlumAddr = 0x01000007;
        /// <summary>
        /// 从IIC-Flash中多层读取到SDRAM地址
        /// </summary>
        readonly int SelectFlashMultiLayerAddr = 0x010001BA;

        /// <summary>
        /// 保存从IIC-Flash复制到SDRAM单色标识
        /// </summary>
        readonly string SelectFlashCommonTag = "SelectCofeToFlash_common";
        /// <summary>
        /// 保存从IIC-Flash复制到SDRAM低灰标识
        /// </summary>
        readonly string SelectFlashLowlumTag = "SelectCofeToFlash_lowlum";
        /// <summary>
        /// 保存从IIC-Flash复制到SDRAM多层标识
        /// </summary>
        readonly string SelectFlashMultiLayerTag = "SelectCofeToFlash_MultiLayer";
        #endregion
        #endregion
        #endregion
        #region 构造和析构
        /// <summary>
        /// The proxy goes to CorrectionBase, and this class reads it back as _proxy for every send
        /// and for the busy poll.
        /// </summary>
        public CoefficientOperateController(ILCTServerBaseProxy proxy)
            : base(proxy)
        {
        }
        #endregion
        #region 外部接口函数
        #region 校正复载系数
        /// <summary>
        /// 发送校正复载系数命令，检查是否写入成功
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="selectScan">所选扫描板</param>
        /// <param name="coef">系数类型</param>
        /// <returns>True-表示执行成功，False-表示执行失败</returns>
        public Promise<bool> SendModuleCoefCheckCmd(string portName, List<ScanBoardPosition> selectScan, CoefType coef)
        {
            /*该类指令reply：控制卡选择FLASH中的参数配置到本体SDRAM成功。*/
            Promise<bool> rePromise = new Promise<bool>((resolver, reject) =>
            {
                // Shared by the loop and the final resolve; it is false at the end only for empty
                // input or a failed board.
                bool res = false;
                // Empty port name or a null or empty board list resolves false without starting
                // the background task; failures reach the caller as a resolved false, not as a
                // rejection.
                if (string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0)
                {
                    resolver.Invoke(res);
                    return;
                }
                // CommonSendCommand blocks on a wait handle for each board, so the loop runs on a
                // pool task instead of the caller's thread.
                Task.Factory.StartNew(() =>
                {
                    foreach (ScanBoardPosition oneScannerInfo in selectScan)
                    {
                        // The casts narrow the position indexes to the byte and UInt16 fields the
                        // write request takes.
                        res = this.SendCoefficientReloadFromIIcFlashCmd(portName, (byte)oneScannerInfo.SenderIndex, (byte)oneScannerInfo.PortIndex, (UInt16)oneScannerInfo.ScanBdIndex, coef);
                        // Stops at the first failing board; boards after it in the list receive
                        // nothing.
                        if (!res)
                        {
                            resolver.Invoke(res);
                            return;
                        }
                    }
                    // Reached only when every board succeeded, so res is true here.
                    resolver.Invoke(res);
                });
            });
            return rePromise;
        }

        /// <summary>
        /// 发送扫描板重载系数命令，指令是否延时有效不确定
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="selectScan">所选扫描板</param>
        /// <param name="coef">系数类型</param>
        /// <returns>True-表示执行成功，False-表示执行失败</returns>
        public Promise<bool> SendScannerCoefCheckCmd(string portName, List<ScanBoardPosition> selectScan, CoefType coef)
        {
            /*该类指令reply：控制卡选择FLASH中的参数配置到本体SDRAM成功。*/
            Promise<bool> rePromise = new Promise<bool>((resolver, reject) =>
            {
                bool res = false;
                // Same input check as SendModuleCoefCheckCmd, with an error log added before
                // returning.
                if (string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0)
                {
                    resolver.Invoke(res);
                    SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendScannerCoefCheckCmd >> string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0"));
                    return;
                }
                Task.Factory.StartNew(() =>
                {
                    foreach (ScanBoardPosition oneScannerInfo in selectScan)
                    {
                        // Reload goes through the SelectScanner* addresses, one board at a time in
                        // list order.
                        res = this.SendCoefficientReloadFromSpiFlashCmd(portName, (byte)oneScannerInfo.SenderIndex, (byte)oneScannerInfo.PortIndex, (UInt16)oneScannerInfo.ScanBdIndex, coef);
                        if (!res)
                        {
                            resolver.Invoke(res);
                            SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendCoefficientReloadFromSpiFlashCmd >> False"));
                            return;
                        }
                    }
                    // Lowlum needs an extra apply step after every board has been reloaded; the
                    // other types resolve true straight after the loop.
                    if (coef == CoefType.lowlum)
                    {
                        // Only the last board in the list is polled for the busy state, and then
                        // the apply command goes to every board.
                        var tempInfo = selectScan[selectScan.Count - 1];
                        //1.轮询扫描板是否忙
                        var resultData = CommonMarsTransportOperate.CheckScannerIsFree(_proxy, portName, (byte)tempInfo.SenderIndex, (byte)tempInfo.PortIndex, (UInt16)tempInfo.ScanBdIndex,
                                            10000, 500, 20);
                        // A non-zero ReplyPackageResult means the poll did not report the board
                        // free, so the apply step is skipped and the promise resolves false.
                        if (resultData.ReplyPackageResult != 0)
                        {
                            resolver.Invoke(false);
                            SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendScannerCoefCheckCmd >> 轮询失败"));
                            return;
                        }
                        //2.下发低灰应用指令
                        foreach (var oneScannerInfo in selectScan)
                        {
                            // Writes 0x01 to SelectLowlumApplicationAddr on each board in list
                            // order, stopping at the first failure.
                            res = this.SendLowlumApplicationCmd(portName, (byte)oneScannerInfo.SenderIndex, (byte)oneScannerInfo.PortIndex, (UInt16)oneScannerInfo.ScanBdIndex);
                            if (!res)
                            {
                                resolver.Invoke(res);
                                SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendLowlumApplicationCmd >> 低灰应用指令下发失败"));
                                return;
                            }
                        }
                    }
                    // True only when all reloads and, for lowlum, all apply commands succeeded.
                    resolver.Invoke(res);
                });
            });
            return rePromise;
        }
        #endregion

        #region 固化复载系数
        /// <summary>
        /// 发送扫描板单点校正保存命令
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="selectScan">所选扫描板</param>
        /// <param name="coef">系数类型</param>
        /// <returns>True-表示执行成功，False-表示执行失败</returns>
        public Promise<bool> SendScannerCoefSaveCmd(string portName, List<ScanBoardPosition> selectScan, CoefType coef)
        {
            // Same shape as the check methods: validate, then save board by board on a pool task
            // and resolve with the last result.
            Promise<bool> rePromise = new Promise<bool>((resolver, reject) =>
            {
                bool res = false;
                if (string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0)
                {
                    resolver.Invoke(res);
                    SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendScannerCoefSaveCmd >> string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0"));
                    return;
                }
                Task.Factory.StartNew(() =>
                {
                    foreach (ScanBoardPosition oneScannerInfo in selectScan)
                    {
                        // Saves through SendCoefficientStore2SpiFlashCmd, which uses the
                        // SaveScanner* addresses.
                        res = this.SendCoefficientStore2SpiFlashCmd(portName, (byte)oneScannerInfo.SenderIndex, (byte)oneScannerInfo.PortIndex, (UInt16)oneScannerInfo.ScanBdIndex, coef);
                        if (!res)
                        {
                            resolver.Invoke(res);
                            SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendCoefficientStore2SpiFlashCmd >> False"));
                            return;
                        }
                    }
                    resolver.Invoke(res);
                });
            });
            return rePromise;
        }
        /// <summary>
        /// 发送模组校正保存命令
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="selectScan">所选扫描板</param>
        /// <param name="coef">系数类型</param>
        /// <returns>True-表示执行成功，False-表示执行失败</returns>
        public Promise<bool> SendModuleCoefSaveCmd(string portName, List<ScanBoardPosition> selectScan, CoefType coef)
        {
            Promise<bool> rePromise = new Promise<bool>((resolver, reject) =>
            {
                bool res = false;
                if (string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0)
                {
                    resolver.Invoke(res);
                    SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendModuleCoefSaveCmd >> string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0"));
                    return;
                }
                Task.Factory.StartNew(() =>
                {
                    foreach (ScanBoardPosition oneScannerInfo in selectScan)
                    {
                        // Saves through the SaveFlash* addresses, where common and lowlum share
                        // one address and differ only in payload.
                        res = this.SendCoefficientStore2IIcFlashCmd(portName, (byte)oneScannerInfo.SenderIndex, (byte)oneScannerInfo.PortIndex, (UInt16)oneScannerInfo.ScanBdIndex, coef);
                        if (!res)
                        {
                            resolver.Invoke(res);
                            SystemLogCtrl.Error(string.Format(@"#LD >> CoefficientOperateController >> SendCoefficientStore2IIcFlashCmd >> False"));
                            return;
                        }
                    }
                    resolver.Invoke(res);
                });
            });
            return rePromise;
        }
        #endregion
        #endregion
        #region 内部工具函数
        /// <summary>
        /// 发送报文：选择复载系数
        /// </summary>
        /// <param name="com">端口</param>
        /// <param name="sender">发送盒</param>
        /// <param name="port">端口号</param>
        /// <param name="scanner">扫描板</param>
        private bool SendCoefficientReloadFromIIcFlashCmd(string com, byte sender, byte port, UInt16 scanner, CoefType coef)
        {
            int addr = 0;
            string strTag = string.Empty;
            byte[] commandData = null;
            // Example: CoefType.lowlum selects SelectFlashLowlumAddr with tag
            // SelectCofeToFlash_lowlum and payload {5}, and common writes {0} to the same address
            // under its own tag.
            if (coef == CoefType.common)
            {
                addr = SelectFlashCommonAddr;
                strTag = SelectFlashCommonTag;
                commandData = Command0;
            }
            else if (coef == CoefType.lowlum)
            {
                addr = SelectFlashLowlumAddr;
                strTag = SelectFlashLowlumTag;
                commandData = Command5;
            }
            else if (coef == CoefType.MultiLayer)
            {
                addr = SelectFlashMultiLayerAddr;
                strTag = SelectFlashMultiLayerTag;
                commandData = Command0;
            }
            return CommonSendCommand(_proxy, com, sender, port, scanner, addr, strTag, commandData);
        }
        /// <summary>
        /// 发送报文：选择复载系数
        /// </summary>
        /// <param name="com">端口</param>
        /// <param name="sender">发送盒</param>
        /// <param name="port">端口号</param>
        /// <param name="scanner">扫描板</param>
        internal bool SendCoefficientReloadFromSpiFlashCmd(string com, byte sender, byte port, UInt16 scanner, CoefType coef)
        {
            int addr = 0;
            string strTag = string.Empty;
            byte[] commandData = null;
            // common and lowlum both use address 0x01000006, with {0} and {5}; MultiLayer has its
            // own address and payload {0}.
            if (coef == CoefType.common)
            {
                addr = SelectScannerCommonAddr;
                strTag = SelectScannerCommonTag;
                commandData = Command0;
            }
            else if (coef == CoefType.lowlum)
            {
                addr = SelectScannerLowlumAddr;
                strTag = SelectScannerLowlumTag;
                commandData = Command5;
            }
            else if (coef == CoefType.MultiLayer)
            {
                addr = SelectScannerMultiLayerAddr;
                strTag = SelectScannerMultiLayerTag;
                commandData = Command0;
            }
            return CommonSendCommand(_proxy, com, sender, port, scanner, addr, strTag, commandData);
        }
        /// <summary>
        /// 发送报文：下发低灰应用指令
        /// </summary>
        /// <param name="com">端口</param>
        /// <param name="sender">发送盒</param>
        /// <param name="port">端口号</param>
        /// <param name="scanner">扫描板</param>
        internal bool SendLowlumApplicationCmd(string com, byte sender, byte port, UInt16 scanner)
        {
            // Fixed payload 0x01 and fixed tag, whatever the coefficient type.
            return CommonSendCommand(_proxy, com, sender, port, scanner, SelectLowlumApplicationAddr, "SendLowlumApplicationCmd", new byte[] { 0x01 });
        }

        /// <summary>
        /// 发送报文：保存系数到IIC FLASH中
        /// </summary>
        /// <param name="com">端口</param>
        /// <param name="sender">发送盒</param>
        /// <param name="port">端口号</param>
        /// <param name="scanner">扫描板</param>
        private bool SendCoefficientStore2IIcFlashCmd(string com, byte sender, byte port, UInt16 scanner, CoefType coef)
        {
            int addr = 0;
            string strTag = string.Empty;
            byte[] commandData = null;
            // common and lowlum both land on 0x01000005 and are told apart only by payload;
            // MultiLayer writes {0} to its own address.
            if (coef == CoefType.common)
            {
                addr = SaveFlashCommonAddr;
                strTag = SaveFlashCommonTag;
                commandData = Command0;
            }
            else if (coef == CoefType.lowlum)
            {
                addr = SaveFlashLowlumAddr;
                strTag = SaveFlashLowlumTag;
                commandData = Command5;
            }
            else if (coef == CoefType.MultiLayer)
            {
                addr = SaveFlashMultiLayerAddr;
                strTag = SaveFlashMultiLayerTag;
                commandData = Command0;
            }
            return CommonSendCommand(_proxy, com, sender, port, scanner, addr, strTag, commandData);
        }
        /// <summary>
        /// 发送报文：保存系数到扫描板FLASH中
        /// </summary>
        /// <param name="com">端口</param>
        /// <param name="sender">发送盒</param>
        /// <param name="port">端口号</param>
        /// <param name="scanner">扫描板</param>
        private bool SendCoefficientStore2SpiFlashCmd(string com, byte sender, byte port, UInt16 scanner, CoefType coef)
        {
            int addr = 0;
            string strTag = string.Empty;
            byte[] commandData = null;
            // Each type has its own SaveScanner* address here; lowlum sends {5}, the others {0}.
            if (coef == CoefType.common)
            {
                addr = SaveScannerCommonAddr;
                strTag = SaveScannerCommonTag;
                commandData = Command0;
            }
            else if (coef == CoefType.lowlum)
            {
                addr = SaveScannerLowlumAddr;
                strTag = SaveScannerLowlumTag;
                commandData = Command5;
            }
            else if (coef == CoefType.MultiLayer)
            {
                addr = SaveScannerMultiLayerAddr;
                strTag = SaveScannerMultiLayerTag;
                commandData = Command0;
            }
            return CommonSendCommand(_proxy, com, sender, port, scanner, addr, strTag, commandData);
        }

        /// <summary>
        /// 得到某屏的所有扫描板的模组信息
        /// </summary>
        private bool GetOneScreenScaners(ILEDDisplayInfo led, out List<ScanBoardRegionInfo> scnnerInfos)
        {
            // The out list is created before the null check, so callers get an empty list rather
            // than null even when false is returned.
            scnnerInfos = new List<ScanBoardRegionInfo>();
            if (led == null)
            {
                return false;
            }
            ScanBoardRegionInfo nextOne = null;
            // Walks the screen's scan board list by index; -1 from either call ends the walk, so a
            // screen with no boards yields an empty list and true.
            int firstIndex = led.GetFirstScanBoardInList(out nextOne);
            while (firstIndex != -1)
            {
                scnnerInfos.Add(nextOne);
                firstIndex = led.GetNextScanBoardInList(firstIndex, out nextOne);
            }
            return true;
        }

        /// <summary>
        /// 发送具体指令－－－通用
        /// </summary>
        /// <param name="com">发送的端口－－必须</param>
        /// <param name="senderIndex">发送盒－－－－－必须</param>
        /// <param name="portIndex">端口号－－－－－必须</param>
        /// <param name="scanBdIndex">扫描板－－－－－必须</param>
        /// <param name="addr">命令地址－－－－－－－－必须</param>
        /// <param name="strTag">命令标识－－－－－－－必须</param>
        /// <param name="data">命令数据－－－－－－－－必须</param>
        /// <returns>true表示成功，false表示失败－－－－必须</returns>
        internal bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, UInt16 scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Written by the completion callback on another thread and read after WaitOne; the
            // wait handle orders the write before the read.
            bool bRes = false;
            // Starts unsignaled, so WaitOne blocks until the callback or the send-failure branch
            // calls Set.
            AutoResetEvent locker = new AutoResetEvent(false);
            // Fixed routing fields shared by every write this controller sends.
            byte groupNum = 254;
            byte devAdd = 0;
            byte destAddr = 1;

            // Splits the 32-bit address into two 16-bit halves: 0x010001B1 gives hiAddress 0x0100
            // and loAddress 0x01B1.
            ushort hiAddress = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort loAddress = (ushort)((addr & 0x0000FFFF));

            // The length comes from data.Length, so the payload array must be non-null; each
            // request is bounded by SENDER_SIMPLYCOMMAND_TIMEOUT.
            PackageRequestWriteData request = new PackageRequestWriteData(commPort, groupNum, senderIndex, destAddr, portIndex,
                scanBdIndex, hiAddress, loAddress, devAdd, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length,
                null, (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    PackageRequestWriteData res = readResult.Request as PackageRequestWriteData;
                    // True only when the packet, communication and ack results all report success.
                    bRes = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            // When the proxy rejects the request, this branch signals the handle itself so WaitOne
            // is not left waiting for a callback.
            if (!serverProxy.SendRequestWriteData(request))
            {
                bRes = false;
                locker.Set();
            }
            // No timeout is passed here, so the method returns only after a Set from the callback
            // or from the branch above.
            locker.WaitOne();
            locker.Close();
            return bRes;
        }


        internal bool IsCompleteOK(PackageBase pack)
        {
            // All three checks must pass; for example, PackResult ok and CommResult SUCCESS with
            // AckCode 1 still counts as failure.
            return pack.PackResult == PackageResults.ok
                    && pack.CommResult == CommResults.SUCCESS
                    && pack.AckCode == 0;
        }
    }
    #endregion
}
