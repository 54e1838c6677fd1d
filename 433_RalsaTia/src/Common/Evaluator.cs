using System.Data;

namespace RalsaTia.Common
{
    /// <summary>
    /// 四则运算表达式求值（DataTable.Compute 的表达式语法）
    /// </summary>
    internal static class Evaluator
    {
        private static readonly DataTable table = new DataTable();
        private static readonly object locker = new object();

        public static object Eval(string expression)
        {
            lock (locker)
            {
                return table.Compute(expression, string.Empty);
            }
        }
    }
}
