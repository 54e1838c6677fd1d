namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 扫描板属性的默认值 (written for the build: only the TL3102UD auto-set (323) reads these). A driver IC
    /// drives 20 points and takes 48 shift units, as the chip's calculator and scanner config count them;
    /// in the ASCII (SM) drive the points equal the shift units, so an IC stands for 48 points. The GCLK
    /// count per scan of that drive has no value in the tree: 128, the normal drive's (placeholder).
    /// </summary>
    public static class DefaultPropertyValue
    {
        public const int POINTS_PER_DIC = 20;

        public const int SHIFT_UNIT_NUM_PER_IC = 48;

        public const int POINTS_PER_DIC_SHOW_ASCII = SHIFT_UNIT_NUM_PER_IC;

        public const int GCLK_NUM_PER_SCAN_SHOW_ASCII = 128;
    }
}
