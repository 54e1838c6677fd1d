namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MBI5759's scan-board capability (shift and GCLK units, refreshes, gray depth, brightness
    /// efficiency): computed as for its MBI5759B sibling (219), the same PWM driver with 48 channels.
    /// </summary>
    public class ChipMBI5759ScannerCapability : ChipMBI5759BScannerCapability
    {
    }
}
