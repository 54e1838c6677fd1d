using RalsaTia.Common;
using RalsaTia.Core;
using RalsaTia.Data.Scripts;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RalsaTia.Data
{
    /// <summary>
    /// 芯片模型文件（[novachipfile]）和寄存器配置文件（[novachipregistersconfigs]）的读取。
    /// <code>
    /// [novachipfile]
    /// chipheader {
    ///     name = ICN2055
    ///     id = 107
    ///     version = V1.0
    ///     vendor = ...          # 可省略
    ///     description = ...     # 可省略
    ///     registers = 16        # 寄存器个数，可省略，默认16
    /// }
    /// params_extendproperty {   # 其余每个块是一个属性域
    ///     ScanType = Int, 1, 0, 32    # 属性名 = 值类型, 默认值[, 最小值, 最大值]
    ///     Enabled = Boolean, False
    /// }
    /// </code>
    /// </summary>
    internal static class ChipDataParser
    {
        public const string HeaderField = "chipheader";
        private const int DefaultRegistersCount = 16;

        public static bool LoadChipModelFromFile(string fileName, out ChipModel chipModel)
        {
            chipModel = null;
            if (!FileUtils.ReadBytesFromFile(fileName, out var buffer))
            {
                MessageCenter.PushMessageByType("未能读取芯片模型文件：" + fileName, EMessageClass.Error);
                return false;
            }
            if (!LoadChipModelFromBuffer(buffer, fileName, out chipModel))
                return false;

            // 同一芯片工程目录下的寄存器配置随模型一起读取
            var dir = Path.GetDirectoryName(fileName);
            var regFile = string.IsNullOrEmpty(dir) ? null
                : Directory.GetFiles(dir).FirstOrDefault(x => Path.GetFileName(x).Contains(Define.ChipPackageIncludeFiles[1]));
            if (regFile != null && FileUtils.ReadBytesFromFile(regFile, out var regBuffer))
            {
                if (!LoadChipRegistersConfigByBuffer(regBuffer, chipModel))
                {
                    MessageCenter.PushMessageByType("读取芯片寄存器配置失败：" + regFile, EMessageClass.Error);
                }
            }
            return true;
        }

        public static bool LoadChipModelFromBuffer(byte[] buffer, string name, out ChipModel chipModel)
        {
            chipModel = null;
            var lines = Encoding.UTF8.GetString(buffer).TrimStart('\uFEFF').Split('\n');
            var first = lines.Select(x => x.Trim()).FirstOrDefault(x => x.Length > 0);
            if (!FileUtils.IsVaildChipFileLinesByOneLine(first))
            {
                MessageCenter.PushMessageByType("无效的芯片模型文件头：" + name, EMessageClass.Error);
                return false;
            }
            if (!ChipDSLParser.ParseLines(lines, out var script, name))
                return false;

            var head = script.FindBlock(HeaderField);
            if (head == null || !head.TryGetValue("name", out var chipName) || !head.TryGetValue("id", out var idText)
                || !int.TryParse(idText, out var id) || !head.TryGetValue("version", out var version) || string.IsNullOrWhiteSpace(version))
            {
                MessageCenter.PushMessageByType("芯片模型缺少有效的芯片头（name、id、version）：" + name, EMessageClass.Error);
                return false;
            }
            head.TryGetValue("vendor", out var vendor);
            head.TryGetValue("description", out var description);
            int count = DefaultRegistersCount;
            if (head.TryGetValue("registers", out var countText) && (!int.TryParse(countText, out count) || count <= 0))
            {
                MessageCenter.PushMessageByType("无效的寄存器个数：" + countText, EMessageClass.Error);
                return false;
            }

            var model = new ChipModel(new ChipHeader(chipName, id, version, vendor ?? string.Empty, description ?? string.Empty), count);
            model.SetAllRegisters(Enumerable.Repeat(HexRGBVItem.Zero, count));
            model.AddProperty(HeaderField, "Name", HeaderValue(chipName, EValueTypes.Undefined));
            model.AddProperty(HeaderField, "Id", HeaderValue(id, EValueTypes.Int));
            model.AddProperty(HeaderField, "Version", HeaderValue(version, EValueTypes.Undefined));

            foreach (var block in script.Blocks.Where(x => x.Name != HeaderField))
            {
                foreach (var line in block.Lines)
                {
                    if (!ParseProperty(line, out var propName, out var value))
                    {
                        MessageCenter.PushMessageByType($"无效的芯片属性行 {block.Name}：{line}", EMessageClass.Error);
                        return false;
                    }
                    model.AddProperty(block.Name, propName, value);
                }
            }
            chipModel = model;
            return true;
        }

        /// <summary>
        /// 读取寄存器配置，把默认寄存器值写入模型，并登记为该芯片的寄存器配置
        /// </summary>
        public static bool LoadChipRegistersConfigByBuffer(byte[] buffer, ChipModel chipModel)
        {
            if (chipModel == null) return false;
            var config = new ChipRegistersConfig();
            config.InitRegisters(chipModel.RegistersCount);
            try
            {
                if (!config.FromBuffer(buffer, chipModel.Header.Name + " registers"))
                    return false;
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is IndexOutOfRangeException)
            {
                MessageCenter.PushMessageByType("寄存器配置缺少块或默认值多于寄存器个数：" + ex.Message, EMessageClass.Error);
                return false;
            }
            chipModel.SetAllRegisters(config.DefaultRegisterValues);
            DataContainer.RegistChipRegisterConfig(chipModel.Header.Id, chipModel.Header.Version, config);
            return true;
        }

        private static DValue HeaderValue(object value, EValueTypes type)
        {
            var dv = new DValue { IgnoreVaildCheck = true, ValueType = type };
            dv.Value = value;
            return dv;
        }

        private static bool ParseProperty(string line, out string name, out DValue value)
        {
            name = null;
            value = null;
            int i = line.IndexOf('=');
            if (i <= 0) return false;
            name = line.Substring(0, i).Trim();
            var parts = line.Substring(i + 1).Split(',').Select(x => x.Trim()).ToArray();
            if (parts.Length != 2 && parts.Length != 4) return false;
            if (!Enum.TryParse(parts[0], true, out EValueTypes type)) return false;

            decimal min, max;
            if (parts.Length == 4)
            {
                if (!ValueConvert.TryParseDecimal(parts[2], out min) || !ValueConvert.TryParseDecimal(parts[3], out max) || min > max)
                    return false;
            }
            else
            {
                GetTypeRange(type, out min, out max);
            }

            if (!ValueConvert.BufferToValue(parts[1], type, out var defaultValue) && type != EValueTypes.Undefined)
                return false;

            value = new DValue { ValueType = type, MinValue = min, MaxValue = max, IgnoreVaildCheck = type == EValueTypes.Undefined };
            if (!value.IsVaildValue(defaultValue)) return false;
            value.Value = defaultValue;
            return true;
        }

        private static void GetTypeRange(EValueTypes type, out decimal min, out decimal max)
        {
            switch (type)
            {
                case EValueTypes.Byte: min = byte.MinValue; max = byte.MaxValue; break;
                case EValueTypes.Short: min = short.MinValue; max = short.MaxValue; break;
                case EValueTypes.UShort: min = ushort.MinValue; max = ushort.MaxValue; break;
                case EValueTypes.Int: min = int.MinValue; max = int.MaxValue; break;
                case EValueTypes.UInt: min = uint.MinValue; max = uint.MaxValue; break;
                case EValueTypes.Long: min = long.MinValue; max = long.MaxValue; break;
                case EValueTypes.ULong: min = ulong.MinValue; max = ulong.MaxValue; break;
                case EValueTypes.Boolean: min = 0; max = 1; break;
                default: min = decimal.MinValue; max = decimal.MaxValue; break;
            }
        }
    }
}
