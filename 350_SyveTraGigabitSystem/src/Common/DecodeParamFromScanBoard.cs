/*
 * Carries the count of parsed commands read back from a scan board.
 */
namespace  SyveTra.GigabitSystem.Common
{
    public class DecodeParamFromScanBoard
    {
        /// <summary>
        /// 解析命令数量
        /// </summary>
        public int ScanCount { get; set; }
    }
}
