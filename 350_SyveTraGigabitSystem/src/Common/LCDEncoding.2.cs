/*
 * Holds a text, the code byte for each of its characters, and the byte array of each glyph in the
 * character library.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///  存储文本内容中的编码表
    /// </summary>
    public class LCDEncoding
    {
        /// <summary>
        /// 文本内容
        /// </summary>
        public string Text = "";

        public int TotalCharLibBytes
        {
            get
            {
                // The total is recomputed on every read by summing array lengths, so two 32-byte
                // glyphs give 64; a null array in the list throws.
                int totalBytes=0;
                for (int i=0;i<CharLibList.Count;i++)
                {
                    totalBytes += CharLibList[i].Length;
                }
                return totalBytes;
            }
        }
        /// <summary>
        /// 文本内容中字符对应的编码
        /// </summary>
        public List<byte> TextEncodeList = new List<byte>();

        /// <summary>
        /// 字符库集合
        /// </summary>
        public List<byte[]> CharLibList = new List<byte[]>();
    }
}
