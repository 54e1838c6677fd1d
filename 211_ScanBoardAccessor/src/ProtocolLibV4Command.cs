using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode.Equipment;
using ChipCommon.Interfaces;
using FourthGenProtocolLib;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SILayer.CommunicationProtocol;
using Nova.SILayer.HardwareWrapper;
using ProtocalLibComomon;

namespace ScanBoardAccessor
{
    /// <summary>
    /// The parameter commands over the fourth-generation protocol (USB and UDP connections):
    /// the same jobs as ProtocolLibV3Command, written to the scan board's tags
    /// (FourthGenerationScanBoardProtocolTagInfos) instead of its register addresses.
    /// </summary>
    public class ProtocolLibV4Command : IParamCommand
    {
        public IDataAccessor dataAccessor = SendScanBoardParameters.Instance.Accessor;

        public ReceiverCard card
        {
            get { return CommonConstValue.Instance.ReceiverCardInstance; }
        }

        /// <summary>
        /// 测试画面：the display-mode tag gets the test value.
        /// </summary>
        public PackageResult SendTestFrame(byte testValue, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            return SendTag(FourthGenerationScanBoardProtocolTagInfos.DisplayModeTagWrite, new byte[] { testValue }, listEquip, isBroad);
        }

        /// <summary>
        /// 正式呈现画面：display mode 0.
        /// </summary>
        public PackageResult SendNomalTestFrame(List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            return SendTag(FourthGenerationScanBoardProtocolTagInfos.DisplayModeTagWrite, new byte[1], listEquip, isBroad);
        }

        /// <summary>
        /// 固化参数：the save-to-flash tag with the data (4 bytes, zero when none is given). Its
        /// time-out is 15 s with no data and 2 s with data, as the third-generation command's.
        /// </summary>
        public PackageResult SolidParam(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false, byte[] data = null)
        {
            byte[] value = new byte[FourthGenerationScanBoardProtocolTagInfos.ScanBoardParaSaveToFlashLength];
            if (data != null)
            {
                System.Array.Copy(data, value, System.Math.Min(data.Length, value.Length));
            }
            var package = new PackageRequestV4
            {
                TagAddr = FourthGenerationScanBoardProtocolTagInfos.ScanBoardParaSaveToFlashTagWrite,
                DataFour = value,
                Offset = -1,
                Timeout = data == null ? 15000 : 2000,
            };
            return dataAccessor.SendData(package, isPublicD, listEquip, isBroad, 15 * 1000);
        }

        /// <summary>
        /// 发送自定义伽玛：each value as 2 bytes, low byte first, to the red, green and blue
        /// 8-bit gamma tags, then the gamma apply tag.
        /// </summary>
        public PackageResult SendCustomGamma(int[] gammaValue)
        {
            var data = new byte[gammaValue.Length * 2];
            for (int i = 0; i < gammaValue.Length; i++)
            {
                data[2 * i] = (byte)gammaValue[i];
                data[2 * i + 1] = (byte)(gammaValue[i] >> 8);
            }
            foreach (uint tag in new[] { FourthGenerationScanBoardProtocolTagInfos.ScanBoardRGamma8BitTagWrite,
                FourthGenerationScanBoardProtocolTagInfos.ScanBoardGGamma8BitTagWrite, FourthGenerationScanBoardProtocolTagInfos.ScanBoardBGamma8BitTagWrite })
            {
                PackageResult result = SendTag(tag, data, null, false);
                if (result != PackageResult.OK)
                {
                    return result;
                }
            }
            return SendTag(FourthGenerationScanBoardProtocolTagInfos.ScanBoardGammaApplyTagWrite, new byte[] { 1, 2 }, null, false);
        }

        /// <summary>
        /// 发送频率参数：the tag packages of the selected chip mode; a chip without frequency
        /// support sends its whole multi-mode data instead.
        /// </summary>
        public PackageResult SendFrequencyData(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            var chip = card?.ChipList?[card.SelectChipModelIndex] as IChipCommon;
            if (chip == null)
            {
                return PackageResult.RequestParameterException;
            }
            if (!chip.ChipPlugin.IsSupportFrequency)
            {
                return SetMutiModeData(false, isPublicD, listEquip, isBroad);
            }
            return SendPackages((chip as ICommunication2)?.GetPackages<PackageRequest>(), isPublicD, listEquip, isBroad);
        }

        /// <summary>
        /// 设置多模式数据：the tag packages of the selected chip mode and of its decode chip. With
        /// isNCP nothing is sent.
        /// </summary>
        public PackageResult SetMutiModeData(bool isNCP = false, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            var chip = card?.ChipList?[card.SelectChipModelIndex] as IChipCommon;
            if (chip == null)
            {
                return PackageResult.RequestParameterException;
            }
            if (isNCP)
            {
                return PackageResult.OK;
            }
            var packages = new List<PackageRequest>();
            packages.AddRange((chip as ICommunication2)?.GetPackages<PackageRequest>() ?? new List<PackageRequest>());
            if (chip.CodeChipList?.Count > chip.SelectIndex)
            {
                packages.AddRange((chip.CodeChipList[chip.SelectIndex] as ICommunication2)?.GetPackages<PackageRequest>() ?? new List<PackageRequest>());
            }
            return SendPackages(packages, isPublicD, listEquip, isBroad);
        }

        private PackageResult SendPackages(List<PackageRequest> packages, bool isPublicD, List<AbstractEquipment> listEquip, bool isBroad)
        {
            if (packages == null)
            {
                return PackageResult.RequestParameterException;
            }
            foreach (PackageRequest request in packages.Where(p => p != null))
            {
                var package = new PackageRequestV4
                {
                    TagAddr = request.TagAddr,
                    DataFour = request.DataFour,
                    Offset = request.Offset,
                    Length = request.Length,
                    SleepTime = request.SleepTime,
                    Timeout = request.Timeout,
                };
                PackageResult result = dataAccessor.SendData(package, isPublicD, listEquip, isBroad);
                if (result != PackageResult.OK)
                {
                    return result;
                }
            }
            return PackageResult.OK;
        }

        private PackageResult SendTag(uint tag, byte[] data, List<AbstractEquipment> listEquip, bool isBroad)
        {
            var package = new PackageRequestV4 { TagAddr = tag, DataFour = data, Offset = -1 };
            return listEquip == null
                ? dataAccessor.SendData(package, true, null, false, 2000)
                : dataAccessor.SendData(package, false, listEquip, isBroad, 2000);
        }
    }
}
