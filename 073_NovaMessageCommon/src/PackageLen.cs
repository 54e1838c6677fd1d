namespace Nova.IO.Port
{
    /// <summary>
    /// 包长度类型: the package-length byte of a write request. The FM7519 decode page passes
    /// PACKAGE_LEN_0 where the other decode pages pass 0.
    /// </summary>
    public enum PackageLen : byte
    {
        PACKAGE_LEN_0 = 0,
    }
}
