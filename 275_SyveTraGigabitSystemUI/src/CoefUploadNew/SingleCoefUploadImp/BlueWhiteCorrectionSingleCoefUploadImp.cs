/*
 * Implements the single-coefficient upload hooks for blue-white correction with fixed figures: a
 * coefficient size and width rate of 4, an extra rate of 1 and a constant base address, none of
 * which depend on their arguments. Coefficients are converted for the scan board by narrowing each
 * ushort to its low byte, without consulting the compress strategy. The before-write hook and the
 * scan-board after-write hook return true and do no work. Both the stable and the fast paths
 * select the Common upload strategy type and the compress strategy type of the same name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    class BlueWhiteCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        #region 成员变量
        /// <summary>
        /// Defaults to NotCustom; here it is only read and written through the CustomType property.
        /// </summary>
        private CustomType _customType = CustomType.NotCustom;
        #endregion
        public CustomType CustomType
        {
            get { return _customType; }
            set { _customType = value; }
        }
        #region 接口函数
        public int GetCoefSize(SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy.ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Four per coefficient, regardless of the compress strategy or composite index passed.
            return 4;
        }
        public int GetWidthRate()
        {
            // Compress strategies use this as the number of ushorts per pixel when they locate a
            // pixel's coefficients.
            return 4;
        }
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            return true;
        }
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs=null)
        {
            throw new NotImplementedException();
        }
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs=null)
        {
            throw new NotImplementedException();
        }
        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            return true;
        }
        public int GetCoefsBaseAddr(SingleCoefUploadStrategy.ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // A fixed constant, the same for every upload strategy and composite index.
            return 38 * 0x1000000;
        }
        /// <summary>
        /// 系数数组转成扫描板接收的数组
        /// </summary>
        /// <param name="compressStrategy"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public byte[] CoefTransformHandle(SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy.ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] hardWareCoefs;
            // The success flag is discarded, so an input whose length is not a multiple of four
            // yields null here.
            SoftCoefsToHWCoefs1(coefArray, out hardWareCoefs);
            return hardWareCoefs;
        }
        private bool SoftCoefsToHWCoefs1(ushort[] coefsUInt16, out byte[] coefs)
        {
            coefs = null;
            // The input must hold whole groups of four; otherwise the method returns false and
            // leaves coefs null.
            if (coefsUInt16.Length % 4 != 0)
            {
                return false;
            }

            int regionCount = coefsUInt16.Length / 4;

            // There is one output byte per input ushort, so an empty input gives an empty array
            // and true.
            coefs = new byte[coefsUInt16.Length];

            //ushort 转换为byte
            int couefsUInt16Index = 0;
            int coefsIndex = 0;

            for (int regionIndex = 0; regionIndex < regionCount; regionIndex++)
            {
                // Each cast keeps only the low byte: 0x1234 becomes 0x34, so values above 255 lose
                // their high bits.
                coefs[coefsIndex] = (byte)coefsUInt16[couefsUInt16Index];
                coefs[coefsIndex + 1] = (byte)coefsUInt16[couefsUInt16Index + 1];
                coefs[coefsIndex + 2] = (byte)coefsUInt16[couefsUInt16Index + 2];
                coefs[coefsIndex + 3] = (byte)coefsUInt16[couefsUInt16Index + 3];


                // Both indexes advance by four together, so the output position always equals the
                // input position.
                coefsIndex += 4;
                couefsUInt16Index += 4;
            }
            return true;

        }
        #endregion
        #region 效果器上传模块

        public int GetExtraRate()
        {
            // Fixed at 1 for this correction type.
            return 1;
        }
        #endregion


        #region 公共方法
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Both the stable and the fast paths resolve to Common here.
            return StableSingleCoefUploadStrategyType.Common;
        }
        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The compress strategy type is looked up by the name of the upload strategy type, so
            // the two enums must share member names such as Common.
            return Nova.Lct.Framework.Common.CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }
        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The fast path reuses the stable choice unchanged.
            return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
        }

        public void GetSpecifiedStepPointColor(byte[] coefficient, byte step, Point position, Size areaSize, out Color color)
        {
            throw new NotImplementedException();
        }
        #endregion



        public void SendCmdReadCoefficient(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo ledDisplay, int step)
        {
            throw new NotImplementedException();
        }

        #region 快速校正特有方法
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotImplementedException();
        }

        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotImplementedException();
        }

        #endregion
        #region coefuploadnew2.0 新增
        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotImplementedException();
        }
        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotImplementedException();
        }
        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotImplementedException();
        }

        public bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
