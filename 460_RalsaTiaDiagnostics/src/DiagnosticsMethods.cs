using System.Collections.Generic;
using System.Text;

namespace RalsaTia.Diagnostics
{
    /// <summary>
    /// 配置项的诊断方法
    /// </summary>
    public static class DiagnosticsMethods
    {
        /// <summary>
        /// 检查序列中的每一项是否都已配置（值不为空）。
        /// 存在为空的项时返回false，msg 按行列出这些项的名称。
        /// </summary>
        public static bool CheckIEnumerableAnyNotNull(IEnumerable<KeyValuePair<string, object>> items, out string msg)
        {
            StringBuilder builder = new StringBuilder();
            bool result = true;
            foreach (var item in items)
            {
                if (item.Value == null)
                {
                    result = false;
                    builder.AppendLine(item.Key);
                }
            }
            msg = builder.ToString();
            return result;
        }
    }
}
