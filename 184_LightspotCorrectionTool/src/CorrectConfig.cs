using SyveTra.GigabitSystem.Common;

namespace LightspotCorrectionTool
{
    /// <summary>
    /// 光点校正的配置：ICND2055/ICN2065 与 ICND2163 生成 Gamma 表时的 HD 模式。
    /// </summary>
    internal static class CorrectConfig
    {
        /// <summary>PLACEHOLDER: the tree gives no value; the mode the form sends its gamma with (Arith5).</summary>
        public static HDEnableMode Chip2055HDModel = HDEnableMode.Arith5;
    }
}
