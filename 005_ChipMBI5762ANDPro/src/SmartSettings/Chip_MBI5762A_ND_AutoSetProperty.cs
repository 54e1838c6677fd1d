using ChipCommon.Helper;
using Nova.DMLayer.Object.ScanBoard;

namespace Chip_MBI5762A_ND_Pro.SmartSettings
{
    /// <summary>
    /// The MBI5762A_ND's part of the smart-setting (auto-set) wizard: after each step that changes
    /// the module (module info filled, scan setting done, points distributed, going back to the
    /// scan setting) the chip's bad-point and power-on register sets are rebuilt from its normal
    /// registers, as Chip_MBI5762A_ND.SetRegisterBadPoint does before it builds the scan-board
    /// data. Written from the chip's callers and ChipHelper, as no file holds it.
    /// </summary>
    public static class Chip_MBI5762A_ND_AutoSetProperty
    {
        public static bool FilledModuleInfoToScanBoardProperty(ReceiverCard receiverCard)
        {
            return RefreshSpecialRegisters(receiverCard);
        }

        public static void UpdateScanBoardParamAfterScanSetting(ReceiverCard receiverCard)
        {
            RefreshSpecialRegisters(receiverCard);
        }

        public static void UpdateScanBoardParamAfterDistributionFinish(ReceiverCard receiverCard)
        {
            RefreshSpecialRegisters(receiverCard);
        }

        public static void UpdateScanParamBeforeReturnScanSetting(ReceiverCard receiverCard)
        {
            RefreshSpecialRegisters(receiverCard);
        }

        /// <summary>
        /// Bad-point registers: a copy of the normal ones, patched by ChipHelper; power-on
        /// registers: ChipHelper's shared set, patched likewise. False when the card has no
        /// register groups.
        /// </summary>
        private static bool RefreshSpecialRegisters(ReceiverCard receiverCard)
        {
            var groups = receiverCard?.ConstData?.ChipRegisterGroups;
            if (groups == null)
            {
                return false;
            }
            receiverCard.ConstData.ChipRegisterBadPoint = WriteRegisterHelper.CopyRegValueGroup(groups, groups.Length);
            ChipHelper.SetBadPointRegiser(receiverCard);
            receiverCard.ConstData.ChipRegisterLatPower = ChipHelper.chipRegisterGroups;
            ChipHelper.SetONPointRegiser(receiverCard);
            return true;
        }
    }
}
