using Nova.Equipment.Protocol.TGProtocol;

namespace LCT.DataManager.TGDataManager
{
    // The receiving-card registers that the correction UI (275) reads and writes: the dynamic (full grey-scale) and
    // multi-layer correction registers, the self-adaptive erase commands, the low-grey modes of the MBI5252 chips,
    // the flash dot screen and the parameter solidify command. The tree gives the light-plank flash topology and
    // the hot-correction upload size (AddressMapping) and the solidify command (0x01000004, which the online
    // correction context writes for its solid switch); every other address is a placeholder (0x010043xx), and each
    // length is the size its callers read: one byte for a mode or count, seven 3-byte grey levels for a gap list.
    // The placeholders stand 8 bytes apart (24 for a gap list), so that no write, up to 21 bytes, reaches the next.
    public static partial class AddressMappingScanner
    {
        public static readonly uint Scanner_Dynamic_ColorModeAddr = 0x01004300;
        public static readonly int Scanner_Dynamic_ColorMode_length = 1;

        public static readonly uint Scanner_NumberLayersAddr = 0x01004308;
        public static readonly int Scanner_NumberLayers_length = 1;

        public static readonly uint Scanner_DynamicPosGapAddr = 0x01004310;
        public static readonly int Scanner_DynamicPosGapAddr_length = 21;

        public static readonly uint Scanner_MultiLayerPosGapAddr = 0x01004328;
        public static readonly int Scanner_MultiLayerPosGapAddr_length = 21;

        public static readonly uint Scanner_Dynamic_ReadyOrderAddr = 0x01004340;
        public static readonly uint Scanner_Dynamic_SolidifyCoefAddr = 0x01004348;
        public static readonly uint Scanner_Dynamic_UploadPrepareAddr = 0x01004350;
        public static readonly uint Scanner_Dynamic_UploadCoefAddr = AddressMapping.DynamicCoefficientAddr;
        public static readonly uint Scanner_DynamicBaseShiftAddr = 0x01004358;
        public static readonly uint Scanner_MultiLayerBaseShiftAddr = 0x01004360;

        public static readonly uint Scanner_SelfAdaptionEraseCoefAddr = 0x01004368;
        public static readonly uint Scanner_SelfAdaEraseReloadCoefAddr = 0x01004370;
        public static readonly uint Scanner_CoefEraseByFlashAddr = 0x01004378;
        public static readonly uint Scanner_CorrectionWhiteThresholdValueAddr = 0x01004380;
        public static readonly uint Scanner_FlashDotScreenAddr = 0x01004388;

        public static readonly uint Scanner_LowMode_2260 = 0x01004390;
        public static readonly uint Scanner_LowMode_2270 = 0x01004398;
        public static readonly int Scanner_LowMode_2260_length = 1;
        public static readonly uint Scanner_LowAshunformity_Apply = 0x010043A0;

        public static readonly uint Scanner_ParameterSolidFlashAddr = 0x01000004;

        public static readonly uint Scanner_LightPlankFlashTopologyAddr = AddressMapping.LightPlankFlashTopologyAddr;
        public static readonly int Scanner_LightPlankFlashTopologyAddr_length = AddressMapping.LightPlankFlashTopologyOccupancy;

        public static readonly int AutoHotCorrectUploadOccupancy = AddressMapping.AutoHotCorrectUploadOccupancy;
    }
}
