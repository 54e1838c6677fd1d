namespace Nova.Message.Common
{
    /// <summary>
    /// 数据包地址 (written for the build: the tree does not hold this class). LCTSERVER_ADRESS is
    /// the source address of the PC side, 0xFE: the value that the other files pass in the same
    /// slot (ComputerAddr, (byte)0xFE).
    /// </summary>
    public static class PackageAddr
    {
        public const byte LCTSERVER_ADRESS = 0xFE;
    }
}
