namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 包版本 (written for the build: the tree does not hold it; only the member its caller, the
    /// HG2248 page (185), uses): the HG2248 page passes it as the destination byte, where every
    /// other page passes 0xFF (all sending cards); the value follows them.
    /// </summary>
    public enum PackageVersion : byte
    {
        ExtendLargePackageVersion = 0xFF,
    }
}
