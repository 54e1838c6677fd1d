/*
 * Rebinds the frequency parameter controls to the data of one selected frequency, and checks a
 * candidate frequency before it is added. ParamBinding finds the entry's position in
 * FrequencyDefaults and uses that index to switch ChipCommon to the frequency. It then walks four
 * control lists and gives each control's binding a new source object for that frequency, keeping
 * the original binding path. The field selectFre carries the current source between steps and is
 * left holding the last one. IsValidCurrentFrequency, IsExistCurrentFrequency and
 * IsNumOverCurrentFrequency each answer one yes/no question about an AddFrequencyModel; the first
 * and last also show a message box when they refuse.
 */
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Common.Params;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Nova.PDLayer.Plugins.ChipCommon.Model;
using Nova.DMLayer.Object;
using System.Windows;
using System.Windows.Data;
using System.Reflection;
using Newtonsoft.Json;
using System.IO;
using Common.Public.Enums;
using ChipCommon.Model;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using ChipCommon.Attributes;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using ChipCommon;
using Common.Controls;
using Controls.MessageBox;
using LangStrResource;
using Common.SmartSetting;

using NovaNumberField = Common.Controls.NovaNumberField;
using NovaButton = Common.Controls.NovaButton;
namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class FrequencyMVVM : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Points the UI at the frequency passed in. One index is used for every per-frequency
        /// collection: the setting rows, CodeChipList, BPDataGroupExtend and Register. Those
        /// collections are therefore expected to line up with FrequencyDefaults entry for entry.
        /// Any early return leaves later control groups still bound to the previous frequency, and
        /// also skips the register update and the configure-control refresh at the end.
        /// </summary>
        private void ParamBinding(AddFrequencyModel frequencyModel)
        {
            if (this.FrequencyDefaults == null) return;           
            // IndexOf uses the list's equality, so the model must be an entry of
            // FrequencyDefaults. A model not in the list gives -1 and nothing is changed.
            int index = this.FrequencyDefaults.IndexOf(frequencyModel);
            if (index < 0 || this.ChipCommon == null)
            {
                return;
            }   
            // The chip state is switched to the new index and InitParam runs before any binding is
            // rebuilt. The lists read below are therefore those present after the frequency
            // change.
            this.ChipCommon.SelectIndex = index;
            this.ChipCommon.InitParam(TransferState.FreqChanged);
            
            // Broadcast through the default MvvmLight messenger with an empty string and the token
            // "Notify.UpdatMaxLoad". Only recipients registered for string messages with that
            // token receive it.
            Messenger.Default.Send<string>("", "Notify.UpdatMaxLoad");
            PropertyInfo[] propertyInfos = this.ChipCommon.GetType().GetProperties();

            // Reflection picks the first public property of ChipCommon's runtime type whose
            // DataTypeAttribute, inherited ones included, is BP_2054_ICND2055SettingRow. If no
            // property has it, all control rebinding is skipped, but the register assignment and
            // the refresh at the end still run.
            PropertyInfo propertyInfo = propertyInfos.FirstOrDefault(x =>
            {
                // The ternary turns the attribute check into "True" or "False" and bool.Parse
                // turns it back. The net effect is that the branch is taken only when the property
                // carries at least one DataTypeAttribute.
                if (bool.Parse(x.GetCustomAttributes(typeof(DataTypeAttribute), true) == null
                    || x.GetCustomAttributes(typeof(DataTypeAttribute), true).Length == 0 ? "False" : "True"))
                {
                    DataTypeAttribute type = x.GetCustomAttributes(typeof(DataTypeAttribute), true).FirstOrDefault() as DataTypeAttribute;
                    if (type != null && type.DataTypeEnum == DataTypeEnum.BP_2054_ICND2055SettingRow)
                    {
                        return true;
                    }
                }
                return false;
            });

            if (propertyInfo != null)
            {
                // The as-cast yields null when the value is not an IList. A null or empty list
                // returns at once, before the register assignment and the refresh.
                IList IList=propertyInfo.GetValue(this.ChipCommon, null) as IList;
                if (IList == null || IList.Count <= 0 ||IList==null)
                {
                    return;
                }
                // IList indexing throws if index is past the end; for example, the third frequency
                // (index 2) with only two rows.
                this.selectFre = IList[index];

                // Each branch builds a new binding from the path the control is already bound
                // with. Every control here must therefore already be bound on the property its
                // branch reads, because otherwise GetBindingExpression returns null and reading
                // ParentBinding throws. Only the source changes: the path stays the same but is
                // now resolved against the selected row.
                foreach (Control item in rowDecodings)
                {
                    // Type tests use exact GetType equality. A subclass of these controls
                    // therefore skips these branches and reaches only the final NovaNumberField
                    // check.
                    if (item.GetType() == typeof(NovaComboBox))
                    {
                        // ItemsSource is rebound first and SelectedItem second; both read their
                        // path from the existing binding and both take the selected row as source.
                        Binding bindingItemsSource = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ParentBinding.Path.Path);
                        // TwoWay with PropertyChanged writes each edit back to the row object as
                        // soon as the value changes, rather than on focus loss.
                        bindingItemsSource.Mode = BindingMode.TwoWay;
                        bindingItemsSource.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingItemsSource.Source = this.selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, bindingItemsSource);


                        Binding bindingSelectedItem = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ParentBinding.Path.Path);
                        bindingSelectedItem.Mode = BindingMode.TwoWay;
                        bindingSelectedItem.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingSelectedItem.Source = this.selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, bindingSelectedItem);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock))
                    {
                        Binding bindingTextBlock = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ParentBinding.Path.Path);
                        bindingTextBlock.Mode = BindingMode.TwoWay;
                        bindingTextBlock.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingTextBlock.Source = this.selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, bindingTextBlock);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox))
                    {
                        Binding bindingCheckBox = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ParentBinding.Path.Path);
                        bindingCheckBox.Mode = BindingMode.TwoWay;
                        bindingCheckBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingCheckBox.Source = this.selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, bindingCheckBox);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx))
                    {
                        // NovaNumberFieldEx has its own Value dependency property, so it is tested
                        // before the generic number-field fallback.
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay;
                        bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaNumberBox.Source = this.selectFre;
                        item.SetBinding(NovaNumberFieldEx.ValueProperty, bindingNovaNumberBox);
                    }
                    else if (item.GetBindingExpression(NovaNumberField.ValueProperty) != null)
                    {
                        // Fallback for any other control that is bound on
                        // NovaNumberField.ValueProperty, which here means the alias declared at
                        // the top of the file.
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay;
                        bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaNumberBox.Source = this.selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, bindingNovaNumberBox);
                    }
                }


                foreach (Control item in performanceParams)
                {
                    // Controls that also appear in dataGroupExtendParams are left to the last
                    // loop. That loop binds them to the data-group extension object instead of the
                    // setting row.
                    if (dataGroupExtendParams.Contains(item))
                    {
                        continue;
                    }
                    else if (item.GetType() == typeof(NovaComboBox))
                    {
                        Binding bindingItemsSource = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ParentBinding.Path.Path);
                        bindingItemsSource.Mode = BindingMode.TwoWay;
                        bindingItemsSource.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingItemsSource.Source = this.selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, bindingItemsSource);


                        Binding bindingSelectedItem = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ParentBinding.Path.Path);
                        bindingSelectedItem.Mode = BindingMode.TwoWay;
                        bindingSelectedItem.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingSelectedItem.Source = this.selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, bindingSelectedItem);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock))
                    {
                        Binding bindingTextBox = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ParentBinding.Path.Path);
                        bindingTextBox.Mode = BindingMode.TwoWay;
                        bindingTextBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingTextBox.Source = this.selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, bindingTextBox);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox))
                    {
                        Binding bindingCheckBox = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ParentBinding.Path.Path);
                        bindingCheckBox.Mode = BindingMode.TwoWay;
                        bindingCheckBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingCheckBox.Source = this.selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, bindingCheckBox);
                    }
                    else if (item.GetType() == typeof(NovaTextField))
                    {
                        // NovaTextField is rebound through TextBox.TextProperty, the same property
                        // its existing binding is read from.
                        Binding bindingTextBox = new Binding(item.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.Path.Path);
                        bindingTextBox.Mode = BindingMode.TwoWay;
                        bindingTextBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingTextBox.Source = this.selectFre;
                        item.SetBinding(System.Windows.Controls.TextBox.TextProperty, bindingTextBox);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx))
                    {
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay;
                        bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaNumberBox.Source = this.selectFre; item.SetBinding(NovaNumberFieldEx.ValueProperty, bindingNovaNumberBox);
                    }
                    else if (item.GetType() == typeof(NovaButton))
                    {
                        // Buttons get a fixed path instead of one read from an existing binding:
                        // their Command comes from the row's BtnSettingConfig member.
                        // BindingMode.Default lets the Command property choose the direction.
                        Binding bindingNovaButton = new Binding("BtnSettingConfig");
                        bindingNovaButton.Mode = BindingMode.Default;
                        bindingNovaButton.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaButton.Source = this.selectFre;
                        item.SetBinding(ButtonBase.CommandProperty, bindingNovaButton);
                    }
                    else if (item.GetBindingExpression(NovaNumberField.ValueProperty) != null)
                    {
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay;
                        bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaNumberBox.Source = this.selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, bindingNovaNumberBox);
                    }
                }

                // Decode-chip controls take their source from CodeChipList at the same index.
                // Every branch here also requires an existing binding on the property, so unbound
                // controls of these types are left untouched.
                foreach (Control item in DecodeChipPeformaces)
                {
                    // A null or empty CodeChipList returns from the whole method, skipping the
                    // data-group controls, the register assignment and the refresh. If
                    // DecodeChipPeformaces has no controls, this check never runs.
                    if (this.ChipCommon == null || this.ChipCommon.CodeChipList == null || this.ChipCommon.CodeChipList.Count <= 0)
                    {
                        return;
                    }
                    // The same element is reassigned on each pass; index must be within
                    // CodeChipList or the indexer throws.
                    this.selectFre = this.ChipCommon.CodeChipList[index];

                    if (item.GetType() == typeof(NovaComboBox) && item.GetBindingExpression(ItemsControl.ItemsSourceProperty) != null)
                    {
                        Binding bindingItemsSource = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ParentBinding.Path.Path);
                        bindingItemsSource.Mode = BindingMode.TwoWay;
                        bindingItemsSource.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged; bindingItemsSource.Source = this.selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, bindingItemsSource);


                        Binding bindingSelectedItem = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ParentBinding.Path.Path);
                        bindingSelectedItem.Mode = BindingMode.TwoWay;
                        bindingSelectedItem.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingSelectedItem.Source = this.selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, bindingSelectedItem);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock) && item.GetBindingExpression(NovaTextBlock.TextProp) != null)
                    {
                        Binding bindingTextBlock = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ParentBinding.Path.Path);
                        bindingTextBlock.Mode = BindingMode.TwoWay;
                        bindingTextBlock.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingTextBlock.Source = this.selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, bindingTextBlock);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox) && item.GetBindingExpression(NovaCheckBox.IsCheckedProp) != null)
                    {
                        Binding bindingCheckBox = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ParentBinding.Path.Path);
                        bindingCheckBox.Mode = BindingMode.TwoWay;
                        bindingCheckBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingCheckBox.Source = this.selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, bindingCheckBox);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx) && item.GetBindingExpression(NovaNumberFieldEx.ValueProperty) != null)
                    {
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay;
                        bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaNumberBox.Source = this.selectFre; item.SetBinding(NovaNumberFieldEx.ValueProperty, bindingNovaNumberBox);
                    }
                    else if (item.GetBindingExpression(NovaNumberField.ValueProperty) != null)
                    {
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay; bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged; bindingNovaNumberBox.Source = this.selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, bindingNovaNumberBox);
                    }
                }

                // Data-group extension controls get a source that depends on the receiver card's
                // frequency version.
                foreach (Control item in dataGroupExtendParams)
                {
                    // Cleared for each control, so a null source after the selection below means
                    // "skip" and never reuses the previous loop's object.
                    this.selectFre = null;

                    if (this.ChipCommon == null)
                    {
                        return;
                    }
                    // Versions V3_00_M01, V3_10 and V3_00 share one BPDataGroupExtendV3 object for
                    // every frequency. Other versions use the BPDataGroupExtend entry at the
                    // selected index.
                    if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == Common.Public.Enums.FreVerionEnum.V3_00_M01 ||
                        CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == Common.Public.Enums.FreVerionEnum.V3_10 ||
                        CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == Common.Public.Enums.FreVerionEnum.V3_00)
                    {
                        this.selectFre = this.ChipCommon.BPDataGroupExtendV3;
                    }
                    else if (this.ChipCommon.BPDataGroupExtend?.Count > 0 && index <= this.ChipCommon.BPDataGroupExtend?.Count - 1)
                    {
                        // Guarded by the range check above. With two entries, index 0 or 1 is
                        // used; index 2 gives 2 <= 1, which is false, so selectFre stays null.
                        this.selectFre = this.ChipCommon.BPDataGroupExtend[index];
                    }
                    
                    // Without a source the control keeps whatever binding it had before.
                    if(this.selectFre == null)
                        continue;
                    if (item.GetType() == typeof(NovaComboBox))
                    {
                        Binding bindingItemsSource = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ParentBinding.Path.Path);
                        bindingItemsSource.Mode = BindingMode.TwoWay;
                        bindingItemsSource.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingItemsSource.Source = this.selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, bindingItemsSource);


                        Binding bindingSelectedItem = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ParentBinding.Path.Path);
                        bindingSelectedItem.Mode = BindingMode.TwoWay;
                        bindingSelectedItem.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingSelectedItem.Source = this.selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, bindingSelectedItem);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock))
                    {
                        Binding bindingTextBlock = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ParentBinding.Path.Path);
                        bindingTextBlock.Mode = BindingMode.TwoWay;
                        bindingTextBlock.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingTextBlock.Source = this.selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, bindingTextBlock);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox))
                    {
                        Binding bindingCheckBox = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ParentBinding.Path.Path);
                        bindingCheckBox.Mode = BindingMode.TwoWay;
                        bindingCheckBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingCheckBox.Source = this.selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, bindingCheckBox);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx))
                    {
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay;
                        bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaNumberBox.Source = this.selectFre;
                        item.SetBinding(NovaNumberFieldEx.ValueProperty, bindingNovaNumberBox);
                    }
                    else if (item.GetBindingExpression(NovaNumberField.ValueProperty) != null)
                    {
                        Binding bindingNovaNumberBox = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ParentBinding.Path.Path);
                        bindingNovaNumberBox.Mode = BindingMode.TwoWay;
                        bindingNovaNumberBox.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        bindingNovaNumberBox.Source = this.selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, bindingNovaNumberBox);
                    }
                }
            }
            // Runs whether or not a settings property was found, and reads Register at the same
            // index. The direct cast needs MainWindow to be a UC_FrequencyContent; any other type
            // throws InvalidCastException.
            this.ICND2055_Register = this.ChipCommon.Register[index];
            ((UC_FrequencyContent)this.ChipCommon.MainWindow).UpdataConfigureControls();
        }

        /// <summary>
        /// Checks only bounds and order, never other entries. It returns false on any refusal.
        /// </summary>
        private bool IsValidCurrentFrequency(AddFrequencyModel addFrequency)
        {
            if (addFrequency.FrequencyType == FrequencyTypeEnum.Fixed)
            {
                // Inclusive bounds of 23 to 512: 23 and 512 pass, while 22.9 and 512.5 fail.
                bool flag = addFrequency.FixedValue >= 23f && addFrequency.FixedValue <= 512;
                if (!flag)
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), "数据不正确，范围23.98-512", MessageBoxButton.OK);
                    return false;
                }
            }
            else
            {
                bool isMinValid = addFrequency.RangeValueMin >= 23f && addFrequency.RangeValueMin <= 512;
                bool isMaxValid = addFrequency.RangeValueMax >= 23f && addFrequency.RangeValueMax <= 512;
                // Only on V3_10 does the lower bound for the range minimum drop to 11; the maximum
                // keeps 23 to 512. Example: min 12 with max 60 passes on V3_10 and fails on other
                // versions.
                if(CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == Common.Public.Enums.FreVerionEnum.V3_10)
                {
                    isMinValid = addFrequency.RangeValueMin >= 11f && addFrequency.RangeValueMin <= 512;
                }
                if (!(isMinValid && isMaxValid))
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), "数据不正确，范围23.98-512", MessageBoxButton.OK);
                    return false;
                }

                // An empty or reversed range is refused with no message box: min 60 with max 60
                // returns false silently.
                if (addFrequency.RangeValueMin >= addFrequency.RangeValueMax)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Duplicate test against FrequencyDefaults using exact float equality.
        /// </summary>
        private bool IsExistCurrentFrequency(AddFrequencyModel addFrequency)
        {
            // An empty list returns false here. For a null list this lifted comparison is false,
            // and the null-conditional chain below then yields null, so the method also returns
            // false.
            if (this.FrequencyDefaults?.Count <= 0)
            {
                return false;
            }

            AddFrequencyModel isExistFrequency = this.FrequencyDefaults?.ToList().Find(item =>
            {
                // A match needs the same FrequencyType. Range entries compare both bounds, and
                // fixed entries compare only FixedValue. So a range of 50-60 never matches a fixed
                // 60, and a fixed entry's range fields are ignored.
                if (item.FrequencyType == addFrequency.FrequencyType
                    && addFrequency.FrequencyType == FrequencyTypeEnum.Range
                    && item.RangeValueMax == addFrequency.RangeValueMax
                    && item.RangeValueMin == addFrequency.RangeValueMin)
                {
                    return true;
                }
                else if (item.FrequencyType == addFrequency.FrequencyType
                    && addFrequency.FrequencyType == FrequencyTypeEnum.Fixed
                    && item.FixedValue == addFrequency.FixedValue)
                {
                    return true;
                }
                return false;
            });
            if (isExistFrequency != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true, after a warning, when the custom count with addFrequency added exceeds
        /// eight. When srcFrequency is not null and is custom, it is taken out of the count.
        /// </summary>
        private bool IsNumOverCurrentFrequency(AddFrequencyModel srcFrequency, AddFrequencyModel addFrequency)
        {
            ///base-5.0需求： 限制8组，自定义的限制8组。（超过则弹出警告弹窗，在警告弹窗进行保存操作）
            ///base-5.0需求：且要求自定义的帧频个数是除去常用的帧频的个数，才需要限制。
            float[] BaseCurrentFrequency = new float[] { 24, 25, 30, 48, 50, 60, 72, 75, 100, 120, 144, 240 };
            // An empty list returns false before any counting.
            if (this.FrequencyDefaults?.Count <= 0)
            {
                return false;
            }
            // Existing entries are counted only when the list already has eight or more. Below
            // that the count starts at 0 and changes by at most one, so the result is false.
            int customizeNum = 0, maxNum = 8;
            if (!(this.FrequencyDefaults.Count < maxNum))
            {
                for (int i = 0; i < FrequencyDefaults.Count; i++)
                {
                    // An entry counts as custom when its FixedValue is not exactly one of the
                    // twelve listed rates. Range entries are judged by FixedValue as well.
                    if (!BaseCurrentFrequency.Contains(FrequencyDefaults[i].FixedValue))
                    {
                        customizeNum++;
                    }
                }
            }
            // The candidate adds one to the count when its FixedValue is not a common rate.
            if (addFrequency != null && !BaseCurrentFrequency.Contains(addFrequency.FixedValue))
            {
                customizeNum++;
            }

            // The entry being replaced gives its slot back when it was custom, so swapping one
            // custom value for another leaves the count unchanged.
            if (srcFrequency != null && !BaseCurrentFrequency.Contains(srcFrequency.FixedValue))
            {
                customizeNum--;
            }
            // Example: ten entries, three at common rates, give 7 custom; adding 100.5 makes 8,
            // which is not over 8 and passes. With 8 custom already, adding another makes 9 and is
            // refused.
            if (customizeNum > maxNum)
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), "自定义帧频不能超过8组！", MessageBoxButton.OK);               
                return true;
            }
            else
            {
                return false;
            }            
        }               
    }
}
