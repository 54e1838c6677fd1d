/*
 * Declares the callback types used by coefficient upload and correction, a holder for the
 * area-coefficient file reader signature, the binary header of multi-layer area coefficient files,
 * and a flash kind enum. Only the header struct carries layout rules.
 */
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public delegate void CoefUploadPercentChangedEventHandler(object sender, CoefUploadPercentChangedEventArgs  e);
    public delegate void CoefUploadProcessingEventHandler(object sender, CoefUploadProcessingEventArgs e);
    public delegate void CoefUploadProcessingInfoEventHandler(object sender, CoefUploadProcessingInfoEventArgs e);
    public delegate void CompletedAdjustMatrixEventHandler(object sender, CompletedAdjustMatrixEventArgs e);
    public delegate void CompletedCoefsEventHandler(object sender, CompletedCoefsEventArgs e);
    public delegate void CorrectionSwitchChangeEventHandler(object sender, CorrectionSwitchChangeEventArgs agrs);
    public delegate void DatabaseChangedEventHandler(object sender, DatabaseChangedEventArgs e);
    public delegate void DisposeResourceHandler();
    public delegate void SendPortDataHandler(bool isLast, string commPort, ScreenPortAddrInfo portInfo, params object[] param); //当前发送数据下一级转发代理
    public delegate void SendPortDataNewHandler(bool isLast, string commPort, ILEDDisplayInfo ledInfo, ScreenPortAddrInfo portInfo, params object[] param); //当前发送数据下一级转发代理
    public delegate void SendScanDataHandler(bool isLast, string commPort, ScanBoardRegionInfo portInfo, params object[] param);

    /// <summary>
    /// 上传系数回调函数
    /// </summary>
    public delegate void UploadCoefEventHandle(object sender, UploadCoefEventArgs args);

    /// <summary>
    /// 获取区域系数回调函数协议
    /// </summary>
    public static class CorrectionDelegate
    {
        /// <summary>
        /// Returns a status as an int and hands back the area's coefficients through coefArray. The
        /// area is given by its top-left corner and its size, all as long values.
        /// </summary>
        public delegate int ReadAreaCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray);
    }

    /// <summary>
    /// Sequential layout with Pack 4 means marshalling lays out 8 uints (32 bytes), then 8 bytes,
    /// then the PixelArea2, in that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MultiLayerAreaCoefFileHeader
    {
        /// <summary>
        /// SizeConst 8 fixes this array at 8 elements when the struct is marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public uint[] GrayScaleList;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] GrayIntervalList;

        public SyveTra.CorrectionProtocol.PixelArea2 PixelArea;
    }

    /// <summary>
    /// The members have no explicit values, so SPIFlash is 0 and IIcFlash is 1.
    /// </summary>
    public enum FlashType
    {
        /// <summary>
        /// SPI
        /// </summary>
        SPIFlash,

        /// <summary>
        /// IIC
        /// </summary>
        IIcFlash
    }
}
