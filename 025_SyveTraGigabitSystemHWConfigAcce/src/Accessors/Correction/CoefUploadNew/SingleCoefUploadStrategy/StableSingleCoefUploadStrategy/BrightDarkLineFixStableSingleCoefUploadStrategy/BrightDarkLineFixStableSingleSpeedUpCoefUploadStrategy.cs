/*
 * Drives a bright/dark line fix coefficient upload in speed-up mode by surrounding the transfer
 * with register writes and sender commands. Before the transfer it sets coefficient type 2 on
 * every port's scan boards, sends a Prepare receive command per port and turns speed-up on once
 * for each distinct sender. After each scan-board region it sends Complete and resets that board's
 * type to 0, and after the whole screen it turns speed-up off per sender.
 * SetCoefTypeForSpeedUpUpload does each type write and blocks until the device replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy
{
    class BrightDarkLineFixStableSingleSpeedUpCoefUploadStrategy : IBrightDarkLineFixStableSingleCoefUploadStrategy
    {
        #region ISingleCoefUploadStrategy 成员

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                // Type 2 goes to the broadcast address, so it reaches every scan board on the port
                // at once.
                this.SetCoefTypeForSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,2, this.GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr());
            }
            // Fixed pauses separate the type writes, the Prepare commands and the speed-up switch.
            System.Threading.Thread.Sleep(50);
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy,baseCoefUpload.CommPort,screenPortInfos[i],ReceiveType.Prepare,this.GetBrightDarkLineFixUploadCoefsReceiveAddr());
            }
            Thread.Sleep(10);
            {
                // Speed-up is set per sender, so each sender index is sent once even when several
                // ports share it; ports (0,0), (0,1) and (1,0) lead to calls for senders 0 and 1
                // only.
                List<byte> completeSenderIndex = new List<byte>();
                for (int i = 0; i < screenPortInfos.Count; i++)
                {
                    if (!completeSenderIndex.Contains(screenPortInfos[i].SenderIndex))
                    {
                        CorrectionGlobal.SetSenderSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, 1);
                        completeSenderIndex.Add(screenPortInfos[i].SenderIndex);
                    }
                }
                completeSenderIndex.Clear();
            }
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp,ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Complete goes only to the region just written, and then type byte 0 is written to
            // that board's connect index alone.
            CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete, this.GetBrightDarkLineFixUploadCoefsReceiveAddr());
            //打开扫描板走线
            this.SetCoefTypeForSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, 0, GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr());
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp,ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {

            // Switches speed-up off once per distinct sender, in the same way as the Before loop
            // switched it on.
            List<int> completeSenderID = new List<int>();
            for (int j = 0; j < screenPortInfos.Count; j++)
            {
                if (!completeSenderID.Contains(screenPortInfos[j].SenderIndex))
                {
                    CorrectionGlobal.SetSenderSpeedUpUpload(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[j].SenderIndex, 0);
                    completeSenderID.Add(screenPortInfos[j].SenderIndex);
                }
            }
            completeSenderID.Clear();
        }
        /// <summary>
        /// Returns 0x32000000 whatever upload index is passed.
        /// </summary>
        public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte nowUploadIndexForCompsite = 0)
        {
            return (0x32 << 24);
        }
        int GetBrightDarkLineFixUploadCoefsReceiveAddr()
        {
            return 0x010000B4;
        }
        int GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr()
        {
            return 0x0200017B;
        }
        #endregion

        #region 设置系数数据的显示类型

        /// <summary>
        /// Writes stateByte to addr on one scan board and waits for the result. addr is split into
        /// 16-bit halves: 0x0200017B gives addrH 0x0200 and addrL 0x017B.
        /// </summary>
        bool SetCoefTypeForSpeedUpUpload(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scannerIndex, byte stateByte, int addr)
        {
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] dataBytes = new byte[1];
            dataBytes[0] = stateByte;
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)(addr & MaskValues.FFFFOfUInt16);
            PackageRequestWriteData reqWriteData = new PackageRequestWriteData(commPort, (byte)MessageSendID.ID_PC_USER, senderIndex, (byte)MessageReceiveID.ID_SENDER_CONTROLLER, portIndex, scannerIndex, addrH, addrL, (byte)ReadMemoryArea.ASYNEXECUTEAREAID, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, dataBytes, dataBytes.Length, null, (obj, readResult) =>
            {

                PackageRequestWriteData request = readResult.Request as PackageRequestWriteData;
                // Runs in the reply callback; the result is stored before the event is signalled.
                bRes = Global.IsCompleteOK(readResult.Request);
                locker.Set();

            });

            // If the request cannot be queued no callback comes, so the event is set here to
            // release the wait, and false is returned.
            if (!serverProxy.SendRequestWriteData(reqWriteData))
            {
                bRes = false;
                locker.Set();
            }

            // Waits with no timeout, relying on either the callback or the failure path above to
            // set the event.
            locker.WaitOne();
            locker.Dispose();
            return bRes;
        }
        #endregion
    }
}
