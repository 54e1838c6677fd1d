using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipMaker
{
    /// <summary>
    /// 芯片库的芯片、译码类型换算：扫描板参数收发时软件类型与硬件类型互换，与Common.CustomTransform相同。
    /// Internal, so that parts importing both namespaces still see one CustomTransform.
    /// </summary>
    internal static class CustomTransform
    {
        public static void RealChipTypeToHWChipType(ref LEDModuleProperty moduleProperty)
        {
            Common.CustomTransform.RealChipTypeToHWChipType(ref moduleProperty);
        }

        public static void HWChipTypeToRealChipType(ref LEDModuleProperty moduleProperty)
        {
            Common.CustomTransform.HWChipTypeToRealChipType(ref moduleProperty);
        }

        public static void RealDecodeTypeToHWDecodeType(ref LEDModuleProperty moduleProperty)
        {
            Common.CustomTransform.RealDecodeTypeToHWDecodeType(ref moduleProperty);
        }

        public static void HWDecodeTypeToRealDecodeType(ref LEDModuleProperty moduleProperty)
        {
            Common.CustomTransform.HWDecodeTypeToRealDecodeType(ref moduleProperty);
        }
    }
}
