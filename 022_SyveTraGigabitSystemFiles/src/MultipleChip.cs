using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// Reads the multi-chip RAM table file (CommonData\RamTable.bin, NewRamTable.bin): for each
    /// driver chip its RAM tables, in order A, B, C, D, ... The tree gives no layout for this file
    /// and none ships, so its plainest form is read (little-endian): a 16-bit header word that is
    /// handed back to the caller, a 16-bit chip count, then per chip its 32-bit chip code, a 16-bit
    /// table count and each table as a 16-bit length followed by its bytes.
    /// </summary>
    public static class MultipleChip
    {
        /// <summary>
        /// 读取多芯片RAM表文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="chipInfos">每个芯片的RAM表</param>
        /// <param name="headerValue">文件头字</param>
        public static MultipChipFileResult GetMultipleChipInfo(string fileName, out Dictionary<ChipType, List<byte[]>> chipInfos, out ushort headerValue)
        {
            chipInfos = new Dictionary<ChipType, List<byte[]>>();
            headerValue = 0;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return MultipChipFileResult.FileNotExist;
            }
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    headerValue = reader.ReadUInt16();
                    int chipCount = reader.ReadUInt16();
                    for (int i = 0; i < chipCount; i++)
                    {
                        ChipType chipType = reader.ReadInt32();
                        int tableCount = reader.ReadUInt16();
                        List<byte[]> tables = new List<byte[]>();
                        for (int j = 0; j < tableCount; j++)
                        {
                            int length = reader.ReadUInt16();
                            byte[] table = reader.ReadBytes(length);
                            if (table.Length != length)
                            {
                                throw new EndOfStreamException();
                            }
                            tables.Add(table);
                        }
                        chipInfos[chipType] = tables;
                    }
                }
            }
            catch (EndOfStreamException)
            {
                chipInfos.Clear();
                return MultipChipFileResult.FileFormatError;
            }
            return MultipChipFileResult.Success;
        }
    }
}
