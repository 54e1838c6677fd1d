using RalsaTia.Common;
using RalsaTia.Data;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Core
{
    /// <summary>
    /// 属性、寄存器与公式之间的同步逻辑
    /// </summary>
    internal static class DataSynchronous
    {
        /// <summary>
        /// 公式的寄存器参数是否与本次写入的寄存器（类型、下标、位范围）存在交集
        /// </summary>
        public static bool CheckFixFormulaAttachingByRegister(FormulaData formula, int regIndex, string regName, byte beginIndex, byte endIndex)
        {
            if (formula == null) return false;
            CustomRange written = new CustomRange(beginIndex, endIndex);
            foreach (var param in formula.GetParamsByParamType(EParamTypes.Register))
            {
                var info = param.GetString().Trim('[', ']').Split('-');
                if (info.Length != 4) continue;
                if (!int.TryParse(info[1], out var index) || index != regIndex) continue;
                if (!regName.IsSourceRegTypeIncludeTargetRegType(info[0]) && !info[0].IsSourceRegTypeIncludeTargetRegType(regName)) continue;
                if (!byte.TryParse(info[2], out var b) || !byte.TryParse(info[3], out var e)) continue;
                var range = new CustomRange(System.Math.Min(b, e), System.Math.Max(b, e));
                if (range.IsExistIntersection(written) || written.IsExistIntersection(range))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 找到引用了 field/property 的公式（共享公式和芯片私有公式），重新计算并写入公式的结果路由。
        /// 已在本轮设置过的路由不再写入，避免公式之间相互引用时循环设置。
        /// </summary>
        public static bool FormulasAttachLogic(ChipModel chipModel, string field, string property,
            ref Dictionary<string, object> routeValueSetters, ref Dictionary<RegisterTargetKey, ushort> registerValueSetters)
        {
            var formulas = CoreMethods.FindFormulasByPropertyName(field, property, DataContainer.AllShardFormulas)
                .Concat(CoreMethods.FindFormulasByPropertyName(field, property, chipModel.PrivateFormulas)).ToList();
            if (formulas.Count == 0) return false;

            foreach (var formula in formulas)
            {
                var resultRoute = formula.ResultValueAttachKey.ToRoute();
                if (routeValueSetters.ContainsKey(resultRoute) || !chipModel.IsPropertyRouteVaild(resultRoute))
                    continue;
                if (!SingletonInternal<DSLInterpreter>.Instance.RunFormula(chipModel, formula, out var val))
                    continue;
                chipModel.SetPropertyValue(formula.ResultValueAttachKey.FieldName, formula.ResultValueAttachKey.PropertyName, val);
                routeValueSetters.Add(resultRoute, val);
                MessageCenter.PushMessageByType($"公式 {formula.UniqueSign} 计算结果 {resultRoute} = {val}", EMessageClass.ChipPropertyChanged);
            }
            return true;
        }
    }
}
