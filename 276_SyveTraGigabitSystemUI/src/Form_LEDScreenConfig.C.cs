namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig
    {
        /// <summary>Senders of the hardware being configured (in demo mode, of the demo screen); the screen pages show that many sender buttons.</summary>
        public static int HWSenderCount { get; set; } = 1;

        /// <summary>Ports of each sender of the hardware being configured (in demo mode, of the demo screen).</summary>
        public static int HWPortCount { get; set; } = 4;
    }
}
