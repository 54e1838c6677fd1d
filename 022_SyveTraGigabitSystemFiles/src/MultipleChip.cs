using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 多芯片RAM表文件的读取结果
    /// (written for the build: the tree does not hold this enum; only the names its callers use).
    /// The callers test for success under three names. The failure codes are numbered apart.
    /// </summary>
    public enum MultipChipFileResult
    {
        Success = 0,
        Suceess = Success,
        OK = Success,
        FileNotExist = 0x2000,
        FileFormatError = 0x2001,
    }

    /// <summary>
    /// 多芯片RAM表文件：for each driver chip the RAM tables (A, B, C, D and more) that the scan
    /// board gets (written for the build: the tree does not hold this class; only the members its
    /// callers use).
    /// PLACEHOLDER file layout, since the tree holds neither such a file nor its reader: a 16-bit
    /// group count (little endian), then per chip a 32-bit ChipType code, a 1-byte table count and
    /// each table as a 16-bit length followed by its bytes. The group count is handed back as read.
    /// </summary>
    public static class MultipleChip
    {
        public static MultipChipFileResult GetMultipleChipInfo(string fileName, out Dictionary<ChipType, List<byte[]>> chipInfos, out ushort groupNum)
        {
            chipInfos = new Dictionary<ChipType, List<byte[]>>();
            groupNum = 0;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return MultipChipFileResult.FileNotExist;
            }
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    groupNum = reader.ReadUInt16();
                    for (int g = 0; g < groupNum; g++)
                    {
                        ChipType chip = (ChipType)reader.ReadInt32();
                        int tableCount = reader.ReadByte();
                        List<byte[]> tables = new List<byte[]>(tableCount);
                        for (int t = 0; t < tableCount; t++)
                        {
                            int length = reader.ReadUInt16();
                            byte[] table = reader.ReadBytes(length);
                            if (table.Length != length)
                            {
                                return MultipChipFileResult.FileFormatError;
                            }
                            tables.Add(table);
                        }
                        chipInfos[chip] = tables;
                    }
                }
            }
            catch (EndOfStreamException)
            {
                return MultipChipFileResult.FileFormatError;
            }
            catch (IOException)
            {
                return MultipChipFileResult.FileNotExist;
            }
            return MultipChipFileResult.Success;
        }
    }
}
