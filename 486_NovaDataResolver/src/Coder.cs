using System.Text;

namespace Nova.Data.Resolver
{
    /// <summary>
    /// 报文字符串的编码器
    /// </summary>
    public class Coder
    {
        /// <summary>
        /// 编码方式
        /// </summary>
        public enum EncodingMothord
        {
            Default,
            Unicode,
            UTF8,
            ASCII
        }

        private readonly Encoding _encoding;

        public Coder(EncodingMothord encodingMothord)
        {
            switch (encodingMothord)
            {
                case EncodingMothord.Unicode:
                    _encoding = Encoding.Unicode;
                    break;
                case EncodingMothord.UTF8:
                    _encoding = Encoding.UTF8;
                    break;
                case EncodingMothord.ASCII:
                    _encoding = Encoding.ASCII;
                    break;
                default:
                    _encoding = Encoding.Default;
                    break;
            }
        }

        /// <summary>
        /// 字符串编码为字节
        /// </summary>
        public byte[] GetEncodingBytes(string datagram)
        {
            return _encoding.GetBytes(datagram ?? "");
        }

        /// <summary>
        /// 字节解码为字符串
        /// </summary>
        public string GetEncodingString(byte[] data, int offset, int length)
        {
            return _encoding.GetString(data, offset, length);
        }
    }
}
