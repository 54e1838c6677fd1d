/*
 * Stable upload strategy that switches on hardware acceleration before coefficients are written
 * and switches it off again afterwards. Before the write, it sends an accelerate flag to the scan
 * boards on every listed port, waits briefly, and then enables acceleration once per distinct
 * sender card. After the write, only the sender-card flags are turned back off. The per-card after
 * hook does nothing.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.CommonCorrectionStableSingleCoefUploadStrategy
{
    internal class CommonCorrectionStableSingleSpeedUpCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // Runs once per entry in screenPortInfos, with no de-duplication, and ignores the bool
            // each call returns. For example, ports (0,0), (0,1) and (1,0) give three scan-board
            // requests.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //增加下发加速标志,MCU设置加速
                SetSoftwareAccelerateFlag(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
            }
            // A 50 ms pause between the scan-board flags and the sender-card flags.
            Thread.Sleep(50);

            //设置发送卡加速标志
            List<byte> senderIndexList = new List<byte>();
            // senderIndexList keeps each sender to a single call. With the example ports above,
            // senders 0 and 1 are each enabled once.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!senderIndexList.Contains(screenPortInfos[i].SenderIndex))
                {
                    CorrectionGlobal.SetSenderFlagEnableAccelerate(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, true);
                    senderIndexList.Add(screenPortInfos[i].SenderIndex);
                }
            }
            senderIndexList.Clear();
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            //设置发送卡加速标志
            List<byte> senderIndexList = new List<byte>();
            // Mirrors the before-hook: each distinct sender gets acceleration set to false. The
            // scan-board flags sent earlier are not touched here.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!senderIndexList.Contains(screenPortInfos[i].SenderIndex))
                {
                    CorrectionGlobal.SetSenderFlagEnableAccelerate(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, false);
                    senderIndexList.Add(screenPortInfos[i].SenderIndex);
                }
            }
            senderIndexList.Clear();
        }

        /// <summary>
        /// 设置特殊命令，告诉MCU下发系数数据加速操作
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="scannerIndex"></param>
        private bool SetSoftwareAccelerateFlag(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scannerIndex)
        {
            // Sends the accelerate request and blocks until its result is known. The completion
            // callback sets bRes from IsCompleteOK and signals locker. If SendRequestWriteData
            // refuses the request, bRes is set to false and locker is signalled straight away. The
            // scannerIndex argument here receives the broadcast address.
            bool bRes = false;
            var locker = new AutoResetEvent(false);
            PackageRequestWriteData writeData = TGProtocolParser.SetSoftwareCoefficientAccelerateFlag(commPort, senderIndex, portIndex, scannerIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", true, false, null, (object sender, CompletePackageRequestEventArgs readResult) =>
            {
                PackageRequestWriteData rsp = readResult.Request as PackageRequestWriteData;

                bRes = Nova.Lct.Framework.Global.Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            if (!serverProxy.SendRequestWriteData(writeData))
            {
                bRes = false;
                locker.Set();
            }

            // WaitOne has no timeout, so this thread waits until one of the two Set calls above
            // has run; only then is the event disposed.
            locker.WaitOne();
            locker.Dispose();
            return bRes;
        }
    }
}
