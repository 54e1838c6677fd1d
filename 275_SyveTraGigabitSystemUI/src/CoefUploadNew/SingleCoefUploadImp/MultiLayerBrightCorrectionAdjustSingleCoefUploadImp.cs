/*
 * Prepares and finishes a multi-layer brightness adjustment coefficient upload for one selected
 * area of a scan board. CoefTransformHandle packs each group of three 16-bit coefficients into one
 * 32-bit little-endian word made of three 10-bit fields. GetCoefSize and GetWidthRate give the
 * bytes and coefficients per lamp that size that packing, and both scale with
 * CorrectionGlobal.MultiLightLayers_scan. After the write, AfterWriteCoefs waits until the scanner
 * is free and then sends the selected rectangle in one command. BeforeWriteCoefs does nothing, and
 * several interface members throw NotSupportedException.
 */
using System.Collections.Generic;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    partial class MultiLayerBrightCorrectionAdjustSingleCoefUploadImp : ISingleCoefUploadImp
    {
        #region ISingleCoefUploadImp 成员

        /// <summary>
        /// ISingleCoefUploadImp.AfterWriteCoefs 的实现
        /// 
        /// </summary>
        /// <returns></returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null)
        {
            // Any reply other than Success returns false here, and no rectangle command is sent.
            ResultData wResult = CorrectionGlobal.CheckScannerIsFree(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, 120000, 200, 600);
            if (wResult.ReplyPackageResult != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
            {
                return false;
            }
            // The payload is nine bytes: X, Y, Width and Height of the selected rectangle, each as
            // two little-endian bytes from UshortToBytes, then a trailing 2. This overload needs a
            // non-null selectedAreaCoefs even though the parameter defaults to null. Values
            // outside 0–65535 wrap when cast to ushort.
            var list = new List<byte>();
            list.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.X));
            list.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.Y));
            list.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.Width));
            list.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.Height));
            list.Add(2);
            // The method returns whatever this command returns.
            return CorrectionGlobal.CommonSendCommand(
                baseCoefUpload.ServerProxy,
                baseCoefUpload.CommPort,
                scanBoardRegionInfo.SenderIndex,
                scanBoardRegionInfo.PortIndex,
                scanBoardRegionInfo.ConnectIndex,
                16777408,
                "AreaCoefRotation_SingleLayerBright",
                list.ToArray()
                );
        }

        /// <summary>
        /// ISingleCoefUploadImp.BeforeWriteCoefs 的实现
        /// 
        /// </summary>
        /// <returns></returns>
        public bool BeforeWriteCoefs(
            BaseSingleCoefUpload baseCoefUpload,
            List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // This type needs no preparation before writing, so it always reports success.
            return true;
        }

        /// <summary>
        /// ISingleCoefUploadImp.CoefTransformHandle 的实现
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // The output holds four bytes for every three input coefficients. With
            // MultiLightLayers_scan = 2 and 12 coefficients, the capacity is 12 / 6 * 8 = 16
            // bytes.
            List<byte> wSendData = new List<byte>(coefArray.Length / GetWidthRate() * GetCoefSize(compressStrategy, nowUploadIndexForCompsite));
            int _3bitMoveStep = 10;
            // The loop bound is Capacity, not Count, because the list starts empty. i advances by
            // 4 bytes and j by 3 coefficients, so the example above runs four times with j = 0, 3,
            // 6, 9. Coefficients after the last whole group of GetWidthRate are not read.
            for (int i = 0, j = 0; i < wSendData.Capacity; i += GetCoefSize(compressStrategy, nowUploadIndexForCompsite)/CorrectionGlobal.MultiLightLayers_scan, j += GetWidthRate()/CorrectionGlobal.MultiLightLayers_scan)
            {
                int sumCache32 = 0;
                // Field m starts at bit 10*m, so the three values fill bits 0–29 and bits 30–31
                // stay zero.
                for (int m = 0; m < 3; m++)
                {
                    ushort coefOrigin = coefArray[j + m];

                    // Maps a coefficient to 10 bits: subtract 512, clamp negatives to 0, set
                    // anything over 2047 to 1023, and otherwise halve. So 1536 gives 512, 300
                    // gives 0 and 3000 gives 1023.
                    int _10bits = coefOrigin - 512;
                    if (_10bits < 0)
                    {
                        _10bits = 0;
                    }
                    else if (_10bits > 2047)
                    {
                        _10bits = 1023;
                    }
                    else
                    {
                        _10bits /= 2;
                    }

                    int _10bitMovedResult = _10bits << (_3bitMoveStep * m);

                    sumCache32 |= _10bitMovedResult;
                }

                // The least significant byte comes first, so bits 0–7 are the first byte sent.
                byte[] sumCache8 = UintToBytes((uint)sumCache32);
                wSendData.AddRange(sumCache8);
            }
            return wSendData.ToArray();
        }

        /// <summary>
        /// Splits a 32-bit value into four bytes, least significant first, by masking each byte and
        /// shifting it down.
        /// </summary>
        private byte[] UintToBytes(uint input)
        {
            byte[] wResult = new byte[4];
            for (int j = 0; j < wResult.Length; j++)
            {
                wResult[j] = (byte)((input & (0xff << (j * 8))) >> (j * 8));
            }
            return wResult;
        }

        /// <summary>
        /// Does the same little-endian split for 16 bits; AfterWriteCoefs uses it for the rectangle
        /// fields.
        /// </summary>
        private byte[] UshortToBytes(ushort input)
        {
            byte[] wResult = new byte[2];
            for (int j = 0; j < wResult.Length; j++)
            {
                wResult[j] = (byte)((input & (0xff << (j * 8))) >> (j * 8));
            }
            return wResult;
        }

        /// <summary>
        /// 获取系数大小  由子类实现
        /// </summary>
        /// <returns></returns>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
                // Four bytes (32 bits) per layer per lamp. With two layers this is 8: one packed
                // word for each layer's group of three coefficients.
                return CorrectionGlobal.MultiLightLayers_scan * 32 / 8;
        }

        /// <summary>
        /// 获取稳定下发策略  由子类实现
        /// </summary>
        /// <returns></returns>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return StableSingleCoefUploadStrategyType.Common;
        }
        /// <summary>
        /// 获取稳定压缩策略  由子类实现
        /// </summary>
        /// <returns></returns>
        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return SingleCoefCompressStrategyType.Common;
        }

        /// <summary>
        /// 获取系数基地址  由子类实现
        /// </summary>
        /// <returns></returns>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Only the SYVOTIX custom type has a coefficient base address; every other type gets
            // -1.
            if (CustomType == CustomType.SYVOTIX)
            {
                return 1040187392;
            }
            else
                return -1;

        }

        /// <summary>
        /// 每个灯珠实际系数个数/每个灯珠所有层系数总和个数=写入区域宽度/当前层大小
        /// </summary>
        /// <returns></returns>
        public int GetWidthRate()
        {
            // Three coefficients per layer per lamp. Divided by MultiLightLayers_scan in
            // CoefTransformHandle, this gives the step of 3.
            return CorrectionGlobal.MultiLightLayers_scan * 3;
        }

        /// <summary>
        /// This type applies no extra scaling.
        /// </summary>
        public int GetExtraRate()
        {
            return 1;
        }

        /// <summary>
        /// GetCoefsBaseAddr reads this; left at NotCustom, it yields -1.
        /// </summary>
        public CustomType CustomType { get; set; } = CustomType.NotCustom;
        #endregion

        #region ISingleCoefUploadImp members this upload type does not support

        /// <summary>
        /// Only the overload that takes a SelectedAreaCoefs works here, because the command needs
        /// the selected rectangle.
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            throw new NotSupportedException();
        }

        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            throw new NotSupportedException();
        }

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            throw new NotSupportedException();
        }

        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
