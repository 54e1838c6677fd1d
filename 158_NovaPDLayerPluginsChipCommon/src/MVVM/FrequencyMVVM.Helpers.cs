/*
 * Helper methods of the frequency view model that refresh localized tooltips on its generated
 * control collections, set or clear bits in the R, G or B value of the selected register cell, and
 * maintain the list of frame-frequency entries. The register helpers share the IndexRow and
 * IndexCol selection: UpdateRegisterValue writes into that cell and UpdateCheckStatus copies it
 * back into CurItem. The frequency helpers work on two lists that must stay in step: the
 * view-model FrequencyDefaults shown in the grid, and chipCommon.FrequencyDefaults. Deletion maps
 * the grid selection onto the chip list, removes the entry from both lists, resets the selection
 * and notifies listeners through the messenger.
 */
using ChipCommon.Attributes;
using ChipCommon.Model;
using Common.Controls;
using Common.Log;
using Common.Public.Enums;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using LangStrResource;
using Nova.DMLayer.Common.DisplayMarkData;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


using NovaNumberField = Common.Controls.NovaNumberField;
using NovaButton = Common.Controls.NovaButton;
namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class FrequencyMVVM : ViewModelBase, IDisposable
    {
        #region method

        /// <summary>
        /// 多语言切换
        /// </summary>
        private void UpdateSwitchLanguage()
        {
            // One try block covers all four collections, so an exception on any control is logged
            // and the remaining tooltips are not refreshed in this pass.
            try
            {
                if (Globals != null)
                {
                    foreach (var control in Globals)
                    {

                        // Only controls whose Tag holds a FrequencyAttribute are updated. The
                        // tooltip is rewritten only when the attribute has a tip key or tooltip
                        // text, so a control with neither keeps its previous tooltip.
                        if (control.Tag is FrequencyAttribute FrequencyAttribute)
                        {
                            if ((!string.IsNullOrEmpty(FrequencyAttribute.TipKeyName)) || (!string.IsNullOrEmpty(FrequencyAttribute.StrToolTip)))
                            {
                                control.ToolTip = ModeBase.GetLangStrEx(FrequencyAttribute.StrToolTip, FrequencyAttribute.TipKeyName);
                            }
                        }
                    }
                }

                if (RowDecodings != null)
                {
                    foreach (var control in RowDecodings)
                    {
                        if (control.Tag is FrequencyAttribute baseCustomControlAttribute)
                        {
                            if ((!string.IsNullOrEmpty(baseCustomControlAttribute.TipKeyName)) || (!string.IsNullOrEmpty(baseCustomControlAttribute.StrToolTip)))
                            {
                                control.ToolTip = ModeBase.GetLangStrEx(baseCustomControlAttribute.StrToolTip, baseCustomControlAttribute.TipKeyName);
                            }
                        }
                    }
                }

                if (performanceParams != null)
                {
                    // Performance parameters get fuller handling than the other collections. Every
                    // tagged control gets a tooltip, which falls back to the attribute's Name and
                    // SourceKeyName when no tip text exists, and some control types also get a
                    // title or description tip.
                    foreach (Control control in PerformanceParams)
                    {
                        if (control.Tag is FrequencyAttribute BaseCustomControlAttribute)
                        {
                            if ((!string.IsNullOrEmpty(BaseCustomControlAttribute.TipKeyName)) || (!string.IsNullOrEmpty(BaseCustomControlAttribute.StrToolTip)))
                            {
                                control.ToolTip = ModeBase.GetLangStrEx(BaseCustomControlAttribute.StrToolTip, BaseCustomControlAttribute.TipKeyName);
                            }
                            else
                            {
                                control.ToolTip = ModeBase.GetLangStrEx(BaseCustomControlAttribute.Name, BaseCustomControlAttribute.SourceKeyName);
                            }
                            // For a number field whose title tip is visible, the title tip uses
                            // TipKeyName as both text and key. The tooltip is then set to the
                            // Name/SourceKeyName text, replacing the value set just above.
                            if (control is NovaNumberField && ((NovaNumberField)control).TitleTipVisibility == Visibility.Visible)
                            {
                                (control as NovaNumberField).TitleTip = ModeBase.GetLangStrEx(BaseCustomControlAttribute.TipKeyName, BaseCustomControlAttribute.TipKeyName);
                                (control as NovaNumberField).ToolTip = ModeBase.GetLangStrEx(BaseCustomControlAttribute.Name, BaseCustomControlAttribute.SourceKeyName);
                            }
                            // Check boxes and text blocks with a visible description tip get an
                            // empty description when TextBlockDesc is blank; otherwise it is
                            // resolved with TextBlockDesc passed as both text and key.
                            if (control is NovaCheckBox && ((NovaCheckBox)control).DescTipVisibility == Visibility.Visible)
                            {
                                (control as NovaCheckBox).DescTip = string.IsNullOrWhiteSpace(BaseCustomControlAttribute.TextBlockDesc) ? string.Empty : ModeBase.GetLangStrEx(BaseCustomControlAttribute.TextBlockDesc, BaseCustomControlAttribute.TextBlockDesc);
                            }
                            if (control is NovaTextBlock && ((NovaTextBlock)control).DescTipVisibility == Visibility.Visible)
                            {
                                (control as NovaTextBlock).DescTip = string.IsNullOrWhiteSpace(BaseCustomControlAttribute.TextBlockDesc) ? string.Empty : ModeBase.GetLangStrEx(BaseCustomControlAttribute.TextBlockDesc, BaseCustomControlAttribute.TextBlockDesc);
                            }
                            if (control is NovaComboBox && ((NovaComboBox)control).TitleTipVisibility == Visibility.Visible)
                            {
                                // The combo box title tip prefers TextBlockDesc, then TipKeyName;
                                // if both are blank the title tip is left as it was.
                                if (!string.IsNullOrWhiteSpace(BaseCustomControlAttribute.TextBlockDesc))
                                {
                                    (control as NovaComboBox).TitleTip = ModeBase.GetLangStrEx(BaseCustomControlAttribute.TextBlockDesc, BaseCustomControlAttribute.TextBlockDesc);
                                }
                                else if (!string.IsNullOrEmpty(BaseCustomControlAttribute.TipKeyName))
                                {
                                    (control as NovaComboBox).TitleTip = ModeBase.GetLangStrEx(BaseCustomControlAttribute.TipKeyName, BaseCustomControlAttribute.TipKeyName);
                                }   
                                control.ToolTip = ModeBase.GetLangStrEx(BaseCustomControlAttribute.Name, BaseCustomControlAttribute.SourceKeyName); 
                            }
                        }
                    }
                }
                if (DecodeChipPeformaces != null)
                {
                    foreach (Control control in DecodeChipPeformaces)
                    {
                        if (control.Tag is FrequencyAttribute attribute)
                        {
                            if ((!string.IsNullOrEmpty(attribute.TipKeyName)) || (!string.IsNullOrEmpty(attribute.StrToolTip)))
                            {
                                control.ToolTip = ModeBase.GetLangStrEx(attribute.StrToolTip, attribute.TipKeyName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FrequencyMVVM.UpdateSwitchLanguage", ex);
            }
        }

        /// <summary>
        /// Sets or clears the bits of valueCalc in the channel chosen by IndexCol (0 for R, 1 for
        /// G, 2 for B) of the register at IndexRow. The value is first ANDed with the inverted mask
        /// limited to 16 bits, which clears those bits and every bit above bit 15. Then valueCalc
        /// is added back when isChecked. Example: R = 0x00F0 and valueCalc = 0x0010; unchecked
        /// gives 0x00E0, and checked gives 0x00E0 + 0x10 = 0x00F0. Any other IndexCol leaves the
        /// register unchanged.
        /// </summary>
        private void UpdateRegisterValue(int valueCalc, bool isChecked)
        {
            switch (IndexCol)
            {
                case 0:
                    Registers[IndexRow].R = (uint)(((int)Registers[IndexRow].R & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
                    break;
                case 1:
                    Registers[IndexRow].G = (uint)(((int)Registers[IndexRow].G & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
                    break;
                case 2:
                    Registers[IndexRow].B = (uint)(((int)Registers[IndexRow].B & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
                    break;
            }
        }

        /// <summary>
        /// Copies the selected channel of a register into CurItem, but only when that register is
        /// the currently selected row. Register.Index is one-based, so Index 1 maps to row 0. A
        /// null register or an Index below 1 is ignored, and an IndexCol outside 0 to 2 leaves
        /// CurItem untouched.
        /// </summary>
        private void UpdateCheckStatus(Register register)
        {
            if (register == null || register.Index < 1)
            {
                return;
            }

            var index = register.Index - 1;
            if (IndexRow == index)
            {
                switch (IndexCol)
                {
                    case 0:
                        CurItem = Registers[index].R;
                        break;
                    case 1:
                        CurItem = Registers[index].G;
                        break;
                    case 2:
                        CurItem = Registers[index].B;
                        break;
                }
            }
        }

        /// <summary>
        /// 判断添加帧频列表锚点帧频是否存在
        /// </summary>
        private bool IsExistAnchorFrequency(AddFrequencyModel addFrequency)
        {
            if (addFrequency == null || FrequencyDefaults == null || FrequencyDefaults.Count <= 0)
            {
                return false;
            }
            // Entries are matched on RangeValueMax alone, so an entry with a different minimum or
            // type still counts as existing if its maximum is already listed.
            var datasource = FrequencyDefaults.Select(x => x.RangeValueMax)?.ToList();
            if (datasource != null && datasource.Contains(addFrequency.RangeValueMax))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 重新排序帧频列表
        /// </summary>
        private void OrderFrequencyList(ref ObservableCollection<AddFrequencyModel> frequencyModels)
        {
            // Works on the backing field directly; a null or empty list leaves the ref argument
            // unchanged.
            if (frequencyDefaults == null || frequencyDefaults.Count <= 0)
            {
                return;
            }
            // ToList takes the sorted snapshot before Clear empties the source; a deferred query
            // would instead enumerate the emptied list and yield nothing. Example: maxima 120, 60,
            // 90 become 60, 90, 120.
            var datasource = frequencyDefaults.OrderBy(x => x.RangeValueMax)?.ToList();
            frequencyDefaults.Clear();
            // The caller's variable receives a new collection built from the snapshot, while the
            // original collection is left empty.
            frequencyModels = new ObservableCollection<AddFrequencyModel>(datasource);
        }

        private void ButtonDeleteFrequencyCommand()
        {
            // This one-entry guard reads the chip list's count, not the grid list's, so the last
            // chip entry is never removed here.
            if (chipCommon != null && chipCommon.FrequencyDefaults != null && chipCommon.FrequencyDefaults.Count == 1) //至少要保留一个.
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("最少保留一组帧频！", "CabinetStr_KeepAtLeastOneFrequency"), NovaMessageBoxImage.Exclamation);
                return;
            }
            if (chipCommon != null)
            {
                if (FrequencyDefaults == null || FrequencyDefaults.Count == 0)
                {
                    LogHelper.WriteLog(new MsgInfo { Caption = "BtnDeleteFrequency", Content = string.Format("删除帧频中断: FrequencyDefaults为空或数量为0。chipSelectIndex={0}, chipCount={1}, VsFreqVersion={2}", chipCommon.SelectIndex, chipCommon.FrequencyDefaults?.Count.ToString() ?? "null", chipCommon.VsFreqVersion), ErrLevel = ErrLevel.Error });
                    return;
                }

                int selectIndex = chipCommon.SelectIndex; //用户在VM提供的DataGrid(FrequencyDDG)中选中的索引.
                // An out-of-range selection resets both selections to the first entry instead of
                // deleting anything.
                if (selectIndex < 0 || selectIndex >= FrequencyDefaults.Count)
                {
                    LogHelper.WriteLog(new MsgInfo
                    {
                        Caption = "BtnDeleteFrequency",
                        Content = string.Format("删除帧频中断: VM索引越界。selectIndex={0}, vmCount={1}, chipCount={2}, VsFreqVersion={3}",
                            selectIndex, FrequencyDefaults.Count, chipCommon.FrequencyDefaults?.Count.ToString() ?? "null", chipCommon.VsFreqVersion),
                        ErrLevel = ErrLevel.Error
                    });
                    chipCommon.SelectIndex = 0;
                    SelectFrequency = FrequencyDefaults.FirstOrDefault();
                    return;
                }

                //场频3.1不允许删除中间的，必须从最大的开始删除.
                if (chipCommon.VsFreqVersion == 3.1f)
                {
                    // The highest FixedValue in the grid list is compared with the selected
                    // entry's RangeValueMax, and the deletion is refused when that maximum is
                    // smaller. Example: with FixedValue up to 120, a selected RangeValueMax of 60
                    // is blocked, while 120 proceeds.
                    var maxFreq = FrequencyDefaults.Max(x => x.FixedValue);
                    var selectedItem = FrequencyDefaults[selectIndex];
                    if (selectedItem != null && selectedItem.RangeValueMax < maxFreq)
                    {
                        LogHelper.WriteLog(new MsgInfo
                        {
                            Caption = "BtnDeleteFrequency",
                            Content = string.Format("删除帧频中断: 场频3.1不允许删除中间段。selectIndex={0}, selectedRangeMax={1}, maxFreq={2}, vmCount={3}", selectIndex, selectedItem.RangeValueMax, maxFreq, FrequencyDefaults.Count),
                            ErrLevel = ErrLevel.Error
                        });
                        NovaMessageBox.Show(ModeBase.GetLangStrEx("无法删除中间的帧频段，必须从最大的帧频段开始删除！", "CabinetStr_NeedDeleteFromMaxFreq"), NovaMessageBoxImage.Exclamation);
                        return;
                    }
                }

                AddFrequencyModel selectItem = FrequencyDefaults.ElementAtOrDefault(selectIndex);//ChipFreqList中可能存在中间列，需要映射索引
                var chipList = chipCommon.FrequencyDefaults;
                // Keeps the view-model index unless IndexOf or the field-by-field search below finds a match.
                int chipIndex = selectIndex;
                if (chipList != null && selectItem != null)
                {
                    // IndexOf is tried first. When it finds nothing, the loop below takes the
                    // first chip entry whose FixedValue, FrequencyType, RangeValueMin and
                    // RangeValueMax all equal the selected entry's.
                    int mappedIndex = chipList.IndexOf(selectItem);
                    if (mappedIndex >= 0)
                    {
                        chipIndex = mappedIndex;
                    }
                    else
                    {
                        for (int i = 0; i < chipList.Count; i++)
                        {
                            var c = chipList[i];
                            if (c != null && c.FixedValue == selectItem.FixedValue && c.FrequencyType == selectItem.FrequencyType
                                && c.RangeValueMin == selectItem.RangeValueMin && c.RangeValueMax == selectItem.RangeValueMax)
                            {
                                chipIndex = i;
                                break;
                            }
                        }
                    }
                }
                // The chip entry is removed only when the mapped index lies inside the chip list;
                // otherwise the skip is logged and only the grid entry is removed below.
                if (chipList != null && chipIndex >= 0 && chipIndex < chipList.Count)
                {
                    chipCommon.RemoveItem(chipIndex);
                }
                else
                {
                    LogHelper.WriteLog(new MsgInfo
                    {
                        Caption = "BtnDeleteFrequency",
                        Content = string.Format("删除帧频中断: chip索引无效，已跳过chipCommon.RemoveItem。vmIndex={0}, chipIndex={1}, vmCount={2}, chipCount={3}, VsFreqVersion={4}",
                            selectIndex, chipIndex, FrequencyDefaults.Count, chipList?.Count.ToString() ?? "null", chipCommon.VsFreqVersion),
                        ErrLevel = ErrLevel.Error
                    });
                }
                if (selectIndex >= 0 && selectIndex < FrequencyDefaults.Count)
                {
                    // The grid entry is removed by the original grid index, not by the mapped chip
                    // index.
                    FrequencyDefaults.RemoveAt(selectIndex);
                }
                // After deletion, the first remaining entry becomes selected, or null when the
                // list is empty, and the chip selection index returns to 0.
                SelectFrequency = FrequencyDefaults?.Count > 0 ? FrequencyDefaults?.FirstOrDefault() : null;
                chipCommon.SelectIndex = 0;
                // Sends InvalidFunctionType.Frequlency on the DisplayMark2022 token so registered
                // listeners can react to the changed frequency list.
                Messenger.Default.Send<InvalidFunctionType>(InvalidFunctionType.Frequlency, MessengerToken.DisplayMark2022);
            }
            else
            {
                LogHelper.WriteLog(new MsgInfo { Caption = "BtnDeleteFrequency", Content = "删除帧频中断: chipCommon为null。", ErrLevel = ErrLevel.Error });
            }
        }
        #endregion method
    }
}
