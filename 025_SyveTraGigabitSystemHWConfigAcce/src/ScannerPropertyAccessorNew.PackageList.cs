using System.Collections.Generic;
using System.Linq;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Members of ScannerPropertyAccessorNew that its other files call but no file holds (written
    /// for the build: the tree does not hold these members; only what their callers use).
    /// The package list of one receiving card is built from MakeAllScanDBSendPackageListNew, the
    /// queued form of the same sequence that the irregular-cabinet path sends through the send
    /// thread: its writes are collected from a send queue of their own instead of being sent, and
    /// each becomes a data or file write package in the same order, recorded as the other package
    /// builders of this class record theirs (SendRequestWritePack with the access parameters'
    /// record flag). The same shape as ThirdGenerationScanBoardAccessorNew (part 354) has for its
    /// package list: reset the record list, build, return the list.
    /// </summary>
    public partial class ScannerPropertyAccessorNew
    {
        /// <summary>
        /// All write packages for one receiving card, in the order the card receives them.
        /// </summary>
        private List<PackageBase> MakeAllScanDBSendPackageList(ScanDBAccessParams accessParam, AllScanDBSendParam sendData,
            ScanBoardPosition scanBd, ScanBoardDataType scanBoardDataType)
        {
            List<PackageBase> retList = new List<PackageBase>();
            ThreadSend sendQueue = threadSend;
            ThreadSend collector = new ThreadSend();
            threadSend = collector;
            try
            {
                // Not started, so nothing leaves the collector's queue.
                MakeAllScanDBSendPackageListNew(accessParam, sendData, scanBd, scanBoardDataType);
            }
            finally
            {
                threadSend = sendQueue;
            }

            foreach (ModelSend model in collector._queueCorrectionCofe.Where(m => m != null))
            {
                PackageRequestWrite pack = ToWritePackage(model);
                if (pack == null)
                {
                    continue;
                }
                if (pack.Tag == "SetSelfTestMode_Complete")
                {
                    // The completion recalculates on these cards (OnWriteCompleteRequest), as part 354's work-mode package carries them.
                    pack.UserToken = accessParam.ScanBdPosList;
                }
                SendRequestWritePack(pack, 0, accessParam.IsRecordNoSend);
                retList.Add(pack);
            }
            return retList;
        }

        /// <summary>
        /// One queued write as a request package: a file write when it carries a file, a data write
        /// otherwise (null when there are no data to write).
        /// </summary>
        private PackageRequestWrite ToWritePackage(ModelSend model)
        {
            ushort high = (ushort)(model.Addr >> 16);
            ushort low = (ushort)model.Addr;
            string portName = string.IsNullOrEmpty(model.SelectPortName) ? _selectPortName : model.SelectPortName;
            if (model.SendTypes == SendType.WriteFile && !string.IsNullOrEmpty(model.FilePath))
            {
                return new PackageRequestWriteFile(portName, (byte)SpecialAddr.PCAddr, (byte)model.SenderIndex,
                    DeviceAddrType.SCAN_BOARD_ADDR, (byte)model.PortIndex, (ushort)model.ScanBdIndex, high, low, AllowedVal.FALSE,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, model.StrTag, false, model.FilePath, 0,
                    null, OnWriteCompleteRequest);
            }
            if (model.Data == null)
            {
                return null;
            }
            return new PackageRequestWriteData(portName, (byte)SpecialAddr.PCAddr, (byte)model.SenderIndex,
                DeviceAddrType.SCAN_BOARD_ADDR, (byte)model.PortIndex, (ushort)model.ScanBdIndex, high, low, AllowedVal.FALSE,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, model.StrTag, false, model.Data, model.Data.Length,
                null, OnWriteCompleteRequest);
        }

        /// <summary>
        /// Clears the write-failed flag; in record mode also the record list, so that it holds the
        /// parameters of the card being built (as part 354 does).
        /// </summary>
        private void ResetScanBdRdNoSendParamsList(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            _bWriteFailed = false;
            if (accessParam.IsRecordNoSend && _scanBdRdNoSendParamsList != null)
            {
                _scanBdRdNoSendParamsList.Clear();
            }
        }

        /// <summary>
        /// The packages of new features that a receiving card gets after its parameters: none yet
        /// (as in part 354).
        /// </summary>
        private static List<PackageBase> GetNewFeatureSendPackages(SendNewFeaturePackageParams sendParams)
        {
            return new List<PackageBase>();
        }

        /// <summary>True when the table holds a byte other than 0.</summary>
        private static bool IsNotAllZero(byte[] data)
        {
            return data != null && data.Any(b => b != 0);
        }

        /// <summary>
        /// The physical data groups of an irregular cabinet, each once (the same rule as
        /// ScannerPropertyAccessor.GetRealPhysicalGroup). A regular cabinet gives an empty list.
        /// </summary>
        private bool GetRealPhysicalGroup(out List<byte> data, ScanBoardProperty scanBoardProp)
        {
            data = new List<byte>();
            Dictionary<int, int> dic = new Dictionary<int, int>();
            try
            {
                if (scanBoardProp.IsIrRegular)
                {
                    for (int i = 0; i < scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count; i++)
                    {
                        for (int j = 0; j < scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                        {
                            int groupIndex = scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                            if (groupIndex != -1 && !dic.ContainsKey(groupIndex))
                            {
                                dic.Add(groupIndex, groupIndex);
                            }
                        }
                    }
                    foreach (var item in dic)
                    {
                        data.Add((byte)item.Value);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
