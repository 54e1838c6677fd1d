/*
 * Plain data holder for a firmware update outcome: a success flag, a ScanBoardPosition, a
 * CloudFirmwareInfo and a firmware name.
 */
using SyveTra.Common.Language;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.Common
{
    public class CloudUpdateFirmwareInfo
    {
        public bool IsUpdateSuccess { get; set; }

        public ScanBoardPosition FisrstAliveAddr { get; set; }

        public CloudFirmwareInfo FirmwareInfo { get; set; }

        public string UpdateFramewareName { get; set; }
    }
}
