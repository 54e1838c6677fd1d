/*
 * Shared delegate signatures, enums and one marshalled header struct used by the correction and
 * coefficient upload code. Most delegates follow the sender-plus-args event pattern. Every enum
 * member has an explicit integer value, and AreaCoefFileHeader has a fixed layout so that its
 * marshalled size can serve as an area file's header length.
 */
using System.Runtime.InteropServices;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Passes the changed matrix directly instead of wrapping it in an EventArgs object.
    /// </summary>
    public delegate void AdjustMatrixChangedEventHandler(object sender, MatrixLibrary.Matrix matrix);

    /// <summary>
    /// Sequential layout with 4-byte packing fixes the field order and padding that Marshal.SizeOf
    /// reports. The area file reader passes that size to ReadAuxWrapper as the header length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AreaCoefFileHeader
    {
        /// <summary>
        /// PixelArea is the only field, so the header's marshalled size is that of PixelArea2. Its
        /// begin and end rows and columns bound the pixels a file covers, and the readers compute
        /// data offsets from them.
        /// </summary>
        public PixelArea2 PixelArea;
    }

    /// <summary>
    /// The values are written out, so reordering the members does not change their numbers.
    /// </summary>
    public enum AreaSelectType
    {
        FullScreen = 0,
        PixelArea = 1,
        Topology = 2,
        ScannerPixel = 3,
    }

    public enum CF_SelectType
    {
        Yes = 0,
        No = 1,
    }

    public enum CaseIDFileErrorType
    {
        FileTypeError = 0,
        FileDataError = 1,
        CaseIDisNone = 2,
        None = 3,
    }

    public delegate void CoefGetPercentChangedEventHandler(object sender, CoefGetPercentChangedEventArgs e);

    public delegate void CoefGetProcessingInfoEventHandler(object sender, CoefGetProcessingInfoEventArgs e);

    /// <summary>
    /// Succeed is 0, and each other member names a distinct non-success outcome.
    /// </summary>
    public enum CoefOperationResult
    {
        Succeed = 0,
        Unknown = 1,
        NoScreenInfo = 2,
        SizeError = 3,
        CommunicationError = 4,
        DataBaseError = 5,
        Timeout = 6,
        FileError = 7,
    }

    public enum CoefProcessingType
    {
        KillScreen = 0,
        Uploading = 1,
        ShowNormalScreen = 2,
    }

    public enum CoefStoreAreaType
    {
        factoryArea = 0,
        applicationArea = 1,
    }

    /// <summary>
    /// 系数类型组合
    /// </summary>
    public enum CoefType2
    {
        /// <summary>
        /// 未知
        /// </summary>
        UnKnown = 0,
        /// <summary>
        /// 8bit 通道亮度校正
        /// </summary>
        CommonCorrection = 1,
        /// <summary>
        /// 低灰亮度校正 8bit 动态校正
        /// </summary>
        LowLumCorrection = 2,
        /// <summary>
        /// 白平衡校正
        /// </summary>
        BlueWhiteCorrection = 3,
        /// <summary>
        /// 亮暗线校正
        /// </summary>
        BrightDarkLineFix = 4,
        /// <summary>
        /// 多层亮度校正
        /// </summary>
        MultiLayerBrightCorrection = 5,
        /// <summary>
        /// 亮暗线文档校正
        /// </summary>
        BrightDarkLineDoc = 6,
        /// <summary>
        /// 通道系数粗调校正(MCU 3.18 Mars协议)
        /// </summary>
        AdjustCommonCorrection = 7,
        /// <summary>
        /// 多层亮度粗调校正(MCU 3.18 Mars协议)
        /// </summary>
        MultiLayerBrightCorrectionAdjust = 8,
        /// <summary>
        /// 动态（自适应）校正；下一个编号
        /// </summary>
        DynamicCorrection = 9,
    }

    public delegate void CoefTypeProcessingInfoEventHandler(object sender, CoefTypeProcessingInfoEventArgs e);

    public delegate void CoefUploadCompletedEventHandler(object sender, CoefUploadCompletedEventArgs e);

    /// <summary>
    /// The progress handler type used by both AnalysisDataByMcu and CoefResume. Each raiser invokes
    /// it on whatever thread it is running on.
    /// </summary>
    public delegate void CoefUploadPercentChangedEventHandler(object sender, CoefUploadPercentChangedEventArgs e);

    public delegate void CoefUploadProcessingEventHandler(object sender, CoefUploadProcessingEventArgs e);

    public delegate void CoefUploadProcessingInfoEventHandler(object sender, CoefUploadProcessingInfoEventArgs e);

    public delegate void CompletedAdjustLineEventHandler(object sender, CompletedAdjustLineEventArgs e);

    public delegate void CompletedAdjustMatrixEventHandler(object sender, CompletedAdjustMatrixEventArgs e);

    public delegate void CompletedCoefsEventHandler(object sender, CompletedCoefsEventArgs e);

    public delegate void CorrectionAutoLightUploadEventHandler(object sender, AutoCorrectLightUploadEventArgs agrs);

    internal static class CorrectionDelegate
    {
        /// <summary>
        /// Has the same shape as the area readers used for bright and dark line files: a file path,
        /// an x and y start, a width and a height, with the coefficients returned as an out array
        /// and an int result.
        /// </summary>
        internal delegate int ReadAreaCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray);
    }

    public delegate void CorrectionDisplayMethedEventHandler(object sender, CorrectionDisplayMethedEventArgs agrs);

    public delegate void CorrectionSwitchChangeEventHandler(object sender, CorrectionSwitchChangeEventArgs agrs);

    public enum CustomType
    {
        NotCustom = 0,
        SYVOTIX = 1,
    }

    public enum DataBaseType
    {
        Screen = 0,
        Cabinet = 1,
    }
}
