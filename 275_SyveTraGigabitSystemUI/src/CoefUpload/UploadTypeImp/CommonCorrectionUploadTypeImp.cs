/*
 * Upload type for common correction. Before writing, it sends an update command of type
 * SpecialUploadCorrection to every port; after each scan-board region it sends one of type
 * BrightCorrection. Coefficient size and conversion come from the stable strategy it is given,
 * except for the SYVOTIX custom type, which packs nine values into 16 bytes itself and uses
 * per-layer base addresses. The strategy kind is SpeedUp when the display reports support for
 * speed-up upload.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp
{
    /// <summary>
    /// 通用校正
    /// </summary>
    internal class CommonCorrectionUploadTypeImp : IUploadTypeImp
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

        public bool AfterWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            return CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, (byte)CorrectType.BrightCorrection);
        }

        public bool BeforeWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // Stops at the first port whose command fails and returns false, so later ports get no
            // command; an empty list returns true.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i], (byte)CorrectType.SpecialUploadCorrection))
                {
                    return false;
                }
            }
            return true;
        }

        public int GetCoefSize(UI.CoefUpload.UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            // SYVOTIX bypasses the strategy and always uses 16-byte groups, whatever the transfer
            // mode.
            if (CustomType == UI.CustomType.SYVOTIX)
            {
                return 16;
            }
            else
            {
                // The as-cast gives null for a strategy that is not
                // ICommonCorrectionStableUploadStrategy, and the call then throws
                // NullReferenceException. Both stable strategies shown implement it, giving 32
                // bytes in Common mode and 16 in SpeedUp.
                return (uploadStrategy as UI.CoefUpload.UploadStrategy.CommonCorrectionStableUploadStrategy.ICommonCorrectionStableUploadStrategy).GetCommonCorrectionUploadCoefsSize(CustomType,layerIndex);
            }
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
            return "CommonCorrectionUpload";
        }

        /// <summary>
        /// Nine matches the nine input values CoefTransformHandle consumes per group.
        /// </summary>
        public int GetWidthRate()
        {
            return 9;
        }

        public byte[] CoefTransformHandle(UploadStrategy.IUploadStrategy uploadStrategy, ushort[] coefArray, byte layerIndex = 0)
        {
            if (CustomType == UI.CustomType.SYVOTIX)
            {
                byte[] tmpCoefs;
                // One 16-byte group per nine values, using integer division: 20 values give 2
                // groups and 32 bytes, and the last 2 values are dropped. The loop writes exactly
                // 16 bytes per pass and stops when i reaches the length, so it relies on
                // GetCoefSize returning 16 here.
                tmpCoefs = new byte[coefArray.Length / 9 * GetCoefSize(uploadStrategy, layerIndex)];

                for (int i = 0, j = 0; i < tmpCoefs.Length; j += 9)
                {
                    // Each of the first two triples a, b, c becomes five bytes. First come the
                    // three low bytes, then a byte with b's bits 8-11 in the high nibble and a's
                    // in the low nibble, then c's bits 8-11. For a=0x123, b=0x456, c=0x789 this
                    // gives 0x23, 0x56, 0x89, 0x41, 0x07; bits 12-15 are lost.
                    tmpCoefs[i++] = (byte)(coefArray[j + 0] & 0xff);
                    tmpCoefs[i++] = (byte)(coefArray[j + 1] & 0xff);
                    tmpCoefs[i++] = (byte)(coefArray[j + 2] & 0xff);
                    tmpCoefs[i++] = (byte)(((coefArray[j + 1] & 0xf00) >> 4) | ((coefArray[j + 0] & 0xf00) >> 8));
                    tmpCoefs[i++] = (byte)(( coefArray[j + 2] & 0xf00) >> 8);
                    

                    tmpCoefs[i++] = (byte)(coefArray[j + 3] & 0xff);
                    tmpCoefs[i++] = (byte)(coefArray[j + 4] & 0xff);
                    tmpCoefs[i++] = (byte)(coefArray[j + 5] & 0xff);
                    tmpCoefs[i++] = (byte)((( coefArray[j + 4] & 0xf00) >> 4) | ((coefArray[j + 3] & 0xf00) >> 8));
                    tmpCoefs[i++] = (byte)(( coefArray[j + 5] & 0xf00) >> 8);


                    // The third triple takes six bytes: its three low bytes, then bits 8-11 of
                    // each value in a byte of its own, for 5 + 5 + 6 = 16.
                    tmpCoefs[i++] = (byte)(coefArray[j + 6] & 0xff);
                    tmpCoefs[i++] = (byte)(coefArray[j + 7] & 0xff);
                    tmpCoefs[i++] = (byte)(coefArray[j + 8] & 0xff);

                    tmpCoefs[i++] = (byte)((coefArray[j + 6] & 0xf00) >> 8);
                    tmpCoefs[i++] = (byte)((coefArray[j + 7] & 0xf00) >> 8);
                    tmpCoefs[i++] = (byte)((coefArray[j + 8] & 0xf00) >> 8);
                }
                return tmpCoefs;
            }
            else
            {
                // Same cast as in GetCoefSize; the strategy converts the values for the current
                // custom type.
                return (uploadStrategy as UI.CoefUpload.UploadStrategy.CommonCorrectionStableUploadStrategy.ICommonCorrectionStableUploadStrategy).CoefTransformHandle(CustomType, coefArray, layerIndex);
            }
        }

        public StableStrategyType GetStableStrategyType(BaseSingleLayerCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The enum names match the kinds StableUploadStrategyFactory puts into class names,
            // such as CommonCorrectionStableSpeedUpUploadStrategy.
            if (CorrectionGlobal.IsSupport(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, lEDDisplay, ScannerFunctionList.UpLoadCorrectionCofeSpeedUp))
            {
                return StableStrategyType.SpeedUp;
            }
            else
            {
                return StableStrategyType.Common;
            }
        }

        public int GetCoefsBaseAddr(UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            // The strategy is ignored. For SYVOTIX each layer has its own address, and a
            // layerIndex above 3 throws IndexOutOfRangeException; any other custom type returns
            // -1.
            switch (CustomType)
            {
                case UI.CustomType.NotCustom:
                    return 117440512; //0x7000000
                case UI.CustomType.SYVOTIX:
                    int[] addrs={0x2F000000,
                                 0x2F800000,
                                 0x31000000,
                                 0x31800000};
                    return addrs[layerIndex];
                default:
                    return -1;
            }
        }

        public int GetExtraRate()
        {
           return 1;
        }
    }
}
