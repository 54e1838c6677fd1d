using System.Collections.Generic;

namespace RalsaTia.Data
{
    /// <summary>
    /// 公式算子：名称、参数和一个表达式，公式中以参数形式引用
    /// </summary>
    internal sealed class FormulaOperatorData
    {
        public FormulaOperatorData(string name)
        {
            Name = name;
            Params = new Dictionary<string, object>();
            ExpBlock = new FormulaExpressionBlock();
        }

        public string Name { get; }

        public Dictionary<string, object> Params { get; }

        public FormulaExpressionBlock ExpBlock { get; }
    }

    internal sealed class FormulaExpressionBlock
    {
        public string Expression { get; set; } = string.Empty;
    }
}
