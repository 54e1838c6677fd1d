/*
 * Holds one firmware file entry: its type, its start offset, length and version as raw 4-byte
 * fields, and its content. The firmware class fills the fields from a header entry through the Set
 * methods and then, in a full decode, calls SetFileData to cut the content out of the region after
 * the header. The Get methods and FileData supply the values that encoding writes back.
 */
using System;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SampleFrameWork.Log;

namespace Nova.SILayer.HardwareWrapper.Object
{
    public class FourthGenerationReceiverCardFirmwareFileInfo
    {
        private byte[] _startingPosition = new byte[4];
        private byte[] _fileLength = new byte[4];
        private byte[] _fileVersion = new byte[4];
        /// <summary>
        /// Stays empty until SetFileData runs, so entries decoded from a header alone carry no
        /// content.
        /// </summary>
        private byte[] _fileData = new byte[0];

        /// <summary>
        /// 文件类型
        /// </summary>
        public byte FileType
        {
            // Holds the low-nibble value taken from the combined group/type byte.
            get; set;
        }

        /// <summary>
        /// 文件起始内容位置
        /// </summary>
        public int StartingPosition
        {
            get
            {
                return ConvertsUtils.IntFromBytes(_startingPosition);
            }
        }

        /// <summary>
        /// 文件内容长度
        /// </summary>
        public int FileLength
        {
            get
            {
                return ConvertsUtils.IntFromBytes(_fileLength);
            }
        }

        /// <summary>
        /// 文件版本号
        /// </summary>
        public string FileVersion
        {
            get
            {
                return ConvertsUtils.ByteArrayToHexString(_fileVersion);
            }
            set
            {
                _fileVersion = ConvertsUtils.HexStringToByteArray(value);
            }
        }

        /// <summary>
        /// 文件内容
        /// </summary>
        public byte[] FileData
        {
            get
            {
                return ArrayUtils.Copy(_fileData);
            }
        }

        /// <summary>
        /// 设置文件内容
        /// </summary>
        /// <param name="firmWareFileData">文件数据</param>
        public void SetFileData(byte[] firmWareFileData)
        {
            // Relies on the start and length fields being set beforehand; a range past the end
            // throws instead of copying part of it.
            if (StartingPosition + FileLength > firmWareFileData.Length)
            {
                throw new FourthGenerationReceiverCardFirmwareException("file content length error");
            }

            _fileData = new byte[FileLength];
            // Copies from the start offset into a buffer of exactly FileLength bytes: start 16 and
            // length 8 take content bytes 16 to 23.
            for (int i = StartingPosition, j = 0; i < StartingPosition + FileLength; i++, j++)
            {
                _fileData[j] = firmWareFileData[i];
            }
        }

        /// <summary>
        /// 设置文件起始位置
        /// </summary>
        /// <param name="value"></param>
        public void SetStartingPosition(byte[] value)
        {
            // Arrays not exactly 4 bytes long are ignored and the previous value is kept; the
            // length and version setters follow the same rule.
            if (value.Length != 4)
            {
                return;
            }

            _startingPosition = ArrayUtils.Copy(value);
        }

        /// <summary>
        /// 设置文件长度
        /// </summary>
        /// <param name="value"></param>
        public void SetFileLength(byte[] value)
        {
            if (value.Length != 4)
            {
                return;
            }

            _fileLength = ArrayUtils.Copy(value);
        }

        /// <summary>
        /// Returns the stored length bytes, which EncoderToHeader writes back and sums into the
        /// next start offset.
        /// </summary>
        public byte[] GetFileLength()
        {
            return ArrayUtils.Copy(_fileLength);
        }

        /// <summary>
        /// 设置文件版本
        /// </summary>
        /// <param name="value"></param>
        public void SetFileVersion(byte[] value)
        {
            if (value.Length != 4)
            {
                return;
            }

            _fileVersion = ArrayUtils.Copy(value);
        }

        public byte[] GetFileVersion()
        {
            return ArrayUtils.Copy(_fileVersion);
        }
    }
}
