using ChipCommon.Interfaces;
using Common.SmartSetting.CommonData;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.ChipManager;
using Nova.SampleFrameWork.Common;

namespace LCTDataContext
{
    /// <summary>
    /// The smart-setting (module auto-set) wizard of the chip tool over the fourth-generation
    /// chips: the wizard's parameters go to SmartSettingConstValue (NextStepParamInstance, the
    /// step being set; LastStepParamInstance, the one saved to return to) and the steps run on the
    /// selected chip (ChipSmartSettingStepFactory).
    /// </summary>
    public static class SmartSetHelper
    {
        /// <summary>
        /// The selected chip's smart-setting steps; null when no chip page is built.
        /// </summary>
        public static IChipSmartSettingStepFactory ChipSmartSettingStepFactory
        {
            get
            {
                IChipSmartSettingStepFactory chip = ChipCommon.ConstValue.NowSelectChipCommon as IChipSmartSettingStepFactory;
                ReceiverCard card = CommonConstValue.Instance.ReceiverCardInstance;
                if (chip == null && card?.ChipList != null && card.ChipList.Count > 0)
                {
                    int index = card.SelectChipModelIndex >= 0 && card.SelectChipModelIndex < card.ChipList.Count ? card.SelectChipModelIndex : 0;
                    chip = card.ChipList[index] as IChipSmartSettingStepFactory;
                }
                return chip;
            }
        }

        /// <summary>
        /// The base properties of a chip (from its chip script).
        /// </summary>
        public static ChipBaseProp GetChipBaseProperty(int chipId)
        {
            return NormalSingleton<ChipManager>.Instance.GetChipBaseProp(new ModuleChipType(chipId));
        }

        /// <summary>
        /// The wizard's first step: its parameters become the step being set, and the selected
        /// chip builds the single-module cabinet from them.
        /// </summary>
        public static void EnterFirstStepParamSettiing(AutoSetStepParam param)
        {
            SmartSettingConstValue.Instance.NextStepParamInstance = param;
            ChipSmartSettingStepFactory?.FilledModuleInfoToScanBoardProperty();
        }

        /// <summary>
        /// The channel step: only the channel whose information is asked for is taken.
        /// </summary>
        public static void EnterChannelStepParamSettiing(AutoSetStepParam param)
        {
            SmartSettingConstValue.Instance.NextStepParamInstance.ChannelIndex = param.ChannelIndex;
        }

        /// <summary>
        /// Keeps the module distribution just set as the step to return to.
        /// </summary>
        public static void SaveModuleDisParm()
        {
            SmartSettingConstValue.Instance.LastStepParamInstance = SmartSettingConstValue.Instance.NextStepParamInstance;
        }
    }
}
