using RalsaTia.Common;
using System.Collections.Generic;

namespace RalsaTia.Data
{
    /// <summary>
    /// 公式：参数、计算过程块、结果写入的属性路由和值类型、可选的结果范围
    /// </summary>
    internal sealed class FormulaData
    {
        public FormulaData(string uniqueSign)
        {
            UniqueSign = uniqueSign;
            Params = new Dictionary<string, object>();
            FunctionBlock = new FormulaFunctionBlock();
        }

        public string UniqueSign { get; }

        /// <summary>
        /// 参数名到 <see cref="Param"/> 的映射
        /// </summary>
        public Dictionary<string, object> Params { get; }

        public FormulaFunctionBlock FunctionBlock { get; }

        public PropertyFieldKey ResultValueAttachKey { get; set; }

        public EValueTypes ResultValueType { get; set; } = EValueTypes.Undefined;

        public bool IsUseRange { get; set; }

        public CustomRange Range { get; set; }
    }

    /// <summary>
    /// 公式的计算过程：局部变量定义行（decl 名称 = 表达式）和结果表达式（return 表达式）
    /// </summary>
    internal sealed class FormulaFunctionBlock
    {
        public List<FormulaBlockLine> BlockLines { get; } = new List<FormulaBlockLine>();

        public string ResultExpression { get; set; }
    }

    /// <summary>
    /// 计算过程中的一行，Left/Right 为 '=' 两侧的文本
    /// </summary>
    internal sealed class FormulaBlockLine
    {
        /// <summary>
        /// 局部变量定义的关键字，与名称之间以一个空白分隔
        /// </summary>
        public const string LocalVarableKeyword = "decl";

        public FormulaBlockLine(string line)
        {
            Line = line;
            int i = line.IndexOf('=');
            Left = i < 0 ? line : line.Substring(0, i).TrimEnd();
            Right = i < 0 ? string.Empty : line.Substring(i + 1).Trim();
        }

        public string Line { get; }

        public string Left { get; }

        public string Right { get; }

        public bool IsLocalVarableDefineExpression =>
            Line.IndexOf('=') > 0 && Left.Length > LocalVarableKeyword.Length + 1
            && Left.StartsWith(LocalVarableKeyword) && (Left[LocalVarableKeyword.Length] == ' ' || Left[LocalVarableKeyword.Length] == '\t');
    }
}
