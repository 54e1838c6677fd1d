namespace NCPServerCore.Scripts.Models
{
    /// <summary>
    /// A chip that a receiver card program supports, as the NCP server lists it
    /// (Program.SupportChips). No member is read by the callers.
    /// </summary>
    public class ChipInfo
    {
    }
}
