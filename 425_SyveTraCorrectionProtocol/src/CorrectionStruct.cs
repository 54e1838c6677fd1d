/*
 * Shared data types for the correction protocol: enums for coefficient kinds, device function
 * flags and multi-layer switch kinds, plus plain holders for pixel regions, address triples,
 * coefficient blocks and a support flag. There are no methods, only fields and auto-properties.
 * PixelArea and PixelArea2 describe the same rectangle, but PixelArea uses 64-bit fields and
 * PixelArea2 uses 32-bit fields in a fixed sequential layout for marshalling.
 */
using System;
using System.Runtime.InteropServices;


namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// Members take implicit values in declaration order, from UnKnown = 0 to CornerAreaCorrection
    /// = 10, so inserting or reordering members changes the numbers of every member after that
    /// point.
    /// </summary>
    public enum CoefType2
    {
        UnKnown,
        CommonCorrection,
        LowLumCorrection,
        BlueWhiteCorrection,
        BrightDarkLineFix,
        MultiLayerBrightCorrection,
        BrightDarkLineDoc,
        MultiLayerCorrection,
        DeviceCorrection,
        StretchCorrection,
        CornerAreaCorrection,
    }

    /// <summary>
    /// Implicit values run from NoSenderCardMode = 0 to MultiLayerCorrection_SYVOTIX = 41. UnKnow
    /// is pinned at 65535 so that adding members before it does not change its value. New members
    /// should be appended to keep existing numbers stable.
    /// </summary>
    public enum FunctionEnum
    {
        NoSenderCardMode,
        ErrorBitDetect,
        DobulePowerBackUp,
        DobuleCardBackUp,
        LinkMonitorCard,
        HubMonitor,
        SmartModule,
        ModuleFlash,
        LargeLoad,
        ClearViewMode,
        Is18BitMode,
        MappingMode,
        NewAdjustLine,
        CorrectionCofeDobuleBackUp,
        AutoCorrection,
        CorrectionMode,
        IsSupport18BitGamma,
        SingleGamma,
        ConfigParameterDobuleBackUp,
        ProgramRead,
        HDRMode,
        LowDelay,
        AnyAngleRotation,
        Rotation90,
        FineGrayAdjust,
        GrayFirstAdjustBright,
        UpLoadCorrectionCofeSpeedUp,
        MatrixColorMangement,
        XBitMode,
        /// <summary>
        /// 硬件播放屏切线
        /// </summary>
        HardwarePlayScreenAdjustLine,
        /// <summary>
        /// 参数分段固化
        /// </summary>
        ScannerParameterSegmentSolidified,
        /// <summary>
        /// 最简版本程序
        /// </summary>
        ProgramIsSimplyVersion,
        /// <summary>
        /// 精灰校正第3版 适用于120 258
        /// </summary>
        FineGrayAdjustVer3,
        /// <summary>
        /// 彩色矩阵管理第2版 适用于120 258
        /// </summary>
        MatrixColorMangement2,
        /// <summary>
        /// 双模接收卡备份模式
        /// </summary>
        FactoryBackUp,
        /// <summary>
        /// 亮暗线修正
        /// </summary>
        BrightDarkLineFix,
        /// <summary>
        /// 亮暗线修正系数上传 压缩加速
        /// </summary>
        BrightDarkLineFixCoefUploadSpeedUp,
        /// <summary>
        /// 校正系数压缩
        /// </summary>
        CorrectionCoefCompress,

        SetBrightDarkLineFixState,

        ReadBrightDarkLineFixCoef,


        MultiLayerCorrection,
        MultiLayerCorrection_SYVOTIX,

        /// <summary>
        /// 未知
        /// </summary>
        UnKnow = 65535
    }

    /// <summary>
    /// Unknown is 0, so it is the value of any field of this type that was never assigned.
    /// </summary>
    public enum MultiLayerSwitchType
    {
        Unknown,
        Bright,
        Chorma
    }
    /// <summary>
    /// 亮暗线修正系数信息
    /// </summary>
    public class BrightDarkLineCoefficientsInfo
    {
        /// <summary>
        /// 开始像素列
        /// </summary>
        public long begPixelCol { set; get; }

        /// <summary>
        /// 开始像素行
        /// </summary>
        public long begPixelRow { set; get; }

        /// <summary>
        /// 结束像素列
        /// </summary>
        public long endPixelCol { set; get; }

        /// <summary>
        /// 结束像素行
        /// </summary>
        public long endPixelRow { set; get; }

        /// <summary>
        /// 校正系数
        /// </summary>
        public UInt16[] coefArray { set; get; }
    }
    /// <summary>
    /// The byte fields limit sender and port to 0–255. The UInt16 limits the scanner to 0–65535.
    /// </summary>
    public class SolidAddrInfo
    {
        public byte SenderAddr;

        public byte PortAddr;

        public UInt16 ScannerAddr;
    }

    /// <summary>
    /// Fields are Int64, so the layout differs from PixelArea2 and values must be narrowed to int
    /// when copied across.
    /// </summary>
    public class PixelArea
    {
        /// <summary>
        /// 灌入的起始像素列
        /// </summary>
        public Int64 BegPixelCol;
        /// <summary>
        /// 灌入的起始像素行
        /// </summary>
        public Int64 BegPixelRow;
        /// <summary>
        /// 灌入的结束像素列
        /// </summary>
        public Int64 EndPixelCol;
        /// <summary>
        /// 灌入的结束像素行
        /// </summary>
        public Int64 EndPixelRow;
    }
    /// <summary>
    /// With four 4-byte ints and Pack = 4, the struct is a 16-byte block in declared order with no
    /// padding. Reordering the fields changes the marshalled layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PixelArea2
    {
        /// <summary>
        /// 灌入的起始像素列
        /// </summary>
        public int BegPixelCol;
        /// <summary>
        /// 灌入的起始像素行
        /// </summary>
        public int BegPixelRow;
        /// <summary>
        /// 灌入的结束像素列
        /// </summary>
        public int EndPixelCol;
        /// <summary>
        /// 灌入的结束像素行
        /// </summary>
        public int EndPixelRow;
    }

    /// <summary>
    /// isSupport defaults to false until set.
    /// </summary>
    public class FunctionInfo
    {
        public bool isSupport;
    }
}
