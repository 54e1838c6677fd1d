namespace LCT.Common
{
    /// <summary>
    /// One chip of the display, by the address the controller's commands take.
    /// </summary>
    public class ChipInfo
    {
        public int addr;
    }
}
