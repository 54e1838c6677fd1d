using Chip_ICND2069S_Pro.ExtendProperties;
using Chip_ICND2069S_Pro.SupportFrequency2_1;
using ChipCommon.Attributes;
using Nova.PDLayer.Plugins.ChipCommon.Abstracts;

namespace Chip_ICND2069S_Pro.SupportFrequency
{
    /// <summary>
    /// The ICND2069S chip (frequency table 2.1): one Chip_ICND2069S_Capability per frame rate on
    /// the common frequency page, with the chip's extend page and calculator. No file holds the
    /// chip class; it is written after the MBI5762A_ND's (005) of the same table version. The
    /// plug-in number and id are placeholders.
    /// </summary>
    [ChipPlugin("ICND2069S", "1", true, "1.0.0.1", "2069",
        MainFrmDllFullName = "Nova.PDLayer.Plugins.ChipCommonUI.dll,Nova.PDLayer.Plugins.ChipCommon.CommonUI.UC_FrequencyContent",
        UpdateCapabilityFullName = "ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp",
        VsFreqVersion = Common.Public.Enums.FreVerionEnum.FreVersion21,
        AddFrequencyFullName = "Nova.PDLayer.Plugins.ChipCommonUI.dll,Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs.AddFrequency_CPNZSY2")]
    public class Chip_ICND2069S : ChipAbstract2<Chip_ICND2069S_Capability>
    {
        public override float VsFreqVersion => 2.1f;

        /// <summary>The chip's own calculator recomputes the capability (card, rate, flag).</summary>
        public override object UpdateCapability<T1>(params object[] param)
        {
            return new Chip_ICND2069S_Caculator().UpdateCapability<T1>(param);
        }

        protected override void ClearCardParamReferences()
        {
            foreach (var item in CardParam)
            {
                item.ClearReferences();
            }
            base.ClearCardParamReferences();
        }

        protected override void ClearRegisterVMReferences()
        {
            if (Register?.Count > 0)
            {
                foreach (var item in Register)
                {
                    (item.UC_Resister?.DataContext as UC_ICND2069S_ExtendViewModel)?.ClearReferences();
                }
            }
            base.ClearRegisterVMReferences();
        }
    }
}
