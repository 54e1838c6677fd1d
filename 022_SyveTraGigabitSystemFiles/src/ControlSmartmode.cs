namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 扫描板 SmartMode 参数（智能Gamma）
    /// </summary>
    public enum ControlSmartmode : byte
    {
        /// <summary>
        /// 不开启智能Gamma：0, as every chip's GetSmartMode returns outside smart mode
        /// </summary>
        NoGamma = 0,

        /// <summary>
        /// 自动计算Gamma：2, the smart-mode value of the sibling SM16369 chip (no code for it
        /// was found under this name)
        /// </summary>
        AutoCalcGama = 2,
        // Names the HX8964 chip part (316) returns from GetSmartMode in and out of smart mode.
        ModeAdvance = AutoCalcGama,
        ModeBasic = NoGamma,
    }
}
