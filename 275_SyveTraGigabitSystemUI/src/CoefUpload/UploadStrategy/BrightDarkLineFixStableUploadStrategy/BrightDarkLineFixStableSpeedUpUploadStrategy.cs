/*
 * Speed-up stable strategy for bright/dark-line fix coefficients, which surrounds a coefficient
 * write with hardware commands. Before writing, it writes type state 2 to every box on each port,
 * sends a prepare-to-receive command to each port, and sets speed-up upload to 1 at each sender.
 * After each scan board it sends receive-complete and writes state 0 to that board. After all
 * boards it sets the sender mode back to 0. Every command goes through SetCoefTypeForSpeedUpUpload
 * or CorrectionGlobal helpers, using the upload's ServerProxy and CommPort, with addresses taken
 * from the upload type implementation it is handed.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.BrightDarkLineFixStableUploadStrategy
{
    internal class BrightDarkLineFixStableSpeedUpUploadStrategy : IBrightDarkLineFixStableUploadStrategy
    {
        /// <summary>
        /// 设置上传接收或者设置上传接收系数的目标类型
        /// </summary>
        private bool SetCoefTypeForSpeedUpUpload(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scannerIndex, byte stateByte, int addr)
        {
            // Sends one write of stateByte to addr and blocks until the completion callback
            // reports back or the send is refused. The result is true only when
            // CorrectionGlobal.IsCompleteOK accepts the finished request.
            bool res = false;
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            byte[] data = new byte[1];
            data[0] = stateByte;
            // The 32-bit address is split into high and low 16-bit halves for the request;
            // 0x200017B gives hword 0x0200 and lword 0x017B.
            ushort hword = (ushort)(addr >> 16);
            ushort lword = (ushort)(addr & 0xffff);
            Nova.Message.Common.PackageRequestWriteData req = new Nova.Message.Common.PackageRequestWriteData(commPort,
            254, senderIndex, (byte)SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.MessageReceiveID.ID_SENDER_CONTROLLER, portIndex, scannerIndex, hword, lword, 0,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, data, data.Length, null,
                new Nova.Message.Common.CompletePackageRequestEventHandler(
                    (object sender, Nova.Message.Common.CompletePackageRequestEventArgs readResult) =>
                    {
                        Nova.Message.Common.PackageRequestWriteData request = readResult.Request as Nova.Message.Common.PackageRequestWriteData;
                        if (CorrectionGlobal.IsCompleteOK(readResult.Request))
                        {
                            res = true;
                        }
                        else
                        {
                            res = false;
                        }
                        // Signalling here releases the WaitOne below, which waits for this signal
                        // without a timeout.
                        locker.Set();
                    }));
            // A refused request sets the event here, so WaitOne returns at once and the method
            // reports false.
            if (!serverProxy.SendRequestWriteData(req))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Close();
            return res;
        }
        #region IBrightDarkLineFixStableUploadStrategy 成员

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // The broadcast scan-board address reaches every box on a port in one request, so this
            // pass costs one write per port.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //对同一端口下面所有箱体开启系数加急包上传
                SetCoefTypeForSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 2, uploadTypeImp.GetSetCoefTypeAddr(this));
            }

            // Each pass finishes for all ports before the next begins: 50 ms after the type writes
            // and 10 ms after the prepare commands. No sender is switched until every port has
            // been prepared.
            System.Threading.Thread.Sleep(50);

            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //向扫描卡下发接收加急或者普通系数包命令(通知箱体进入系数接收模式)
                CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i], ReceiveType.Prepare, uploadTypeImp.GetReceiveCoefsAddr(this));
            }

            System.Threading.Thread.Sleep(10);

            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //对所有端口开启系数上传模式
                CorrectionGlobal.SetSenderSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, 1);
            }

        }

        /// <summary>
        /// Receive-complete goes out before the type is reset. The reset targets the board's
        /// ConnectIndex instead of the broadcast address, so only this board returns to state 0.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, UploadTypeImp.IUploadTypeImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            //向扫描卡发送接收系数完毕命令
            CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete, uploadTypeImp.GetReceiveCoefsAddr(this));
            //设置加急上传接收机普通加急上传
            SetCoefTypeForSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, 0, uploadTypeImp.GetSetCoefTypeAddr(this));
        }

        /// <summary>
        /// Undoes the last pass of ExecuteBeforeWriteCoefsStrategy. A sender listed under several
        /// ports gets the call once per port, just as it did there.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //对所有端口关闭系数上传模式
                CorrectionGlobal.SetSenderSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, 0);
            }
        }

        /// <summary>
        /// This differs from the common strategy's base address; layerIndex is ignored.
        /// </summary>
        public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte layerIndex = 0)
        {
            return 0x32000000;//838860800 箱体\校正类型\亮暗线\普通上传\系数值起始地址
        }

        public int GetBrightDarkLineFixUploadCoefsReceiveAddr()
        {
            return 0x10000B4; // 16777396  for receing of coefs
        }

        public int GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr()
        {
            return 0x200017B; //33554811  set reveing type 
        }

        #endregion
    }
}
