/*
 * Carries the per-file settings that OneFileUpdateBaseStep copies from the file configuration into
 * the file-data send step, such as packet length and the MCU packing flags.
 */
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;


namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class FileSendStepParam : HardwareUpdateParamBase
    {
        public int SinglePacketLength { get; set; }

        public string TempFilePath { get; set; }

        public int FileCount { get; set; }

        public int CurrntFileIndex { get; set; }

        public bool IsFileAddrNoIncrease { get; set; }

        public bool IsMCUFile { get; set; }

        public bool NeedMcuPackage256Size { get; set; } = false;
    }
}
