/*
 * Loads a chip object into the frequency view model and later tears that state down. Both
 * LoadFrenquency overloads run the same sequence: InitParam on the chip and its decode chip,
 * SetProperty for members tagged with FrequencyAttribute, copying the chip's default frequencies,
 * then AfterInitParam. Only the first overload also processes the data group extensions.
 * ClearBuild strips values and bindings from the generated control collections and empties the
 * ChipManager JS pool. Dispose unsubscribes events and releases every collection and the chip
 * reference.
 */
using ChipCommon;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Controls;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.ImageQuality.Interface;
using Common.Log;
using Common.Params;
using ConstValue = Common.Params.ConstValue;
using Common.Public.Enums;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.ControllerMode;
using Singleton;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using BRARARIO.ControllerNetworkLayer;
using System.Data;
using System.Xaml;
using LangStrResource;
using System.Windows.Threading;
using Common.Public;
using Commom.Helper;
using ScanBoardAccessor;
using Nova.Base.SplashToWPF;

using NovaNumberField = Common.Controls.NovaNumberField;
using NovaButton = Common.Controls.NovaButton;
namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class FrequencyMVVM : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Picks the decode chip from CodeChipList and the extension from BPDataGroupExtend using
        /// the chip's SelectIndex. Returns null for a null chip, otherwise the same instance it was
        /// given.
        /// </summary>
        public IChipCommon LoadFrenquency(IChipCommon chipCommon, TransferState transferState)
        {
            if (chipCommon == null)
                return null;
            // Stored on the view model; Dispose sets it back to null.
            this.chipCommon = chipCommon;
            chipCommon.InitParam(transferState);
            // The decode chip is initialized only when SelectIndex is below the list count and
            // that entry is set. For example, with 2 entries a SelectIndex of 2 skips this step
            // and the matching AfterInitParam below.
            if (chipCommon?.CodeChipList?.Count > 0 && chipCommon.SelectIndex < chipCommon?.CodeChipList?.Count && chipCommon.CodeChipList[chipCommon.SelectIndex] != null)
            {
                (chipCommon.CodeChipList[chipCommon.SelectIndex] as IDecodeChipCommon).InitParam(transferState);
            }

            // Runs after InitParam, so the chip's FrequencyAttribute members are processed once
            // the chip has been initialized. GetType gives the runtime type, so attributes on the
            // concrete chip class are found.
            SetProperty<FrequencyAttribute>(chipCommon.GetType(), chipCommon);

            if (chipCommon != null && chipCommon?.CodeChipList?.Count > 0 && chipCommon.SelectIndex < chipCommon?.CodeChipList?.Count && chipCommon.CodeChipList[chipCommon.SelectIndex] != null)
            {
                var codeChip = chipCommon.CodeChipList[chipCommon.SelectIndex];
                // Uses the decode chip's own runtime type, so its FrequencyAttribute members are
                // handled separately from the chip's.
                SetProperty<FrequencyAttribute>(codeChip.GetType(), codeChip);
            }
            // ElementAtOrDefault returns null for an index past the end, so no count check against
            // SelectIndex is needed. With 1 entry and SelectIndex 3, the block is skipped. The
            // entry must also implement IBPDataGroupExtend.
            if (chipCommon?.BPDataGroupExtend?.Count > 0 && (chipCommon.BPDataGroupExtend.ElementAtOrDefault(chipCommon.SelectIndex) as IBPDataGroupExtend) != null)
            {
                var dataGroupExtend = chipCommon.BPDataGroupExtend.ElementAtOrDefault(chipCommon.SelectIndex) as IBPDataGroupExtend;

                // Each extension goes through init, SetProperty, then AfterInitParam, the same
                // order the chip itself follows.
                dataGroupExtend.InitParam(transferState);
                SetProperty<FrequencyAttribute>(dataGroupExtend.GetType(), dataGroupExtend);

                dataGroupExtend.AfterInitParam();
            };
            // The V3 extension is handled on its own, so it can be processed together with a list
            // entry in one load.
            if (chipCommon.BPDataGroupExtendV3 != null)
            {
                (chipCommon.BPDataGroupExtendV3 as IBPDataGroupExtend).InitParam(transferState);
                SetProperty<FrequencyAttribute>(chipCommon.BPDataGroupExtendV3.GetType(), chipCommon.BPDataGroupExtendV3);

                (chipCommon.BPDataGroupExtendV3 as IBPDataGroupExtend).AfterInitParam();
            }
            // Clearing before refilling keeps repeated loads from piling up defaults from earlier
            // chips.
            FrequencyDefaults?.Clear();
            foreach (var m in chipCommon.FrequencyDefaults)
            {
                FrequencyDefaults.Add(m);
            }
            // The first default becomes the selection. If the chip has no defaults,
            // SelectFrequency keeps whatever value it had before.
            if (FrequencyDefaults != null && FrequencyDefaults.Count > 0) SelectFrequency = FrequencyDefaults[0];
            // The chip's AfterInitParam runs only after all bindings are set and the defaults are
            // copied. The decode chip's AfterInitParam follows right after, under the same index
            // guard as its InitParam.
            chipCommon.AfterInitParam();

            if (chipCommon?.CodeChipList?.Count > 0 && chipCommon.SelectIndex < chipCommon?.CodeChipList?.Count && chipCommon.CodeChipList[chipCommon.SelectIndex] != null)
            {
                (chipCommon.CodeChipList[chipCommon.SelectIndex] as IDecodeChipCommon).AfterInitParam();
            }

            boxName = CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.FilePropertySet.Name;//获取指定的箱体名

            global::ChipCommon.Attributes.ChipPluginAttribute plugin = chipCommon.ChipPlugin;
            // Only NoVersion turns adding off. A null ChipPlugin makes the comparison false, so
            // adding stays enabled.
            if (plugin?.VsFreqVersion == Common.Public.Enums.FreVerionEnum.NoVersion)
            {
                IsEnableAddFre = false;
            }
            else
            {
                IsEnableAddFre = true;
            }

            return chipCommon;
        }
        /// <summary>
        /// Uses the decode chip passed in instead of one taken from CodeChipList, and does not
        /// touch the data group extensions. The chip reference is stored before the null check, so
        /// a null chip also clears the stored reference.
        /// </summary>
        public IChipCommon LoadFrenquency(IChipCommon chipCommon, IDecodeChipCommon decodeChip, TransferState transferState)
        {
            this.chipCommon = chipCommon;
            if (chipCommon == null)
                return null;
            chipCommon.InitParam(transferState);

            SetProperty<FrequencyAttribute>(chipCommon.GetType(), chipCommon);
            // A null decode chip returns null after the chip was already initialized and bound. In
            // that case FrequencyDefaults, SelectFrequency, boxName and IsEnableAddFre are left as
            // they were.
            if (decodeChip == null)
                return null;
            decodeChip?.InitParam(transferState);
            SetProperty<FrequencyAttribute>(decodeChip.GetType(), decodeChip);

            FrequencyDefaults?.Clear();
            foreach (var m in chipCommon.FrequencyDefaults)
            {
                FrequencyDefaults.Add(m);
            }
            if (FrequencyDefaults != null && FrequencyDefaults.Count > 0) SelectFrequency = FrequencyDefaults[0];
            // Unlike the first overload, no AfterInitParam is called on the decode chip here.
            chipCommon.AfterInitParam();

            boxName = CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.FilePropertySet.Name;//获取指定的箱体名

            global::ChipCommon.Attributes.ChipPluginAttribute plugin = chipCommon.ChipPlugin;
            if (plugin?.VsFreqVersion == Common.Public.Enums.FreVerionEnum.NoVersion)
            {
                IsEnableAddFre = false;
            }
            else
            {
                IsEnableAddFre = true;
            }

            return chipCommon;
        }
        /// <summary>
        /// ClearValue drops each control's local value and any binding on the listed dependency
        /// properties. This detaches the generated controls from the chip objects they were bound
        /// to.
        /// </summary>
        public void ClearBuild()
        { 

            foreach (var global in globals)
            {
                global.ClearValue(NovaNumberField.MaxValueProperty);
                global.ClearValue(NovaNumberField.ValueProperty);
                global.ClearValue(NovaTextBlock.TextProp);
            }

            foreach (var rowDecoding in rowDecodings)
            {
                rowDecoding.ClearValue(ItemsControl.ItemsSourceProperty);
                rowDecoding.ClearValue(Selector.SelectedItemProperty);
                rowDecoding.ClearValue(NovaTextBlock.TextProp);
                rowDecoding.ClearValue(NovaCheckBox.IsCheckedProp);
                rowDecoding.ClearValue(NovaNumberFieldEx.ValueProperty);
                rowDecoding.ClearValue(NovaNumberField.ValueProperty);
            }

            foreach (var performanceParam in performanceParams)
            {
                performanceParam.ClearValue(ItemsControl.ItemsSourceProperty);
                performanceParam.ClearValue(Selector.SelectedItemProperty);
                performanceParam.ClearValue(NovaTextBlock.TextProp);
                performanceParam.ClearValue(NovaTextField.TextProp);
                performanceParam.ClearValue(NovaCheckBox.IsCheckedProp);
                performanceParam.ClearValue(NovaNumberFieldEx.ValueProperty);
                performanceParam.ClearValue(NovaNumberField.ValueProperty);
            }

            // Decode chip and data group controls get the same set of cleared properties as the
            // row decoding controls. Only the performance controls also clear the NovaTextField
            // text.
            foreach (var decodeChipPeformace in DecodeChipPeformaces)
            {
                decodeChipPeformace.ClearValue(ItemsControl.ItemsSourceProperty);
                decodeChipPeformace.ClearValue(Selector.SelectedItemProperty);
                decodeChipPeformace.ClearValue(NovaTextBlock.TextProp);
                decodeChipPeformace.ClearValue(NovaCheckBox.IsCheckedProp);
                decodeChipPeformace.ClearValue(NovaNumberFieldEx.ValueProperty);
                decodeChipPeformace.ClearValue(NovaNumberField.ValueProperty);
            }

            foreach (var dataGroupExtendParam in DataGroupExtendParams)
            {
                dataGroupExtendParam.ClearValue(ItemsControl.ItemsSourceProperty);
                dataGroupExtendParam.ClearValue(Selector.SelectedItemProperty);
                dataGroupExtendParam.ClearValue(NovaTextBlock.TextProp);
                dataGroupExtendParam.ClearValue(NovaCheckBox.IsCheckedProp);
                dataGroupExtendParam.ClearValue(NovaNumberFieldEx.ValueProperty);
                dataGroupExtendParam.ClearValue(NovaNumberField.ValueProperty);
            }

            foreach (var dataGroupExtendParam in RowDecodings)
            {
                dataGroupExtendParam.ClearValue(ItemsControl.ItemsSourceProperty);
                dataGroupExtendParam.ClearValue(Selector.SelectedItemProperty);
                dataGroupExtendParam.ClearValue(NovaTextBlock.TextProp);
                dataGroupExtendParam.ClearValue(NovaCheckBox.IsCheckedProp);
                dataGroupExtendParam.ClearValue(NovaNumberFieldEx.ValueProperty);
                dataGroupExtendParam.ClearValue(NovaNumberField.ValueProperty);
            }

            // Empties the JS pool held by the ChipManager singleton after the controls are
            // cleared.
            Nova.SampleFrameWork.Common.NormalSingleton<Nova.DMLayer.Object.ChipManager.ChipManager>.Instance.ClearJsPool();
        }

        /// <summary>
        /// The three unsubscriptions come first: a publisher's handler list keeps this view model
        /// reachable for as long as the handlers stay attached.
        /// </summary>
        public void Dispose()
        {
            ConstValue_ImageQuality.RetrurnResult -= ReturnResult;
            SendScanBoardParameters.Instance.BrightnessChangeEvent -= Instance_BrightnessChangeEvent;
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;

            iCND2055_Register = null;
            // Registers is emptied but kept. The other collections are emptied and then set to
            // null.
            Registers?.Clear();
            dicBindingMaxValue?.Clear();
            dicBindingMaxValue = null;
            globals?.Clear();
            globals = null;

            rowDecodings?.Clear();
            rowDecodings = null;

            performanceParams?.Clear();
            performanceParams = null;

            frequencyDefaults?.Clear();
            frequencyDefaults = null;

            decodeChipPeformaces?.Clear();
            decodeChipPeformaces = null;

            dataGroupExtendParams?.Clear();
            dataGroupExtendParams = null;

            // The selection and chip reference are dropped last, after the collections that hold
            // them.
            selectFrequency = null;
            chipCommon = null;
        }
    }
}
