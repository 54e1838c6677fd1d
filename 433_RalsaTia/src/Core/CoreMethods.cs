using RalsaTia.Common;
using RalsaTia.Data;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Core
{
    internal static class CoreMethods
    {
        /// <summary>
        /// 找到参数中引用了 field/property 路由的所有公式
        /// </summary>
        public static IEnumerable<FormulaData> FindFormulasByPropertyName(string field, string property, IEnumerable<FormulaData> formulas)
        {
            string route = field + "/" + property;
            return formulas.Where(f => f != null && f.GetParamsByParamType(EParamTypes.Route).Any(p => p.GetString() == route)).ToList();
        }

        /// <summary>
        /// 芯片工程目录中的文件是否包含了所有必须的工程文件
        /// </summary>
        public static bool IsVaildChipPackageIncludeFiles(string[] files)
        {
            if (files == null) return false;
            return Define.ChipPackageIncludeFiles.All(inc => files.Any(f => f.Contains(inc)));
        }
    }
}
