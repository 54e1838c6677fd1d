using System.Collections.Generic;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using ProtocalLibComomon;
using ScanBoardAccessor;
using ThirdGenProtocolLib;

namespace PDlayer.NCF
{
    /// <summary>
    /// Packs a receiver card (its chip, scan and cabinet parameters) into the one-type bin page
    /// (RCCB) that the receiving card keeps, the form RcfgxFileHelper.ParseBinData reads back by
    /// register address. The packages are the ones the scan-board command sends for the card
    /// (ProtocolLibV3Command); they are collected here, and nothing is sent.
    /// </summary>
    public class NCFOperation
    {
        public static NCFOperation Instance
        {
            get { return NormalSingleton<NCFOperation>.Instance; }
        }

        /// <summary>
        /// The bin page of the card. isNCP adds the blocks of a cabinet package (NCP: the soft
        /// space, flash save and image-quality switches); isSmart packs the smart-setting
        /// parameters instead of the whole card. Every connection mode the callers give (U/TB
        /// players, the network, the online controller link) is a third-generation link, so the
        /// page is always RCCB. Null when the card has no chip.
        /// </summary>
        public byte[] GetBinByReceiverCard(ReceiverCard card, EquipmentConnectionMode mode, bool isNCP = false, bool isSmart = false)
        {
            if (card?.ChipList == null || card.ChipList.Count == 0)
            {
                return null;
            }
            ReceiverCard previous = CommonConstValue.Instance.ReceiverCardInstance;
            CommonConstValue.Instance.ReceiverCardInstance = card;
            try
            {
                ProtocolLibV3Command command = new ProtocolLibV3Command { dataAccessor = new PackageCollector() };
                if (isSmart)
                {
                    command.SendScanBordSmartParam(true);
                }
                else
                {
                    command.SendScanBord(isNCP);
                }
                return new BinOperate().GetBinPage(command.binPackAge);
            }
            finally
            {
                CommonConstValue.Instance.ReceiverCardInstance = previous;
            }
        }

        /// <summary>
        /// Takes the command's packages without sending them: the command keeps each one in its
        /// own list (binPackAge), which is the page.
        /// </summary>
        private class PackageCollector : IDataAccessor
        {
            public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000)
            {
                return PackageResult.OK;
            }

            public PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30 * 1000)
            {
                return new PackageReadResult { State = PackageResult.Failed };
            }

            public PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false)
            {
                return PackageResult.OK;
            }
        }
    }
}
