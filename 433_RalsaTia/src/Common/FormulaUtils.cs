/*
 * Evaluates an expression string with Evaluator.Eval and returns the result as a decimal.
 */
using System.Data;

namespace RalsaTia.Common
{
    static class FormulaUtils
    {
        private static readonly DataTable _dataTable;

        public static decimal CalcExpression(string expressionBuffer)
        {
            var res = Evaluator.Eval(expressionBuffer);

            // The result's text must parse as a decimal under the current culture, or
            // decimal.Parse throws.
            return decimal.Parse(res.ToString());
        }

        static FormulaUtils()
        {
            _dataTable = new DataTable();
        }
    }
}
