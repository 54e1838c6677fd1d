using System.Collections.Generic;
using System.Linq;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;

namespace ScanBoardAccessor
{
    /// <summary>
    /// Moves a receiving card's settings to and from the scan board's parameter blocks: the
    /// 512-byte 0x200 block (the layout FourthGenerationScanBoardAccessor.Scanboard02Data writes)
    /// and the 1024-byte CBB block that the chip plug-ins fill.
    /// </summary>
    public class ReceiverCardOperate : AbstractService<ReceiverCardOperate>
    {
        /// <summary>
        /// Bytes of the CBB parameter block.
        /// </summary>
        public const int CbbDataLength = 1024;

        /// <summary>
        /// The card's 0x200 parameter block. The smart and NCP switches are the caller's context;
        /// the block itself is the same (the chips' IReplace02Address marks smart mode).
        /// </summary>
        public byte[] Scanboard02Data(ReceiverCard card, bool isSmartMode = false, bool isNcp = false)
        {
            return FourthGenerationScanBoardAccessor.Scanboard02Data(card);
        }

        /// <summary>
        /// The card's CBB parameter block: baseData's bytes (when given) or zeros, for the chip to
        /// fill through IReplacecbbAddress. PLACEHOLDER: the block's common fields are not in the
        /// tree, so nothing but the chip's own fields is set.
        /// </summary>
        public byte[] ScanboardCbbData(ReceiverCard card, bool isSmartMode = false, byte[] baseData = null)
        {
            byte[] data = new byte[CbbDataLength];
            if (baseData != null)
            {
                System.Array.Copy(baseData, data, System.Math.Min(baseData.Length, data.Length));
            }
            return data;
        }

        /// <summary>
        /// Restores the card's settings from a 0x200 block read back from the scan board: the
        /// cabinet size, module layout, data groups and capability values. With isRestoreDisplay
        /// the gamma and brightness come back too. A block shorter than 95 bytes changes nothing.
        /// </summary>
        public void Address200DataToScanBoard(byte[] data, ref ReceiverCard card, bool isRestoreDisplay = false)
        {
            if (data == null || data.Length < 95 || card?.ConstData?.CapabilityParam == null || card.VarData == null)
            {
                return;
            }
            if (isRestoreDisplay && card.VarData.DisplayParam != null)
            {
                if (card.VarData.DisplayParam.Gamma?.RGammaInfo != null && data[0] > 0)
                {
                    card.VarData.DisplayParam.Gamma.RGammaInfo.Value = data[0] / 10f;
                }
                card.VarData.DisplayParam.BrightPercent = (float)System.Math.Round((data[1] << 4) * 100 / 4095d, 1);
            }
            card.VarData.ModuleCols = data[21];
            card.VarData.ModuleRows = data[22];
            card.VarData.Width = Word(data, 23);
            card.VarData.Height = Word(data, 25);
            card.VarData.PhysicalDataGroupCount = data[27];
            card.VarData.LogicalDataGroupCount = data[34];

            var capability = card.ConstData.CapabilityParam;
            capability.DclkHighRatio = (uint)(data[8] & 0x7F);
            capability.PointCountPerDriver = Word(data, 31);
            capability.AddrExtendData = data[36];
            capability.GrayDepth = data[37];
            capability.RefNumPerVs = (uint)(data[39] | ((data[40] >> 1) << 8));
            capability.BlankUintNumPerScan = Word(data, 42);
            capability.RowChangePoint = Word(data, 44);
            capability.GclkCountPerScan = Word(data, 47);
            capability.LightTimeRation = data[49];
            capability.ShiftUnitCount = Word(data, 50);
            capability.TotalUnitCount = Word(data, 52);
            capability.LightTime = Word(data, 54);
            capability.DclkUnitCycle = data[56];
            capability.DclkPhase = data[57];
            capability.DclkHigh = data[58];
            capability.GclkUnitCycle = data[59];
            capability.GclkPhase = data[60];
            capability.GclkHigh = data[61];
            capability.SubFields = data[62];
            capability.TotalGclkUintCountPerScan = Word(data, 79);
            capability.MaxGamma = Word(data, 93);
        }

        /// <summary>
        /// Keeps a CBB block read back from the scan board as the card's display block.
        /// </summary>
        public void AddressCbbDataToScanBoard(byte[] data, ref ReceiverCard card, bool isRestoreDisplay = false)
        {
            if (data == null || card?.Scanboard02Info == null)
            {
                return;
            }
            card.Scanboard02Info.SendDataDisplay = data;
        }

        /// <summary>
        /// The data groups of the cabinet that modules really carry, each once, in the order the
        /// modules give them (groups no module matched, -1, are left out). False when the
        /// construction cannot be read; data is never null.
        /// </summary>
        public bool GetRealPhysicalGroup(out List<byte> data, CabinetConstructionInfo constructionInfo)
        {
            data = new List<byte>();
            if (constructionInfo?.ModuleInfos == null)
            {
                return false;
            }
            foreach (var group in constructionInfo.ModuleInfos.Where(m => m?.ModuleGroupInfoArr != null).SelectMany(m => m.ModuleGroupInfoArr))
            {
                if (group != null && group.DataGroupInCabinet >= 0 && !data.Contains((byte)group.DataGroupInCabinet))
                {
                    data.Add((byte)group.DataGroupInCabinet);
                }
            }
            return true;
        }

        private static ushort Word(byte[] data, int offset)
        {
            return (ushort)(data[offset] | (data[offset + 1] << 8));
        }
    }
}
