using System.Reflection;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Object.ChipCommonData;
using Nova.DMLayer.Object.XxController;

namespace LCTDataContext
{
    /// <summary>
    /// The current gain of the chip page that InitHelper built, for LCT's gain settings. The
    /// gain belongs to the selected chip's register page (the register group of its selected
    /// frequency, whose view model implements IChipCurrentGain); those view models (005's
    /// MBI5762A, 158's DP family) give GetGainInfo, SetGainInfo, GetGainStepInfo and
    /// GetDefaultGain under these names without a shared interface, so they are called by name.
    /// Each call gives null (or does nothing) where the chip's page has no gain.
    /// </summary>
    public static class ChipGainHelper
    {
        public static GainInfo GetGainInfo()
        {
            return Call("GetGainInfo") as GainInfo;
        }

        public static void SetGainInfo(GainInfo gainInfo)
        {
            Call("SetGainInfo", gainInfo);
        }

        /// <summary>
        /// The gain steps of the chip: each step's register value and current gain.
        /// </summary>
        public static CurrentGainStepInfo GetGainStepInfo()
        {
            return Call("GetGainStepInfo") as CurrentGainStepInfo;
        }

        public static DefaultGain GetDefaultGain()
        {
            return Call("GetDefaultGain") as DefaultGain;
        }

        /// <summary>
        /// The view model of the selected chip's register page for its selected frequency.
        /// </summary>
        private static IChipCurrentGain GetGainViewModel()
        {
            IChipCommon chip = ChipCommon.ConstValue.NowSelectChipCommon;
            if (chip?.Register == null || chip.Register.Count == 0)
            {
                return null;
            }
            int index = chip.SelectIndex >= 0 && chip.SelectIndex < chip.Register.Count ? chip.SelectIndex : 0;
            return chip.Register[index]?.UC_Resister?.DataContext as IChipCurrentGain;
        }

        private static object Call(string methodName, params object[] args)
        {
            IChipCurrentGain viewModel = GetGainViewModel();
            MethodInfo method = viewModel?.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
            if (method == null || method.GetParameters().Length != args.Length)
            {
                return null;
            }
            return method.Invoke(viewModel, args);
        }
    }
}
