using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 箱体ID: the GUID and the user's model ID stored on a receiving card. GUID and model ID
    /// mean something only when IsValid is true.
    /// </summary>
    public class ScannerIDInfo
    {
        public bool IsValid { get; set; }

        public Guid ScannerGUID { get; set; }

        public string UserModeID { get; set; }
    }
}
