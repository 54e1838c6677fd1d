namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 消影（去鬼影）设置 (written for the build: the tree does not hold this class; only the members
    /// its callers use).
    /// </summary>
    public static class EliminateHelper
    {
        /// <summary>
        /// 常规消影开关. PLACEHOLDER values: the tree gives no codes. The callers compare them with the
        /// one-byte EliminateMode, so they stay inside a byte, at codes the mode byte is not known to
        /// take (0xF0, 0xF1): with them the LS9931 rewrite of "main open" to "main close" does not fire.
        /// </summary>
        public enum EliminateNormalSwitch : byte
        {
            MainOpen = 0xF0,
            MainClose = 0xF1,
        }
    }
}
