namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// One version entry read from the hardware: which card it belongs to (sender, net port and
    /// receiving card names, shown one-based), its type, version text and remark, and for module
    /// MCUs the bus and position index.
    /// </summary>
    public class VersionItem
    {
        public string SendName { get; set; }

        public string NetName { get; set; }

        public string ScannerName { get; set; }

        public EVersionType VersionType { get; set; }

        public string VersionName { get; set; }

        public string Remark { get; set; }

        public bool IsMainVersion { get; set; }

        public int BusIndex { get; set; }

        public int PerNumberIndex { get; set; }

        /// <summary>
        /// 发送卡型号（模块ID）
        /// </summary>
        public string ScardModuleId { get; set; }
    }
}
