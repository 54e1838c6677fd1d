/*
 * Parses and builds a firmware image made of a 256-byte header followed by the concatenated
 * contents of several files, each tagged with a group id and a type. The header holds a 4-byte
 * version at offset 0, the file count at offset 4, one 16-byte entry per file from offset 16, and
 * a 2-byte checksum at offsets 254-255. Decoding fills _files, grouped by group id, through
 * AddFileInfo, and encoding walks _files back into the same layout. A full decode also checks the
 * stored checksum against the contents of group 0, using the header rebuilt by EncoderToHeader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SampleFrameWork.Log;

namespace Nova.SILayer.HardwareWrapper.Object
{
    public class FourthGenerationReceiverCardFirmware
    {
        /// <summary>
        /// Raw version bytes for header offsets 0-3; the Version property shows them as hex.
        /// </summary>
        private byte[] _version = new byte[4];
        /// <summary>
        /// Checksum bytes in header order, stored at offsets 254 and 255.
        /// </summary>
        private byte[] _checkSum = new byte[2];
        /// <summary>
        /// File entries keyed by group id (0-15 when decoded), each array in the order its entries
        /// were added.
        /// </summary>
        private Dictionary<byte, FourthGenerationReceiverCardFirmwareFileInfo[]> _files = new Dictionary<byte, FourthGenerationReceiverCardFirmwareFileInfo[]>();

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            get
            {
                return ConvertsUtils.ByteArrayToHexString(_version);
            }
            set
            {
                _version = ConvertsUtils.HexStringToByteArray(value);
            }
        }

        /// <summary>
        /// 文件数量
        /// </summary>
        public byte FileCount
        {
            // Read from and written to header byte 4; encoding uses this value as set and does not
            // count the entries in _files.
            get; set;
        }

        /// <summary>
        /// 校验位
        /// </summary>
        public ushort CheckSum
        {
            get
            {
                return ConvertsUtils.UShortFromBytes(_checkSum);
            }
        }

        public Dictionary<byte, FourthGenerationReceiverCardFirmwareFileInfo[]> Files
        {
            get
            {
                return _files;
            }
        }

        /// <summary>
        /// 设置文件CheckSum
        /// </summary>
        /// <param name="value"></param>
        public void SetCheckSum(byte[] value)
        {
            // Arrays of any other length are ignored, leaving the previous checksum in place.
            if (value.Length != 2)
            {
                return;
            }

            _checkSum = ArrayUtils.Copy(value);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="fileData">固件文件数据</param>
        public void DeserializeFileData(byte[] fileData)
        {
            // Shorter input cannot hold the full header, whose checksum sits at offsets 254-255.
            if (fileData.Length < 256)
            {
                throw new FourthGenerationReceiverCardFirmwareException("file length error");
            }

            for (int i = 0; i < 4; i++)
            {
                _version[i] = fileData[i];
            }

            FileCount = fileData[4];
            // Entry start offsets are relative to this region, which begins right after the
            // 256-byte header.
            byte[] fileContentData = ArrayUtils.Slice(fileData, 256);
            int position = 0;
            for (int i = 0; i < FileCount; i++)
            {
                // Entry i sits at offset 16*(i+1): the first at 16, the fifteenth at 240, whose 13
                // used bytes end before the checksum at 254.
                position = (i + 1) * 16;
                byte fileType_FileGroup = fileData[position + 0];
                byte fileGroupId;
                byte fileType;
                // A byte of 0x21, for example, gives group 2 and type 1.
                DecoderFileGroupIdAndFileType(fileType_FileGroup, out fileGroupId, out fileType);

                FourthGenerationReceiverCardFirmwareFileInfo fileInfo = new FourthGenerationReceiverCardFirmwareFileInfo();
                fileInfo.FileType = fileType;

                // Bytes 1-4 of the entry hold the start offset, 5-8 the length and 9-12 the
                // version; bytes 13-15 are not read.
                byte[] startingPositionArr = new byte[4] { fileData[position + 1], fileData[position + 2], fileData[position + 3], fileData[position + 4] };
                fileInfo.SetStartingPosition(startingPositionArr);

                byte[] fileLengthArr = new byte[4] { fileData[position + 5], fileData[position + 6], fileData[position + 7], fileData[position + 8] };
                fileInfo.SetFileLength(fileLengthArr);

                byte[] fileVersionArr = new byte[4] { fileData[position + 9], fileData[position + 10], fileData[position + 11], fileData[position + 12] };
                fileInfo.SetFileVersion(fileVersionArr);
                // Start and length must be set first, since this copies that range out of the
                // content region and throws if it runs past the end.
                fileInfo.SetFileData(fileContentData);
                // Entries are appended to whatever _files already holds, so a second decode on the
                // same object adds to the earlier entries.
                AddFileInfo(fileGroupId, fileInfo);
            }

            byte[] fileCheckSumArr = new byte[2] { fileData[254], fileData[255] };
            // Must be set before verifying, because EncoderToHeader copies _checkSum into the
            // header bytes that VerifyChecksum compares.
            SetCheckSum(fileCheckSumArr);

            // verify
            var headerInfoBytes = EncoderToHeader();
            // Only group 0 content takes part in the checksum; files in other groups are not
            // verified.
            var firmwareData = GetGroupFileData(0);
            if (!FourthGenerationReceiverCardFirmwareDecrypt.VerifyChecksum(headerInfoBytes, firmwareData))
            {
                throw new FourthGenerationReceiverCardFirmwareException("file checksum error");
            }
        }

        /// <summary>
        /// 序列化文件数据
        /// </summary>
        /// <returns></returns>
        public byte[] SerializeFileData()
        {
            // Starts as the bare 256-byte header; each file's content is appended behind it as its
            // entry is written.
            byte[] fileData = new byte[256];
            for (int j = 0; j < 4; j++)
            {
                fileData[j] = _version[j];
            }
            fileData[4] = FileCount;
            int position = 16;
            int start = 0;
            // Entries go out in dictionary enumeration order, and start is a running total across
            // all groups, so offsets point into one continuous content region.
            foreach (KeyValuePair<byte, FourthGenerationReceiverCardFirmwareFileInfo[]> pair in _files)
            {
                byte fileGroupId = pair.Key;
                FourthGenerationReceiverCardFirmwareFileInfo[] fileInfos = pair.Value;
                for (int i = 0; i < fileInfos.Length; i++)
                {
                    var fileInfo = fileInfos[i];
                    fileData[position] = EncoderFileGroupIdAndFileType(fileGroupId, fileInfo.FileType);
                    var startArr = ConvertsUtils.IntToBytes(start);
                    for (int j = position + 1; j < position + 1 + 4; j++)
                    {
                        fileData[j] = startArr[j - (position + 1)];
                    }
                    // The length written comes from the actual content size, not from the stored
                    // length bytes.
                    var lengthArr = ConvertsUtils.IntToBytes(fileInfo.FileData.Length);
                    for (int j = position + 5; j < position + 5 + 4; j++)
                    {
                        fileData[j] = lengthArr[j - (position + 5)];
                    }
                    var versionArr = fileInfo.GetFileVersion();
                    for (int j = position + 9; j < position + 9 + 4; j++)
                    {
                        fileData[j] = versionArr[j - (position + 9)];
                    }
                    position += 16;
                    start += fileInfo.FileData.Length;
                    fileData = ArrayUtils.Append(fileData, fileInfo.FileData);
                }

            }
            // The checksum is written from _checkSum as stored; it is not recomputed from the
            // appended content.
            fileData[254] = _checkSum[0];
            fileData[255] = _checkSum[1];
            return fileData;
        }

        private void AddFileInfo(byte fileGroupId, FourthGenerationReceiverCardFirmwareFileInfo fileInfo)
        {
            // Creates an empty array on first use of a group so the append below always has a
            // target.
            if (!_files.ContainsKey(fileGroupId))
            {
                _files.Add(fileGroupId, new FourthGenerationReceiverCardFirmwareFileInfo[0]);
            }

            FourthGenerationReceiverCardFirmwareFileInfo[] fileInfos = _files[fileGroupId];
            // Builds a new array with the entry on the end and stores it back under the same key.
            fileInfos = ArrayUtils.AppendRefrence(fileInfos, fileInfo);
            _files[fileGroupId] = fileInfos;
        }

        /// <summary>
        /// 获取某个文件分组的文件内容
        /// </summary>
        /// <param name="fileGroupId"></param>
        /// <returns></returns>
        public byte[] GetGroupFileData(byte fileGroupId)
        {
            // An unknown group yields an empty array rather than an exception.
            if(!_files.ContainsKey(fileGroupId))
            {
                return new byte[0];
            }

            var fileInfos = _files[fileGroupId];
            byte[] fileData = new byte[0];
            // Contents are concatenated in entry order; two files of 3 and 5 bytes give an 8-byte
            // result.
            foreach(var fileInfo in fileInfos)
            {
                fileData = ArrayUtils.Append(fileData, fileInfo.FileData);
            }
            return fileData;
        }

        /// <summary>
        /// 编码文件头信息
        /// </summary>
        /// <returns></returns>
        public byte[] EncoderToHeader()
        {
            // Produces the header alone with no content appended, so it also works for entries
            // that hold no file data.
            byte[] fileData = new byte[256];
            for (int j = 0; j < 4; j++)
            {
                fileData[j] = _version[j];
            }
            fileData[4] = FileCount;
            int position = 16;
            int start = 0;
            foreach (KeyValuePair<byte, FourthGenerationReceiverCardFirmwareFileInfo[]> pair in _files)
            {
                byte fileGroupId = pair.Key;
                FourthGenerationReceiverCardFirmwareFileInfo[] fileInfos = pair.Value;
                // Unlike SerializeFileData, start restarts at 0 for each group, so each group's
                // offsets count from its own first file.
                start = 0;
                for (int i = 0; i < fileInfos.Length; i++)
                {
                    var fileInfo = fileInfos[i];
                    fileData[position] = EncoderFileGroupIdAndFileType(fileGroupId, fileInfo.FileType);
                    var startArr = ConvertsUtils.IntToBytes(start);
                    for (int j = position + 1; j < position + 1 + 4; j++)
                    {
                        fileData[j] = startArr[j - (position + 1)];
                    }
                    // Uses the stored length bytes, which after DecoderFromHeader are the only
                    // length available.
                    var lengthArr = fileInfo.GetFileLength();
                    for (int j = position + 5; j < position + 5 + 4; j++)
                    {
                        fileData[j] = lengthArr[j - (position + 5)];
                    }
                    var versionArr = fileInfo.GetFileVersion();
                    for (int j = position + 9; j < position + 9 + 4; j++)
                    {
                        fileData[j] = versionArr[j - (position + 9)];
                    }
                    position += 16;
                    // The length bytes are summed low byte first: bytes 00 01 00 00 add 256 to
                    // start.
                    start += lengthArr[0];
                    start += lengthArr[1] << 8;
                    start += lengthArr[2] << 16;
                    start += lengthArr[3] << 24;
                }

            }
            fileData[254] = _checkSum[0];
            fileData[255] = _checkSum[1];
            return fileData;
        }

        /// <summary>
        /// 解码头文件数据
        /// </summary>
        /// <param name="header"></param>
        public void DecoderFromHeader(byte[] header)
        {
            // Reads the same header layout as DeserializeFileData but takes no content and does no
            // checksum check, so the decoded entries keep empty file data.
            if (header.Length < 256)
            {
                throw new FourthGenerationReceiverCardFirmwareException("header length error");
            }

            for (int i = 0; i < 4; i++)
            {
                _version[i] = header[i];
            }

            FileCount = header[4];
            int position = 0;
            for (int i = 0; i < FileCount; i++)
            {
                position = (i + 1) * 16;
                byte fileType_FileGroup = header[position + 0];
                byte fileGroupId;
                byte fileType;
                DecoderFileGroupIdAndFileType(fileType_FileGroup, out fileGroupId, out fileType);

                FourthGenerationReceiverCardFirmwareFileInfo fileInfo = new FourthGenerationReceiverCardFirmwareFileInfo();
                fileInfo.FileType = fileType;

                byte[] startingPositionArr = new byte[4] { header[position + 1], header[position + 2], header[position + 3], header[position + 4] };
                fileInfo.SetStartingPosition(startingPositionArr);

                byte[] fileLengthArr = new byte[4] { header[position + 5], header[position + 6], header[position + 7], header[position + 8] };
                fileInfo.SetFileLength(fileLengthArr);

                byte[] fileVersionArr = new byte[4] { header[position + 9], header[position + 10], header[position + 11], header[position + 12] };
                fileInfo.SetFileVersion(fileVersionArr);
                AddFileInfo(fileGroupId, fileInfo);
            }


            byte[] fileCheckSumArr = new byte[2] { header[254], header[255] };
            SetCheckSum(fileCheckSumArr);
        }

        /// <summary>
        /// 编码文件组和类型
        /// </summary>
        /// <param name="fileGroupId">文件组</param>
        /// <param name="fileType">0：测试，1：发布</param>
        /// <returns></returns>
        public static byte EncoderFileGroupIdAndFileType(byte fileGroupId, byte fileType)
        {
            // The group id keeps its low 4 bits in the high nibble and the type is ORed into the
            // low nibble: group 2, type 1 gives 0x21, and group 18 is masked down to 2.
            return (byte)((fileGroupId & 0x0f) << 4 | fileType);
        }

        /// <summary>
        /// 解码文件组和类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fileGroupId"></param>
        /// <param name="fileType"></param>
        public static void DecoderFileGroupIdAndFileType(byte value, out byte fileGroupId, out byte fileType)
        {
            // Splits the byte back into nibbles, so a group id above 15 does not come back as it
            // was encoded.
            fileGroupId = (byte)((value >> 4) & 0x0f);
            fileType = (byte)(value & 0x0f);
        }
    }

    /// <summary>
    /// 固件常量
    /// </summary>
    public class FourthGenerationReceiverCardFirmwareConstants
    {
        /// <summary>
        /// 头长度
        /// </summary>
        public const int HeaderLength = 256;
    }
}
