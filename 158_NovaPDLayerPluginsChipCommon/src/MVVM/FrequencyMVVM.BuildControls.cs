/*
 * Builds WPF input controls by reflection from the properties of a settings type that carry a
 * FrequencyAttribute subtype, and binds each control to the same property on a given instance.
 * SetProperty<T> walks the marked properties in Group order and picks a control kind from each
 * attribute's ParamTypeEnum. It labels the control from the attribute text or a resource key, then
 * files it by group into the shared globals, performanceParams, decodeChipPeformaces and
 * dataGroupExtendParams collections. List properties are built by recursing into their first
 * element, which is also stored in selectFre. After every control of a level exists, a second pass
 * links controls to each other: IsEnabled follows a named checkbox's IsChecked, and a number
 * field's MaxValue follows a named control's Text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using GalaSoft.MvvmLight;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.UI.Wpf.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class FrequencyMVVM : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Returns the label width factor it used, which is the longest attribute name plus 2,
        /// capped at 10. The controls themselves are returned only through the group collections it
        /// fills, not through this value, and a nested call's return value is discarded.
        /// </summary>
        private int SetProperty<T>(Type type, object instance) where T : FrequencyAttribute
        {
            // Checked before any reflection, so nothing is built or added to the shared
            // collections when the receiver card object is null.
            if (CommonConstValue.Instance.ReceiverCardInstance == null)
                throw new Exception("四代接收卡对象为Null");

            int maxNameLen = -1;
            // Keeps only properties with at least one T attribute. OrderBy on the first
            // attribute's Group sets the order in which controls are appended to each collection,
            // and because OrderBy is stable, equal groups keep the order GetProperties returned.
            PropertyInfo[] properties = type.GetProperties().Where(p => p.GetCustomAttributes(typeof(T), true) != null && p.GetCustomAttributes(typeof(T), true).Length > 0).OrderBy(p => ((p.GetCustomAttributes(typeof(T), true).FirstOrDefault()) as FrequencyAttribute)?.Group).ToArray();
            foreach (var property in properties)
            {
                if (property.GetCustomAttributes(typeof(T), true) == null || property.GetCustomAttributes(typeof(T), true).Length == 0)
                    continue;
                FrequencyAttribute att = property.GetCustomAttributes(typeof(T), true).FirstOrDefault() as T;
                if (property.GetCustomAttributes(true).Any() && att != null)
                {
                    // Only the name length is measured here, not the localized label, so a
                    // translated label can be longer than the width computed from it.
                    maxNameLen = Math.Max(maxNameLen, att.Name.Length);//求出Name的最大字符长度
                }
            }
            // Example: a longest name of 4 characters gives 6, so labels are 6 * 15 = 90 wide. A
            // longest name of 12 gives 14, which is capped to 10, so labels are 150 wide. With no
            // marked properties the starting value of -1 yields 1.
            maxNameLen = maxNameLen + 2;
            maxNameLen = Math.Min(10, maxNameLen);
            // Maps each dependent control to the BindProName of the checkbox that should drive its
            // IsEnabled. The dictionary is local, so these links resolve only among controls built
            // at this recursion level.
            Dictionary<Control, string> dicIsEnablaExpression = new Dictionary<Control, string>();//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
            // Looks up checkboxes by BindProName and is filled only in the CheckBox case. When
            // several checkboxes share a name, the first one is kept.
            Dictionary<string, Control> dicExpCtrl = new Dictionary<string, Control>();//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
            foreach (var property in properties)
            {
                // Matches any List<> property by its generic type name. Because properties was
                // filtered to those carrying T, a list reached here also gets its own control
                // further down, after the recursion into its element type.
                if (property.PropertyType.Name == "List`1")
                {
                    Type[] types = property.PropertyType.GetGenericArguments();
                    object val = property.GetValue(instance, null);
                    // A null list skips this property entirely, including its own control. An
                    // empty list skips only the recursion.
                    if (val == null)
                        continue;
                    if (val is System.Collections.IList)
                    {
                        var list = val as System.Collections.IList;
                        if (list != null && list.Count > 0)
                        {
                            // selectFre is overwritten by every non-empty list visited, so after
                            // the build it holds the first element of the last list reached. The
                            // recursive call adds its controls to the same shared collections as
                            // this level.
                            selectFre = list[0];
                            SetProperty<T>(types[0], selectFre);
                        }
                    }
                }

                if (property.GetCustomAttributes(typeof(T), true) == null ||
                    property.GetCustomAttributes(typeof(T), true).Length == 0)
                    continue;
                T att = property.GetCustomAttributes(typeof(T), true).FirstOrDefault() as T;

                if (property.GetCustomAttributes(true).Any() && att != null)
                {
                    Control usc = null;
                    // ParamTypeEnum picks the control kind. Any value without its own case below
                    // produces a NovaNumberField.
                    switch (att.ParamTypeEnum)
                    {
                        case ParamTypeEnum.Option:
                            // The label is Name plus ": " when SourceKeyName is empty, otherwise
                            // the GetLangStrEx result for Name and SourceKeyName. DescWidth is
                            // maxNameLen * 15, so every control at this level shares one label
                            // width. The title tip is forced visible whenever the text block
                            // description is visible.
                            NovaComboBox combox = new NovaComboBox()
                            {
                                Desc = att.SourceKeyName == "" ? att.Name + ": " : (LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName) + ": "),
                                DescForeground = Brushes.Black,
                                IsEnabled = att.IsEnable,
                                DescWidth = new GridLength(maxNameLen * 15),
                                Height = 25,
                                Margin = new Thickness(0, 4, 15, 4),
                                DisplayMemberPath = att.DisplayName,
                                Name = att.BindProName,
                                Visibility = att.ParamVisibility,
                                TitleTipVisibility = att.TextBlockDescVisibility == Visibility.Visible ? Visibility.Visible : att.TitleTipVisibility,
                            };

                            // With a resource key, SetResourceReference ties the label to that
                            // resource entry, so it follows the resource rather than the static
                            // text set just above.
                            if (att.SourceKeyName != "")
                                combox.SetResourceReference(NovaComboBox.DescProp, att.SourceKeyName);

                            // The type must declare a companion property named after this one plus
                            // "_ItemSourse" to supply the items. Without it, pInfo is null and
                            // reading pInfo.Name throws.
                            PropertyInfo pInfo = type.GetProperty(property.Name + "_ItemSourse");
                            Binding b = new Binding(pInfo.Name);
                            b.Mode = BindingMode.TwoWay;
                            b.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                            // The binding Source is the instance itself rather than a DataContext,
                            // so each control reaches its own object directly, even when it was
                            // built from a list element.
                            b.Source = instance;

                            combox.SetBinding(ItemsControl.ItemsSourceProperty, b);

                            Binding b1 = new Binding(property.Name);
                            b1.Mode = BindingMode.TwoWay;
                            b1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                            b1.Source = instance;
                            // The selected item writes back to the property as soon as it changes,
                            // because of the TwoWay mode and the PropertyChanged trigger.
                            combox.SetBinding(Selector.SelectedItemProperty, b1);

                            // The control is only recorded here and linked after the loop, because
                            // the checkbox it names may come later in Group order.
                            if (!string.IsNullOrWhiteSpace(att.IsEnableBindingElementName))//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
                                dicIsEnablaExpression.Add(combox, att.IsEnableBindingElementName);

                            usc = combox;

                            break;
                        case ParamTypeEnum.TextBlock:
                            // The TextBlock case has no IsEnabled link, so its enabled state stays
                            // at att.IsEnable.
                            NovaTextBlock txtblock = new NovaTextBlock()
                            {
                                Desc = att.SourceKeyName == "" ? att.Name + ": " : (LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName) + ": "),
                                DescForeground = Brushes.Black,
                                IsEnabled = att.IsEnable,
                                DescWidth = new GridLength(maxNameLen * 15),
                                MinValue = (decimal)att.MinValue,
                                MaxValue = (decimal)att.MaxValue,
                                Margin = new Thickness(0, 4, 15, 4),
                                Height = 25,
                                TextForeground = Brushes.Black,
                                Unit = " " + att.Unit,
                                Name = att.BindProName,
                                DescTipVisibility = att.TextBlockDescVisibility,
                                DescTip = string.IsNullOrWhiteSpace(att.TextBlockDesc) ? string.Empty : LangStrResource.ModeBase.GetLangStrEx(att.TextBlockDesc, att.TextBlockDesc),
                                Visibility = att.ParamVisibility,
                                TextMaxWidth = att.TextMaxWidth,
                            };

                            if (att.SourceKeyName != "")
                                txtblock.SetResourceReference(NovaTextBlock.DescProp, att.SourceKeyName);
                            Binding b2 = new Binding(property.Name);
                            // BindingMode.Default uses whatever default mode TextProp declares,
                            // unlike the explicit TwoWay used by the other editable controls.
                            b2.Mode = BindingMode.Default;
                            b2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                            b2.Source = instance;

                            txtblock.SetBinding(NovaTextBlock.TextProp, b2);

                            usc = txtblock;
                            break;
                        case ParamTypeEnum.CheckBox:
                            NovaCheckBox chk = new NovaCheckBox()
                            {
                                Desc = att.SourceKeyName == "" ? att.Name + ": " : (LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName) + ": "),
                                IsEnabled = att.IsEnable,
                                DescWidth = new GridLength(maxNameLen * 15),
                                Margin = new Thickness(0, 4, 15, 4),
                                Height = 25,
                                Name = att.BindProName,
                                DescTipVisibility = att.TextBlockDescVisibility,
                                DescTip = string.IsNullOrWhiteSpace(att.TextBlockDesc) ? string.Empty : LangStrResource.ModeBase.GetLangStrEx(att.TextBlockDesc, att.TextBlockDesc),
                                Visibility = att.ParamVisibility,
                            };

                            if (att.SourceKeyName != "")
                                chk.SetResourceReference(NovaCheckBox.DescProp, att.SourceKeyName);
                            Binding b4 = new Binding(property.Name);
                            b4.Mode = BindingMode.TwoWay;
                            b4.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                            b4.Source = instance;
                            chk.SetBinding(NovaCheckBox.IsCheckedProp, b4);

                            usc = chk;

                            // Only checkboxes register here, so only a checkbox can drive another
                            // control's IsEnabled.
                            if (!dicExpCtrl.ContainsKey(att.BindProName))
                                dicExpCtrl.Add(att.BindProName, chk);//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
                            break;
                        case ParamTypeEnum.TextBox:
                            NovaTextField txBox = new NovaTextField()
                            {
                                Desc = att.SourceKeyName == "" ? att.Name + ": " : (LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName) + ": "),
                                DescForeground = Brushes.Black,
                                IsEnabled = att.IsEnable,
                                DescWidth = new GridLength(maxNameLen * 15),
                                Margin = new Thickness(0, 4, 15, 4),
                                Height = 25,
                                Name = att.BindProName,
                                Visibility = att.ParamVisibility
                            };
                            if (att.SourceKeyName != "")
                                txBox.SetResourceReference(NovaTextField.DescProp, att.SourceKeyName);
                            Binding b3 = new Binding(property.Name);
                            b3.Mode = BindingMode.TwoWay;
                            b3.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                            b3.Source = instance;
                            txBox.SetBinding(TextBox.TextProperty, b3);
                            usc = txBox;

                            if (!string.IsNullOrWhiteSpace(att.IsEnableBindingElementName))//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
                                dicIsEnablaExpression.Add(txBox, att.IsEnableBindingElementName);

                            break;
                        case ParamTypeEnum.Button:
                            // Buttons take no colon suffix and a fixed width of 125, so maxNameLen
                            // does not affect them.
                            Common.Controls.NovaButton btn = new Common.Controls.NovaButton()
                            {
                                Text = att.SourceKeyName == "" ? att.Name : LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName),
                                IsEnabled = att.IsEnable,
                                Margin = new Thickness(0, 4, 15, 4),
                                Height = 25,
                                Width = 125,
                                Name = att.BindProName,
                                Visibility = att.ParamVisibility,
                                IsVer = Common.Controls.ButtonStyle.HalfRadius
                            };
                            if (att.SourceKeyName != "")
                                btn.SetResourceReference(Common.Controls.NovaButton.TextProperty, att.SourceKeyName);
                            Binding b5 = new Binding(property.Name);
                            b5.Mode = BindingMode.Default;
                            b5.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                            b5.Source = instance;
                            btn.SetBinding(TextBox.TextProperty, b5);
                            usc = btn;

                            if (!string.IsNullOrWhiteSpace(att.IsEnableBindingElementName))//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
                                dicIsEnablaExpression.Add(btn, att.IsEnableBindingElementName);

                            break;
                        default:
                            // The number field uses maxNameLen * 15 as TxtWidth and the
                            // attribute's StepValue as its step range. MinValue and MaxValue are
                            // only initial limits, since MaxValue may be rebound in the pass after
                            // the loop.
                            Common.Controls.NovaNumberField num = new Common.Controls.NovaNumberField()
                            {
                                NumberFieldDesc = att.SourceKeyName == "" ? att.Name + ": " : (LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName) + ": "),
                                Unit = att.Unit,
                                MinValue = (decimal)att.MinValue,
                                MaxValue = (decimal)att.MaxValue,
                                Height = 25,
                                TxtWidth = maxNameLen * 15,
                                IsEnabled = att.IsEnable,
                                ValueModifyRange = (decimal)att.StepValue,
                                Margin = new Thickness(0, 4, 15, 4),
                                Name = att.BindProName,
                                VerifyMode = att.VerifyMode,
                                Visibility = att.ParamVisibility,
                                TitleTipVisibility = att.TitleTipVisibility,
                            };

                            // Raised before any binding, resource reference or tooltip is set, so
                            // handlers see the control with only its initializer values. Nothing
                            // happens when no handler is attached.
                            if (num.TitleTipVisibility == Visibility.Visible)
                                ControlCreationRequested?.Invoke(num);

                            if (att.SourceKeyName != "")
                                num.SetResourceReference(Common.Controls.NovaNumberField.NumberFieldDescProperty, att.SourceKeyName);
                            Binding b6 = new Binding(property.Name);
                            b6.Mode = BindingMode.TwoWay;
                            b6.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                            b6.Source = instance;

                            num.SetBinding(Common.Controls.NovaNumberField.ValueProperty, b6);
                            usc = num;

                            if (!string.IsNullOrWhiteSpace(att.IsEnableBindingElementName))//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
                                dicIsEnablaExpression.Add(num, att.IsEnableBindingElementName);

                            // dicBindingMaxValue is not local, so entries added by a nested call
                            // are still present when the outer call's max-value pass runs.
                            if (!string.IsNullOrWhiteSpace(att.IsMaxValueBindingElementName))//新增对某些控制接收卡功能是否可用，采用类似控件间绑定方式实现
                                dicBindingMaxValue.Add(num, att.IsMaxValueBindingElementName);

                            break;
                    }
                    // Keeps the attribute on the control, so the attribute that produced a control
                    // can be read back from it.
                    usc.Tag = att;

                    if ((!string.IsNullOrEmpty(att.TipKeyName)) || (!string.IsNullOrEmpty(att.StrToolTip)))
                    {
                        // When TipKeyName is empty, StrToolTip is used as it stands. Otherwise
                        // StrToolTip is looked up with TipKeyName. In both cases any tooltip the
                        // control already had is appended.
                        usc.ToolTip = (att.TipKeyName == "") ? (att.StrToolTip + usc.ToolTip) : (LangStrResource.ModeBase.GetLangStrEx(att.StrToolTip, att.TipKeyName) + usc.ToolTip);
                    }
                    else
                    {
                        // With no tip text or key, the hover tooltip falls back to the localized
                        // label name.
                        usc.ToolTip = LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName);
                    }

                    // The blocks below override the tooltip chosen above for controls that show a
                    // separate tip. The tip text moves into TitleTip or DescTip, and the hover
                    // tooltip is reset to the localized name.
                    if ((usc is Common.Controls.NovaNumberField) && ((usc as Common.Controls.NovaNumberField).TitleTipVisibility == Visibility.Visible))
                    {
                        (usc as Common.Controls.NovaNumberField).TitleTip = LangStrResource.ModeBase.GetLangStrEx(att.TipKeyName, att.TipKeyName);
                        usc.ToolTip = LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName);
                    }

                    // DescTip is recomputed with the same expression as in the initializer, so the
                    // result matches what was set at creation.
                    if ((usc is NovaCheckBox) && ((usc as NovaCheckBox).DescTipVisibility == Visibility.Visible))
                    {
                        (usc as NovaCheckBox).DescTip = string.IsNullOrWhiteSpace(att.TextBlockDesc) ? string.Empty : LangStrResource.ModeBase.GetLangStrEx(att.TextBlockDesc, att.TextBlockDesc);
                        usc.ToolTip = LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName);
                    }
                    if ((usc is NovaTextBlock) && ((usc as NovaTextBlock).DescTipVisibility == Visibility.Visible))
                    {
                        (usc as NovaTextBlock).DescTip = string.IsNullOrWhiteSpace(att.TextBlockDesc) ? string.Empty : LangStrResource.ModeBase.GetLangStrEx(att.TextBlockDesc, att.TextBlockDesc);
                        usc.ToolTip = LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName);
                    }
                    if ((usc is NovaComboBox) && ((usc as NovaComboBox).TitleTipVisibility == Visibility.Visible))
                    {
                        // TextBlockDesc is preferred over TipKeyName. If both are empty, TitleTip
                        // keeps whatever value it already had.
                        if (!string.IsNullOrWhiteSpace(att.TextBlockDesc))
                            (usc as NovaComboBox).TitleTip = LangStrResource.ModeBase.GetLangStrEx(att.TextBlockDesc, att.TextBlockDesc);
                        else if (!string.IsNullOrEmpty(att.TipKeyName))
                            (usc as NovaComboBox).TitleTip = LangStrResource.ModeBase.GetLangStrEx(att.TipKeyName, att.TipKeyName);
                      
                        usc.ToolTip = LangStrResource.ModeBase.GetLangStrEx(att.Name, att.SourceKeyName);
                    }

                    // A group value without a case here still gets a control, but that control is
                    // not stored in any collection.
                    switch (att.FreqyencyGroupEnum)
                    {
                        case FreqyencyGroupEnum.Global:
                            usc.FontSize = 12;
                            // A global control enters globals only if it is visible and is either
                            // unflagged or the global extend switch is on. For example, a flagged
                            // control with the switch off is left out of globals but still goes
                            // into dataGroupExtendParams below.
                            if (((Common.Params.ConstFunctionList.Instance.IsBPDataGroupExtend && att.IsBPDataGroupExtend) || (!att.IsBPDataGroupExtend)) && usc.Visibility == Visibility.Visible)
                                globals.Add(usc);
                            if (att.IsBPDataGroupExtend)
                                dataGroupExtendParams.Add(usc);
                            break;
                        // Both performance groups share one collection, and their visibility is
                        // not checked.
                        case FreqyencyGroupEnum.ReceiveChipPerformace:
                        case FreqyencyGroupEnum.OtherChipPerformace:
                            performanceParams.Add(usc);
                            if (att.IsBPDataGroupExtend)
                                dataGroupExtendParams.Add(usc);
                            break;
                        case FreqyencyGroupEnum.DecodeChipPerformace:
                            decodeChipPeformaces.Add(usc);
                            break;
                    }
                }
            }

            // Runs once every control of this level exists. A name with no matching checkbox
            // leaves the control at att.IsEnable, while a match replaces that value with a binding
            // to the checkbox's IsChecked.
            foreach (var item in dicIsEnablaExpression)
            {
                if (dicExpCtrl.ContainsKey(item.Value))
                {
                    item.Key.SetBinding(UIElement.IsEnabledProperty, new Binding("IsChecked") { Source = dicExpCtrl[item.Value] });
                }
            }
            // Each number field that names a maximum source is bound to that control's Text. The
            // search looks through globals first, then performanceParams, matching on the
            // control's Name.
            foreach (var item in dicBindingMaxValue)
            {
                // Records only whether the globals search succeeded, and so decides whether the
                // performanceParams fallback runs.
                bool isBinded = false;
                foreach (var thisCtrl in globals)
                {
                    // A name match on a control that is neither a text block nor a number field
                    // does not stop the search, so a later control with the same name can still
                    // match.
                    if (thisCtrl.Name == item.Value)
                    {
                        if (thisCtrl is NovaTextBlock)
                        {
                            item.Key.SetBinding(Common.Controls.NovaNumberField.MaxValueProperty, new Binding("Text") { Source = thisCtrl as NovaTextBlock });
                            isBinded = true;
                            break;
                        }
                        else if (thisCtrl is Common.Controls.NovaNumberField)
                        {
                            item.Key.SetBinding(Common.Controls.NovaNumberField.MaxValueProperty, new Binding("Text") { Source = thisCtrl as Common.Controls.NovaNumberField });
                            isBinded = true;
                            break;
                        }
                    }
                }
                // Hidden global controls were never added to globals and are not in
                // performanceParams, so they can never be found as a source. An unmatched field
                // keeps att.MaxValue.
                if (!isBinded)
                {
                    foreach (var thisCtrl in performanceParams)
                    {
                        if (thisCtrl.Name == item.Value)
                        {
                            if (thisCtrl is NovaTextBlock)
                            {
                                item.Key.SetBinding(Common.Controls.NovaNumberField.MaxValueProperty, new Binding("Text") { Source = thisCtrl as NovaTextBlock });
                                break;
                            }
                            else if (thisCtrl is Common.Controls.NovaNumberField)
                            {
                                item.Key.SetBinding(Common.Controls.NovaNumberField.MaxValueProperty, new Binding("Text") { Source = thisCtrl as Common.Controls.NovaNumberField });
                                break;
                            }
                        }
                    }
                }
            }

            // Set from the shared decode collection. After a nested call sets it, the outer call
            // sets it again from the same collection at its end.
            if (decodeChipPeformaces != null && decodeChipPeformaces.Count > 0)
            {
                DecodeParamVisibility = Visibility.Visible;
            }
            else
                DecodeParamVisibility = Visibility.Collapsed;
            // Returns the capped factor, not the pixel width. The pixel width is this value times
            // 15.
            return maxNameLen;
        }

    }
}
