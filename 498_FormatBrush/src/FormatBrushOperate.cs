using System;
using System.Collections.Generic;
using BRARARIO.ControllerMode.Equipment;
using FourthGenProtocolLib;
using Nova.SILayer.CommunicationProtocol;
using ProtocalLibComomon;
using ThirdGenProtocolLib;

namespace FormatBrush
{
    /// <summary>
    /// The format brush: ReadData reads the receiver-card data of one cabinet into request
    /// packages, BrushData writes those packages to other cabinets. Progress goes to the caller as
    /// (percent, success): 100 with true at the end, false at the first failure.
    /// </summary>
    public class FormatBrushOperate
    {
        /// <summary>
        /// The fourth-generation parameter tag (the tag 211 reads the video source format and the
        /// low-effect byte from).
        /// </summary>
        public const uint ParameterTag = 0xA0;

        /// <summary>
        /// PLACEHOLDER: bytes read from the parameter tag; the tree gives no size for the tag,
        /// this covers the highest offset read from it (473).
        /// </summary>
        public const int ParameterTagLength = 0x200;

        /// <summary>
        /// Address of the program information block (firmware version in bytes 4 to 7), as 211's
        /// ReadProgramVerInfo reads it.
        /// </summary>
        public const uint ProgramInfoAddr = 0x0800_0000;

        public const int ProgramInfoLength = 256;

        private readonly IDataAccessor _accessor;
        private readonly bool _isFourthGeneration;

        public FormatBrushOperate(IDataAccessor accessor, bool isFourthGeneration)
        {
            _accessor = accessor;
            _isFourthGeneration = isFourthGeneration;
        }

        /// <summary>
        /// The regions copied by a third-generation brush: address and length. PLACEHOLDER
        /// selection: the receiver-card parameter blocks that 211's ReadReceiverCardParam reads
        /// (capability block, the 0x100 block at 0x02000400, software space, module run-line
        /// table, scan sequence, light-plank flash topology), then the program information.
        /// </summary>
        public static List<Tuple<uint, int>> GetThirdGenerationRegions()
        {
            return new List<Tuple<uint, int>>
            {
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.ScannerCapabilityParamAddr, ThirdGenerationAddressMappingScanBoard.ScannerCapabilityParamOccupancy),
                Tuple.Create(0x0200_0400u, 0x100),
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.SoftWareSpaceAddr, ThirdGenerationAddressMappingScanBoard.SoftWareSpaceOccupancy),
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.ModuleRunLineTableAddr, ThirdGenerationAddressMappingScanBoard.ModuleRunLineTableOccupancy),
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.Module_ScanSequenceInfoAddr, ThirdGenerationAddressMappingScanBoard.Module_ScanSequenceInfoOccupancy),
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.LightPlankFlashTopologyAddr, ThirdGenerationAddressMappingScanBoard.LightPlankFlashTopologyOccupancy),
                Tuple.Create(ProgramInfoAddr, ProgramInfoLength),
            };
        }

        /// <summary>
        /// Reads the brush data from equipment: one package a region, holding the bytes read
        /// (DataThree, or DataFour with the tag for the fourth generation). Regions of length 0
        /// are skipped. Null when a read fails (progress then gets false).
        /// </summary>
        public List<IPackage> ReadData(AbstractEquipment equipment, Action<double, bool> progress)
        {
            List<IPackage> packages = new List<IPackage>();
            if (_isFourthGeneration)
            {
                PackageReadResult result = _accessor.ReadData(new PackageRequestV4 { TagAddr = ParameterTag, Offset = -1, Length = ParameterTagLength }, false, equipment);
                if (result == null || result.State != PackageResult.Success || result.Data == null)
                {
                    progress?.Invoke(0, false);
                    return null;
                }
                packages.Add(new PackageRequestV4 { TagAddr = ParameterTag, Offset = -1, Length = result.Data.Length, DataFour = result.Data });
                progress?.Invoke(100, true);
                return packages;
            }

            List<Tuple<uint, int>> regions = GetThirdGenerationRegions().FindAll(r => r.Item2 > 0);
            for (int i = 0; i < regions.Count; i++)
            {
                PackageReadResult result = _accessor.ReadData(new PackageRequestV3 { ScanboardAddr = regions[i].Item1, Length = regions[i].Item2 }, false, equipment);
                if (result == null || result.State != PackageResult.Success || result.Data == null)
                {
                    progress?.Invoke(i * 100.0 / regions.Count, false);
                    return null;
                }
                packages.Add(new PackageRequestV3 { ScanboardAddr = regions[i].Item1, Length = result.Data.Length, DataThree = result.Data });
                progress?.Invoke((i + 1) * 100.0 / regions.Count, true);
            }
            return packages;
        }

        /// <summary>
        /// Writes the packages to every equipment of the list, in order; isBroadcast as the
        /// accessor's broadcast flag. The first failing package ends it with (100, false).
        /// </summary>
        public void BrushData(List<IPackage> packages, List<AbstractEquipment> equipments, bool isBroadcast, Action<double, bool> progress)
        {
            if (packages == null || packages.Count == 0 || equipments == null || equipments.Count == 0)
            {
                progress?.Invoke(100, false);
                return;
            }
            for (int i = 0; i < packages.Count; i++)
            {
                PackageResult result = _accessor.SendData(packages[i], false, equipments, isBroadcast);
                if (result != PackageResult.Success)
                {
                    progress?.Invoke(100, false);
                    return;
                }
                progress?.Invoke((i + 1) * 100.0 / packages.Count, true);
            }
        }
    }
}
