namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// Registers of the receiving card that the hardware-config accessors of part 025 write and read.
    /// Where their callers give an address or a layout, it is used: the scan board parameter table
    /// at 0x02000000 (512 bytes; its byte 1 is the global brightness and byte 37 the gray depth, as
    /// ScanBoardProperty.ToArray and FromArray lay it out), the additional function parameters at 0x02000563 (as ScannerPropertyWriterNew
    /// writes them), and the offsets inside the correction threshold block (state at 244, high
    /// thresholds at 257, paint thresholds at 332, the hot-correction upload switch at 349, as the
    /// readers take them apart). The code gives no base address for the other blocks: those have
    /// 4 KB slots of their own from 0x00C00000 up (apart from the 0x00100000 slots of
    /// AddressMapping.cs), to be set from the device's register table before real hardware.
    /// </summary>
    public static partial class AddressMapping
    {
        /// <summary>校正阈值信息块（回读整块）。PLACEHOLDER base address.</summary>
        public static readonly uint CorrectionThresholdBaseAddr = 0x00C00000;
        /// <summary>The readers take bytes up to 357 out of the block.</summary>
        public static readonly int CorrectionThresholdBaseOccupancy = 512;

        /// <summary>校正阈值状态：block byte 244.</summary>
        public static readonly uint CorrectionThresholdStateAddr = CorrectionThresholdBaseAddr + 244;
        public static readonly int CorrectionThresholdStateOccupancy = 1;

        /// <summary>单点校正高阈值（R, G, B, VR, 16 bits each, low byte first）：block bytes 257..264.</summary>
        public static readonly uint CorrectionMulitCoefAddr = CorrectionThresholdBaseAddr + 257;
        public static readonly int CorrectionMulitCoefOccupancy = 8;

        /// <summary>校正染色阈值（down R, G, B, up R, G, B, 16 bits each）：block bytes 332..343.</summary>
        public static readonly uint CorrectPaintThresholdValueAddr = CorrectionThresholdBaseAddr + 332;
        public static readonly int CorrectPaintThresholdValueOccupancy = 12;

        /// <summary>自动热校正灯光上传开关（bit 7）：block byte 349.</summary>
        public static readonly uint AutoHotCorrectUploadAddr = CorrectionThresholdBaseAddr + 349;
        public static readonly int AutoHotCorrectUploadOccupancy = 1;

        /// <summary>白平衡亮度：[0] extended value (high nibble), [1] white brightness. PLACEHOLDER address.</summary>
        public static readonly uint WhiteBrightAddr = 0x00C01000;
        public static readonly int WhiteBrightOccupancy = 2;

        /// <summary>动态引擎峰值亮度：where OpenDynamicEngineToHW writes the peak and maximum (2 bytes).</summary>
        public static readonly uint PeakBrightnessAddr = 0x8B000026;
        public static readonly int PeakBrightnessOccupancy = 2;

        /// <summary>扫描板参数表：the 512-byte table that ScanBoardProperty.ToArray builds and FromArray reads.</summary>
        public static readonly uint ScannerParamAddr = 0x02000000;
        public static readonly int ScannerParamOccupancy = 512;

        /// <summary>接收卡全局亮度：byte 1 of the parameter table.</summary>
        public static readonly uint ScannerBrightnessAddr = ScannerParamAddr + 1;
        public static readonly int ScannerBrightnessOccupancy = 1;

        /// <summary>接收卡灰度级数：byte 37 of the parameter table (ScanBoardProperty.ToArray).</summary>
        public static readonly uint ScannerGrayDepthAddr = ScannerParamAddr + 37;
        public static readonly int ScannerGrayDepthOccupancy = 1;

        /// <summary>扩展带载参数：the 2048-byte block of ExtendLoadProperty.GetExtendLoadData. PLACEHOLDER address.</summary>
        public static readonly uint ExtendLoadParameterAddr = 0x00C03000;
        public static readonly int ExtendLoadParameterOccupancy = 2048;

        /// <summary>三字节物理走线表（接收卡）。PLACEHOLDER address.</summary>
        public static readonly uint ThreeBytePhysicalTableAddr = 0x00C04000;

        /// <summary>灯板Flash拓扑（第二种格式）。PLACEHOLDER address; same size as LightPlankFlashTopology.</summary>
        public static readonly uint LightPlankFlashTopology1Addr = 0x00C05000;
        public static readonly int LightPlankFlashTopology1Occupancy = 4096;

        /// <summary>附加功能参数：the address ScannerPropertyWriterNew writes them to.</summary>
        public static readonly uint AdditionalFunParamAddr = 0x02000563;
    }
}
