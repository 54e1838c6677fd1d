namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS5266A扫描板能力: its sibling TBS5266B's timing capability (PLACEHOLDER: the tree gives no
    /// TBS5266A timing), whose GCLK unit cycle the capability page sets from the PLL's actual GCLK.
    /// </summary>
    public class ChipTBS5266AScannerCapability : ChipTBS5266BScannerCapability
    {
    }
}
