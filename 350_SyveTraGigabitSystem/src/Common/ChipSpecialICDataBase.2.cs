/*
 * Turns hexadecimal ICRam strings into fixed 256-byte tables. GetRamTableValue first checks the
 * string with verifyRamStr, then GetBytesFromString decodes each two-character pair, reverses the
 * byte order inside every 4-byte group, and copies the result into the front of the table. The
 * virtual string properties hold the ICRam strings, and ChipType reports Unknown unless
 * overridden.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Icram数据基类
    /// </summary>
    public class ChipSpecialICDataBase
    {
        /// <summary>
        /// 显示区修正ICram数据
        /// </summary>
        public virtual string RamAStr { get; set; }
        /// <summary>
        /// 修饰区修正ICram数据
        /// </summary>
        public virtual string RamBStr { get; set; }
        /// <summary>
        /// 显示区修饰区切换ICram数据
        /// </summary>
        public virtual string RamCStr { get; set; }
        /// <summary>
        /// 消隐ICram数据
        /// </summary>
        public virtual string RamDStr { get; set; }
        /// <summary>
        /// 显示区消隐ICram数据
        /// </summary>
        public virtual string ICRamAStr { get; set; }
        /// <summary>
        /// 修饰区消隐ICram数据
        /// </summary>
        public virtual string ICRamDStr { get; set; }
        /// <summary>
        /// Virtual so a derived class can report its own chip type.
        /// </summary>
        public virtual ChipType ChipType
        {
            get { return ChipType.Unknown; }
        }
        /// <summary>
        /// 设置ICRam表格数据
        /// </summary>
        /// <param name="ramStr">ICRam数据</param>
        /// <returns>ICRam表格数据</returns>
        public byte[] GetRamTableValue(string ramStr)
        {
            //判断长度是否合法
            if (!verifyRamStr(ramStr))
            {
                // A rejected string yields a zero-filled table rather than null.
                return new byte[256];
            }
            //十六进制字符串转换为byte数组
            return GetBytesFromString(ramStr);
        }
        /// <summary>
        /// 转换，并顺序 
        /// </summary>
        /// <param name="IcRamString"></param>
        /// <returns></returns>

        private byte[] GetBytesFromString(String IcRamString)

        {

            byte[] IcRam = new byte[256];

            // Verification guarantees a length that is a multiple of 8, so this array length is a
            // multiple of 4 and i + 3 below stays in range.
            byte[] bytem = new byte[IcRamString.Length / 2];

            for (int i = 0; i < bytem.Length; i++)
            {
                string s1 = IcRamString.Substring(i * 2, 2);
                // Non-hexadecimal characters make Convert.ToByte throw a FormatException.
                bytem[i] = Convert.ToByte(s1, 16);            //16进制转换成byte型；
            }

            // Each group is reversed, so "11223344" decodes to 11 22 33 44 and is stored as 44 33
            // 22 11.
            for (int i = 0; i < bytem.Length; i += 4)
            {
                //转换4个byte型的次序
                byte temp;
                temp = bytem[i];
                bytem[i] = bytem[i + 3];
                bytem[i + 3] = temp;


                temp = bytem[i + 1];

                bytem[i + 1] = bytem[i + 2];

                bytem[i + 2] = temp;


            }
            // Entries past the decoded bytes stay zero, and the decoded bytes must number 256 or
            // fewer to fit.
            for (int i = 0; i < IcRamString.Length / 2; i++)
            {
                IcRam[i] = bytem[i];

            }
            return IcRam;


        }
        /// <summary>
        /// 校验寄存器数值字符串
        /// </summary>
        /// <param name="ram"></param>
        /// <returns></returns>
        private bool verifyRamStr(string ram)
        {
            //为空或者长度不正确则返回false
            if (ram == null || ram.Length % 8 != 0)
            {
                // A null string, or one whose length is not a multiple of 8 (whole 4-byte groups),
                // is rejected.
                return false;
            }
            return true;
        }

    }
}
