namespace NCPServerCore.Scripts.Models
{
    /// <summary>
    /// Hardware upgrade description that the NCP server attaches to a receiver card program.
    /// The callers only hold it (Program.HardwareInfo); no member is read.
    /// </summary>
    public class HardwareUpgrades
    {
    }
}
