using RalsaTia.Common;
using RalsaTia.Data.Scripts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Data
{
    /// <summary>
    /// 把公式脚本（[novaformula]）转换为 <see cref="FormulaData"/>。
    /// <code>
    /// formula {
    ///     sign = GrayLevel            # 可省略，省略时用脚本名
    ///     result = params/GrayLevel   # 结果写入的属性路由
    ///     type = Int                  # 结果值类型 EValueTypes
    ///     range = 0, 65535            # 可省略
    /// }
    /// params {
    ///     a = const 16
    ///     b = route params/Refresh
    ///     c = register [R-2-0-5]
    ///     d = operator DoubleIt
    /// }
    /// function {
    ///     decl x = a * b
    ///     return x + c
    /// }
    /// </code>
    /// </summary>
    internal static class ChipFormulaParser
    {
        public static bool Parse(DSLScript script, out FormulaData formulaData)
        {
            formulaData = null;
            var head = script?.FindBlock("formula");
            var function = script?.FindBlock("function");
            if (head == null || function == null)
            {
                return Fail(script?.Name, "缺少 formula 或 function 块");
            }

            string sign = head.TryGetValue("sign", out var s) && s.Length > 0 ? s : script.Name;
            var data = new FormulaData(sign);

            if (!head.TryGetValue("result", out var result) || result.Split('/').Length != 2)
            {
                return Fail(script.Name, "缺少有效的结果路由 result");
            }
            var routeParts = result.Split('/');
            data.ResultValueAttachKey = new PropertyFieldKey(routeParts[0].Trim(), routeParts[1].Trim());

            if (head.TryGetValue("type", out var type))
            {
                if (!Enum.TryParse(type, true, out EValueTypes valueType))
                    return Fail(script.Name, "无效的结果值类型 " + type);
                data.ResultValueType = valueType;
            }

            if (head.TryGetValue("range", out var range))
            {
                var parts = range.Split(',');
                if (parts.Length != 2 || !ValueConvert.TryParseDecimal(parts[0], out var min) || !ValueConvert.TryParseDecimal(parts[1], out var max))
                    return Fail(script.Name, "无效的结果范围 " + range);
                data.IsUseRange = true;
                data.Range = new CustomRange(min, max);
            }

            if (!ParseParams(script.FindBlock("params"), data.Params, script.Name))
                return false;

            foreach (var line in function.Lines)
            {
                if (line.StartsWith("return ") || line.StartsWith("return\t"))
                {
                    data.FunctionBlock.ResultExpression = line.Substring(6).Trim();
                    continue;
                }
                var blockLine = new FormulaBlockLine(line);
                if (!blockLine.IsLocalVarableDefineExpression)
                    return Fail(script.Name, "无效的计算行 " + line);
                data.FunctionBlock.BlockLines.Add(blockLine);
            }
            if (string.IsNullOrWhiteSpace(data.FunctionBlock.ResultExpression))
                return Fail(script.Name, "缺少 return 结果表达式");

            formulaData = data;
            return true;
        }

        /// <summary>
        /// 解析参数块的 名称 = 类型 值 行，类型为 const、route、operator、register
        /// </summary>
        internal static bool ParseParams(DSLBlock block, Dictionary<string, object> map, string scriptName)
        {
            if (block == null) return true;
            foreach (var line in block.Lines)
            {
                int i = line.IndexOf('=');
                if (i <= 0) return Fail(scriptName, "无效的参数行 " + line);
                var key = line.Substring(0, i).Trim();
                var body = line.Substring(i + 1).Trim();
                var words = body.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length != 2 || !Enum.TryParse(words[0], true, out EParamTypes paramType))
                    return Fail(scriptName, "无效的参数行 " + line);
                var value = words[1].Trim();
                if (paramType == EParamTypes.Const && !ValueConvert.TryParseDecimal(value, out _))
                    return Fail(scriptName, "无效的常量 " + line);
                if (paramType == EParamTypes.Register && value.Trim('[', ']').Split('-').Length != 4)
                    return Fail(scriptName, "无效的寄存器参数 " + line);
                if (map.ContainsKey(key))
                    return Fail(scriptName, "重复的参数名 " + key);
                map.Add(key, new Param(paramType, value));
            }
            return true;
        }

        internal static bool Fail(string name, string error)
        {
            MessageCenter.PushMessageByType($"公式解析失败 {name}：{error}", EMessageClass.Error);
            return false;
        }
    }
}
