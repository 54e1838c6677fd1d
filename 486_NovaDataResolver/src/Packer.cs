using System;

namespace Nova.Data.Resolver
{
    /// <summary>
    /// 报文装箱/拆箱器：报文为编码后的字符串加结束标记。
    /// 文件信息报文的各项以 '|' 分开：文件ID|文件路径|文件长度|MD5|校验方式|校验长度|附加信息，附加信息放在最后，可含 '|'。
    /// </summary>
    public class Packer
    {
        /// <summary>
        /// 文件信息各项的分隔符
        /// </summary>
        public const char FileInfoSeparator = '|';

        private readonly Coder _coder;
        private readonly string _endTag;
        private readonly byte[] _endTagBytes;

        public Packer(Coder coder, string endTag)
        {
            _coder = coder;
            _endTag = endTag;
            _endTagBytes = coder.GetEncodingBytes(endTag);
        }

        /// <summary>
        /// 编码器
        /// </summary>
        public Coder Coder
        {
            get { return _coder; }
        }

        /// <summary>
        /// 结束标记
        /// </summary>
        public string EndTag
        {
            get { return _endTag; }
        }

        /// <summary>
        /// 编码后的结束标记
        /// </summary>
        public byte[] EndTagBytes
        {
            get { return (byte[])_endTagBytes.Clone(); }
        }

        /// <summary>
        /// 字符串装箱为报文
        /// </summary>
        public byte[] GetPackedString(string datagram)
        {
            return _coder.GetEncodingBytes(datagram + _endTag);
        }

        /// <summary>
        /// 从报文中取出字符串（去掉结束标记）
        /// </summary>
        public string GetUnpackedString(byte[] data, int offset, int length)
        {
            string datagram = _coder.GetEncodingString(data, offset, length);
            if (datagram.EndsWith(_endTag, StringComparison.Ordinal))
            {
                datagram = datagram.Substring(0, datagram.Length - _endTag.Length);
            }
            return datagram;
        }

        /// <summary>
        /// 文件信息装箱为报文
        /// </summary>
        public byte[] GetPackedFileInfo(string fileID, string filePath, long fileLength, string md5,
            string addedInfo, string checkMode, string checkLength)
        {
            string info = string.Join(FileInfoSeparator.ToString(), new string[]
            {
                fileID, filePath, fileLength.ToString(), md5, checkMode, checkLength, addedInfo
            });
            return GetPackedString(info);
        }

        /// <summary>
        /// 从报文中取出文件信息。项数不够时缺少的项不变。
        /// </summary>
        public void GetUnpackedFileInfo(byte[] data, int offset, int length, ref string fileID,
            ref string filePath, ref long fileLength, ref string md5, ref string addedInfo,
            ref string checkMode, ref string checkLength)
        {
            string[] items = GetUnpackedString(data, offset, length).Split(new char[] { FileInfoSeparator }, 7);
            if (items.Length > 0) fileID = items[0];
            if (items.Length > 1) filePath = items[1];
            if (items.Length > 2) long.TryParse(items[2], out fileLength);
            if (items.Length > 3) md5 = items[3];
            if (items.Length > 4) checkMode = items[4];
            if (items.Length > 5) checkLength = items[5];
            if (items.Length > 6) addedInfo = items[6];
        }
    }
}
