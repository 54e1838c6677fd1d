/*
 * Wraps bright/dark line fix coefficient writes in a speed-up sequence sent to scan boards and
 * senders. Before the write, each selected region's scan board gets coefficient type 2 at one
 * address, then a Prepare receive command at another, and the senders' speed-up mode is switched
 * on. After each region is written, that board gets a Complete command and its coefficient type
 * goes back to 0. After all regions, speed-up is switched off. SetCoefTypeForSpeedUpUpload turns
 * the asynchronous write request into a blocking call by waiting on an event set from the reply
 * callback.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.
    BrightDarkLineFixStableSingleCoefUploadStrategy;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.
    BrightDarkLineFixStableSingleCoefUploadStrategy
{
    /// <summary>
    /// Holds no fields; every call reads the proxy and comm port from the BaseSingleCoefUpload
    /// passed in.
    /// </summary>
    internal class BrightDarkLineFixStableSingleSpeedUpCoefUploadStrategy :
        IBrightDarkLineFixStableSingleCoefUploadStrategy
    {
        /// <see cref="ISingleCoefUploadStrategy.ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>,List&lt;SelectedAreaCoefs&gt;)"/>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs)
        {
            // Any exception in the three phases is logged and swallowed, so a failure skips the
            // later phases while the method still returns normally.
            try
            {

                // Phase one writes state byte 2 to each selected region's scan board at the
                // coefficient-type address 0x0200017B.
                for (var i = 0; i < selectedAreaCoefs.Count; i++)
                {
                    SetCoefTypeForSpeedUpUpload(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort,
                        selectedAreaCoefs[i].ScanBdInfo.SenderIndex, selectedAreaCoefs[i].ScanBdInfo.PortIndex,
                        selectedAreaCoefs[i].ScanBdInfo.ConnectIndex, 2, this.GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr());

                }

                // Gives the boards 50 ms after the type writes before the Prepare commands go out.
                System.Threading.Thread.Sleep(50);
                // Phase two starts only after every type write has been answered, because each
                // SetCoefTypeForSpeedUpUpload call blocks until its reply arrives.
                for (var i = 0; i < selectedAreaCoefs.Count; i++)
                {
                    //下发准备写系数清0命令
                    CorrectionGlobal.SendDownReceiveCmd(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort,
                        new ScanBoardRegionInfo
                        {
                            SenderIndex = selectedAreaCoefs[i].ScanBdInfo.SenderIndex,
                            PortIndex = selectedAreaCoefs[i].ScanBdInfo.PortIndex,
                            ConnectIndex = selectedAreaCoefs[i].ScanBdInfo.ConnectIndex
                        }, ReceiveType.Prepare, this.GetBrightDarkLineFixUploadCoefsReceiveAddr());
                }

                // Speed-up is switched on for the screen ports only after every board was
                // prepared, with a 10 ms gap.
                System.Threading.Thread.Sleep(10);
                CorrectionGlobal.SenderSpeedUpInstruct(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos, true);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ScanBoardRegionInfo)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            /////下发Sender完成写系数命令
            CorrectionGlobal.SendDownReceiveCmd(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort,
                   scanBoardRegionInfo, ReceiveType.Complete, this.GetBrightDarkLineFixUploadCoefsReceiveAddr());

            // Follows the Complete command for the same board and resets its coefficient type to
            // 0, reversing the 2 written before the upload.
            SetCoefTypeForSpeedUpUpload(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort,
                scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, 0, this.GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr());
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // Switches speed-up off once for all screen ports, matching the true sent at the end
            // of ExecuteBeforeWriteCoefsStrategy.
            CorrectionGlobal.SenderSpeedUpInstruct(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos, false);
        }
        public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte nowUploadIndexForCompsite = 0)
        {
            // 50 × 0x0100_0000 gives 0x32000000 (838,860,800); the zero term adds nothing, so the
            // result is fixed.
            return 50 * 0x0100_0000 + 0 * 0x0100_0000;
        }

        int GetBrightDarkLineFixUploadCoefsReceiveAddr()
        {
            // Puts 0x0100 in the high 16 bits and 0xB4 in the low bits, giving 0x010000B4; both
            // Prepare and Complete commands target it.
            return 256 * 0x10000 + 0 * 0x100 + 0xb4;
        }
        int GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr()
        {
            // 512 × 0x10000 + 1 × 0x100 + 0x7B = 0x0200017B, i.e. high word 0x0200 and low word
            // 0x017B.
            return 512 * 0x10000 + 1 * 0x100 + 0x7b;
        }
        /// <summary>
        /// Writes one state byte to a single scan board and blocks until the device answers;
        /// returns true only when the completion callback reports success.
        /// </summary>
        bool SetCoefTypeForSpeedUpUpload(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scannerIndex, byte stateByte, int addr)
        {
            var bRes = false;
            var locker = new System.Threading.AutoResetEvent(false);

            var data = new byte[] { stateByte };
            // The 32-bit address is split for the request: for 0x0200017B, addrH is 0x0200 and
            // addrL is 0x017B.
            var addrH = (ushort)(addr >> 16);
            var addrL = (ushort)(addr & 0xffff);
            // The callback runs when the reply comes back; it records the outcome in bRes and then
            // releases the waiting thread.
            var request = new PackageRequestWriteData(commPort, 0xfe, senderIndex, 1, portIndex, scannerIndex, addrH, addrL, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, String.Empty, false, data, data.Length, null, (sender, readResult) =>
            {
                var writeRequest = readResult.Request as PackageRequestWriteData;
                bRes = CorrectionGlobal.IsCompleteOK(readResult.Request);
                locker.Set();
            });

            // If the request is not accepted, no callback will come, so the event is set here to
            // keep WaitOne from blocking.
            if (!serverProxy.SendRequestWriteData(request))
            {
                bRes = false;

                //注意！如果发送失败则手动触发locker
                locker.Set();
            }
            // An AutoResetEvent set before WaitOne stays signalled, so an early reply or the
            // failure path still releases this wait; bRes is read only after it.
            locker.WaitOne();
            locker.Dispose();

            return bRes;
        }
    }
}
