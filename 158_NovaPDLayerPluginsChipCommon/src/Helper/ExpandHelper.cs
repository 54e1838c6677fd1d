/*
 * Looks up named frequency-setting controls on a chip's main window. It reads the window's
 * DataContext as a FrequencyMVVM and searches one of its four control collections, chosen by the
 * group enum, for the first control whose Name matches. One overload starts from the receiver
 * card's currently selected chip and returns null at each failed check. The other takes the chip
 * directly. The four Get…Control wrappers use that second overload to fetch fixed RowDecodings
 * entries as numeric fields.
 */
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
  /// <summary>
  /// ChipCommon扩展方法类
  /// </summary>
  public static class ExpandHelper
  {
    private static readonly object obj = new object();

    /// <summary>
    /// 获取频率控件
    /// </summary>
    /// <param name="proName"></param>
    /// <param name="freqyencyGroupEnum"></param>
    /// <returns></returns>
    public static Control FindFrequencyControl(this string proName, FreqyencyGroupEnum freqyencyGroupEnum)
    {
      // Returns null when there is no receiver card, the chip list is null or empty, or its first
      // entry is null. `&&` binds tighter than `||`, so the last clause reads as (Count > 0 &&
      // ChipList[0] == null).
      if (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance == null || Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList == null || Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList.Count == 0 || Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList.Count > 0 && Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList[0] == null)
        return null;
      // An index past the end of the list would throw on the indexer below, so it returns null
      // here instead.
      if (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex >= Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList.Count)
      {
        return null;
      }
      object chipObject = Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList[Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex];
      // This is true when the entry's runtime type is JObject or a base type of it, so an entry
      // still held as raw JSON is rejected before the IChipCommon test.
      if (chipObject.GetType().IsAssignableFrom(typeof(JObject)))
      {
        return null;
      }
      // Only IChipCommon entries expose the MainWindow whose DataContext holds the frequency
      // controls.
      if (!(Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList[Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex]
        is IChipCommon))
      {
        return null;
      }
      // The `as` cast yields null when the window is bound to some other view model, and that
      // leads to the final null return.
      FrequencyMVVM frequencyMVVM = (((IChipCommon)Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ChipList[Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex]).MainWindow
        .DataContext as FrequencyMVVM);
      if (frequencyMVVM != null)
      {
        // Each enum value selects one collection, and FirstOrDefault returns null when no control
        // has that Name. A group value not listed here falls through to null.
        if (freqyencyGroupEnum == FreqyencyGroupEnum.Globals)
        {
          return frequencyMVVM.Globals.FirstOrDefault(x => x.Name == proName);
        }
        else if (freqyencyGroupEnum == FreqyencyGroupEnum.RowDecodings)
        {
          return frequencyMVVM.RowDecodings.FirstOrDefault(x => x.Name == proName);
        }
        else if (freqyencyGroupEnum == FreqyencyGroupEnum.PerformanceParams)
        {
          return frequencyMVVM.PerformanceParams.FirstOrDefault(x => x.Name == proName);
        }
        else if (freqyencyGroupEnum == FreqyencyGroupEnum.DecodeChipPeformaces)
        {
          return frequencyMVVM.DecodeChipPeformaces.FirstOrDefault(x => x.Name == proName);
        }
      }

      return null;
    }

    /// <summary>
    /// 获取控制器基本控件
    /// </summary>
    /// <param name="chipCommon"></param>
    /// <param name="freqyencyGroupEnum"></param>
    /// <param name="proName"></param>
    /// <returns></returns>
    public static Control FindFrequencyControl(IChipCommon chipCommon, FreqyencyGroupEnum freqyencyGroupEnum, string proName)
    {
      FrequencyMVVM frequencyMVVM = (chipCommon.MainWindow.DataContext as FrequencyMVVM);
      if (frequencyMVVM != null)
      {
        if (freqyencyGroupEnum == FreqyencyGroupEnum.Globals)
        {
          return frequencyMVVM.Globals.FirstOrDefault(x => x.Name == proName);
        }
        else if (freqyencyGroupEnum == FreqyencyGroupEnum.RowDecodings)
        {
          return frequencyMVVM.RowDecodings.FirstOrDefault(x => x.Name == proName);
        }
        else if (freqyencyGroupEnum == FreqyencyGroupEnum.PerformanceParams)
        {
          return frequencyMVVM.PerformanceParams.FirstOrDefault(x => x.Name == proName);
        }
        else if (freqyencyGroupEnum == FreqyencyGroupEnum.DecodeChipPeformaces)
        {
          return frequencyMVVM.DecodeChipPeformaces.FirstOrDefault(x => x.Name == proName);
        }
      }

      return null;
    }

    /// <summary>
    /// 获取 Line Scan Time
    /// </summary>
    /// <param name="chipCommon"></param>
    /// <returns></returns>
    public static NovaNumberFieldEx GetLineScanTimeControl(this IChipCommon chipCommon)
    {
      // The `as` cast makes this return null both when the control is missing and when it is not a
      // NovaNumberFieldEx. The three wrappers below do the same for their own names.
      return FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecodings, "LineScanTime") as NovaNumberFieldEx;
    }

    /// <summary>
    /// 获取 Row Blanking Time
    /// </summary>
    /// <param name="chipCommon"></param>
    /// <returns></returns>
    public static NovaNumberFieldEx GetRowBlankingTimeControl(this IChipCommon chipCommon)
    {
      return FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecodings, "RowBlankingTime") as NovaNumberFieldEx;
    }

    /// <summary>
    /// 获取Ctr End Point
    /// </summary>
    /// <param name="chipCommon"></param>
    /// <returns></returns>
    public static NovaNumberFieldEx GetCtrEndPointControl(this IChipCommon chipCommon)
    {
      return FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecodings, "CtrEndPoint") as NovaNumberFieldEx;
    }

    /// <summary>
    /// 获取Row Chang Point
    /// </summary>
    /// <param name="chipCommon"></param>
    /// <returns></returns>
    public static NovaNumberFieldEx GetRowChangPointControl(this IChipCommon chipCommon)
    {
      return FindFrequencyControl(chipCommon, FreqyencyGroupEnum.RowDecodings, "RowChangPoint") as NovaNumberFieldEx;
    }

  }

}
