using System;
using System.Collections.Generic;
using System.Text;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡Pro(8K)配置数据的生成 (written for the build: the tree does not hold this class; only
    /// the members its callers use). It keeps the add, rename and delete of a card's configuration on
    /// its ConfigurationProDataPrams, and builds the card's configuration block in the layout that
    /// SenderProConfigAccessor reads back: 12288 bytes, 0x9A in the first byte when a file is
    /// present, the file name at byte 256 (64 bytes of UTF-16) and the pseudo code at byte 4096 (256
    /// bytes). The block goes out in 4096-byte parts at the base address plus the part's offset
    /// (the split the accessor's comment shows, 0x0F801000); the part size is a placeholder.
    /// </summary>
    public class SenderProConfigDataCreator
    {
        private const int BLOCK_LENGTH = 12288;
        private const int PART_LENGTH = 4096;
        private const byte FILE_MARK = 0x9A;
        private const int NAME_START_INDEX = 256;
        private const int NAME_LENGTH = 64;
        private const int PSEUDO_START_INDEX = 4096;
        private const int PSEUDO_LENGTH = 256;

        public void AddOneConfiguration(string configFileName, ConfigurationProDataPrams config, string functionTypeName)
        {
            config.ConfigFileName = configFileName;
            config.FunctionTypeName = functionTypeName;
            config.ConfigFileStatus = OneProFileStatus.Added;
            config.IsEnable = true;
        }

        public void DeleteConfiguration(ConfigurationProDataPrams config)
        {
            config.ConfigFileStatus = OneProFileStatus.Removed;
            config.FilePseudoCode = null;
        }

        public void ChangedConfigurationName(ConfigurationProDataPrams config, string configFileName, string functionTypeName)
        {
            if (config.ConfigFileName != configFileName)
            {
                config.ConfigFileStatus |= OneProFileStatus.Renamed;
            }
            config.ConfigFileName = configFileName;
            config.FunctionTypeName = functionTypeName;
        }

        /// <summary>
        /// 生成一张发送卡的配置数据块，按分块地址拆分
        /// </summary>
        public void GetProDataPack(uint baseAddr, ConfigurationProDataPrams config, out List<ScanBdRecordNoSendParams> serialData)
        {
            byte[] block = new byte[BLOCK_LENGTH];
            bool hasFile = config.IsEnable && !string.IsNullOrEmpty(config.ConfigFileName)
                && (config.ConfigFileStatus & OneProFileStatus.Removed) == 0;
            if (hasFile)
            {
                block[0] = FILE_MARK;
                byte[] name = Encoding.Unicode.GetBytes(config.ConfigFileName);
                Array.Copy(name, 0, block, NAME_START_INDEX, Math.Min(name.Length, NAME_LENGTH));
                if (config.FilePseudoCode != null)
                {
                    Array.Copy(config.FilePseudoCode, 0, block, PSEUDO_START_INDEX, Math.Min(config.FilePseudoCode.Length, PSEUDO_LENGTH));
                }
            }

            serialData = new List<ScanBdRecordNoSendParams>();
            for (int offset = 0; offset < BLOCK_LENGTH; offset += PART_LENGTH)
            {
                byte[] part = new byte[PART_LENGTH];
                Array.Copy(block, offset, part, 0, PART_LENGTH);
                serialData.Add(new ScanBdRecordNoSendParams() { ScanBdAddr = baseAddr + (uint)offset, ParamsData = part });
            }
        }
    }
}
