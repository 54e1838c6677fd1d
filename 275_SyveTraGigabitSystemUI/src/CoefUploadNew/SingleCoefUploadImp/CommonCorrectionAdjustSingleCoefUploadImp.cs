/*
 * Builds the byte payloads for the common correction upload with area adjustment. After
 * coefficients are written, it waits for the scan board to be free, then sends the selected
 * rectangle inside the scan board as a short command. Before the write it does nothing.
 * Coefficient arrays go to the hardware as raw little-endian 16-bit words, with eight words per
 * point and no extra expansion.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 通用修正实现，修正系统，开关屏幕闪屏调节等
    /// </summary>
    class CommonCorrectionAdjustSingleCoefUploadImp : CommonCorrectionSingleCoefUploadImp
    {
        /// <summary>
        /// 写入修正系数之后的一系列操作，子类可以根据需求改写
        /// </summary>
        public override bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null)
        {

            // If the scan board is not free, nothing is sent and the caller sees false.
            var rsp = CorrectionGlobal.CheckScannerIsFree(baseCoefUpload.ServerProxy,baseCoefUpload.CommPort,scanBoardRegionInfo, 120000, 200, 600);
            if (rsp.ReplyPackageResult != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
            {
                return false;
            }
            // The payload is 9 bytes: X, Y, Width and Height, each cast to ushort and stored low
            // byte first, then a final byte of 1. Because of the cast, only the low 16 bits of
            // each value are kept.
            List<byte> Content = new List<byte>();

            // 写入选择的区域的修正区域坐标
            Content.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.X));
            Content.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.Y));
            Content.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.Width));
            Content.AddRange(UshortToBytes((ushort)selectedAreaCoefs.SelectedRectInScanBd.Height));
            Content.Add(1);
            return CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                0x010000C0, "AreaCoefRotation_Common16bytes", Content.ToArray());
        }

        /// <summary>
        /// 写入修正系数之前的一系列操作，如修正系数之前要求灭屏等相关操作，子类可以根据需求改写
        /// </summary>
        public override bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // No preparation is needed before writing, so the upload always proceeds.
            return true;
        }

        public override StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return StableSingleCoefUploadStrategyType.Common;
        }

        public override SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return SingleCoefCompressStrategyType.Common;
        }

        public override byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // The compress strategy and composite index are ignored, and each ushort becomes two
            // bytes.
            return UshortArrayToByteArray(coefArray);
        }

        private byte[] UshortArrayToByteArray(ushort[] array)
        {
            // The loop index i moves by two on each pass, so [0x1234, 0x0056] becomes {0x34, 0x12,
            // 0x56, 0x00}. An empty input gives an empty output.
            byte[] byteArray = new byte[array.Length * 2];
            for (long i = 0L, k = 0L; i < byteArray.Length; i++)
            {
                byte[] bytes = UshortToBytes(array[k++]);
                byteArray[i] = bytes[0];
                i++;
                byteArray[i] = bytes[1];
            }

            return byteArray;
        }

        private byte[] UshortToBytes(ushort input)
        {
            byte[] array = new byte[2];
            // Marshal.SizeOf(ushort) is 2, so byte i holds bits 8i to 8i+7. For example, 0x1234
            // gives {0x34, 0x12}.
            int num = Marshal.SizeOf(typeof(ushort));
            for (int i = 0; i < num; i++)
            {
                array[i] = (byte)((input & (255 << i * 8)) >> i * 8);
            }

            return array;
        }

        public override int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {

            // Only the SYVOTIX custom type has a fixed base address; every other type gets -1.
            if (CustomType == SyveTra.GigabitSystem.UI.CustomType.SYVOTIX)
            {
                return 0x3E000000;
            }

            return -1;
        }

        public override int GetWidthRate()
        {
            // 16 bytes divided by the 2-byte ushort size gives 8 software coefficients per point.
            return 16 / Marshal.SizeOf(typeof(ushort));
        }

        public override int GetExtraRate()
        {
            return 1;
        }
    }
}
