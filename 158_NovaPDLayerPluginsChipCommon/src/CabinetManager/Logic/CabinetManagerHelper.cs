/*
 * Releases the WPF and view-model resources held by the chips of the shared receiver card when the
 * cabinet detail view is torn down. ReleaseCabinetDetailResources checks the shared card and hands
 * it to ClearReceiverCardOfExportStep, which walks the chip list. For each chip it clears the
 * chip's references, empties and disposes the FrequencyMVVM behind its main window, and releases
 * that window's visual tree. It then nulls the chip's MainWindow and its list slot. The card's
 * module info is dropped once the loop ends.
 */
using ChipCommon.Interfaces;
using Commom.Helper;
using Common.Controls;
using Common.Log;
using Common.Params;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System;
using System.Windows;

namespace CabinetManager.Logic
{
    public static class CabinetManagerHelper
    {
        /// <summary>
        /// 释放箱体详情占用的资源
        /// </summary>
        public static void ReleaseCabinetDetailResources()
        {
            // Runs only when the shared receiver card exists and holds at least one chip.
            // Otherwise nothing is released and the child title keeps its value.
            if (CommonConstValue.Instance.ReceiverCardInstance != null
                && CommonConstValue.Instance.ReceiverCardInstance.ChipList != null
                && CommonConstValue.Instance.ReceiverCardInstance.ChipList.Count > 0)
            {
                // A failure while clearing is logged at Error level and not rethrown, so the child
                // title below is still reset even when release stops partway through the list.
                try
                {
                    ClearReceiverCardOfExportStep(CommonConstValue.Instance.ReceiverCardInstance);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(new MsgInfo() { ErrLevel = ErrLevel.Error, Content = ex.Message });
                }
                ConstValue.ChildTitleName = string.Empty;
            }
        }

        public static void ClearReceiverCardOfExportStep(this ReceiverCard item)
        {
            // When ChipList is null, ChipList?.Count is null and the comparison is false, so the
            // loop is skipped and only ModuleInfos is cleared. Slots are set to null rather than
            // removed, so the count stays fixed while the loop runs.
            for (int i = 0; i < item.ChipList?.Count; i++)
            {
                IChipCommon chip = item.ChipList[i] as IChipCommon;
                // Entries that are not IChipCommon, including slots already set to null, are left
                // in place.
                if (chip == null)
                    continue;

                chip.ClearReference();
                FrequencyMVVM frequencyVM = chip.MainWindow?.DataContext as FrequencyMVVM;
                // A chip whose main window has no FrequencyMVVM context keeps its MainWindow and
                // its list slot, because the nulling at the end of the loop body is never reached.
                if (frequencyVM == null)
                    continue;

                frequencyVM.ClearBuild();
                if (frequencyVM.Globals?.Count > 0)
                {
                    foreach (System.Windows.Controls.Control control in frequencyVM.Globals)
                    {
                        FrameworkElementHelper.ReleseElement(control);
                    }
                }
                frequencyVM.Globals = null;

                if (frequencyVM.RowDecodings?.Count > 0)
                {
                    foreach (System.Windows.Controls.Control control in frequencyVM.RowDecodings)
                    {
                        FrameworkElementHelper.ReleseElement(control);
                    }
                }
                frequencyVM.RowDecodings = null;

                if (frequencyVM.PerformanceParams?.Count > 0)
                {
                    foreach (System.Windows.Controls.Control control in frequencyVM.PerformanceParams)
                    {
                        FrameworkElementHelper.ReleseElement(control);
                    }
                }
                frequencyVM.PerformanceParams = null;
                frequencyVM.DecodeChipPeformaces = null;
                frequencyVM.FrequencyDefaults.Clear();
                frequencyVM.Registers.Clear();

                // ICND2055_Register is read without a null check, so every FrequencyMVVM that
                // reaches this point must carry one.
                var registerControl = frequencyVM.ICND2055_Register.UC_Resister;
                if (registerControl != null)
                    FrameworkElementHelper.ReleseElement(registerControl);
                frequencyVM.ICND2055_Register.Registers.Clear();
                frequencyVM.ICND2055_Register = null;
                frequencyVM.SelectFrequency = null;
                frequencyVM.ChipCommon = null;
                frequencyVM.Dispose();

                // Only a UC_FrequencyContent main window has its visual children released, and
                // then itself. For any other window type, the chip keeps its MainWindow and list
                // slot.
                UC_FrequencyContent content = chip.MainWindow as UC_FrequencyContent;
                if (content == null)
                    continue;

                var children = ExtensionsHelper.GetVisualChilds<FrameworkElement>(content);
                foreach (FrameworkElement child in children)
                {
                    FrameworkElementHelper.ReleseElement(child);
                }
                FrameworkElementHelper.ReleseElement(content);

                (frequencyVM as IDisposable)?.Dispose();
                chip.MainWindow = null;
                item.ChipList[i] = null;
            }

            // Runs for every card that gets here, including one whose chip list is null.
            item.ConstData.CabinetConstructionInfo.ModuleInfos = null;
        }
    }
}
