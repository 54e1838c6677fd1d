using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 首台模组配置信息: whether it is valid, the user's module ID and the receiving card's GUID.
    /// </summary>
    public class ScannerIDEventArgs : CorrectionEventArgs
    {
        public bool IsValid { get; set; }

        public string UserModeID { get; set; } = "";

        public Guid ScannerGUID { get; set; } = Guid.Empty;
    }
}
