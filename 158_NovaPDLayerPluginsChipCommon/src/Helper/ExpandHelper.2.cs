/*
 * Looks up named WPF controls in the frequency view model behind a chip's main window, picking the
 * control collection that matches a FreqyencyGroupEnum group. The extension overload on a string
 * finds the chip through the shared receiver card state, taking ChipList[SelectChipModelIndex];
 * the other overload is handed the chip directly. Both read MainWindow.DataContext as
 * FrequencyMVVM and return the first control whose Name matches, or null. Four getters wrap the
 * direct overload for fixed row-decoding field names and cast the result to NovaNumberFieldEx.
 */
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Newtonsoft.Json.Linq;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System.Linq;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ExpandHelper
    {
        private static readonly object obj = new object();

        /// <summary>
        /// 查找指定分组的控件
        /// </summary>
        /// <param name="proName">控件名</param>
        public static System.Windows.Controls.Control FindFrequencyControl(this string proName,FreqyencyGroupEnum freqyencyGroupEnum)
        {
            // Bails out with null when there is no receiver card, no chip list or an empty list,
            // so the indexing below has something to read.
            if (CommonConstValue.Instance.ReceiverCardInstance == null || CommonConstValue.Instance.ReceiverCardInstance.ChipList == null || CommonConstValue.Instance.ReceiverCardInstance.ChipList.Count == 0) return null;
            // An index at or past the end returns null; with 3 chips, index 3 stops here instead
            // of indexing out of range.
            if (CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex >= CommonConstValue.Instance.ReceiverCardInstance.ChipList.Count) return null;
            object obj = CommonConstValue.Instance.ReceiverCardInstance.ChipList[CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex];
            // IsAssignableFrom is true when the entry's type is JObject or a base type of JObject,
            // so an entry still held as parsed JSON is not treated as a chip.
            if (obj.GetType().IsAssignableFrom(typeof(JObject))) return null;
            if (!(CommonConstValue.Instance.ReceiverCardInstance.ChipList[CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex] is IChipCommon)) return null;
            // The as-cast yields null when the window's DataContext is some other view model, and
            // the group search is then skipped.
            FrequencyMVVM frequencyMVVM = (CommonConstValue.Instance.ReceiverCardInstance.ChipList[CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex] as IChipCommon).MainWindow.DataContext as FrequencyMVVM;
            if (frequencyMVVM != null)
            {
                // Each group reads its own collection; an enum value not listed here falls through
                // to the final null.
                if (freqyencyGroupEnum == FreqyencyGroupEnum.Global)
                {
                    // FirstOrDefault gives the first control with this exact, case-sensitive Name,
                    // so for duplicate names the earlier one wins, and it gives null when none
                    // match.
                    return frequencyMVVM.Globals.FirstOrDefault(x => x.Name == proName);
                }
                else if (freqyencyGroupEnum == FreqyencyGroupEnum.RowDecoding)
                {
                    return frequencyMVVM.RowDecodings.FirstOrDefault(x => x.Name == proName);
                }
                else if (freqyencyGroupEnum == FreqyencyGroupEnum.PerformanceParam)
                {
                    return frequencyMVVM.PerformanceParams.FirstOrDefault(x => x.Name == proName);
                }
                else if (freqyencyGroupEnum == FreqyencyGroupEnum.DecodeChipPeformace)
                {
                    return frequencyMVVM.DecodeChipPeformaces.FirstOrDefault(x => x.Name == proName);
                }
            }
            return null;
        }

        /// <summary>
        /// 查找指定分组的控件
        /// </summary>
        /// <param name="proName">控件名</param>
        public static System.Windows.Controls.Control FindFrequencyControl(IChipCommon chipCommon, FreqyencyGroupEnum freqyencyGroupEnum, string proName)
        {
            // Same group dispatch as the string overload, without the receiver card lookup or its
            // guards, so the caller picks the chip.
            FrequencyMVVM frequencyMVVM = chipCommon.MainWindow.DataContext as FrequencyMVVM;
            if (frequencyMVVM != null)
            {
                if (freqyencyGroupEnum == FreqyencyGroupEnum.Global)
                {
                    return frequencyMVVM.Globals.FirstOrDefault(x => x.Name == proName);
                }
                else if (freqyencyGroupEnum == FreqyencyGroupEnum.RowDecoding)
                {
                    return frequencyMVVM.RowDecodings.FirstOrDefault(x => x.Name == proName);
                }
                else if (freqyencyGroupEnum == FreqyencyGroupEnum.PerformanceParam)
                {
                    return frequencyMVVM.PerformanceParams.FirstOrDefault(x => x.Name == proName);
                }
                else if (freqyencyGroupEnum == FreqyencyGroupEnum.DecodeChipPeformace)
                {
                    return frequencyMVVM.DecodeChipPeformaces.FirstOrDefault(x => x.Name == proName);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取扫描时间控件
        /// </summary>
        public static NovaNumberFieldEx GetLineScanTimeControl(IChipCommon chipCommon)
        {
            // The explicit cast passes a null lookup through as null but throws
            // InvalidCastException if the control found under this name is not a
            // NovaNumberFieldEx; the other getters below behave the same way.
            return (NovaNumberFieldEx)FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecoding, "LineScanTime");
        }

        /// <summary>
        /// 获取消隐时间控件
        /// </summary>
        public static NovaNumberFieldEx GetRowBlankingTimeControl(IChipCommon chipCommon)
        {
            return (NovaNumberFieldEx)FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecoding, "RowBlankingTime");
        }
        /// <summary>
        /// 获取Ctr终值控件
        /// </summary>
        public static NovaNumberFieldEx GetCtrEndPointControl(IChipCommon chipCommon)
        {
            return (NovaNumberFieldEx)FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecoding, "CtrEndPoint");
        }

        /// <summary>
        /// 换行拐点控件
        /// </summary>
        public static NovaNumberFieldEx GetRowChangPointControl(IChipCommon chipCommon)
        {
            return (NovaNumberFieldEx)FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecoding, "RowChangPoint");
        }
    }
}
