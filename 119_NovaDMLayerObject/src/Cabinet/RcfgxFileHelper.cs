/*
 * Reads a cabinet configuration archive. The file is decompressed, its first .bin and first .xml
 * entries are taken, the binary is split into address-keyed byte buffers, and the module name is
 * read from the XML. ParseBinData is a byte-level state machine driven by BinFlag. It walks a
 * 64-byte file header followed by blocks, each with a 32-byte header and a payload, and copies
 * each payload into a buffer keyed by a region start address. ReadUInt32 supplies the
 * bounds-checked little-endian reads for the header fields, and the results reach callers in a
 * RcfgxFileReadParam.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Nova.SampleFrameWork.Utilities;
using Common.Log;
using System.IO;
using System.Xml;

namespace Nova.DMLayer.Object.Cabinet
{
    /// <summary>
    /// 
    /// </summary>
    public class RcfgxFileHelper
    {
        /// <summary>
        /// Parser states, in the order the fields occur: the file header, then for each block the
        /// total length (4 bytes), device type (2), data address (4), data length (4), delay (1),
        /// padding (17) and payload. The per-block header fields add up to 32 bytes.
        /// </summary>
        private enum BinFlag
        {
            BinHeader = 0,
            BlockHeader_TotalLen = 1,
            BlockHeader_DeviceType = 2,
            BlockHeader_DataAddress = 3,
            BlockHeader_DataLen = 4,
            BlockHeader_DelayTime = 5,
            BlockHeader_Blank = 6,
            BlockData = 7
        }

        /// <summary>
        /// 
        /// </summary>
        public class RcfgxFileReadParam
        {
            /// <summary>
            /// 
            /// </summary>
            public static readonly uint[] AddressList =
            {   //GCLKH2D 
                    0x02000000, //1
                    0x16000000, //2
                    0x03000000, //3
                    0x03004000, //4

                   //GCLKGCNT 
                    0x04000000, //5
                    0x37000000, //6
                    0x03002000, //7
                    0x37201280, //8
                    
                    //GCLKDAT
                    0x1B000000, //9
                    0x1C000100, //10
                    0x02000800,  //11
                    0x1C000000,  //12
                    0x10000000  //13
            };

            /// <summary>
            /// 
            /// </summary>
            public bool IsRcfgxFile { get; set; }

            /// <summary>
            /// 
            /// </summary>
            public Dictionary<uint, byte[]> binData { get; set; }

            /// <summary>
            /// 
            /// </summary>
            public byte[] xmlData { get; set; }

            /// <summary>
            /// 模组名称 
            /// </summary>
            public string ModuleName { get; set; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static RcfgxFileReadParam ReadRcfgxFile(string fileName)
        {
            // IsRcfgxFile only records that a file name was given; a null or empty name returns at
            // once with every other member null.
            RcfgxFileReadParam rcfgxFileParam = new RcfgxFileReadParam();
            rcfgxFileParam.IsRcfgxFile = !string.IsNullOrEmpty(fileName);
            if (!rcfgxFileParam.IsRcfgxFile)
            {
                return rcfgxFileParam;
            }
            byte[] binFile = null;
            byte[] xmlFile = null;
            // The whole file is read into memory before decompression. There is no try block here,
            // so exceptions from reading or from XML parsing reach the caller.
            var unpackDatas = ZipUtils.DecompressionData(File.ReadAllBytes(fileName), null, Encoding.UTF8);

            foreach (var item in unpackDatas)
            {
                // Only the first entry of each kind is kept; later .bin or .xml entries are
                // ignored.
                if (item.Key.EndsWith(".bin") && binFile == null)
                {
                    binFile = item.Value;
                }
                // 匹配RCFGX文件 符合xml字段的名称【千方百计的兼容便于各个系统的调用】
                else if (item.Key.EndsWith(".xml") && xmlFile == null)
                {
                    xmlFile = item.Value;
                }
            }

            // If either entry is missing, the result still reports IsRcfgxFile as true but carries
            // no data and no name.
            if (binFile != null && xmlFile != null)
            {
                rcfgxFileParam.binData = ParseBinData(binFile);
                rcfgxFileParam.xmlData = xmlFile;
                //解析出箱体的名字
                string xmlPackage = Encoding.UTF8.GetString(xmlFile);
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xmlPackage);
                // The path is resolved from the document node, so the root element must be
                // ScanBoardProperty for a name to be found.
                XmlNode nameNode = xmldoc.SelectSingleNode("ScanBoardProperty/StandardLedModuleProp/Name");
                if (nameNode != null && !string.IsNullOrEmpty(nameNode.InnerText))
                {
                    rcfgxFileParam.ModuleName = nameNode.InnerText;
                }
                else
                {
                    // A missing or blank name falls back to "Light" followed by the current local
                    // time formatted as yyyyMMddHHmmss.
                    rcfgxFileParam.ModuleName = "Light" + DateTime.Now.ToString("yyyyMMddHHmmss");
                }
            }

            return rcfgxFileParam;
        }







        /// <summary>
        /// 解析bin文件的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<uint, byte[]> ParseBinData(byte[] data)
        {
            Dictionary<uint, byte[]> binData = new Dictionary<uint, byte[]>();

            // These values carry over between states: blockTotalLen and blockDataAddr are read in
            // earlier header states and used in later ones.
            uint blockTotalLen = 0;
            uint blockDataLen = 0;
            uint blockDataAddr = 0;
            BinFlag parsePoint = BinFlag.BinHeader;

            // The index advances by each field's width, and the loop ends once it reaches the end
            // of data. Input no longer than the 64-byte header therefore yields an empty
            // dictionary.
            for (uint i = 0; i < data.Length;)
            {
                switch (parsePoint)
                {
                    case BinFlag.BinHeader:
                        i += 64;
                        parsePoint = BinFlag.BlockHeader_TotalLen;
                        break;
                    case BinFlag.BlockHeader_TotalLen:
                        blockTotalLen = ReadUInt32(data, i);
                        // The total length includes the 32-byte header, so values under 32 are
                        // rejected before the subtraction below could wrap around.
                        if (blockTotalLen < 32 || blockTotalLen - 32 > data.Length)
                        {
                            throw new InvalidDataException("Invalid block length in bin data.");
                        }
                        i += 4;
                        parsePoint = BinFlag.BlockHeader_DeviceType;
                        break;
                    case BinFlag.BlockHeader_DeviceType:
                        i += 2;
                        parsePoint = BinFlag.BlockHeader_DataAddress;
                        break;
                    case BinFlag.BlockHeader_DataAddress:
                        blockDataAddr = ReadUInt32(data, i);

                        uint binStartAddress = blockDataAddr;
                        uint binLength = blockTotalLen - 32;
                        // data[i + 3] is the top byte of the little-endian address just read, the
                        // same as blockDataAddr >> 24. Blocks in the 0x02 range, other than
                        // exactly 0x02000800, share one 0x200-byte buffer at 0x02000000. Blocks in
                        // the 0x1B range share one buffer at 0x1B000000, sized by the first such
                        // block. Any other address gets its own buffer, sized to its payload.
                        if (data[i + 3] == 0x02 && blockDataAddr != 0x02000800)
                        {
                            binStartAddress = 0x02000000;
                            binLength = 0x200;
                        }
                        else if (data[i + 3] == 0x1B)
                        {
                            binStartAddress = 0x1B000000;
                        }

                        // A buffer is created only the first time its key appears; later blocks
                        // with the same key write into the existing one.
                        if (!binData.ContainsKey(binStartAddress))
                        {//如果不存在 就生成新的
                            binData.Add(binStartAddress, new byte[binLength]);

                        }
                        // For key 0x10000000, a later and longer block replaces the buffer with a
                        // new zeroed array of that length.
                        if (binStartAddress == 0x10000000)
                        {//101到1101的是10000000开头的 长度为200
                            if (binData.ContainsKey(binStartAddress) && binData[binStartAddress].Length < binLength)
                            {
                                //替换 
                                binData[binStartAddress] = new byte[binLength];
                            }
                        }

                        i += 4;
                        parsePoint = BinFlag.BlockHeader_DataLen;
                        break;
                    case BinFlag.BlockHeader_DataLen:
                        blockDataLen = ReadUInt32(data, i);
                        i += 4;
                        parsePoint = BinFlag.BlockHeader_DelayTime;
                        break;
                    case BinFlag.BlockHeader_DelayTime:
                        i += 1;
                        parsePoint = BinFlag.BlockHeader_Blank;
                        break;
                    case BinFlag.BlockHeader_Blank:
                        i += 17;
                        parsePoint = BinFlag.BlockData;
                        break;
                    case BinFlag.BlockData:
                        uint nowStartAddress = blockDataAddr;
                        // Repeats the region mapping of the address step, so the lookup below
                        // finds the buffer created there.
                        if (nowStartAddress >> 24 == 0x02 && blockDataAddr != 0x02000800)
                        {
                            nowStartAddress = 0x02000000;
                        }
                        else if (nowStartAddress >> 24 == 0x1B)
                        {
                            nowStartAddress = 0x1B000000;
                        }
                        // The cast to long stops a large blockDataLen from wrapping the sum past
                        // this check.
                        if ((long)i + blockDataLen > data.Length)
                        {
                            throw new InvalidDataException("Block data exceeds bin data length.");
                        }
                        byte[] tempBinData = binData[nowStartAddress];
                        // This is the offset inside the region buffer. For example, a 16-byte
                        // block at 0x02000100 maps to buffer 0x02000000 and fills indexes 0x100 to
                        // 0x10F of its 0x200 bytes. Bytes that fall past the buffer end are
                        // dropped without error.
                        uint startIndex = blockDataAddr - nowStartAddress;

                        for (uint j = 0; j < blockDataLen; j++)
                        {
                            if (startIndex + j < tempBinData.Length)
                            {
                                tempBinData[startIndex + j] = data[i + j];
                            }
                        }
                        i = i + blockDataLen;
                        // After a payload the parser expects the next block's length field; the
                        // 64-byte file header is skipped only once.
                        parsePoint = BinFlag.BlockHeader_TotalLen;
                        break;
                }
            }

            return binData;
        }

        private static uint ReadUInt32(byte[] data, uint i)
        {
            // Long arithmetic keeps i + 4 from overflowing uint before the comparison.
            if ((long)i + 4 > data.Length)
            {
                throw new InvalidDataException("Unexpected end of bin data.");
            }
            // Assembles the value little-endian: data[i] is the lowest byte and data[i + 3] the
            // highest.
            return (uint)(data[i] | data[i + 1] << 8 | data[i + 2] << 16 | data[i + 3] << 24);
        }
    }
}
