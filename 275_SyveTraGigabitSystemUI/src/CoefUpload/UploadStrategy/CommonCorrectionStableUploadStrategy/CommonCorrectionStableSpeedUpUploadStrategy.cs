/*
 * Speed-up stable strategy for common correction. Before writing, it sets a software accelerate
 * flag on every box of each port through the broadcast address, waits 50 ms, then enables
 * accelerate at each sender. After all regions it disables the sender flag; nothing is sent per
 * region. It defines a 16-byte coefficient group converted with SoftCoefsToHWCoefsNew and has no
 * coefficient addresses of its own.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.CommonCorrectionStableUploadStrategy
{
    internal class CommonCorrectionStableSpeedUpUploadStrategy : ICommonCorrectionStableUploadStrategy
    {
        private bool SetSoftwareAccelerateFlag(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scannerIndex)
        {
            // The completion callback or a refused send sets the event. The result is true only
            // when CorrectionGlobal.IsCompleteOK accepts the completed request.
            bool res = false;

            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            // The request comes ready-made from the protocol parser instead of a raw address
            // write, so this mode needs no coefficient-type address.
            Nova.Message.Common.PackageRequestWriteData req = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSoftwareCoefficientAccelerateFlag(commPort, senderIndex, portIndex, scannerIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, true, false, null,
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
                        locker.Set();
                    });
            // A refused send sets the event itself, so WaitOne returns at once with false.
            if (!serverProxy.SendRequestWriteData(req))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return res;
        }
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
           // The returned bool is ignored, so a port whose flag write fails does not stop the
           // others.
           for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //对同一端口下面所有箱体开启系数加急包上传
                SetSoftwareAccelerateFlag(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
            }

            // Every box gets the flag, followed by a 50 ms pause, before any sender is switched to
            // accelerate.
            System.Threading.Thread.Sleep(50);

            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //对所有端口开启系数上传模式
                CorrectionGlobal.SetSenderFlagEnableAccelerate(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, true);
            }
        }

        /// <summary>
        /// Sends nothing per region; only the list overload below acts after writing.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp.IUploadTypeImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        /// <summary>
        /// Mirrors the final pass of ExecuteBeforeWriteCoefsStrategy with false. The box-level
        /// flags set in the first pass are not touched here.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //对所有端口关闭系数上传模式
                CorrectionGlobal.SetSenderFlagEnableAccelerate(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, false);
            }
        }

        public int GetCommonCorrectionUploadCoefsBaseAddr(CustomType customType, byte layerIndex = 0)
        {
            throw new NotSupportedException();
        }

        public int GetCommonCorrectionUploadCoefsReceiveAddr()
        {
            throw new NotSupportedException();
        }

        public int GetCommonCorrectionUploadCoefsSetCoefTypeAddr()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Half the 32 bytes of the common strategy; customType and layerIndex are ignored.
        /// </summary>
        public int GetCommonCorrectionUploadCoefsSize(CustomType customType, byte layerIndex = 0)
        {
            return 16;
        }

        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte layerIndex = 0)
        {
            byte[] destCoefByt = null;
            CustomTransform.SoftCoefsToHWCoefsNew(coefArray, out destCoefByt);
            return destCoefByt;
        }
    }
}
