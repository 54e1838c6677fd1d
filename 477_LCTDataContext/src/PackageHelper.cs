using ChipCommon.Interfaces;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;

namespace LCTDataContext
{
    /// <summary>
    /// Chip-specific touches of the scan-board parameter block (0x02000000) that LCT writes for a
    /// chip of the chip tool.
    /// </summary>
    public static class PackageHelper
    {
        /// <summary>
        /// Lets the selected chip page's chip rewrite its bytes of the parameter block (normal or
        /// smart mode), as its own packages do. drvChipType is the driver chip the block is for; a
        /// block of another chip than the selected one is left as it is.
        /// </summary>
        public static void Update02Address(ref byte[] data, int drvChipType, bool isSmartMode)
        {
            IChipCommon chip = ChipCommon.ConstValue.NowSelectChipCommon;
            if (chip == null)
            {
                ReceiverCard card = CommonConstValue.Instance.ReceiverCardInstance;
                if (card?.ChipList != null && card.ChipList.Count > 0)
                {
                    int index = card.SelectChipModelIndex >= 0 && card.SelectChipModelIndex < card.ChipList.Count ? card.SelectChipModelIndex : 0;
                    chip = card.ChipList[index] as IChipCommon;
                }
            }
            if (drvChipType != 0 && chip?.ChipPlugin != null)
            {
                string name = Nova.DMLayer.Common.ModuleChipTypeHelper.GetChipName(new Nova.DMLayer.Common.ModuleChipType(drvChipType));
                if (!string.Equals(name, chip.ChipPlugin.ChipName, System.StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
            }
            (chip as IReplace02Address)?.IReplace02Address(ref data, isSmartMode);
        }
    }
}
