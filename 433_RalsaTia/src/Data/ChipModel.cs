using RalsaTia.Common;
using RalsaTia.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Data
{
    /// <summary>
    /// 芯片模型：芯片头、按属性域分组的属性值（<see cref="DValue"/>）、寄存器组、
    /// 灰度级数公式、芯片私有的公式和算子以及Ram表
    /// </summary>
    internal sealed class ChipModel : ICloneable
    {
        private HexRGBVItem[] registers;
        private List<FormulaData> privateFormulas = new List<FormulaData>();
        private List<FormulaOperatorData> privateOperators = new List<FormulaOperatorData>();

        public ChipModel(ChipHeader header, int registersCount)
        {
            Header = header;
            registers = new HexRGBVItem[registersCount];
            PropertyMapField = new Dictionary<string, PropertiesMap>();
        }

        public ChipHeader Header { get; }

        /// <summary>
        /// 属性域名 → 属性名 → DValue
        /// </summary>
        public Dictionary<string, PropertiesMap> PropertyMapField { get; private set; }

        public FormulaData GrayScaleFormula { get; private set; }

        public IEnumerable<FormulaData> PrivateFormulas => privateFormulas;

        public IEnumerable<FormulaOperatorData> PrivateOperators => privateOperators;

        public RamTable Ram { get; private set; }

        public int RegistersCount => registers.Length;

        public void AddProperty(string field, string property, DValue value)
        {
            if (!PropertyMapField.TryGetValue(field, out var map))
            {
                map = new PropertiesMap();
                PropertyMapField.Add(field, map);
            }
            map[property] = value;
        }

        /// <summary>
        /// 路由为 属性域/属性名，且两者都存在于模型中
        /// </summary>
        public bool IsPropertyRouteVaild(string route)
        {
            if (string.IsNullOrWhiteSpace(route)) return false;
            var parts = route.Split('/');
            if (parts.Length < 2) return false;
            return PropertyMapField.TryGetValue(parts[0], out var map) && map.ContainsKey(parts[1]) && map[parts[1]] is DValue;
        }

        public DValue GetDValueByRoute(string route) => ChipModelMethods.GetDValueByRoute(this, route);

        public EValueTypes GetRouteValueType(string route) => GetDValueByRoute(route).ValueType;

        public object GetPropertyValue(string field, string property, out EValueTypes valueType)
        {
            var value = GetDValueByRoute(field + "/" + property);
            valueType = value.ValueType;
            return value.Value;
        }

        /// <summary>
        /// 超出属性范围的值被 DValue 忽略，属性保持原值
        /// </summary>
        public void SetPropertyValue(string field, string property, object value)
        {
            GetDValueByRoute(field + "/" + property).Value = value;
        }

        #region 寄存器

        public HexRGBVItem[] GetAllRegisters() => (HexRGBVItem[])registers.Clone();

        public bool SetAllRegisters(IEnumerable<HexRGBVItem> items)
        {
            if (items == null) return false;
            registers = items.ToArray();
            return true;
        }

        /// <summary>
        /// 读取寄存器 regIndex 中 regName 通道的 beginIndex..endIndex 位，结果移到最低位。
        /// regName 为 R、G、B、VR；RGB 和 All 读取 R 通道
        /// </summary>
        public ushort GetRegisterValue(string regName, int regIndex, byte endIndex, byte beginIndex)
        {
            CheckRegister(regIndex, ref beginIndex, ref endIndex);
            var item = registers[regIndex];
            ushort value;
            switch (regName)
            {
                case "G": value = item.g; break;
                case "B": value = item.b; break;
                case "VR": value = item.vr; break;
                case "R":
                case "RGB":
                case "All": value = item.r; break;
                default: throw Diagnostics.Exceptions.ArgumentInvaild(nameof(regName), "无效的寄存器名称：" + regName);
            }
            return value.GetBitsValue(endIndex, beginIndex);
        }

        /// <summary>
        /// 把 value 写入寄存器 regIndex 中 regName 包含的各通道的 beginIndex..endIndex 位，其余位不变。
        /// RGB 和 All 写 R、G、B 三个通道
        /// </summary>
        public void SetRegisterValue(string regName, int regIndex, byte endIndex, byte beginIndex, ushort value)
        {
            CheckRegister(regIndex, ref beginIndex, ref endIndex);
            var item = registers[regIndex];
            bool matched = false;
            if (regName.IsSourceRegTypeIncludeTargetRegType("R"))
            {
                NumberUtils.SetBitsValue(ref item.r, endIndex, beginIndex, value); matched = true;
            }
            if (regName.IsSourceRegTypeIncludeTargetRegType("G"))
            {
                NumberUtils.SetBitsValue(ref item.g, endIndex, beginIndex, value); matched = true;
            }
            if (regName.IsSourceRegTypeIncludeTargetRegType("B"))
            {
                NumberUtils.SetBitsValue(ref item.b, endIndex, beginIndex, value); matched = true;
            }
            if (regName.IsSourceRegTypeIncludeTargetRegType("VR"))
            {
                NumberUtils.SetBitsValue(ref item.vr, endIndex, beginIndex, value); matched = true;
            }
            if (!matched)
            {
                throw Diagnostics.Exceptions.ArgumentInvaild(nameof(regName), "无效的寄存器名称：" + regName);
            }
            registers[regIndex] = item;
        }

        private void CheckRegister(int regIndex, ref byte beginIndex, ref byte endIndex)
        {
            if (regIndex < 0 || regIndex >= registers.Length)
            {
                throw Diagnostics.Exceptions.ArgumentInvaild(nameof(regIndex), $"寄存器下标超出范围：{regIndex}");
            }
            if (!ChipModelMethods.IsRegisterRangeVaild(beginIndex, endIndex) || Math.Max(beginIndex, endIndex) > 15)
            {
                throw Diagnostics.Exceptions.ArgumentInvaild(nameof(beginIndex), $"无效的寄存器位范围：{beginIndex}..{endIndex}");
            }
            if (beginIndex > endIndex)
            {
                var t = beginIndex; beginIndex = endIndex; endIndex = t;
            }
        }

        #endregion

        public void SetGrayScaleFormula(FormulaData formula) => GrayScaleFormula = formula;

        public void SetCustomFormulas(List<FormulaData> formulas) => privateFormulas = new List<FormulaData>(formulas);

        public void SetCustomOperators(List<FormulaOperatorData> operators) => privateOperators = new List<FormulaOperatorData>(operators);

        public void SetRamTable(RamTable ramTable) => Ram = ramTable;

        /// <summary>
        /// 寄存器和属性值被复制，修改副本不影响原模型；公式、算子和Ram表共用
        /// </summary>
        public object Clone()
        {
            var clone = (ChipModel)MemberwiseClone();
            clone.registers = (HexRGBVItem[])registers.Clone();
            clone.PropertyMapField = new Dictionary<string, PropertiesMap>();
            foreach (var field in PropertyMapField)
            {
                foreach (var property in field.Value)
                {
                    if (property.Value is DValue dv)
                        clone.AddProperty(field.Key, property.Key, CloneDValue(dv));
                }
            }
            return clone;
        }

        private static DValue CloneDValue(DValue source)
        {
            var copy = new DValue
            {
                IgnoreVaildCheck = true,
                ValueType = source.ValueType,
                MinValue = source.MinValue,
                MaxValue = source.MaxValue,
            };
            copy.Value = source.Value;
            copy.IgnoreVaildCheck = source.IgnoreVaildCheck;
            return copy;
        }
    }
}
