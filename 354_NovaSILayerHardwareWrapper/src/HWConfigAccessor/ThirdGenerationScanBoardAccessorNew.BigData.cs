using Nova.DMLayer.Object.ScanBoard;
using Nova.SILayer.InternalObject;
using System.Collections.Generic;
using System.Linq;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// The recording build that the scan-board accessor (211) uses: the smart and multi-mode
    /// switches, and the large blocks (the object point table and the physical groups) kept
    /// apart in BigDataNoSendParamsList so that they are sent after the chip parameters.
    /// </summary>
    public partial class ThirdGenerationScanBoardAccessorNew
    {
        public List<ScanBoardRecordNoSendParams> BigDataNoSendParamsList { get; set; } = new List<ScanBoardRecordNoSendParams>();

        /// <summary>
        /// Builds and records the packets as the three-argument overload does, with the smart
        /// switch given. With isMutiMode only the multi-mode records stay in
        /// ScanBoardRecordNoSendParamsList. The large blocks move from it to
        /// BigDataNoSendParamsList.
        /// </summary>
        public List<PackageBase> MakeAllScanDBSendPackageList(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd, bool isSmartMode, bool isMutiMode)
        {
            accessParam.IsSmartMode = isSmartMode;
            List<PackageBase> packages = MakeAllScanDBSendPackageList(accessParam, sendData, scanBd);
            List<ScanBoardRecordNoSendParams> records = isMutiMode
                ? new List<ScanBoardRecordNoSendParams>(MutiModeScanBoardRecordNoSendParamsList)
                : new List<ScanBoardRecordNoSendParams>(ScanBoardRecordNoSendParamsList);
            BigDataNoSendParamsList = records.Where(r => IsBigData(r, sendData)).ToList();
            ScanBoardRecordNoSendParamsList = records.Where(r => !IsBigData(r, sendData)).ToList();
            return packages;
        }

        private static bool IsBigData(ScanBoardRecordNoSendParams record, AllScanBoardObjectSendParam sendData)
        {
            return record.ParamsData != null
                && (ReferenceEquals(record.ParamsData, sendData.ScanBoardObjectPointTable) || ReferenceEquals(record.ParamsData, sendData.PhysicalGoups));
        }
    }
}
