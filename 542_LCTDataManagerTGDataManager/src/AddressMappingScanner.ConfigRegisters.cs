using Nova.Equipment.Protocol.TGProtocol;

namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// Receiving-card registers that the hardware-config accessors of part 025 write and read by
    /// address; each forwards to AddressMapping (AddressMapping.HWConfig.cs names the placeholders).
    /// </summary>
    public static partial class AddressMappingScanner
    {
        /// <summary>三字节物理走线表地址</summary>
        public static readonly uint Sender_ThreeBytePhysicalTableData = AddressMapping.ThreeBytePhysicalTableAddr;

        /// <summary>扫描板参数表（512字节）</summary>
        public static readonly uint Scanner_ParamAddr = AddressMapping.ScannerParamAddr;
        public static readonly int Scanner_ParamAddr_length = AddressMapping.ScannerParamOccupancy;

        /// <summary>接收卡全局亮度</summary>
        public static readonly uint Scanner_Brightness = AddressMapping.ScannerBrightnessAddr;

        /// <summary>Gamma表与灰度深度</summary>
        public static readonly uint Scanner_RedGammaTableAddr = AddressMapping.RedGammaTableAddr;
        public static readonly uint Scanner_GreenGammaTableAddr = AddressMapping.GreenGammaTableAddr;
        public static readonly uint Scanner_BlueGammaTableAddr = AddressMapping.BlueGammaTableAddr;
        public static readonly uint Scanner_GrayDepthAddr = AddressMapping.ScannerGrayDepthAddr;

        /// <summary>LS Gamma 参数</summary>
        public static readonly uint Scanner_LSGammatParameterAddr = AddressMapping.Scanner_LSGammatParameterAddr;

        /// <summary>动态引擎峰值亮度</summary>
        public static readonly uint Scanner_PeakBrightnessAddr = AddressMapping.PeakBrightnessAddr;
        public static readonly int Scanner_PeakBrightnessAddr_length = AddressMapping.PeakBrightnessOccupancy;

        /// <summary>白平衡亮度</summary>
        public static readonly uint Scanner_WhiteBrightAddr = AddressMapping.WhiteBrightAddr;
        public static readonly int Scanner_WhiteBrightAddr_length = AddressMapping.WhiteBrightOccupancy;

        /// <summary>校正阈值信息块与其中的各项</summary>
        public static readonly uint Scanner_CorrectionThresholdBaseAddr = AddressMapping.CorrectionThresholdBaseAddr;
        public static readonly int Scanner_CorrectionThresholdBaseAddr_length = AddressMapping.CorrectionThresholdBaseOccupancy;
        public static readonly uint Scanner_CorrectionThresholdStateAddr = AddressMapping.CorrectionThresholdStateAddr;
        public static readonly uint Scanner_CorrectionMulitCoefAddr = AddressMapping.CorrectionMulitCoefAddr;
        public static readonly uint Scanner_CorrectPaintThresholdValueAddr = AddressMapping.CorrectPaintThresholdValueAddr;
        public static readonly int Scanner_CorrectPaintThresholdValueAddr_length = AddressMapping.CorrectPaintThresholdValueOccupancy;
        public static readonly uint AutoHotCorrectUploadAddr = AddressMapping.AutoHotCorrectUploadAddr;

        /// <summary>扩展带载参数</summary>
        public static readonly uint ExtendLoadParameterAddr = AddressMapping.ExtendLoadParameterAddr;
    }
}
