/*
 * Upload type for low-brightness correction that answers only a few queries: a 4-byte coefficient
 * size, a fixed base address, the Common strategy kind, and an extra rate that depends on the
 * configured coefficient bit length. Its write hooks, tag, width rate, conversion and address
 * getters throw NotSupportedException.
 */
using Novc.Platform.DAL.Player.Access;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp
{
    /// <summary>
    /// 低亮校正
    /// </summary>
    internal class LowLumCorrectionUploadTypeImp : IUploadTypeImp
    {
        #region 字段

        private CustomType _customType = UI.CustomType.NotCustom;

        #endregion
        
        #region 属性

        /// <summary>
        /// 特制屏类型
        /// </summary>
        public CustomType CustomType
        {
            get
            {
                return _customType;
            }
            set
            {
                _customType = value;
            }
        }

        #endregion
        
        /// <summary>
        /// Fixed at 4 for every strategy and layer.
        /// </summary>
        public int GetCoefSize(UI.CoefUpload.UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            return 4;
        }

        /// <summary>
        /// Unlike the other upload types, both write hooks throw instead of returning true, so
        /// running them for this type raises NotSupportedException.
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            throw new NotSupportedException();
        }

        public bool BeforeWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Works through the areas in order. For each one it sends a
        /// SetCoefficientReloadFromSpiFlash request of type LowBrightnessCorrect to its scan board,
        /// then sleeps Width*Height/256 ms. A 256 by 128 board waits 128 ms, and a board whose area
        /// is under 256 does not wait.
        /// </summary>
        private void ReloadLowLumCoef(BaseSingleLayerCoefUpload baseCoefUpload, List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            selectedAreaCoefsList.ForEach(area =>
            {
                //发送扫描卡加载低亮系数命令
                Nova.Message.Common.PackageRequestWriteData req = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientReloadFromSpiFlash(baseCoefUpload.CommPort, area.ScanBdInfo.SenderIndex, area.ScanBdInfo.PortIndex, area.ScanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, (byte)CorrectType.LowBrightnessCorrect, null, null);
                // No completion handler is passed and the send result is not read, so the sleep
                // follows whatever the send returned.
                baseCoefUpload.ServerProxy.SendRequestWriteData(req);
                //delay after reloaded some coefs
                System.Threading.Thread.Sleep(area.ScanBdInfo.Width * area.ScanBdInfo.Height /256);
            });
        }

        public int GetReceiveCoefsAddr(UploadStrategy.IUploadStrategy uploadStrategy)
        {
            throw new NotSupportedException();
        }

        public int GetSetCoefTypeAddr(UploadStrategy.IUploadStrategy uploadStrategy)
        {
            throw new NotSupportedException();
        }

        public string GetTag()
        {
            throw new NotSupportedException();
        }

        public int GetWidthRate()
        {
            throw new NotSupportedException();
        }

        public byte[] CoefTransformHandle(UploadStrategy.IUploadStrategy uploadStrategy, ushort[] coefArray,byte layerIndex =0)
        {
            throw new NotSupportedException();
        }

        public int GetCoefsBaseAddr(UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            return 0x27000000;
        }

        public StableStrategyType GetStableStrategyType(BaseSingleLayerCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
           return StableStrategyType.Common;
        }


        /// <summary>
        /// Returns 2 when ConstValue.CorrectionCoefsBitLength is 16 and 1 for any other length; the
        /// other upload types here always return 1.
        /// </summary>
        public int GetExtraRate()
        {
            return ConstValue.CorrectionCoefsBitLength == 16 ? 2 : 1;
        }
    }
}
