/*
 * Plain data records used around coefficient upload. One pairs a scan board region with an address
 * offset and its coefficient bytes. Another is the result record handed to upload result
 * callbacks, and the last holds a module's id with its position and size.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand;
using SyveTra.GigabitSystem.UI;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.BrightnessManager.Correction;
using SyveTra.ExtendScreen.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class SubPartCoefsInfo
    {
        public ScanBoardRegionInfo ScanBdInfo;
        public int AddressOffset;
        public byte[] Coefs;

        public SubPartCoefsInfo(ScanBoardRegionInfo scanBdInfo, int addrOffset, byte[] coefs)
        {
            this.ScanBdInfo = scanBdInfo;
            this.AddressOffset = addrOffset;
            this.Coefs = coefs;
        }
    }

    /// <summary>
    /// 结果类
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// Set on each failure path of the upload classes and passed to the result callback as it
        /// is.
        /// </summary>
        public ReplyPackageResult ReplyPackageResult;
        public string ResultMsg;
    }

    /// <summary>
    /// 模组拓扑信息类
    /// </summary>
    public class ModuleTopologyInfo
    {
        public string id;
        public int x;
        public int y;
        public int width;
        public int height;
    }
}
