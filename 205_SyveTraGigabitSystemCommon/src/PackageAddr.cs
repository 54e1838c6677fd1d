namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 协议包地址 (written for the build: the tree does not hold this class; only the members its
    /// callers use).
    /// </summary>
    public static class PackageAddr
    {
        /// <summary>
        /// 上位机(LCT服务)的源地址：0xFE, the computer address that the protocol parsers (240's
        /// ComputerAddr) and the request helpers put in every request.
        /// </summary>
        public const byte LCTSERVER_ADRESS = 0xFE;
    }
}
