namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// 芯片类型辅助类: names, parsing and the list of chip types. The named chips are the static
    /// fields of ChipType; two-byte chips that plug-ins or the cabinet tool bring are registered
    /// in ChipDic2Byte by code, with the name they are shown by.
    /// </summary>
    public static class ChipTypeHelper
    {
        private static readonly List<ChipType> _values = new List<ChipType>();
        private static readonly Dictionary<int, string> _fieldNames = new Dictionary<int, string>();
        private static readonly Dictionary<string, ChipType> _fieldsByName = new Dictionary<string, ChipType>();

        /// <summary>
        /// 两字节芯片名称，下标为芯片编号。
        /// </summary>
        public static readonly Dictionary<int, string> ChipDic2Byte = new Dictionary<int, string>();

        static ChipTypeHelper()
        {
            // Fields come in declaration order; the first field of a code names it.
            foreach (FieldInfo field in typeof(ChipType).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                ChipType chip = field.GetValue(null) as ChipType;
                if ((object)chip == null)
                {
                    continue;
                }
                _fieldsByName[field.Name] = chip;
                if (!_fieldNames.ContainsKey(chip.ChipCode))
                {
                    _fieldNames.Add(chip.ChipCode, field.Name);
                    _values.Add(chip);
                }
            }
        }

        /// <summary>
        /// The name of the first ChipType field with this code, or null.
        /// </summary>
        internal static string FieldName(int chipCode)
        {
            string name;
            return _fieldNames.TryGetValue(chipCode, out name) ? name : null;
        }

        /// <summary>
        /// 芯片编号是否为已知芯片（具名芯片或已登记的两字节芯片）。
        /// </summary>
        public static bool IsDefined(int chipCode)
        {
            return _fieldNames.ContainsKey(chipCode) || ChipDic2Byte.ContainsKey(chipCode);
        }

        /// <summary>
        /// Reads a chip code ("33") or a field name ("Chip_MBI5153"), as Enum.Parse does.
        /// </summary>
        /// <exception cref="ArgumentException">The text is neither.</exception>
        public static ChipType Parse(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            string text = value.Trim();
            int chipCode;
            if (int.TryParse(text, out chipCode))
            {
                return new ChipType(chipCode);
            }
            ChipType chip;
            if (_fieldsByName.TryGetValue(text, out chip))
            {
                return new ChipType(chip.ChipCode);
            }
            throw new ArgumentException(string.Format("'{0}' is not a chip type.", value));
        }

        /// <summary>
        /// Reads a chip by the name ToString or ChipName gives: a field name, a registered
        /// two-byte chip name, or a code. Text that names no chip gives Unknown.
        /// </summary>
        public static ChipType ParseWithNameStr(string nameStr)
        {
            string text = (nameStr ?? string.Empty).Trim();
            ChipType chip;
            if (_fieldsByName.TryGetValue(text, out chip))
            {
                return new ChipType(chip.ChipCode);
            }
            foreach (KeyValuePair<int, string> pair in ChipDic2Byte)
            {
                if (pair.Value == text)
                {
                    return new ChipType(pair.Key);
                }
            }
            int chipCode;
            if (int.TryParse(text, out chipCode))
            {
                return new ChipType(chipCode);
            }
            return new ChipType(ChipType.Unknown.ChipCode);
        }

        /// <summary>
        /// 芯片名称: the registered name of a two-byte chip, else the field name ("Chip_LS9929").
        /// </summary>
        public static string ChipName(ChipType chipType)
        {
            string name;
            if (ChipDic2Byte.TryGetValue(chipType.ChipCode, out name) && name != null)
            {
                return name;
            }
            return chipType.ToString();
        }

        /// <summary>
        /// 所有具名芯片，每个编号一次，按声明顺序。
        /// </summary>
        public static List<ChipType> GetValues()
        {
            return new List<ChipType>(_values);
        }

        /// <summary>
        /// The registered two-byte chips that have no field, by code.
        /// </summary>
        public static List<ChipType> GetValues2Byte()
        {
            return ChipDic2Byte.Keys.Where(code => !_fieldNames.ContainsKey(code))
                .OrderBy(code => code)
                .Select(code => new ChipType(code))
                .ToList();
        }
    }
}
