// Part of the Nova.NVCodec.KeyCodec stand-in (see DataFileKeyCodec.cs): the kind of a staged
// authorisation file. The library's codes are not in the tree; the numbers are of the 0x5100
// block.
namespace Nova.NVCodec.KeyCodec
{
    /// <summary>
    /// 授权文件类型
    /// </summary>
    public enum AuthorizateType
    {
        /// <summary>
        /// 解密文件 (permanent authorisation)
        /// </summary>
        None = 0x5100,
        /// <summary>
        /// 加密文件 (authorisation until EncryptEndTime)
        /// </summary>
        Encryption = 0x5101,
    }
}
