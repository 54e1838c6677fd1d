/*
 * Describes progress reports for coefficient import or export on a screen, and compares screen ids
 * loosely. IsCompleted is true when Percent reaches 100 or more, or when Status is 2, whichever
 * comes first. CoefficientScreenIdComparer normalizes both ids before an ordinal case-insensitive
 * comparison, so "{AB}" and " ab " are equal.
 */
using System;
using System.Collections.Generic;

namespace Common.Model
{
   public class CoefficientProgressChangeInfo
    {
        /// <summary>
        /// 导入
        /// </summary>
        public const int OperationImport = 0;

        /// <summary>
        /// 导出
        /// </summary>
        public const int OperationExport = 1;

        public string ScreenId { get; set; }

        public int CompletedType { get; set; }

        public int OperationType { get; set; }

        public int Status { get; set; }

        public int Percent { get; set; }

        public List<string> DeviceKeyList { get; set; }

        public bool IsCompleted => Percent >= 100 || Status == 2;
    }

    public static class CoefficientScreenIdComparer
    {
        public static bool Equals(string left, string right)
        {
            return string.Equals(Normalize(left), Normalize(right), StringComparison.OrdinalIgnoreCase);
        }

        public static string Normalize(string screenId)
        {
            // Null, empty and whitespace-only ids all become empty, so any two of them compare
            // equal.
            if (string.IsNullOrWhiteSpace(screenId))
            {
                return string.Empty;
            }

            var normalized = screenId.Trim();
            // Example: " {x1} " trims to "{x1}" and becomes "x1". Only one outer pair is removed,
            // and a lone "{" is kept because its length is below 2.
            if (normalized.Length >= 2 && normalized[0] == '{' && normalized[normalized.Length - 1] == '}')
            {
                return normalized.Substring(1, normalized.Length - 2);
            }

            return normalized;
        }
    }
}
