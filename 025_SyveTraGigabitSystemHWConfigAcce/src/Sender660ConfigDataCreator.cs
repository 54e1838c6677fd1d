using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Keeps the sending card's list of receiving-card configuration files ("660") while the user
    /// adds, deletes, renames and reorders them, and packs the list for Sender660ConfigAccessor:
    /// the directory block in the layout that the accessor reads back (mark 0x9A and count, a
    /// 32-byte record, a 64-byte UTF-16 name and a 256-byte block per file) and, for each added
    /// file, its settings saved as an .rcfgx file that the accessor writes to the file's address.
    /// </summary>
    public class Sender660ConfigDataCreator
    {
        private const int BLOCK_LENGTH = 12 * 1024;
        private const int PART_LENGTH = 4096;
        private const byte FILE_MARK = 0x9A;
        private const int RECORD_START_INDEX = 32;
        private const int RECORD_LENGTH = 32;
        private const int NAME_START_INDEX = 2048;
        private const int NAME_LENGTH = 64;
        private const int PSEUDO_START_INDEX = 4096;
        private const int PSEUDO_LENGTH = 256;

        /// <summary>The files the directory block has room for (its name area ends at 4096).</summary>
        public const int MAX_CONFIG_COUNT = (PSEUDO_START_INDEX - NAME_START_INDEX) / NAME_LENGTH;

        /// <summary>
        /// Placeholder: the boundary that a file's data starts on. The tree gives no flash layout
        /// past the directory block.
        /// </summary>
        private const uint DATA_ALIGN = 4096;

        private readonly List<Configuration660DataPrams> _configs = new List<Configuration660DataPrams>();

        private bool _hasRemoved = false;

        /// <summary>The files as read from the card (null for none); they start unchanged.</summary>
        public Sender660ConfigDataCreator(List<Configuration660DataPrams> configList)
        {
            if (configList != null)
            {
                foreach (Configuration660DataPrams config in configList)
                {
                    config.ConfigFileStatus = One660FileStatus.None;
                    _configs.Add(config);
                }
            }
        }

        /// <summary>The files in their current order.</summary>
        public List<Configuration660DataPrams> ConfigurationList
        {
            get { return new List<Configuration660DataPrams>(_configs); }
        }

        private Configuration660DataPrams Find(string fileName)
        {
            return _configs.FirstOrDefault(c => c.ConfigFileName == fileName);
        }

        /// <summary>
        /// Adds a file made from the receiving-card settings. A name in use gives EXIST; a full
        /// directory gives OUT_OF_COUNT.
        /// </summary>
        public Sender660OperateError AddOneConfiguration(string fileName, ScanBoardProperty scanBoardProp, SenderProperty senderProp,
            NSCardType cardType, out Configuration660DataPrams newParams)
        {
            newParams = null;
            if (Find(fileName) != null)
            {
                return Sender660OperateError.EXIST;
            }
            if (_configs.Count >= MAX_CONFIG_COUNT)
            {
                return Sender660OperateError.OUT_OF_COUNT;
            }
            newParams = new Configuration660DataPrams
            {
                ConfigFileName = fileName,
                ConfigFileStatus = One660FileStatus.Added,
                ConfigFileID = _configs.Count == 0 ? 1 : _configs.Max(c => c.ConfigFileID) + 1,
                UseableScanBdProp = scanBoardProp,
                UseableLowBrightnessTable = new LowBrightnessTable(),
                // Placeholder: the tree does not say what the 256-byte block of a file holds.
                FilePseudoCode = new byte[PSEUDO_LENGTH]
            };
            _configs.Add(newParams);
            return Sender660OperateError.NOTHING_WRONG;
        }

        /// <summary>Takes the file out of the list (NO_THIS_FILE where there is none).</summary>
        public Sender660OperateError DeleteConfiguration(string fileName)
        {
            Configuration660DataPrams config = Find(fileName);
            if (config == null)
            {
                return Sender660OperateError.NO_THIS_FILE;
            }
            _configs.Remove(config);
            // A file that is already on the card leaves a change to write; one added since the
            // last read leaves nothing.
            if ((config.ConfigFileStatus & One660FileStatus.Added) == 0)
            {
                _hasRemoved = true;
            }
            return Sender660OperateError.NOTHING_WRONG;
        }

        public Sender660OperateError ChangedConfigurationName(string oldFileName, string newFileName, NSCardType cardType)
        {
            Configuration660DataPrams config = Find(oldFileName);
            if (config == null)
            {
                return Sender660OperateError.NO_THIS_FILE;
            }
            if (oldFileName == newFileName)
            {
                return Sender660OperateError.NOTHING_WRONG;
            }
            if (Find(newFileName) != null)
            {
                return Sender660OperateError.EXIST;
            }
            config.ConfigFileName = newFileName;
            config.ConfigFileStatus |= One660FileStatus.Renamed;
            return Sender660OperateError.NOTHING_WRONG;
        }

        /// <summary>Moves the file by step places (-1 up, 1 down), as the page's list does.</summary>
        public Sender660OperateError ChangedConfigurationPos(string fileName, int step)
        {
            Configuration660DataPrams config = Find(fileName);
            if (config == null)
            {
                return Sender660OperateError.NO_THIS_FILE;
            }
            int index = _configs.IndexOf(config);
            int newIndex = index + step;
            if (newIndex < 0 || newIndex >= _configs.Count)
            {
                return Sender660OperateError.OUT_OF_RANGE;
            }
            Configuration660DataPrams other = _configs[newIndex];
            _configs[newIndex] = config;
            _configs[index] = other;
            config.ConfigFileStatus |= One660FileStatus.ChangedPos;
            other.ConfigFileStatus |= One660FileStatus.ChangedPos;
            return Sender660OperateError.NOTHING_WRONG;
        }

        /// <summary>
        /// Packs the list for writing at baseAddr (the directory block) within maxSize bytes of
        /// storage. paramsList holds first one record per added file (its data is the file of the
        /// same place in fileList; the accessor knows such a record by 'U' at index 2), then the
        /// directory block in 4 KiB parts. NO_CHANGED where nothing changed since the read;
        /// OUT_OF_RANGE where an added file does not fit (or cannot be written), firstOutFileName naming
        /// the first one.
        /// </summary>
        public Sender660OperateError Get660DataPackV20(uint baseAddr, out List<ScanBdRecordNoSendParams> paramsList, out List<string> fileList,
            int maxSize, out string firstOutFileName)
        {
            paramsList = new List<ScanBdRecordNoSendParams>();
            fileList = new List<string>();
            firstOutFileName = "";
            if (!_hasRemoved && _configs.All(c => c.ConfigFileStatus == One660FileStatus.None))
            {
                return Sender660OperateError.NO_CHANGED;
            }

            // Files on the card keep their place; added ones go after the last of them.
            uint nextAddr = baseAddr + BLOCK_LENGTH;
            foreach (Configuration660DataPrams config in _configs.Where(c => (c.ConfigFileStatus & One660FileStatus.Added) == 0))
            {
                nextAddr = Math.Max(nextAddr, config.ParamsAddr + config.ParamsDateLength);
            }
            // Windows separators, as RcfgxFileOperation takes the project name after the last '\'.
            string folder = ConstValue.TEMP_FOLDER + "Sender660\\";
            Directory.CreateDirectory(folder);
            foreach (Configuration660DataPrams config in _configs.Where(c => (c.ConfigFileStatus & One660FileStatus.Added) != 0))
            {
                string file = folder + config.ConfigFileID + ".rcfgx";
                // A file that cannot be written stops the pack like one that does not fit, so
                // the page sends nothing.
                if (!TrySaveFile(file, config.UseableScanBdProp))
                {
                    firstOutFileName = config.ConfigFileName;
                    return Sender660OperateError.OUT_OF_RANGE;
                }
                uint length = (uint)new FileInfo(file).Length;
                uint addr = (nextAddr + DATA_ALIGN - 1) / DATA_ALIGN * DATA_ALIGN;
                if ((long)addr + length - baseAddr > maxSize)
                {
                    firstOutFileName = config.ConfigFileName;
                    return Sender660OperateError.OUT_OF_RANGE;
                }
                config.ParamsAddr = addr;
                config.ParamsDateLength = length;
                nextAddr = addr + length;
                paramsList.Add(new ScanBdRecordNoSendParams() { ScanBdAddr = addr, ParamsData = new byte[] { 0, 0, (byte)'U', 0 } });
                fileList.Add(file);
            }

            byte[] block = GetDirectoryBlock();
            for (int offset = 0; offset < BLOCK_LENGTH; offset += PART_LENGTH)
            {
                byte[] part = new byte[PART_LENGTH];
                Array.Copy(block, offset, part, 0, PART_LENGTH);
                paramsList.Add(new ScanBdRecordNoSendParams() { ScanBdAddr = baseAddr + (uint)offset, ParamsData = part });
            }
            return Sender660OperateError.NOTHING_WRONG;
        }

        private static bool TrySaveFile(string file, ScanBoardProperty scanBoardProp)
        {
            try
            {
                return scanBoardProp != null && RcfgxFileOperation.SaveScanProToFile(file, scanBoardProp) && File.Exists(file);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The 12 KiB directory block of the list, in the layout the accessor parses.</summary>
        public byte[] GetDirectoryBlock()
        {
            byte[] block = new byte[BLOCK_LENGTH];
            block[0] = FILE_MARK;
            block[1] = (byte)_configs.Count;
            for (int i = 0; i < _configs.Count; i++)
            {
                Configuration660DataPrams config = _configs[i];
                int record = RECORD_START_INDEX + i * RECORD_LENGTH;
                uint[] values = { config.ConfigFileID, config.ParamsAddr, config.BrightAdjustAddr, config.CharLibAddr, config.ParamsDateLength, config.BrightDateLength };
                for (int v = 0; v < values.Length; v++)
                {
                    Array.Copy(BitConverter.GetBytes(values[v]), 0, block, record + v * 4, 4);
                }
                byte[] name = Encoding.Unicode.GetBytes(config.ConfigFileName ?? "");
                Array.Copy(name, 0, block, NAME_START_INDEX + i * NAME_LENGTH, Math.Min(name.Length, NAME_LENGTH));
                if (config.FilePseudoCode != null)
                {
                    Array.Copy(config.FilePseudoCode, 0, block, PSEUDO_START_INDEX + i * PSEUDO_LENGTH, Math.Min(config.FilePseudoCode.Length, PSEUDO_LENGTH));
                }
            }
            return block;
        }
    }
}
