using RalsaTia.Data.Scripts;

namespace RalsaTia.Data
{
    /// <summary>
    /// 把算子脚本（[novaformulaoperator]）转换为 <see cref="FormulaOperatorData"/>。
    /// <code>
    /// operator {
    ///     name = DoubleIt
    /// }
    /// params {
    ///     a = route params/Refresh
    /// }
    /// expression {
    ///     a * 2
    /// }
    /// </code>
    /// </summary>
    internal static class ChipFormulaOperatorParser
    {
        public static bool Parse(DSLScript script, out FormulaOperatorData operatorData)
        {
            operatorData = null;
            var head = script?.FindBlock("operator");
            var expression = script?.FindBlock("expression");
            if (head == null || expression == null || expression.Lines.Count == 0)
            {
                return ChipFormulaParser.Fail(script?.Name, "缺少 operator 或 expression 块");
            }
            if (!head.TryGetValue("name", out var name) || string.IsNullOrWhiteSpace(name))
            {
                return ChipFormulaParser.Fail(script.Name, "缺少算子名称 name");
            }

            var data = new FormulaOperatorData(name);
            if (!ChipFormulaParser.ParseParams(script.FindBlock("params"), data.Params, script.Name))
                return false;
            data.ExpBlock.Expression = string.Join(" ", expression.Lines);
            operatorData = data;
            return true;
        }
    }
}
