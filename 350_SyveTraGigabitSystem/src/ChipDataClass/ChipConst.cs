namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片库公用常量
    /// </summary>
    public static class ChipConst
    {
        /// <summary>
        /// 自动调整统一Gamma时的最大场频（Hz）。The tree gives no value: placeholder, the usual 60 Hz.
        /// </summary>
        public const float AUTO_ADDJUST_UNITY_GAMMA_MAX_FIELD_RATE = 60f;
    }
}
