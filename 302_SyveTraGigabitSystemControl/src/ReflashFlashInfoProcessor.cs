/*
 * Reads a block of module configuration data from each listed scan board and hands each result to
 * caller-supplied callbacks. Run seeds a success result, then ReadNextOneScanBd walks the board
 * list in order. For each board it waits until the board is free and reads ModuleConfigInfoAddr,
 * with a length sized by GetReadScanBdInfoLength. Each board then goes to ReadCompleteData when
 * bytes came back, or to ReadCompleteDataFault when they did not. Afterwards Run passes the final
 * result to the inherited result function, so ScanBdInfoAndTopDic and both callbacks must be set
 * first.
 */
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Control
{
    using Nova.Equipment.Protocol;
    using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using Nova.Lct.Framework.Common;
    using Nova.Lct.Framework.Common.Other;
    using System;

    internal class ReflashFlashInfoProcessor : BaseWorkThreadProcessor
    {
        /// <summary>
        /// Bytes read per flash module; also the whole read length when a board has no public flash
        /// topology.
        /// </summary>
        private const int C_MODULEIDSTR = 256;
        /// <summary>
        /// Boards to visit; null or empty makes the run a no-op that still reports success.
        /// </summary>
        private ScanBdInfoAndTopList _scanBdInfoAndTopDic;
        /// <summary>
        /// Called with the board's own property object (not the clone used for reading), its
        /// position and the bytes read; invoked without a null check, so it must be assigned
        /// whenever any board has topology entries.
        /// </summary>
        private Action<ScanBoardProperty, ScanBoardPosition, byte[]> _readCompleteData;
        private Action<ScanBoardProperty, ScanBoardPosition> _readCompleteDataFault;

        internal ScanBdInfoAndTopList ScanBdInfoAndTopDic
        {
            get
            {
                return this._scanBdInfoAndTopDic;
            }
            set
            {
                this._scanBdInfoAndTopDic = value;
            }
        }

        internal Action<ScanBoardProperty, ScanBoardPosition, byte[]> ReadCompleteData
        {
            get
            {
                return this._readCompleteData;
            }
            set
            {
                this._readCompleteData = value;
            }
        }

        internal Action<ScanBoardProperty, ScanBoardPosition> ReadCompleteDataFault
        {
            get
            {
                return this._readCompleteDataFault;
            }
            set
            {
                this._readCompleteDataFault = value;
            }
        }

        internal ReflashFlashInfoProcessor()
        {

        }

        protected override void Run()
        {
            // Starts as success; only a busy board in the loop replaces it, and nothing resets it,
            // so one busy board marks the whole run FAILURE_OTHERS even if later boards read fine.
            this._resultData = new ResultData
            {
                ReplyPackageResult = ReplyPackageResult.SUCCESS,
                ResultMsg = "ReflashFlashInfo" + ReplyPackageResult.SUCCESS.ToString()
            };
            ReadNextOneScanBd();
            if (this._resultFunc != null)
            {
                this._resultFunc(this, this._resultData);
            }
        }

        private void ReadNextOneScanBd()
        {
            if (this._scanBdInfoAndTopDic != null && this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic.Count != 0)
            {
                for (int i = 0; i < this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic.Count; i++)
                {
                    // Boards whose FlashTopologyAndMeaasges list is empty are skipped with no
                    // callback; scanBdPro and its FlashPTopology must be non-null here.
                    if (this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdPro.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
                    {
                        ScanBoardRegionInfo scanBorderRegion = this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdRegionInfo;
                        byte[] data = null;

                        // When the board is not free, data stays null, so the board falls through
                        // to the fault callback and the loop moves on instead of stopping.
                        if (CommonMarsTransportOperate.CheckScannerIsFree(this._serverProxy, this._commPort, scanBorderRegion.SenderIndex, scanBorderRegion.PortIndex, scanBorderRegion.ConnectIndex,
                                60000, 100, 500).ReplyPackageResult != ReplyPackageResult.SUCCESS)
                        {
                            this._resultData = new ResultData
                            {
                                ReplyPackageResult = ReplyPackageResult.FAILURE_OTHERS,
                                ResultMsg = "ReadNextOneScanBd: CheckScannerIsFree" + ReplyPackageResult.FAILURE_OTHERS.ToString()
                            };
                        }
                        else
                        {
                            // The read length is computed from a clone of the property, while the
                            // callbacks below receive the original instance.
                            data = ReadOneScanBoardIDInfo(
                                        new ScanBoardPosition()
                                        {
                                            SenderIndex = scanBorderRegion.SenderIndex,
                                            PortIndex = scanBorderRegion.PortIndex,
                                            ScanBdIndex = scanBorderRegion.ConnectIndex
                                        },
                                       (ScanBoardProperty)this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdPro.Clone());
                        }

                        if (data != null)
                        {
                            this.ReadCompleteData(this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdPro,
                                new ScanBoardPosition()
                                {
                                    SenderIndex = scanBorderRegion.SenderIndex,
                                    PortIndex = scanBorderRegion.PortIndex,
                                    ScanBdIndex = scanBorderRegion.ConnectIndex
                                }, data);
                        }
                        else
                        {
                            this.ReadCompleteDataFault(this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdPro,
                                 new ScanBoardPosition()
                                 {
                                     SenderIndex = scanBorderRegion.SenderIndex,
                                     PortIndex = scanBorderRegion.PortIndex,
                                     ScanBdIndex = scanBorderRegion.ConnectIndex
                                 });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One 256-byte record per module in the public flash grid, e.g. 4 columns by 2 rows gives
        /// 8 * 256 = 2048 bytes; without a topology a single 256-byte record is read, and a zero
        /// row or column count yields 0.
        /// </summary>
        private int GetReadScanBdInfoLength(ScanBoardProperty scanBd)
        {
            int length = C_MODULEIDSTR;
            if (scanBd != null && scanBd.FlashPTopology != null && scanBd.FlashPTopology.FlashPubTopology != null)
            {
                length = scanBd.FlashPTopology.FlashPubTopology.FlashCols * scanBd.FlashPTopology.FlashPubTopology.FlashRows;
                length *= C_MODULEIDSTR;
            }
            return length;
        }

        private byte[] ReadOneScanBoardIDInfo(ScanBoardPosition scanBoardPosition, ScanBoardProperty scanBd)
        {
            // A null return here is what routes the board to ReadCompleteDataFault.
            byte[] data = CommonMarsTransportOperate.CommonReceiveCommand(this._serverProxy, this._commPort, DeviceTypes.FLASHBOX, scanBoardPosition,
                    (int)TGProtocol.AddressMapping.ModuleConfigInfoAddr, "ReadModuleConfigInfo", GetReadScanBdInfoLength(scanBd));
            return data;
        }
    }
}
