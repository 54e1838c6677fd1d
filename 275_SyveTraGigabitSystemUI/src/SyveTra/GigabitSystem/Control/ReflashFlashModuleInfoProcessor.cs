/*
 * Worker-thread processor that reads module configuration data, one board after another, from each
 * selected scan board that has flash topology entries, and hands each result to caller-supplied
 * callbacks. Run sets an initial success result, walks the board list, then passes the final
 * result to the result callback if one is set. For each board it waits until the scanner is free,
 * reads a block sized from the flash grid, and reports the bytes through ReadCompleteData or a
 * fault through ReadCompleteDataFault, so both must be assigned.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Other;
using Nova.Equipment.Protocol;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.HWConfigAccessor;
using ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult;
using ResultData = Nova.Lct.Framework.Common.ResultData;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.Control
{
    class ReflashFlashModuleInfoProcessor : BaseWorkThreadProcessor
    {
        #region Property
        internal ScanBdInfoAndTopList ScanBdInfoAndTopDic { get; set; }
        internal Action<SyveTra.GigabitSystem.Common.ScanBoardProperty, ScanBoardPosition, byte[]> ReadCompleteData { get; set; }
        internal Action<SyveTra.GigabitSystem.Common.ScanBoardProperty, ScanBoardPosition> ReadCompleteDataFault { get; set; }
        private const int C_MODULEIDSTR = 256;
        #endregion

        internal ReflashFlashModuleInfoProcessor()
        {
        }

        protected override void Run()
        {
            // The result starts as success and is switched to failed by any board whose busy check
            // fails. A later success does not switch it back.
            _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "ReflashFlashInfo" + ReplyPackageResult.Success.ToString() };
            ReadNextOneScanBd();

            if (null != _resultFunc)
            {
                _resultFunc(this, _resultData);
            }
        }

        private void ReadNextOneScanBd()
        {
            if (null == ScanBdInfoAndTopDic || 0 == ScanBdInfoAndTopDic.ScanBdInfoAndTopDic.Count)
            {
                return;
            }

            for (int i = 0; i < ScanBdInfoAndTopDic.ScanBdInfoAndTopDic.Count; i++)
            {
                // Unselected boards are skipped without any callback, and so are selected boards
                // with an empty flash topology list.
                if (false == ScanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdRegionInfo.IsSelectCurrentScan)
                {
                    continue;
                }

                if (0 >= ScanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdPro.FlashPTopology.FlashTopologyAndMeaasges.Count)
                {
                    continue;
                }

                ScanBoardRegionInfo tempInfo = ScanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdRegionInfo;
                byte[] readData = null;
                // The busy check uses a 60000 ms timeout, a 100 ms interval and a count of 500,
                // the same values as TIMEOUT1, INTERNAL and EXCUTCOUNT in CorrectionConst.
                ResultData resultData = CommonMarsTransportOperate.CheckScannerIsFree(_serverProxy, _commPort, tempInfo.SenderIndex, tempInfo.PortIndex, tempInfo.ConnectIndex, 60000, 100, 500);
                if (ReplyPackageResult.Success != resultData.ReplyPackageResult)
                {
                    _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "ReadNextOneScanBd: CheckScannerIsFree" + ReplyPackageResult.Failed.ToString() };
                    // A busy board still gets a callback: readData is null at this point, so the
                    // fault callback fires.
                    CompleteReadData(readData, tempInfo, i);
                    continue;
                }
                // The property is cloned before reading, and the read uses it only to size the
                // block from its flash dimensions.
                readData = ReadOneScanBoardIDInfo(new ScanBoardPosition(){ SenderIndex = tempInfo.SenderIndex, PortIndex = tempInfo.PortIndex, ScanBdIndex = tempInfo.ConnectIndex }, (ScanBoardProperty)ScanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdPro.Clone());
                CompleteReadData(readData, tempInfo, i);
            }
        }

        private void CompleteReadData(byte[] data, ScanBoardRegionInfo info, int curr)
        {
            if (null == data)
            {
                // The callbacks receive the list's own property object, not the clone used for the
                // read.
                ReadCompleteDataFault(ScanBdInfoAndTopDic.ScanBdInfoAndTopDic[curr].scanBdPro, new ScanBoardPosition() { SenderIndex = info.SenderIndex, PortIndex = info.PortIndex, ScanBdIndex = info.ConnectIndex});
            }
            else
            {
                ReadCompleteData(ScanBdInfoAndTopDic.ScanBdInfoAndTopDic[curr].scanBdPro, new ScanBoardPosition() { SenderIndex = info.SenderIndex, PortIndex = info.PortIndex, ScanBdIndex = info.ConnectIndex }, data );
            }
        }

        private int GetReadScanBdInfoLength(ScanBoardProperty scanBd)
        {
            int retLen = C_MODULEIDSTR;
            if (null != scanBd && null != scanBd.FlashPTopology && null != scanBd.FlashPTopology.FlashPubTopology)
            {
                // Example: a 4 by 2 flash grid gives 8 × 256 = 2048 bytes. Without topology data,
                // a single 256-byte block is read.
                retLen = scanBd.FlashPTopology.FlashPubTopology.FlashCols * scanBd.FlashPTopology.FlashPubTopology.FlashRows;
                retLen *= C_MODULEIDSTR;
            }
            return retLen;
        }

        private byte[] ReadOneScanBoardIDInfo(ScanBoardPosition scanBoardPosition, ScanBoardProperty scanBd)
        {
            return CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _commPort, DeviceTypes.ScanBoard, scanBoardPosition, (int)TGProtocol.AddressMapping.ModuleConfigInfoAddr, "ReadModuleConfigInfo", GetReadScanBdInfoLength(scanBd));
        }
    }
}
