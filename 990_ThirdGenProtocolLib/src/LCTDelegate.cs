namespace ThirdGenProtocolLib
{
    /// <summary>
    /// The callback by which a host program sends the register packets of the chip pages it
    /// embeds (the chip tool's pages in LCT): the host writes the package to the scan boards and
    /// answers whether it went out.
    /// </summary>
    public class LCTDelegate
    {
        public delegate bool SendDelegate(PackageRequestV3 package);
    }
}
