namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 授权数据转换 (written for the build: the tree does not hold this class; only the member its
    /// callers use).
    /// </summary>
    public static class AuthorizedCommonTran
    {
        /// <summary>
        /// 密码区是否为空（出厂密码）：全部为 0x00 或全部为 0xFF 的字节
        /// </summary>
        public static bool IsHasNoPassword(byte[] passwordBytes)
        {
            if (passwordBytes == null || passwordBytes.Length == 0)
            {
                return true;
            }
            byte first = passwordBytes[0];
            if (first != 0x00 && first != 0xFF)
            {
                return false;
            }
            foreach (byte b in passwordBytes)
            {
                if (b != first)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
