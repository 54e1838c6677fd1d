/*
 * Upload type for blue-white screen correction that sends no commands around the write. It uses a
 * fixed base address and 4-byte coefficient groups, and converts each coefficient by keeping its
 * low byte. Receive and coefficient-type addresses are not supported and throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp
{
    // 蓝白屏校正
    internal class BlueWhiteCorrectionUploadTypeImp : IUploadTypeImp
    {
        #region 字段
        /// <summary>
        /// Defaults to NotCustom until a caller sets CustomType.
        /// </summary>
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
        /// Always 4, whatever the strategy or layerIndex, matching the four-value steps in
        /// SoftCoefsToHWCoefs1.
        /// </summary>
        public int GetCoefSize(UI.CoefUpload.UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            return 4;
        }

        public int GetWidthRate()
        {
            return 4;
        }
        /// <summary>
        /// Both hooks return true without sending any command, so this type needs no setup or
        /// completion step.
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            return true;
        }

        public bool BeforeWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos)
        {
            return true;
        }

        /// <summary>
        /// Fixed for every strategy and layer.
        /// </summary>
        public int GetCoefsBaseAddr(UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            return 0x26000000;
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
           return "BlueWhiteCorrectionUpload";
        }

        /// <summary>
        /// The conversion's bool result is discarded, so an input length that is not a multiple of
        /// 4 yields null rather than an error.
        /// </summary>
        public byte[] CoefTransformHandle(UploadStrategy.IUploadStrategy uploadStrategy, ushort[] coefArray,byte layerIndex =0)
        {
            byte[] destCoefByt = null;
                 SoftCoefsToHWCoefs1(coefArray, out destCoefByt);

            return destCoefByt;
        }          
        /// <summary>
        /// 软件系数表转换成硬件系数表
        /// </summary>
        private bool SoftCoefsToHWCoefs1(ushort[] coefsUInt16, out byte[] coefs)
        {

            //蓝白底校正系数算法
            coefs = null;
            // Input whose length is not a multiple of 4 is rejected and coefs stays null; an empty
            // array passes and yields an empty byte array.
            if (coefsUInt16.Length % 4 != 0)
            {
                return false;
            }
            int n8SetLedCount = coefsUInt16.Length / 4;
            // The output has one byte per input value.
            coefs = new byte[coefsUInt16.Length];
            int i = 0;
            int j = 0;
            for (int k = 0; k < n8SetLedCount; k++)
            {
                // The cast keeps only the low 8 bits, so 0x01A5 becomes 0xA5. The loop advances
                // four values at a time, but each value still maps to the byte at its own index.
                coefs[j + 0] = (byte)coefsUInt16[i + 0];
                coefs[j + 1] = (byte)coefsUInt16[i + 1];
                coefs[j + 2] = (byte)coefsUInt16[i + 2];
                coefs[j + 3] = (byte)coefsUInt16[i + 3];
                j = j + 4;
                i = i + 4;
            }

            return true;
        }

        /// <summary>
        /// Always Common, so no speed-up strategy is chosen for this type.
        /// </summary>
        public StableStrategyType GetStableStrategyType(BaseSingleLayerCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
           return StableStrategyType.Common;
        }

        public int GetExtraRate()
        {
            return 1;
        }
    }
}
