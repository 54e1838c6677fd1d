/*
 * Holds text, its encoded bytes and a list of character-library byte arrays. TotalCharLibBytes
 * adds up the lengths of all the arrays on every read and gives 0 for an empty list.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class LCDEncoding
    {
        /// <summary>
        /// 字库总字节数
        /// </summary>
        public int TotalCharLibBytes
        {
            get
            {
                int total = 0;
                for (int i = 0; i < CharLibList.Count; i++)
                {
                    total += CharLibList[i].Length;
                }
                return total;
            }
        }
        public string Text = "";
        public List<byte> TextEncodeList = new List<byte>();
        public List<byte[]> CharLibList = new List<byte[]>();
    }
}
