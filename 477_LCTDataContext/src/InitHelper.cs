using System;
using System.Windows;
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.PDLayer.Plugins.ChipsLoader;
using ScanBoardAccessor;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using ThirdGenProtocolLib;

namespace LCTDataContext
{
    /// <summary>
    /// The bridge by which LCT's chip tool (341, and 386's cabinet-tool chip) hosts the
    /// fourth-generation chip pages: it builds the page of a chip (BindUserControl) over the shared
    /// receiver card, routes the page's register writes to the host's send callback, and maps LCT's
    /// chip codes (a group's main chip and its driver type) to the real chip and back through the
    /// chip groups of 194.
    /// </summary>
    public static class InitHelper
    {
        /// <summary>
        /// The chip page built by the last Init; the host embeds it (ElementHost) and disposes it.
        /// </summary>
        public static IChipUserControl BindUserControl { get; set; }

        /// <summary>
        /// The chip library version the host selected (the card's main, sub and revision version).
        /// </summary>
        public static ChipLibVersion ChipVersion { get; private set; } = new ChipLibVersion();

        /// <summary>
        /// The host's send callback, null when the pages send over the selected connection.
        /// </summary>
        public static LCTDelegate.SendDelegate SendDelegate { get; private set; }

        /// <summary>
        /// Builds the page of the chip: chipType is the group's main chip and driverTypePro the
        /// index of the real chip in its group, decType the decode chip (ModuleDecodeType code).
        /// The receiver card is taken from the chip's file when none is loaded yet. A non-null
        /// sendDelegate replaces the route of the pages' register writes; isCabinetTool marks that
        /// the cabinet tool started the pages.
        /// </summary>
        public static void Init(ModuleChipType chipType, int driverTypePro, int decType, ChipLibVersion chipVer, LCTDelegate.SendDelegate sendDelegate = null, bool isCabinetTool = false)
        {
            UpdateChipVersionInfo(chipVer);
            if (sendDelegate != null)
            {
                SetLCTDelegateInfo(sendDelegate);
            }
            Common.Params.ConstValue.Instance.IsCabinetTool = isCabinetTool;
            InitApplication();

            int realChipId;
            GetRealChipID((int)chipType, driverTypePro, out realChipId);
            ModuleChipType realChip = new ModuleChipType(realChipId);
            string chipName = ModuleChipTypeHelper.GetChipName(realChip);
            string codeChipName = ((ModuleDecodeType)decType).ToString();

            if (CommonConstValue.Instance.ReceiverCardInstance == null)
            {
                CommonConstValue.Instance.ReceiverCardInstance = FourthChipLoader.GetFourthGenerationReceiverCard(chipName) ?? new ReceiverCard();
            }
            ReceiverCard card = CommonConstValue.Instance.ReceiverCardInstance;
            if (card.FreqVersion == null)
            {
                card.FreqVersion = ChipFactoryHelper.GetLastFrequencyVersion(realChip);
            }

            UC_FrequencyCommon_LCT page = new UC_FrequencyCommon_LCT();
            if (!page.Init(chipName, codeChipName, TransferState.Default))
            {
                SystemLogCtrl.Error(string.Format("InitHelper.Init: no chip plug-in for {0} (decode {1})", chipName, codeChipName));
            }
            BindUserControl = page;
        }

        /// <summary>
        /// The chip pages look their language texts and styles up in the WPF application's
        /// resources: a host without a WPF application (the WinForms LCT) gets one, kept until the
        /// host shuts it down.
        /// </summary>
        public static void InitApplication()
        {
            if (Application.Current == null)
            {
                new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            }
        }

        public static void UpdateChipVersionInfo(ChipLibVersion chipVer)
        {
            if (chipVer != null)
            {
                ChipVersion = chipVer;
            }
        }

        /// <summary>
        /// The frame rate the host shows (Common.Params' current frame), which the pages'
        /// frequency checks read.
        /// </summary>
        public static void UpdateFrequency(float frequency)
        {
            Common.Params.ConstValue.Instance.CurrentFrame = frequency;
        }

        /// <summary>
        /// Routes the pages' register writes through the host's callback: the shared accessor and
        /// command of the scan-board parameters are replaced by ones over the callback.
        /// </summary>
        public static void SetLCTDelegateInfo(LCTDelegate.SendDelegate sendDelegate)
        {
            SendDelegate = sendDelegate;
            if (sendDelegate == null)
            {
                return;
            }
            SendScanBoardParameters parameters = SendScanBoardParameters.Instance;
            parameters.Accessor = new LCTDelegateAccessor(sendDelegate);
            parameters.Param = new ProtocolLibV3Command { dataAccessor = parameters.Accessor };
        }

        /// <summary>
        /// The real chip of a group's main chip and driver type (its index in the group); the
        /// main chip itself when it heads no group.
        /// </summary>
        public static void GetRealChipID(int chipId, int driverTypePro, out int realChipId)
        {
            ChipType real = ChipGroupManagerCore.GetChipByIndex(new ChipType(chipId, true), driverTypePro);
            realChipId = real == null ? chipId : real.ChipCode;
        }

        /// <summary>
        /// The main chip and driver type under which LCT's chip settings show a chip: its group's
        /// main chip and its index in the group. Left as passed when the chip is in no group.
        /// </summary>
        public static void GetMainChipID(int chipCode, ref int mainChipType, ref int driverTypePro)
        {
            ChipType chip = new ChipType(chipCode, true);
            ChipGroup group = ChipGroupManagerCore.GetChipGroup(chip);
            if (group == null)
            {
                return;
            }
            mainChipType = group.Id;
            driverTypePro = group.FindChipIdIndex(chip);
        }

        /// <summary>
        /// The name of the real chip of a main chip and driver type: the chip group's name for it,
        /// else the chip's own name.
        /// </summary>
        public static string GetChipName(int chipId, int driverTypePro, out int realChipId)
        {
            GetRealChipID(chipId, driverTypePro, out realChipId);
            string name = ChipGroupManagerCore.GetChipName(new ChipType(realChipId, true));
            return string.IsNullOrEmpty(name) ? ModuleChipTypeHelper.GetChipName(new ModuleChipType(realChipId)) : name;
        }
    }
}
