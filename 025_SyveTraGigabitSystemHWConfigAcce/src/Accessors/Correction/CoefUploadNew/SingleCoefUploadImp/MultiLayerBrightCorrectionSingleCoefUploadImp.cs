/*
 * Upload implementation for multi-layer brightness correction coefficients. It fixes the base
 * address, the 16-byte coefficient size and the Common strategy choice, and it writes each
 * coefficient as bytes itself rather than through the compression strategy. BeforeWriteCoefs and
 * AfterWriteCoefs frame a write with receive commands sent through CorrectionGlobal.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    internal class MultiLayerBrightCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// 存储自定义类型
        /// </summary>
        private CustomType _customType;
        public CustomType CustomType
        {
            get { return _customType; }
            set { _customType = value; }
        }

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Sends the Complete receive command for the written region, and returns whether that
            // command succeeded.
            return CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete, 0x010000BB);
        }

        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // Sends Prepare to each screen port in order and stops at the first failure, so later
            // ports stay unprepared. An empty list returns true.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                    screenPortInfos[i], ReceiveType.Prepare, 0x010000BB))
                {
                    return false;
                }
            }
            return true;
        }

        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategyy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // The passed strategy and composite index are ignored, and the bytes come straight
            // from the array.
            return UshortArrayToByteArray(coefArray);
        }

        /// <summary>
        /// UShort数组转成Byte数组，高低位转换
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private byte[] UshortArrayToByteArray(ushort[] array)
        {
            byte[] byteArray = new byte[array.Length * 2];
            // i advances twice per pass, once in the body and once in the loop header, while j
            // advances once, so three ushorts give six bytes.
            for (long i = 0, j = 0; i < byteArray.Length; i++)
            {
                byte[] tempHighLow = CommonHelper.UshortToBytes(array[j++]);
                // Element 1 of the pair returned by UshortToBytes goes first, and element 0 goes
                // second.
                byteArray[i] = tempHighLow[1]; //先高地址
                byteArray[++i] = tempHighLow[0]; //再低地址
            }
            return byteArray;
        }

        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // The same base address is returned whatever the strategy or index.
            return 0x2F000000;
        }

        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategyy, byte nowUploadIndexForCompsite = 0)
        { //单个系数占几个字节
            return 16;
        }

        public int GetExtraRate()
        { //如果一种系数里面一个系数块会放多余的几个系数
            return 1;
        }

        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return StableSingleCoefUploadStrategyType.Common;
        }

        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The compress strategy is looked up by the name of the upload strategy type, which is
            // Common here.
            return
                CommonHelper.GetEnum<SingleCoefCompressStrategyType>(
                    GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // There is no separate fast strategy: the fast path returns the stable choice.
            return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
        }

        public int GetWidthRate()
        {
            // 16 bytes per coefficient divided by 2 bytes per ushort gives 8 ushorts per point.
            // This is the stride a strategy uses to locate a point in the coefficient array.
            return 16 / (Marshal.SizeOf(typeof(ushort)));
        }
    }
}
