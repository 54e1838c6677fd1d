namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片编号 (written for the build: the tree does not hold it; only the member its caller, the
    /// HG2248 capability page (185), uses): the HG2248's code, 385, as its chip classes give it.
    /// </summary>
    public enum emChip
    {
        HG2248 = 385,
    }
}
