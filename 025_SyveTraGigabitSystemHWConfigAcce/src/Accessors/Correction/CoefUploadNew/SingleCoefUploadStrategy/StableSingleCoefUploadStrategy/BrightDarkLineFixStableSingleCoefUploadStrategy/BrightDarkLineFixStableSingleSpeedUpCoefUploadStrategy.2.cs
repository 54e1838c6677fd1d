/*
 * Speed-up variant of the bright/dark-line-fix stable upload. The before hook sets coefficient
 * type 2 on every port's broadcast address and pauses 50 ms. It then sends a Prepare receive
 * command per port, pauses 10 ms, and switches each distinct sender into speed-up mode. After a
 * scan board is written, the per-board hook sends Complete and sets type 0 on that board. The
 * per-screen after hook takes each distinct sender out of speed-up mode. Type setting goes through
 * SetCoefTypeForSpeedUpUpload, which blocks until the device answers.
 */
using System.Collections.Generic;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy
{
    internal class BrightDarkLineFixStableSingleSpeedUpCoefUploadStrategy : IBrightDarkLineFixStableSingleCoefUploadStrategy
    {
        /// <summary>
        /// screenPortInfos must not be null; an empty list sends nothing beyond the sleeps.
        /// </summary>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            //告诉扫描板要准备升级校正系数啦，让它断开HUB链路
            for (int index = 0; index < screenPortInfos.Count; index++)
            {
                // The returned bool is not examined, so each port is tried in turn whatever the
                // previous result.
                this.SetCoefTypeForSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[index].SenderIndex, screenPortInfos[index].PortIndex, (ushort)SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 2, this.GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr());
            }

            // This fixed pause separates the type-setting phase from the Prepare phase; the
            // calling thread is blocked during it.
            Thread.Sleep(50);

            //准备盒子接收飞线信号和扫描板接收飞线信号
            for (int index = 0; index < screenPortInfos.Count; index++)
            {
                CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[index], ReceiveType.Prepare, this.GetBrightDarkLineFixUploadCoefsReceiveAddr());
            }
            Thread.Sleep(10);

            //告诉盒子要进入高速收校正系数的模式
            List<byte> updateGoSpeedSender = new List<byte>();
            // Several ports can share a sender, so the list sends one command per sender. Ports on
            // senders 0, 0 and 1 give two commands.
            for (int index = 0; index < screenPortInfos.Count; index++)
            {
                if (updateGoSpeedSender.Contains(screenPortInfos[index].SenderIndex))
                {
                    continue;
                }
                CorrectionGlobal.SetSenderSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[index].SenderIndex, 1);
                updateGoSpeedSender.Add(screenPortInfos[index].SenderIndex);
            }
            updateGoSpeedSender.Clear();
            return;
        }

        /// <summary>
        /// Unlike the before hook, this targets one scan board by its ConnectIndex rather than the
        /// broadcast address.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ScanBoardRegionInfo scanBoardRegionInfo)
        {
            //让本屏体所有扫描板知道升级完成了，他们可以自动恢复快速刷新率了（不告诉此屏体也可以，可以等其他屏体升级完成后，再一起通知。这样更快。）
            CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete, this.GetBrightDarkLineFixUploadCoefsReceiveAddr());
            //告诉扫描板升级结束啦，让它恢复HUB链路
            SetCoefTypeForSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, 0, this.GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr());
        }

        /// <summary>
        /// Mirror of the final step in ExecuteBeforeWriteCoefsStrategy: each distinct sender gets 0
        /// instead of 1, once.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay,
            List<ScreenPortAddrInfo> screenPortInfos)
        {
            //顺便把容易被快速校正打乱刷新率频率的DVI刷新率在此屏体恢复一下
            List<byte> updateLeaveSpeedSender = new List<byte>();
            for (int index = 0; index < screenPortInfos.Count; index++)
            {
                if (updateLeaveSpeedSender.Contains(screenPortInfos[index].SenderIndex))
                {
                    continue;
                }
                CorrectionGlobal.SetSenderSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[index].SenderIndex, 0);
                updateLeaveSpeedSender.Add(screenPortInfos[index].SenderIndex);
            }
            updateLeaveSpeedSender.Clear();
        }

        /// <summary>
        /// The argument is ignored; the address is always 50 &lt;&lt; 24 = 0x32000000.
        /// </summary>
        public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte nowUploadIndexForCompsite = 0)
        {
            return 50 << 24;
        }

        private int GetBrightDarkLineFixUploadCoefsReceiveAddr()
        {
            // Shift binds tighter than OR, so this is (1 << 24) | 0xB4 = 0x010000B4.
            return 1 << 24 | 0xB4;
        }

        /// <summary>
        /// 获取设置校正系数类型的地址：0x200017B
        /// </summary>
        private int GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr()
        {
            return 2 << 24 | 0x17B;
        }

        /// <summary>
        /// Sends a one-byte write and blocks until the completion callback or a refused send sets
        /// the event. WaitOne has no timeout of its own; the request carries
        /// SENDER_SIMPLYCOMMAND_TIMEOUT.
        /// </summary>
        private bool SetCoefTypeForSpeedUpUpload(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
            byte portIndex, ushort scannerIndex, byte stateByte, int addr)
        {
            //说明：盒子的校正状态默认是脏的，所以可以放心大胆的将校正状态为脏的屏体进入快速高速升级系数的状态，不怕覆盖盒子里存储的已校正状态
            bool bRes = false;

            //验证更新的异步事件标志
            AutoResetEvent locker = new AutoResetEvent(false);

            //发送高速更新通知盒子
            byte[] dataContent = new byte[1];
            dataContent[0] = stateByte;
            // Splits the 32-bit address into 16-bit halves; 0x0200017B gives h = 0x0200 and l =
            // 0x017B.
            var h = (ushort)(addr >> 16);
            var l = (ushort)((addr) & 0x0000ffff);
            PackageRequestWriteData request = new PackageRequestWriteData(
                commPort,
                (byte)254,
                senderIndex,
                (byte)1,
                portIndex,
                scannerIndex,
                h,
                l,
                (byte)0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                string.Empty,
                false,
                dataContent,
                dataContent.Length
                , null,
                //匿名方法
                (object sender, Nova.Message.Common.CompletePackageRequestEventArgs readResult) =>
                {
                    // The callback writes the captured result before signalling, so the value read
                    // after WaitOne is the device's answer.
                    bRes = Nova.Lct.Framework.Global.Global.IsCompleteOK(readResult.Request);
                    locker.Set();
                });

            // A refused send marks failure and releases the wait at once.
            if (!serverProxy.SendRequestWriteData(request))
            {
                bRes = false;
                locker.Set();
            }

            //等待事件的完成
            locker.WaitOne();
            // Disposed only after the wait returns.
            locker.Dispose();
            return bRes;

        }

    }
}
