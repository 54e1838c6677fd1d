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

        /// <summary>
        /// 16字节密码: the password as the sender holds it, its ASCII bytes in a zero-padded 16-byte
        /// field read back as text (as AuthorizationAccessor writes and reads it), so "abc" gives
        /// "abc" and 13 NUL characters. Written for 097's password dialog.
        /// </summary>
        public static string Get16bytePassword(string password)
        {
            byte[] bytes = new byte[16];
            byte[] chars = System.Text.Encoding.ASCII.GetBytes(password ?? string.Empty);
            System.Array.Copy(chars, bytes, System.Math.Min(chars.Length, bytes.Length));
            return System.Text.Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        /// 万能密码 of a sender SN. The rule that makes it is not in the tree and no key is made
        /// here: the password is null, so no typed text matches it (the universal path refuses).
        /// </summary>
        public static void GetUniversalPassword(byte[] senderSn, out string password)
        {
            password = null;
        }
    }
}
