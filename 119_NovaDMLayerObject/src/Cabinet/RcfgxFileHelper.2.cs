/*
 * Unpacks an archive holding a .bin block image and an .xml property file into a
 * RcfgxFileReadParam. ReadRcfgxFile decompresses the file through ZipUtils.DecompressionData and
 * keeps the first .bin and the first .xml entry. Only when both are found does it run ParseBinData
 * on the binary and read the module name from the XML. ParseBinData is a state machine over
 * BinFlag: it skips a fixed file header, then repeatedly reads a block header and copies the block
 * payload into buffers keyed by address. Exceptions from reading the file, loading the XML or the
 * block length checks are not caught in this class.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Nova.DMLayer.Object.Cabinet
{
    /// <summary>
    /// 读取异形文件的辅助类
    /// 调用示例：RcfgxFileHelper.RcfgxFileReadParam curRcfgxFile = RcfgxFileHelper.ReadRcfgxFile("test.rcfgx");
    /// 
    /// </summary>
    public class RcfgxFileHelper
    {
        /// <summary>
        /// 文件读取后的数据容器定义
        /// </summary>
        public class RcfgxFileReadParam
        { 
            /// <summary>
            /// True whenever a non-empty file name was given, even if the archive lacked a .bin or
            /// .xml entry, so it does not by itself mean the data fields are filled.
            /// </summary>
            public bool IsRcfgxFile { get; set; }

            /// <summary>
            /// Block buffers keyed by base address, as built by ParseBinData; null unless both
            /// archive entries were found.
            /// </summary>
            public Dictionary<uint, byte[]> binData { get; set; }

            /// <summary>
            /// Raw bytes of the first .xml entry; they are decoded as UTF-8 only to read the module
            /// name.
            /// </summary>
            public byte[] xmlData { get; set; }

            /// <summary>
            /// 解析的模组名
            /// </summary>
            public string ModuleName { get; set; } 

            /// <summary>
            /// ParseBinData keys its buffers by the addresses found in the data, not by this table.
            /// </summary>
            public static readonly UInt32[] AddressList = { 0x02000000,
                                                          0x16000000,
                                                          0x03000000,
                                                          0x03004000,
                                                          0x04000000,
                                                          0x03002000,
                                                          0x1B000000,
                                                        };
        }

        public static RcfgxFileHelper.RcfgxFileReadParam ReadRcfgxFile(string fileName)
        {
            RcfgxFileHelper.RcfgxFileReadParam rcfgxFileReadParam = new RcfgxFileHelper.RcfgxFileReadParam();
            // A null or empty name returns at once with IsRcfgxFile false, and no file is read.
            rcfgxFileReadParam.IsRcfgxFile = !string.IsNullOrEmpty(fileName);
            bool isRcfgxFile = rcfgxFileReadParam.IsRcfgxFile;
            RcfgxFileHelper.RcfgxFileReadParam result;
            if (!isRcfgxFile)
            {
                result = rcfgxFileReadParam;
            }
            else
            {
                byte[] binData = null;
                byte[] xmldata = null;
                // File.ReadAllBytes throws if the file cannot be read, and nothing here catches
                // it.
                Dictionary<string, byte[]> files = ZipUtils.DecompressionData(File.ReadAllBytes(fileName), null, Encoding.UTF8);
                foreach (KeyValuePair<string, byte[]> current in files)
                {
                    // Only the first entry with each suffix is used; later .bin or .xml entries
                    // are ignored.
                    bool flag2 = current.Key.EndsWith(".bin") && binData == null;
                    if (flag2)
                    {
                        binData = current.Value;
                    }
                    else
                    {
                        bool flag3 = current.Key.EndsWith(".xml") && xmldata == null;
                        if (flag3)
                        {
                            xmldata = current.Value;
                        }
                    }
                }
                // If either part is missing, the result comes back with binData, xmlData and
                // ModuleName still null.
                bool flag4 = binData != null && xmldata != null;
                if (flag4)
                {
                    rcfgxFileReadParam.binData = RcfgxFileHelper.ParseBinData(binData);
                    rcfgxFileReadParam.xmlData = xmldata;
                    string xmlText = Encoding.UTF8.GetString(xmldata);
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(xmlText);
                    XmlNode xmlNodeTemp = xmlDocument.SelectSingleNode("ScanBoardProperty/StandardLedModuleProp/Name");
                    bool flag5 = xmlNodeTemp != null && !string.IsNullOrEmpty(xmlNodeTemp.InnerText);
                    if (flag5)
                    {
                        rcfgxFileReadParam.ModuleName = xmlNodeTemp.InnerText;
                    }
                    else
                    {
                        // The fallback name uses the local time to the second, so two reads within
                        // the same second get the same name.
                        rcfgxFileReadParam.ModuleName = "Light" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                }
                result = rcfgxFileReadParam;
            }
            return result;
        }

        /// <summary>
        /// Input layout: a 64-byte file header, then blocks. Each block has a 4-byte total length,
        /// 2-byte device type, 4-byte address, 4-byte payload length, 1-byte delay and 17 blank
        /// bytes (32 bytes in all), followed by the payload. Multi-byte fields are little-endian.
        /// </summary>
        private static Dictionary<uint, byte[]> ParseBinData(byte[] data)
        {
            Dictionary<uint, byte[]> dictionary = new Dictionary<uint, byte[]>();
            UInt32 cmdLength = 0u;
            UInt32 dataLength = 0u;
            UInt32 dataAddress = 0u;
            RcfgxFileHelper.BinFlag status = RcfgxFileHelper.BinFlag.BinHeader;
            UInt32 dataIndex = 0u;
            // The loop ends once the index reaches the end of the data; every completed block
            // returns the state to BlockHeader_TotalLen.
            while ((ulong)dataIndex < (ulong)((long)data.Length))
            {
                switch (status)
                {
                    case RcfgxFileHelper.BinFlag.BinHeader:
                        dataIndex += 64u;
                        status = RcfgxFileHelper.BinFlag.BlockHeader_TotalLen;
                        break;
                    case RcfgxFileHelper.BinFlag.BlockHeader_TotalLen:
                        // cmdLength counts the 32-byte header plus the payload, so cmdLength - 32
                        // is the default buffer size for the block.
                        cmdLength = (UInt32)((int)data[(int)dataIndex] | (int)data[(int)dataIndex + 1] << 8 | (int)data[(int)dataIndex + 2] << 16 | (int)data[(int)dataIndex + 3] << 24);
                        dataIndex += 4u;
                        status = RcfgxFileHelper.BinFlag.BlockHeader_DeviceType;
                        break;
                    case RcfgxFileHelper.BinFlag.BlockHeader_DeviceType:
                        dataIndex += 2u;
                        status = RcfgxFileHelper.BinFlag.BlockHeader_DataAddress;
                        break;
                    case RcfgxFileHelper.BinFlag.BlockHeader_DataAddress:
                        {
                            dataAddress = (UInt32)((int)data[(int)dataIndex] | (int)data[(int)dataIndex + 1] << 8 | (int)data[(int)dataIndex + 2] << 16 | (int)data[(int)dataIndex + 3] << 24);
                            UInt32 curAddress = dataAddress;
                            UInt32 dataLen = cmdLength - 32u;
                            // The address's high byte selects a shared region. A value of 2 maps
                            // to a 512-byte buffer at 0x02000000, and 27 maps to a 2048-byte
                            // buffer at 0x1B000000. Any other address gets its own buffer sized
                            // from cmdLength.
                            bool flag = data[(int)dataIndex + 3] == 2;
                            if (flag)
                            {
                                curAddress = 0x02000000u;
                                dataLen = 512u;
                            }
                            else
                            {
                                bool flag2 = data[(int)dataIndex + 3] == 27;
                                if (flag2)
                                {
                                    curAddress = 0x1B000000u;
                                    dataLen = 2048u;
                                }
                            }
                            // A buffer is allocated only for the first block with that key; later
                            // blocks write into the same buffer.
                            bool flag3 = !dictionary.ContainsKey(curAddress);
                            if (flag3)
                            {
                                // A cmdLength under 32 wraps dataLen to a huge unsigned value,
                                // which this check turns into InvalidDataException; cmdLength 20
                                // gives 4294967284.
                                if ((ulong)dataLen > (ulong)data.Length)
                                {
                                    throw new InvalidDataException("Block length in bin data is out of range.");
                                }
                                dictionary.Add(curAddress, new byte[dataLen]);
                            }
                            dataIndex += 4u;
                            status = RcfgxFileHelper.BinFlag.BlockHeader_DataLen;
                            break;
                        }
                    case RcfgxFileHelper.BinFlag.BlockHeader_DataLen:
                        dataLength = (UInt32)((int)data[(int)dataIndex] | (int)data[(int)dataIndex + 1] << 8 | (int)data[(int)dataIndex + 2] << 16 | (int)data[(int)dataIndex + 3] << 24);
                        dataIndex += 4u;
                        status = RcfgxFileHelper.BinFlag.BlockHeader_DelayTime;
                        break;
                    case RcfgxFileHelper.BinFlag.BlockHeader_DelayTime:
                        dataIndex += 1u;
                        status = RcfgxFileHelper.BinFlag.BlockHeader_Blank;
                        break;
                    case RcfgxFileHelper.BinFlag.BlockHeader_Blank:
                        dataIndex += 17u;
                        status = RcfgxFileHelper.BinFlag.BlockData;
                        break;
                    case RcfgxFileHelper.BinFlag.BlockData:
                        {
                            UInt32 curAddress = dataAddress;
                            // Repeats the folding done in BlockHeader_DataAddress using the full
                            // address, so the lookup finds the buffer allocated there.
                            bool flag4 = curAddress >> 24 == 2u;
                            if (flag4)
                            {
                                curAddress = 0x02000000u;
                            }
                            else
                            {
                                bool flag5 = curAddress >> 24 == 27u;
                                if (flag5)
                                {
                                    curAddress = 0x1B000000u;
                                }
                            }
                            byte[] curData = dictionary[curAddress];
                            // Offset inside the shared buffer, zero for unfolded addresses.
                            // Example: address 0x02000100 with 16 payload bytes fills bytes 256 to
                            // 271 of the 512-byte buffer.
                            UInt32 offset = dataAddress - curAddress;
                            // The payload must fit in both the remaining input and the target
                            // buffer, or InvalidDataException is thrown. A repeated unfolded
                            // address whose payload is longer than its first block's buffer fails
                            // here.
                            if ((ulong)dataIndex + (ulong)dataLength > (ulong)data.Length
                                || (ulong)offset + (ulong)dataLength > (ulong)curData.Length)
                            {
                                throw new InvalidDataException("Block data in bin data is out of range.");
                            }
                            for (UInt32 i = 0u; i < dataLength; i += 1u)
                            {
                                curData[(int)(offset + i)] = data[(int)(dataIndex + i)];
                            }
                            // Moves past the payload so the next pass reads the next block's total
                            // length.
                            dataIndex += dataLength;
                            status = RcfgxFileHelper.BinFlag.BlockHeader_TotalLen;
                            break;
                        }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// States in the order the fields appear in a block; each case consumes its field's bytes
        /// and moves to the next state.
        /// </summary>
        private enum BinFlag
        {
            BinHeader,
            BlockHeader_TotalLen,
            BlockHeader_DeviceType,
            BlockHeader_DataAddress,
            BlockHeader_DataLen,
            BlockHeader_DelayTime,
            BlockHeader_Blank,
            BlockData
        }
    }
}
