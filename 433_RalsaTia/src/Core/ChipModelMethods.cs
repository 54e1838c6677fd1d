/*
 * Provides static helpers that work on the active chip model and its register configuration. They
 * look up the register range items or attach items whose bit span overlaps a requested bit range,
 * and check how wide a bit range may be. They also read a DValue by a "field/property" route, and
 * list every route a chip model exposes, in that same two-part form.
 * GetRegisterRangeItemsFromRegisterRange reads DomainCurrent.CurrentChipModel, so a chip model
 * with a header must be set there first; the other helpers take the model or config as an
 * argument.
 */
using Newtonsoft.Json;
using RalsaTia.Common;
using RalsaTia.Core.Components;
using RalsaTia.Data;
using RalsaTia.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalsaTia.Common.Extensions;
using static RalsaTia.Data.DataContainer;
using RalsaTia.Shell;

namespace RalsaTia.Core
{
    /// <summary>
    /// ChipModel 的工作接口集合
    /// </summary>
    internal static class ChipModelMethods
    {
        /// <summary>
        /// 获取到满足芯片模型部分条件的寄存器范围对象
        /// </summary>
        /// <param name="reg">寄存器名称</param>
        /// <param name="beginIndex">范围起始下标值</param>
        /// <param name="endIndex">范围结束下标值</param>
        /// <returns></returns>
        public static RegisterRangeItem[] GetRegisterRangeItemsFromRegisterRange(string reg, byte beginIndex, byte endIndex)
        {
            #region 检查空引用

            // Both the model and its header are needed, because the header's Id and Version choose
            // which register config is searched.
            if (DomainCurrent.CurrentChipModel == null || DomainCurrent.CurrentChipModel.Header == null)
            {
                throw Exceptions.NotFound("活动的芯片模型或模型的芯片头不存在");
            }

            #endregion

            #region 在芯片下均衡属性配置中找到符合要求的寄存器范围对象

            List<RegisterRangeItem> items = new List<RegisterRangeItem>();
            int id = DomainCurrent.CurrentChipModel.Header.Id;
            string version = DomainCurrent.CurrentChipModel.Header.Version;
            // The config comes from the data container for this Id and Version, not from
            // DomainCurrent.CurrentChipRegistersConfig.
            ChipRegistersConfig config = GetChipRegisterConfig(id, version);
            // The range items of all attach items are flattened into one list. Only an exact
            // register type match whose bit range overlaps [beginIndex, endIndex] is kept, and the
            // register index is not compared. If nothing matches, an empty array is returned.
            var results = config.RegAttachItems.SelectMany(x => x.RangeItems)
                .Where(x => x.RegisterType.Equals(reg)
                && x.BitRange.IsExistIntersection(new CustomRange(beginIndex, endIndex)));

            items.AddRange(results);
            return items.ToArray();

            #endregion
        }

        /// <summary>
        /// 指定的寄存器位范围是否有效
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static bool IsRegisterRangeVaild(byte begin, byte end)
        {
            // Order does not matter because of the absolute difference. For example, (0, 15) spans
            // 15 and is valid, while (0, 16) or (16, 0) spans 16 and is not.
            return !(begin < 0 || end < 0) && !(Math.Abs(end - begin) > 15);
        }

        public static DValue GetDValueByRoute(ChipModel currentChipModel, string route)
        {
            // The route is read as "field/property". Segment 0 names the property field and
            // segment 1 names the entry inside it; any further segments are not used.
            string[] s = route.Split('/');
            if (!currentChipModel.PropertyMapField.ContainsKey(s[0]))
            {
                throw Exceptions.KeyNotFound("未能找到满足名称的属性域", s[0]);
            }
            if (!currentChipModel.PropertyMapField[s[0]].ContainsKey(s[1]))
            {
                throw Exceptions.KeyNotFound($"未能在属性域中找到满足名称的属性值，属性域名[{s[0]}]", s[1]);
            }
            DValue value = currentChipModel.PropertyMapField[s[0]].Get<DValue>(s[1]);
            return value;
        }

        internal static bool GetAttachedRegisterItems(
            string regName,
            int regIndex,
            byte beginIndex,
            byte endIndex,
            ChipRegistersConfig config,
            out RegisterAttachItem[] attachItems)
        {
            // An attach item is kept if at least one of its range items passes
            // CheckAttachRegisterItem. The out array is empty, never null, when none match.
            attachItems = config.RegAttachItems.Where(x => x.RangeItems.Any(k => CheckAttachRegisterItem(k, regName, regIndex, beginIndex, endIndex))).ToArray();
            var ret = true;
            string message = "获取关联的寄存器范围属性";
            if (attachItems.Length >= 1)
            {
                message = "设置的寄存器存在与之关联的属性";
            }
            else if (attachItems.Length == 0)
            {
                message = "设置的寄存器没有与之关联的属性";
                ret = false;
            }
            // An information message is pushed on every call, whether or not matches were found.
            // The return value is true exactly when at least one attach item matched.
            MessageCenter.PushMessageByType(message, EMessageClass.Information);
            return ret;
        }

        /// <summary>
        /// 获取到芯片模型的所有属性路径
        /// </summary>
        /// <param name="chipModel"></param>
        /// <returns></returns>
        internal static IEnumerable<string> GetChipModelAllRoutes(ChipModel chipModel)
        {
            // The result is built lazily, yielding one "field/property" string per entry of each
            // field. This is the same form GetDValueByRoute splits on '/'.
            return chipModel.PropertyMapField.SelectMany(x => x.Value.Select(k => $"{x.Key}/{k.Key}"));
        }

        private static bool CheckAttachRegisterItem(RegisterRangeItem rangeItem, string regName, int regIndex, byte beginIndex, byte endIndex)
        {
            if (rangeItem == null)
            {
                return false;
            }
            // A range item matches only if all three conditions hold: its register type includes
            // regName, its bit range overlaps [beginIndex, endIndex], and its register index
            // equals regIndex.
            return rangeItem.RegisterType.IsSourceRegTypeIncludeTargetRegType(regName) &&
                rangeItem.BitRange.IsExistIntersection(new CustomRange(beginIndex, endIndex)) && rangeItem.RegisterIndex == regIndex;
        }
    }
}
