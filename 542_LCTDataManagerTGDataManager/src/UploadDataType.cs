namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 上行量类型 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). The byte is written to the scan board's upload-type register (0x0200017B)
    /// before an accelerated table upload. Its comment in ScannerPropertyAccessorNew gives the
    /// rule, one bit a type ("物理灰度", "重算场表", "接收卡图像", "发送卡图像"), not the bit
    /// order: here bit 0 is the physical (three-byte colour-group) table and bit 1 the run-line
    /// table, a placeholder order. The callers' names of the same table are second names.
    /// </summary>
    public enum UploadDataType : byte
    {
        ThreeBytePhysicalTableData = 0x01,
        UploadDataType_ThreeByteTable = ThreeBytePhysicalTableData,
        LargeTable = ThreeBytePhysicalTableData,
        Sender_PhysicalDecode_7rgb = ThreeBytePhysicalTableData,

        RunLineTable = 0x02,
        UploadDataType_RunLineTable = RunLineTable,
        SmallTable = RunLineTable,
        Sender_OneBytePhysicalData_VScanLine = RunLineTable,
        // The names the other accelerated writers give the same two tables (the scan-board parameter accessor calls the three-byte table Logic and the run-line table Physical)
        Sender_ThreeBytePhysicalTableData = ThreeBytePhysicalTableData,
        Logic = ThreeBytePhysicalTableData,
        ScanBoardRunLineTableAddr = RunLineTable,
        Physical = RunLineTable,
    }
}
